using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Exp.Client.BillInput.UserControl
{
    /// <summary>
    /// 国际单录入的控件与布局：运单、寄件、收件、物品四组，下方为清空按钮与提示
    /// </summary>
    public partial class UcInternationalInputBill
    {
        private System.ComponentModel.IContainer components = null;

        private GroupControl grpBill;
        private GroupControl grpSend;
        private GroupControl grpReceive;
        private GroupControl layoutControlGroup3;
        private TextEdit txtWaybillNo;
        private AutoCompleteTextBox atxtTakeUserCode;
        private AutoCompleteTextBox atxtTakeUserName;
        private DateEdit detTakeDate;
        private LookUpEdit cbbForeignProduct;
        private RadioGroup rgExpressType;
        private AutoCompleteTextBox atxtSendPhone;
        private AutoCompleteTextBox atxtSendTel;
        private AutoCompleteTextBox atxtSendName;
        private AutoCompleteTextBox atxtSendCustomerCode;
        private AutoCompleteTextBox atxtSendCustomerName;
        private AutoCompleteTextBox atxtSendStationCode;
        private TextEdit atxtSendProv;
        private AutoCompleteTextBox atxtSendCity;
        private AutoCompleteTextBox atxtSendCounty;
        private AutoCompleteTextBox atxtSendAddress;
        private CheckEdit chkLockSend;
        private SimpleButton btnSelectSendCustomer;
        private SimpleButton btnClearSendUserInfo;
        private AutoCompleteTextBox atxtReceivePhone;
        private AutoCompleteTextBox atxtReceiveTel;
        private AutoCompleteTextBox atxtReceiveName;
        private AutoCompleteTextBox atxtReceiveCustomerName;
        private TextEdit atxtReceiveCusCode;
        private AutoCompleteTextBox atxtReceiveCountry;
        private AutoCompleteTextBox atxtReceiveProvice;
        private AutoCompleteTextBox atxtReceiveCity;
        private AutoCompleteTextBox atxtReceiveCounty;
        private TextEdit atxtReceiveZipCode;
        private AutoCompleteTextBox atxtReceiveAddress;
        private AutoCompleteTextBox atxtDesOrg;
        private CheckEdit chkLockReceive;
        private SimpleButton btnSelectDesOrg;
        private SimpleButton btnSearchDesCode;
        private SimpleButton btnClearReceiveUserInfo;
        private TextEdit txtContentOne;
        private TextEdit txtContentTwo;
        private TextEdit txtContentThree;
        private TextEdit txtContentFour;
        private TextEdit txtCountOne;
        private TextEdit txtCountTwo;
        private TextEdit txtCountThree;
        private TextEdit txtCountFour;
        private TextEdit txtPriceOne;
        private TextEdit txtPriceTwo;
        private TextEdit txtPriceThree;
        private TextEdit txtPriceFour;
        private TextEdit txtWeight;
        private TextEdit txtLong;
        private TextEdit txtWidth;
        private TextEdit txtHeight;
        private TextEdit txtTotalAmt;
        private MemoEdit txtRemark;
        private SimpleButton btnReset;
        private Label lblSuccessMsg;

        /// <summary>
        /// 在组内放一个带标题的控件
        /// </summary>
        private static T Put<T>(Control parent, T control, string caption, int x, int y, int width) where T : Control
        {
            if (!string.IsNullOrEmpty(caption))
            {
                parent.Controls.Add(new LabelControl { Text = caption, Location = new Point(x, y + 3), AutoSize = true });
                x += 72;
            }
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            grpBill = new GroupControl { Text = "运单信息", Location = new Point(6, 4), Size = new Size(1210, 84) };
            grpSend = new GroupControl { Text = "寄件信息", Location = new Point(6, 92), Size = new Size(600, 170) };
            grpReceive = new GroupControl { Text = "收件信息", Location = new Point(612, 92), Size = new Size(604, 196) };
            layoutControlGroup3 = new GroupControl { Text = "物品信息", Location = new Point(6, 292), Size = new Size(1210, 190) };

            txtWaybillNo = Put(grpBill, new TextEdit { Name = "txtWaybillNo" }, "运单号", 10, 24, 160);
            atxtTakeUserCode = Put(grpBill, new AutoCompleteTextBox { Name = "atxtTakeUserCode" }, "揽件员", 260, 24, 100);
            atxtTakeUserName = Put(grpBill, new AutoCompleteTextBox { Name = "atxtTakeUserName", Enabled = false }, null, 438, 24, 100);
            detTakeDate = Put(grpBill, new DateEdit { Name = "detTakeDate" }, "揽件日期", 560, 24, 120);
            cbbForeignProduct = Put(grpBill, new LookUpEdit { Name = "cbbForeignProduct" }, "国际产品", 770, 24, 160);
            rgExpressType = Put(grpBill, new RadioGroup { Name = "rgExpressType", Height = 26 }, "快件类型", 10, 52, 400);

            atxtSendPhone = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendPhone" }, "寄件手机", 10, 24, 140);
            atxtSendTel = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendTel" }, "寄件电话", 230, 24, 140);
            chkLockSend = Put(grpSend, new CheckEdit { Name = "chkLockSend", Text = "锁定" }, null, 460, 24, 60);
            atxtSendName = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendName" }, "寄件人", 10, 50, 140);
            atxtSendCustomerCode = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendCustomerCode" }, "客户编码", 230, 50, 140);
            atxtSendCustomerName = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendCustomerName" }, "寄件客户", 10, 76, 300);
            btnSelectSendCustomer = Put(grpSend, new SimpleButton { Name = "btnSelectSendCustomer", Text = "..." }, null, 386, 76, 30);
            atxtSendStationCode = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendStationCode" }, "寄件网点", 420, 76, 100);
            atxtSendProv = Put(grpSend, new TextEdit { Name = "atxtSendProv", Enabled = false }, "寄件省", 10, 102, 100);
            atxtSendCity = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendCity" }, "寄件市", 190, 102, 100);
            atxtSendCounty = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendCounty" }, "寄件区县", 370, 102, 120);
            atxtSendAddress = Put(grpSend, new AutoCompleteTextBox { Name = "atxtSendAddress" }, "寄件地址", 10, 128, 420);
            btnClearSendUserInfo = Put(grpSend, new SimpleButton { Name = "btnClearSendUserInfo", Text = "清除寄件人" }, null, 506, 128, 84);

            atxtReceivePhone = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceivePhone" }, "收件手机", 10, 24, 140);
            atxtReceiveTel = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceiveTel" }, "收件电话", 230, 24, 140);
            chkLockReceive = Put(grpReceive, new CheckEdit { Name = "chkLockReceive", Text = "锁定" }, null, 460, 24, 60);
            atxtReceiveName = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceiveName" }, "收件人", 10, 50, 140);
            atxtReceiveCustomerName = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceiveCustomerName" }, "收件公司", 230, 50, 140);
            atxtReceiveCusCode = Put(grpReceive, new TextEdit { Name = "atxtReceiveCusCode" }, "统一编码", 10, 76, 140);
            atxtReceiveZipCode = Put(grpReceive, new TextEdit { Name = "atxtReceiveZipCode" }, "邮编", 230, 76, 140);
            atxtReceiveCountry = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceiveCountry" }, "国家", 10, 102, 140);
            atxtReceiveProvice = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceiveProvice", Enabled = false }, "省/州", 230, 102, 140);
            atxtReceiveCity = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceiveCity", Enabled = false }, "城市", 10, 128, 140);
            atxtReceiveCounty = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceiveCounty", Enabled = false }, "区县", 230, 128, 140);
            atxtReceiveAddress = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtReceiveAddress" }, "收件地址", 10, 154, 300);
            atxtDesOrg = Put(grpReceive, new AutoCompleteTextBox { Name = "atxtDesOrg" }, "目的网点", 386, 154, 90);
            btnSelectDesOrg = Put(grpReceive, new SimpleButton { Name = "btnSelectDesOrg", Text = "..." }, null, 478, 154, 30);
            btnSearchDesCode = Put(grpReceive, new SimpleButton { Name = "btnSearchDesCode", Text = "匹配网点" }, null, 512, 154, 80);
            btnClearReceiveUserInfo = Put(grpReceive, new SimpleButton { Name = "btnClearReceiveUserInfo", Text = "清除收件人" }, null, 506, 76, 84);

            txtContentOne = Put(layoutControlGroup3, new TextEdit { Name = "txtContentOne" }, "内件一", 10, 24, 140);
            txtContentTwo = Put(layoutControlGroup3, new TextEdit { Name = "txtContentTwo" }, "内件二", 10, 50, 140);
            txtContentThree = Put(layoutControlGroup3, new TextEdit { Name = "txtContentThree" }, "内件三", 10, 76, 140);
            txtContentFour = Put(layoutControlGroup3, new TextEdit { Name = "txtContentFour" }, "内件四", 10, 102, 140);
            txtCountOne = Put(layoutControlGroup3, new TextEdit { Name = "txtCountOne" }, "件数", 240, 24, 60);
            txtCountTwo = Put(layoutControlGroup3, new TextEdit { Name = "txtCountTwo" }, "件数", 240, 50, 60);
            txtCountThree = Put(layoutControlGroup3, new TextEdit { Name = "txtCountThree" }, "件数", 240, 76, 60);
            txtCountFour = Put(layoutControlGroup3, new TextEdit { Name = "txtCountFour" }, "件数", 240, 102, 60);
            txtPriceOne = Put(layoutControlGroup3, new TextEdit { Name = "txtPriceOne" }, "单价", 390, 24, 80);
            txtPriceTwo = Put(layoutControlGroup3, new TextEdit { Name = "txtPriceTwo" }, "单价", 390, 50, 80);
            txtPriceThree = Put(layoutControlGroup3, new TextEdit { Name = "txtPriceThree" }, "单价", 390, 76, 80);
            txtPriceFour = Put(layoutControlGroup3, new TextEdit { Name = "txtPriceFour" }, "单价", 390, 102, 80);
            txtWeight = Put(layoutControlGroup3, new TextEdit { Name = "txtWeight" }, "重量(kg)", 560, 24, 80);
            txtLong = Put(layoutControlGroup3, new TextEdit { Name = "txtLong" }, "长(cm)", 560, 50, 80);
            txtWidth = Put(layoutControlGroup3, new TextEdit { Name = "txtWidth" }, "宽(cm)", 560, 76, 80);
            txtHeight = Put(layoutControlGroup3, new TextEdit { Name = "txtHeight" }, "高(cm)", 560, 102, 80);
            txtTotalAmt = Put(layoutControlGroup3, new TextEdit { Name = "txtTotalAmt", Enabled = false }, "申报总值", 730, 24, 100);
            txtRemark = Put(layoutControlGroup3, new MemoEdit { Name = "txtRemark", Height = 48 }, "备注", 730, 50, 300);

            btnReset = new SimpleButton { Name = "btnReset", Text = "清空", Location = new Point(10, 492), Size = new Size(100, 26) };
            lblSuccessMsg = new Label { Name = "lblSuccessMsg", Location = new Point(240, 492), Size = new Size(900, 30), ForeColor = Color.Red, Font = new Font(Font.FontFamily, 14F, FontStyle.Bold) };

            txtWaybillNo.Leave += new System.EventHandler(this.txtWaybillNo_Leave);
            txtWaybillNo.KeyDown += new KeyEventHandler(this.txtWaybillNo_KeyDown);
            atxtTakeUserCode.ItemSelected += new System.Action<object>(this.atxtTakeUserCode_ItemSelected);
            atxtSendPhone.ItemSelected += new System.Action<object>(this.atxtSendPhone_ItemSelected);
            atxtSendCustomerName.ItemSelected += new System.Action<object>(this.atxtSendCustomerName_ItemSelected);
            atxtSendCity.ItemSelected += new System.Action<object>(this.atxtSendCity_ItemSelected);
            atxtSendCounty.ItemSelected += new System.Action<object>(this.atxtSendCounty_ItemSelected);
            atxtSendAddress.ItemSelected += new System.Action<object>(this.atxtSendAddress_ItemSelected);
            btnSelectSendCustomer.Click += new System.EventHandler(this.btnSelectSendCustomer_Click);
            btnClearSendUserInfo.Click += new System.EventHandler(this.btnClearSendUserInfo_Click);
            atxtReceiveCountry.ItemSelected += new System.Action<object>(this.atxtReceiveCountry_ItemSelected);
            atxtReceiveProvice.ItemSelected += new System.Action<object>(this.atxtReceiveProvice_ItemSelected);
            atxtReceiveCity.ItemSelected += new System.Action<object>(this.atxtReceiveCity_ItemSelected);
            atxtReceiveCounty.ItemSelected += new System.Action<object>(this.atxtReceiveCounty_ItemSelected);
            atxtDesOrg.ItemSelected += new System.Action<object>(this.atxtDesOrg_ItemSelected);
            atxtDesOrg.Leave += new System.EventHandler(this.atxtDesOrg_Leave);
            btnSelectDesOrg.Click += new System.EventHandler(this.btnSelectDesOrg_Click);
            btnSearchDesCode.Click += new System.EventHandler(this.btnSearchDesCode_Click);
            btnClearReceiveUserInfo.Click += new System.EventHandler(this.btnClearReceiveUserInfo_Click);
            foreach (TextEdit amount in new[] { txtCountOne, txtCountTwo, txtCountThree, txtCountFour, txtPriceOne, txtPriceTwo, txtPriceThree, txtPriceFour })
            {
                amount.Leave += new System.EventHandler(this.txtTotalAmt_Leave);
            }
            btnReset.Click += new System.EventHandler(this.btnReset_Click);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(grpBill);
            this.Controls.Add(grpSend);
            this.Controls.Add(grpReceive);
            this.Controls.Add(layoutControlGroup3);
            this.Controls.Add(btnReset);
            this.Controls.Add(lblSuccessMsg);
            this.Name = "UcInternationalInputBill";
            this.Size = new Size(1227, 617);
            this.Load += new System.EventHandler(this.UcInternationalInputBill_Load);
            this.ResumeLayout(false);
        }
    }
}
