/*
 * Keys paper waybills into a data-entry form. The constructor reads a timeout setting and four
 * display switches from system data, then builds the designer controls. On load the form fills the
 * express-type and payment selectors, resets the fee fields and take date, attaches autocomplete
 * sources, and hides the SMS options whose switches are zero. While the user types, leaving the
 * size boxes recomputes volume and leaving the fee boxes recomputes the total. ProcessCmdKey maps
 * Ctrl and function keys to focusing fields, choosing radio items, toggling check boxes or calling
 * the form's button handlers.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;
using C5.Exp.Service.Contract;
using C5.Mdm.Client.Service;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

namespace C5.Exp.Client.BillInput
{
    #region 运单录入基础设置窗体
    [ViewAttribute("/BillInput/FrmInputBill")]
    public partial class FrmInputBill : FrmBase
    {
        #region 新建变量
        private string SendProvinceCode = null;
        private string ReceiveProvinceCode = null;
        private string CanPostPay = null;
        private string CanCollection = null;
        /// <summary>
        /// 兰州专邮用
        /// </summary>
        private bool IsLanShow = false;
        /// <summary>
        /// Static, so a single value is shared by every instance of this form rather than held per
        /// window.
        /// </summary>
        public static string SetWayBillNo { get; set; }
        //兰州问题件时间
        private DateTime lanShouTime;
        private WaybillInputInfo UpdateWaybillNoInfo = null;
        //不是D单更改时,向终端推送数据
        private bool IsNotDBillUpdateWaybillNo = true;
        /// <summary>
        /// Readonly: it can be assigned only in the constructor, where it is read once from system
        /// data.
        /// </summary>
        private readonly int billInputTimeOut;
        private double GetAmountLimit = 0;
        #endregion
        #region  值新加
        /// <summary>
        /// These three switches control whether the SMS option items stay visible on load; only the
        /// value 0 hides an item.
        /// </summary>
        private readonly int getAllSendMsg;           // 全部发件短信
        private readonly int getReciveMsg;            // 全部收件短信
        private readonly int getBeforeDeliveryMsg;    // 派件前通知短信
        private readonly int gisPostGisService;       // 显示PostGis邮政坐标
        /// <summary>
        /// The new modifier hides an inherited member of the same name from FrmBase. Being static,
        /// the flag is shared by all instances of this form.
        /// </summary>
        private new static bool isCanUpdateInsured;     // 是否可以修改投保金额
        private string ProvReceiveAddress;            // 到件地址
        private bool IsPostGisSuccess;
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public FrmInputBill()
        {
            // The readonly settings are read before InitializeComponent, so they are fixed for the
            // lifetime of this instance before any control exists. Each call passes 0 or 1 as its
            // second argument.
            billInputTimeOut = C5.Common.Client.SystemData.GetIntValue(ResxDictCommon.CustomSetting, 1);
            getAllSendMsg = C5.Common.Client.SystemData.GetIntValue(ResxDictCommon.StatAllSendMsg, 0);
            getReciveMsg = C5.Common.Client.SystemData.GetIntValue(ResxDictCommon.StatAllReceiveMsg, 0);
            getBeforeDeliveryMsg = C5.Common.Client.SystemData.GetIntValue("GETBEFOREDELIVERYMSG", 0);
            gisPostGisService = C5.Common.Client.SystemData.GetIntValue(ResxDictCommon.GisPostGisService, 1);
            InitializeComponent();
            // Lets the form's own key events fire before those of the focused control.
            this.KeyPreview = true;
        }
        #endregion

        #region 初始化方法
        private void FrmInputBill_Load(object sender, EventArgs e)
        {
            // Skips service-backed initialization when the form is hosted by the Windows Forms
            // designer.
            if (!this.DesignMode)
            {
                // One try covers every step, so a failure in an early step skips all later ones.
                // For example, if InitPayType throws, the text boxes are not reset, autocomplete
                // is not attached and the SMS items stay visible. The error goes to
                // CommonUI.HandleUIException, so Load itself does not throw.
                try
                {
                    // The selectors are filled before the keyboard shortcuts can use them;
                    // Ctrl+Q/W and Ctrl+E/R select items by index within these lists.
                    MdmComBoxHelper.InitEffectiveType(cbbExpressType);
                    MdmOtherControlHelper.InitExpressContent(rgExpressType, true);
                    MdmOtherControlHelper.InitPayType(rgPayType, true);
                    //菜单启动业务初始化
                    InitTextBox();
                    InitAutoComponent();
                    //菜单权限控制
                    //是否显示全部发件短信
                    if (this.getAllSendMsg == 0)
                    {
                        // ContentVisible hides the control inside the layout item while leaving
                        // the item in the layout tree.
                        this.layoutControlItem24.ContentVisible = false;
                    }
                    //是否显示全部收件短信
                    if (this.getReciveMsg == 0)
                    {
                        this.layoutControlItem65.ContentVisible = false;
                    }
                    //是否显示派件前短信
                    if (this.getBeforeDeliveryMsg == 0)
                    {
                        this.layoutControlItem64.ContentVisible = false;
                    }
                    // Disabled on every load, whatever the settings above are.
                    this.layoutControlGroup9.Enabled = false;
                }
                catch (Exception ex)
                {
                    CommonUI.HandleUIException(ex);
                }
            }
        }
        #endregion
        #region 初始化方法集
        /// <summary>
        /// Puts the fee area in its starting state. The to-pay and collection amounts and their
        /// check boxes start disabled and empty. Because IsChecked requires Enabled, F1 to F3 have
        /// no effect on those boxes until they are enabled.
        /// </summary>
        private void InitTextBox()
        {
            txtToPaymentAmt.Enabled = txtCollectionAmt.Enabled = false;
            chkToPay.Enabled = chkCollection.Enabled = chkCivilToPay.Enabled = false;
            txtToPaymentAmt.Text = txtCollectionAmt.Text = string.Empty;
            //设置揽件时间默认为当前时间
            detTakeDate.Text = CoreTime.GetSystemDate;
            //最早可选3个月前,最晚为当前时间
            this.detTakeDate.Properties.MinValue = CoreTime.SystemTime.AddMonths(-3);
            // The take date may not lie in the future. Together with MinValue, the allowed range
            // is the three months up to the current system time, and the default is the system
            // date.
            this.detTakeDate.Properties.MaxValue = CoreTime.SystemTime;
        }
        /// <summary>
        /// The same city and town helpers are attached to both the sender and receiver fields, so
        /// both sides get the same suggestion sources. Staff suggestions go on the take-user code
        /// and station suggestions on the destination organization.
        /// </summary>
        private void InitAutoComponent()
        {
            MdmAutoCompleteHelper.InitUserAutoComplete(atxtTakeUserCode);
            MdmAutoCompleteHelper.InitStationAutoComplete(atxtDesOrg);
            MdmAutoCompleteHelper.InitCityAutoComplete(atxtSendCity);
            MdmAutoCompleteHelper.InitTownAutoComplete(atxtSendCounty);
            MdmAutoCompleteHelper.InitCityAutoComplete(atxtReceiveCity);
            MdmAutoCompleteHelper.InitTownAutoComplete(atxtReceiveCounty);
        }
        #endregion
        #region 运单录入区事件
        /// <summary>
        /// 当长宽高均输入时
        /// 生成对应体积
        /// </summary>
        private void txtLong_Leave(object sender, EventArgs e)
        {
            try
            {
                //长宽高都不为空
                if (!string.IsNullOrEmpty(txtHeight.Text.Trim()) && !string.IsNullOrEmpty(txtWidth.Text.Trim()) && !string.IsNullOrEmpty(txtLong.Text.Trim()))
                {
                    // Volume is height × width × long, rounded to two decimals. For example, 10,
                    // 20 and 30 give "6000.00", and 0.5, 0.4 and 0.3 give "0.06". Parsing uses the
                    // current culture's number format.
                    txtVolume.Text = (Convert.ToDouble(txtHeight.Text.Trim()) * Convert.ToDouble(txtWidth.Text.Trim()) * Convert.ToDouble(txtLong.Text.Trim())).ToString("#0.00");
                }
                else
                {
                    // If any of the three dimensions is blank after trimming, the volume is
                    // cleared instead of keeping a stale value.
                    txtVolume.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        private void txtTransportAmt_Leave(object sender, EventArgs e)
        {
            // Each amount starts at 0, so a box left empty adds nothing to the sum.
            double
                transportAmt = 0,
                toPaymentAmt = 0,
                serviceAmt = 0,
                collectionAmt = 0,
                supportAmt = 0;
            try
            {
                if (!string.IsNullOrEmpty(txtTransportAmt.Text))
                {
                    transportAmt = Convert.ToDouble(txtTransportAmt.Text);///运费
                }
                if (!string.IsNullOrEmpty(txtToPaymentAmt.Text))
                {
                    toPaymentAmt = Convert.ToDouble(txtToPaymentAmt.Text);///代付费
                }
                if (!string.IsNullOrEmpty(txtServiceAmt.Text))
                {
                    serviceAmt = Convert.ToDouble(txtServiceAmt.Text);///服务费
                }
                if (!string.IsNullOrEmpty(txtCollectionAmt.Text))
                {
                    collectionAmt = Convert.ToDouble(txtCollectionAmt.Text);///代收金额
                }
                if (!string.IsNullOrEmpty(txtSupportAmt.Text))
                {
                    supportAmt = Convert.ToDouble(txtSupportAmt.Text);///投保金额
                }
                // Example: freight 12, service 3 and insured 2, with the other boxes empty, give
                // "17.00". If any box fails to parse, the exception skips this line and the
                // previous total stays.
                txtTotalAmt.Text = (transportAmt + toPaymentAmt + serviceAmt + collectionAmt + supportAmt).ToString("#0.00");
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 菜单启动快捷键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keyData)
        {
            // Cases match the exact key combination, so extra modifiers such as Ctrl+Shift+F1
            // match nothing.
            switch (keyData)
            {
                case Keys.Control | Keys.F1:
                    // Focus followed by SelectAll means the next keystrokes replace the field's
                    // whole content.
                    txtWaybillNo.Focus(); txtWaybillNo.SelectAll();
                    break;
                case Keys.Control | Keys.F2:
                    txtSupportAmt.Focus(); txtSupportAmt.SelectAll();
                    break;
                case Keys.Control | Keys.F3:
                    atxtSendPhone.Focus(); atxtSendPhone.SelectAll();
                    break;
                case Keys.Control | Keys.F4:
                    txtLong.Focus(); txtLong.SelectAll();
                    break;
                case Keys.Control | Keys.F5:
                    atxtReceivePhone.Focus(); atxtReceivePhone.SelectAll();
                    break;
                case Keys.Control | Keys.F6:
                    txtTransportAmt.Focus(); txtTransportAmt.SelectAll();
                    break;
                case Keys.Control | Keys.Q:
                    // Index 0 and 1 are the first and second items that InitExpressContent placed
                    // in the radio group at load.
                    rgExpressType.SelectedIndex = 0;
                    break;
                case Keys.Control | Keys.W:
                    rgExpressType.SelectedIndex = 1;
                    break;
                case Keys.Control | Keys.E:
                    rgPayType.SelectedIndex = 0;
                    break;
                case Keys.Control | Keys.R:
                    rgPayType.SelectedIndex = 1;
                    break;
                case Keys.Control | Keys.S:
                    // Button handlers are called directly with a null sender, so they must not
                    // depend on which control raised them.
                    btnSave_Click(null, new EventArgs());
                    break;
                case Keys.Control | Keys.D:
                    btnReset_Click(null, new EventArgs());
                    break;
                case Keys.Control | Keys.F:
                    btnClearSendUserInfo_Click(null, new EventArgs());
                    break;
                case Keys.Control | Keys.G:
                    btnClearReceiveUserInfo_Click(null, new EventArgs());
                    break;

                // Plain function keys without Ctrl. F1 to F3 toggle check boxes through IsChecked,
                // and F4 does the same as Ctrl+G.
                case Keys.F1:
                    this.IsChecked(chkToPay);
                    break;
                case Keys.F2:
                    this.IsChecked(chkCollection);
                    break;
                case Keys.F3:
                    this.IsChecked(chkCivilToPay);
                    break;
                case Keys.F4:
                    btnClearReceiveUserInfo_Click(null, new EventArgs());
                    break;
                case Keys.F5:
                    // F5 and F6 both flip chkLockSend, so each press of either key inverts the
                    // current lock state.
                    this.IsChecked(chkLockSend);
                    break;
                case Keys.F6:
                    this.IsChecked(chkLockSend);
                    break;
                case Keys.F7:

                    // Both sender and EventArgs are null here, unlike the other handler calls,
                    // which pass a new EventArgs.
                    btnSearchDesCode_Click(null, null);
                    break;
                default:
                    return base.ProcessCmdKey(ref message, keyData);
            }
            // A key that ran a shortcut is marked as processed, so it does not reach the
            // focused control.
            return true;
        }

        /// <summary>
        /// 设置CheckEdit
        /// </summary>
        /// <param name="checkEdit"></param>
        private void IsChecked(CheckEdit checkEdit)
        {

            // Toggles only when the box is visible and enabled, so the keyboard cannot change a
            // box the user could not click. A box whose layout item is hidden or disabled is
            // skipped.
            if (checkEdit.Visible && checkEdit.Enabled)
            {
                checkEdit.Checked = !checkEdit.Checked;
            }
        }
        #endregion

        #region 控件
        /// <summary>
        /// Container the designer uses for components that must be disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private LayoutControl layAll;
        private LayoutControlGroup layGrpAll;
        private TextEdit txtWaybillNo;
        private CheckEdit chkCollection;
        private TextEdit txtCollectionAmt;
        private TextEdit txtToPaymentAmt;
        private TextEdit txtSupportAmt;
        private AutoCompleteTextBox atxtSendAddress;
        private AutoCompleteTextBox atxtSendCity;
        private AutoCompleteTextBox atxtSendName;
        private AutoCompleteTextBox atxtSendPhone;
        private TextEdit txtHeight;
        private TextEdit txtWidth;
        private TextEdit txtLong;
        private CheckEdit chkLockSend;
        private CheckEdit chkSendLanShouMsg;
        private AutoCompleteTextBox atxtSendCounty;
        private AutoCompleteTextBox atxtSendCustomerCode;
        private AutoCompleteTextBox atxtSendTel;
        /// <summary>
        /// Filled by the dimension Leave handler; cleared whenever any dimension is blank.
        /// </summary>
        private TextEdit txtVolume;
        private TextEdit txtContentOne;
        private AutoCompleteTextBox atxtReceiveCounty;
        private AutoCompleteTextBox atxtReceiveCustomerName;
        private AutoCompleteTextBox atxtReceiveTel;
        private AutoCompleteTextBox atxtDesOrg;
        private AutoCompleteTextBox atxtReceiveAddress;
        private AutoCompleteTextBox atxtReceiveCity;
        private AutoCompleteTextBox atxtReceiveName;
        private AutoCompleteTextBox atxtReceivePhone;
        private SimpleButton btnReset;
        private SimpleButton btnSave;
        /// <summary>
        /// Filled by the fee Leave handler as a two-decimal sum.
        /// </summary>
        private TextEdit txtTotalAmt;
        private TextEdit txtTransportAmt;
        private System.Windows.Forms.Label lblTotalCount;
        private AutoCompleteTextBox atxtTakeUserName;
        private AutoCompleteTextBox atxtTakeUserCode;
        /// <summary>
        /// Limited on load to the three months up to the current system time.
        /// </summary>
        private DateEdit detTakeDate;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Ctrl+Q and Ctrl+W select its first and second items.
        /// </summary>
        private RadioGroup rgExpressType;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem21;
        private LayoutControlGroup layoutControlGroup3;
        private TextEdit txtServiceAmt;
        private CheckEdit chkCivilToPay;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem22;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem23;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem27;
        private LayoutControlItem layItemLockReceive;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlItem layoutControlItem29;
        private LayoutControlItem layoutControlItem30;
        private LayoutControlItem layoutControlItem31;
        private LayoutControlItem layoutControlItem33;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem34;
        private LayoutControlItem layoutControlItem35;
        private LayoutControlItem layoutControlItem36;
        private LayoutControlItem layoutControlItem41;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem40;
        private LayoutControlItem layoutControlItem44;
        private LayoutControlItem layoutControlItem45;
        private LayoutControlItem layoutControlItem46;
        private LayoutControlItem layoutControlItem48;
        private LayoutControlItem layoutControlItem52;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlGroup layoutControlGroup8;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Ctrl+E and Ctrl+R select its first and second items.
        /// </summary>
        private RadioGroup rgPayType;
        private LayoutControlItem layoutControlItem4;
        private CheckEdit chkToPay;
        private LayoutControlItem layoutControlItem32;
        private PanelControl panelControl1;
        private LayoutControlItem layoutControlItem42;
        private System.Windows.Forms.Label lblSuccessMsg;
        private LabelControl labelControl9;
        private LabelControl labelControl8;
        private LayoutControlItem layoutControlItem59;
        private LayoutControlItem layoutControlItem60;
        private LabelControl labelControl11;
        private LabelControl labelControl10;
        private LayoutControlItem layoutControlItem61;
        private LayoutControlItem layoutControlItem62;
        private SimpleLabelItem simpleLabelItem1;
        private SimpleLabelItem simpleLabelItem2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private TextEdit atxtSendCustomerName;
        private LayoutControlItem layoutControlItem109;
        private XtraTabPage xtraTabPage5;
        private AutoCompleteTextBox atxtSendStationCode;
        private LayoutControlItem layoutControlItem50;
        private TextEdit atxtSendProv;
        private LayoutControlItem layoutControlItem51;
        private EmptySpaceItem emptySpaceItem2;
        private SimpleButton btnClearReceiveUserInfo;
        private SimpleButton btnClearSendUserInfo;
        private LayoutControlItem layoutControlItem38;
        private LayoutControlItem layoutControlItem47;
        private SimpleButton btnSelectDesOrg;
        private LayoutControlItem layoutControlItem49;
        private SimpleButton btnSelectSendCustomer;
        private LayoutControlItem layoutControlItem57;
        private SimpleButton btnSearchDesCode;
        private LayoutControlItem layoutControlItem58;
        private CheckEdit chkLockReceive;
        private LayoutControlItem layoutControlItem63;
        private CheckEdit chkSendPaiSongMsg;
        private CheckEdit chkSendQianShouMsg;
        private LayoutControlItem layoutControlItem64;
        private LayoutControlItem layoutControlItem65;
        private EmptySpaceItem emptySpaceItem3;
        private TextEdit txtWeight;
        private LayoutControlItem layoutControlItem69;
        private SimpleLabelItem simpleLabelItem3;
        private LabelControl labelControl1;
        private LabelControl lblShowMsg2;
        private LayoutControlItem layoutControlItem55;
        private LayoutControlItem layoutControlItem56;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LayoutControlItem layoutControlItem66;
        private LayoutControlItem layoutControlItem67;
        private LayoutControlItem layoutControlItem68;
        private TextEdit txtCountFour;
        private TextEdit txtCountThree;
        private TextEdit txtCountTwo;
        private TextEdit txtCountOne;
        private MemoEdit txtRemark;
        private LayoutControlItem layoutControlItem70;
        private LayoutControlItem layoutControlItem71;
        private LayoutControlItem layoutControlItem72;
        private LayoutControlItem layoutControlItem73;
        private TextEdit txtContentFour;
        private TextEdit txtContentThree;
        private TextEdit txtContentTwo;
        private LayoutControlItem layoutControlItem39;
        private LayoutControlItem layoutControlItem43;
        private LayoutControlItem layoutControlItem53;
        private CheckEdit chkSupportAmt;
        private LayoutControlItem layoutControlItem37;
        private EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// Filled by MdmComBoxHelper.InitEffectiveType when the form loads.
        /// </summary>
        private LookUpEdit cbbExpressType;
        private XtraTabPage xtraTabPage4;
        private CheckEdit check;
        private LayoutControlGroup layoutControlGroup9;
        private EmptySpaceItem emptySpaceItem5;
        private LayoutControlItem layoutControlItem74;
        private EmptySpaceItem emptySpaceItem6;
        private UcSelectServiceBill ucSelectServiceBill1;
        private UcBillImport ucBillImport1;
        private C5.Exp.Client.BillInput.UserControl.UcInternationalInputBill ucInternationalInputBill1;
        private InputAllowProvider inputAllowProvider1;
        #endregion
    }
    #endregion
}
