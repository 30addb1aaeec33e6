#region

using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.CoreManager;

#endregion

namespace C5.Mdm.Client.Service.Controls
{
    /// <summary>
    ///     UcCustomerBigList
    /// </summary>
    public class UcCustomerBigList : global::DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        ///     用户编号
        /// </summary>
        private string _customerCode;

        /// <summary>
        ///     用户姓名
        /// </summary>
        private string _customerName;

        /// <summary>
        ///     用户数据
        /// </summary>
        private global::System.Data.DataRowView _customerRow;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        private global::DevExpress.XtraEditors.GroupControl groupControl1;
        private global::DevExpress.XtraEditors.SimpleButton btnClear;
        private global::DevExpress.XtraEditors.SimpleButton btnSelect;
        private global::DevExpress.XtraEditors.SimpleButton btnCancel;
        private global::DevExpress.XtraEditors.SimpleButton btnSure;
        private global::DevExpress.XtraEditors.TextEdit txtSelectKey;
        private global::DevExpress.XtraEditors.LabelControl lblSelectKey;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private global::DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;
        private global::DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private global::DevExpress.XtraGrid.Columns.GridColumn colCustomerMobile;
        private global::DevExpress.XtraGrid.Columns.GridColumn colCustomerTel;
        private global::DevExpress.XtraGrid.Columns.GridColumn colCustomerAddress;
        private global::DevExpress.XtraGrid.GridControl gridControl1;

        public string CustomerCode
        {
            get { return _customerCode; }
            set { _customerCode = value; }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set { _customerName = value; }
        }

        public global::System.Data.DataRowView CustomerRow
        {
            get { return _customerRow; }
            set { _customerRow = value; }
        }

        /// <summary>
        ///     构造函数
        /// </summary>
        public UcCustomerBigList()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     初始化界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcCustomerBigList_Load(object sender, global::System.EventArgs e)
        {
            if (!DesignMode)
            {
                GridViewHelper.Readonly(gridView1);
                gridView1.OptionsView.EnableAppearanceEvenRow = false;
                gridView1.OptionsView.EnableAppearanceOddRow = false;
                gridView1.OptionsBehavior.Editable = false;
                gridView1.IndicatorWidth = 40;
                SelectCustomer("");
            }
        }

        /// <summary>
        ///     查找用户
        /// </summary>
        /// <param name="keyValue"></param>
        private void SelectCustomer(string keyValue)
        {
            try
            {
                keyValue = EscapeFilterValue(keyValue);
                var dv = new global::System.Data.DataView(CustomerService.FindCustomerByType(CustomerType.EN));
                dv.RowFilter = "CUSTOMER_CODE like '%" + keyValue + "%' or CUSTOMER_NAME like '%" + keyValue +
                               "%' or CUSTOMER_MOBILE like '%" + keyValue + "%' or  CUSTOMER_TEL like '%" + keyValue +
                               "%'";
                gridControl1.DataSource = dv.ToTable();
            }
            catch (global::System.Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        ///     转义过滤条件中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeFilterValue(string value)
        {
            var builder = new global::System.Text.StringBuilder();
            foreach (char c in value ?? "")
            {
                switch (c)
                {
                    case '\'':
                        builder.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        builder.Append('[').Append(c).Append(']');
                        break;
                    default:
                        builder.Append(c);
                        break;
                }
            }
            return builder.ToString();
        }

        private void btnSelect_Click(object sender, global::System.EventArgs e)
        {
            string keyValue = txtSelectKey.Text;
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            SelectCustomer(keyValue);
        }

        private void btnClear_Click(object sender, global::System.EventArgs e)
        {
            txtSelectKey.Text = string.Empty;
        }

        private void gridView1_DoubleClick(object sender, global::System.EventArgs e)
        {
            btnSure_Click(null, new global::System.EventArgs());
        }

        private void btnSure_Click(object sender, global::System.EventArgs e)
        {
            if (gridView1.FocusedRowHandle < 0)
            {
                return;
            }
            var view = gridView1.GetFocusedRow() as global::System.Data.DataRowView;
            if (view == null)
            {
                CommonUI.ShowNoticeMessageBox("您没有选择数据!");
                return;
            }
            CustomerRow = view;
            var row = view;
            if (row != null)
            {
                CustomerCode = row["CUSTOMER_CODE"] == null ? "" : row["CUSTOMER_CODE"].ToString();
                CustomerName = row["CUSTOMER_NAME"] == null ? "" : row["CUSTOMER_NAME"].ToString();
            }
            DialogResult = global::System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, global::System.EventArgs e)
        {
            DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
        }

        private void txtSelectKey_TextChanged(object sender, global::System.EventArgs e)
        {
            btnSelect_Click(null, new global::System.EventArgs());
        }

        /// <summary>
        ///     自动填充编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_CustomDrawRowIndicator(object sender,
            global::DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber(gridView1, e);
        }

        /// <summary>
        ///     显示
        /// </summary>
        /// <param name="textBox"></param>
        public static void ShowStation(AutoCompleteTextBox textBox)
        {
            using (var frmDialog = new UcCustomerBigList())
            {
                frmDialog.ShowDialog();
                if (frmDialog.DialogResult == global::System.Windows.Forms.DialogResult.OK)
                {
                    textBox.Text = frmDialog.CustomerName;
                    textBox.Tag = frmDialog.CustomerCode;
                }
            }
        }

        /// <summary>
        ///     显示
        /// </summary>
        /// <param name="textEdit"></param>
        public static void ShowStation(global::DevExpress.XtraEditors.TextEdit textEdit)
        {
            using (var frmDialog = new UcCustomerBigList())
            {
                frmDialog.ShowDialog();
                if (frmDialog.DialogResult == global::System.Windows.Forms.DialogResult.OK)
                {
                    textEdit.Text = frmDialog.CustomerName;
                    textEdit.Tag = frmDialog.CustomerCode;
                }
            }
        }

        /// <summary>
        ///     设计状态
        /// </summary>
        protected bool DesignMode
        {
            get { return false; }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupControl1 = new global::DevExpress.XtraEditors.GroupControl();
            btnClear = new global::DevExpress.XtraEditors.SimpleButton();
            btnSelect = new global::DevExpress.XtraEditors.SimpleButton();
            btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
            btnSure = new global::DevExpress.XtraEditors.SimpleButton();
            txtSelectKey = new global::DevExpress.XtraEditors.TextEdit();
            lblSelectKey = new global::DevExpress.XtraEditors.LabelControl();
            gridView1 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            colCustomerCode = new global::DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerMobile = new global::DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerTel = new global::DevExpress.XtraGrid.Columns.GridColumn();
            colCustomerAddress = new global::DevExpress.XtraGrid.Columns.GridColumn();
            gridControl1 = new global::DevExpress.XtraGrid.GridControl();
            ((global::System.ComponentModel.ISupportInitialize) (groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize) (txtSelectKey.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize) (gridView1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize) (gridControl1)).BeginInit();
            SuspendLayout();
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(btnClear);
            groupControl1.Controls.Add(btnSelect);
            groupControl1.Controls.Add(btnCancel);
            groupControl1.Controls.Add(btnSure);
            groupControl1.Controls.Add(txtSelectKey);
            groupControl1.Controls.Add(lblSelectKey);
            groupControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
            groupControl1.Location = new global::System.Drawing.Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new global::System.Drawing.Size(597, 122);
            groupControl1.TabIndex = 1;
            groupControl1.Text = "用户查询";
            // 
            // btnClear
            // 
            btnClear.Location = new global::System.Drawing.Point(345, 79);
            btnClear.Name = "btnClear";
            btnClear.Size = new global::System.Drawing.Size(101, 31);
            btnClear.TabIndex = 8;
            btnClear.Text = "重 置";
            btnClear.Click += new global::System.EventHandler(btnClear_Click);
            // 
            // btnSelect
            // 
            btnSelect.Location = new global::System.Drawing.Point(84, 79);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new global::System.Drawing.Size(101, 31);
            btnSelect.TabIndex = 7;
            btnSelect.Text = "查 询（&S）";
            btnSelect.Click += new global::System.EventHandler(btnSelect_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new global::System.Drawing.Point(476, 79);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new global::System.Drawing.Size(101, 31);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "取消（&C）";
            btnCancel.Click += new global::System.EventHandler(btnCancel_Click);
            // 
            // btnSure
            // 
            btnSure.Location = new global::System.Drawing.Point(215, 79);
            btnSure.Name = "btnSure";
            btnSure.Size = new global::System.Drawing.Size(101, 31);
            btnSure.TabIndex = 3;
            btnSure.Text = "确 定（&Y)";
            btnSure.Click += new global::System.EventHandler(btnSure_Click);
            // 
            // txtSelectKey
            // 
            txtSelectKey.Location = new global::System.Drawing.Point(84, 38);
            txtSelectKey.Name = "txtSelectKey";
            txtSelectKey.Size = new global::System.Drawing.Size(721, 20);
            txtSelectKey.TabIndex = 1;
            txtSelectKey.TextChanged += new global::System.EventHandler(txtSelectKey_TextChanged);
            // 
            // lblSelectKey
            // 
            lblSelectKey.Location = new global::System.Drawing.Point(10, 42);
            lblSelectKey.Name = "lblSelectKey";
            lblSelectKey.Size = new global::System.Drawing.Size(48, 14);
            lblSelectKey.TabIndex = 0;
            lblSelectKey.Text = "用户查询";
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[]
            {
                colCustomerCode, 
                colCustomerName, 
                colCustomerMobile, 
                colCustomerTel, 
                colCustomerAddress
            });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.CustomDrawRowIndicator += new global::DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);
            gridView1.DoubleClick += new global::System.EventHandler(gridView1_DoubleClick);
            // 
            // colCustomerCode
            // 
            colCustomerCode.Caption = "用户编号";
            colCustomerCode.FieldName = "CUSTOMER_CODE";
            colCustomerCode.Name = "colCustomerCode";
            colCustomerCode.Visible = true;
            colCustomerCode.VisibleIndex = 0;
            colCustomerCode.Width = 85;
            // 
            // colCustomerName
            // 
            colCustomerName.Caption = "用户名称";
            colCustomerName.FieldName = "CUSTOMER_NAME";
            colCustomerName.Name = "colCustomerName";
            colCustomerName.Visible = true;
            colCustomerName.VisibleIndex = 1;
            colCustomerName.Width = 180;
            // 
            // colCustomerMobile
            // 
            colCustomerMobile.FieldName = "CUSTOMER_MOBILE";
            colCustomerMobile.Name = "colCustomerMobile";
            colCustomerMobile.Visible = true;
            colCustomerMobile.VisibleIndex = 2;
            colCustomerMobile.Width = 100;
            // 
            // colCustomerTel
            // 
            colCustomerTel.Caption = "固定电话";
            colCustomerTel.FieldName = "CUSTOMER_TEL";
            colCustomerTel.Name = "colCustomerTel";
            colCustomerTel.Visible = true;
            colCustomerTel.VisibleIndex = 3;
            colCustomerTel.Width = 100;
            // 
            // colCustomerAddress
            // 
            colCustomerAddress.Caption = "用户地址";
            colCustomerAddress.FieldName = "CUSTOMER_ADDRESS";
            colCustomerAddress.Name = "colCustomerAddress";
            colCustomerAddress.OptionsFilter.AllowFilter = false;
            colCustomerAddress.Visible = true;
            colCustomerAddress.VisibleIndex = 4;
            colCustomerAddress.Width = 150;
            // 
            // gridControl1
            // 
            gridControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new global::System.Drawing.Point(0, 122);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new global::System.Drawing.Size(597, 445);
            gridControl1.TabIndex = 2;
            gridControl1.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                gridView1
            });
            // 
            // UcCustomerBigList
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(597, 567);
            Controls.Add(gridControl1);
            Controls.Add(groupControl1);
            Name = "UcCustomerBigList";
            Text = "用户查询";
            Load += new global::System.EventHandler(UcCustomerBigList_Load);
            ((global::System.ComponentModel.ISupportInitialize) (groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize) (txtSelectKey.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize) (gridView1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize) (gridControl1)).EndInit();
            ResumeLayout(false);
        }
    }
}
