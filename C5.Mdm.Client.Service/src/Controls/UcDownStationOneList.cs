/*
 * Shows a modal list of lower-level organizations and lets the user pick one. On load it sets up a
 * read-only grid with row numbers, fills it from OrgDataService.FindDownOrg and fills the type
 * lookup. Each key edit or search fetches the table again and filters it in memory on name, code,
 * finCode and jianpin, plus an optional station type. Confirming keeps the focused row in
 * StationRow, StationCode and StationName and closes with OK. The static ShowStation helpers open
 * the dialog and write the name into the editor's Text and the code into its Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.Controls
{
    /// <summary>
    /// 下级机构列表选择界面
    /// </summary>
    public class UcDownStationOneList : XtraForm
    {
        #region 属性

        private string _stationCode;
        /// <summary>
        /// 网点编码
        /// </summary>
        public string StationCode
        {
            get { return _stationCode; }
            set { _stationCode = value; }
        }

        private string _stationName;
        /// <summary>
        /// 网点名字
        /// </summary>
        public string StationName
        {
            get { return _stationName; }
            set { _stationName = value; }
        }

        private DataRowView _stationRow = null;
        /// <summary>
        /// 获取选择的机构对象
        /// </summary>
        public DataRowView StationRow
        {
            get { return _stationRow; }
            set { _stationRow = value; }
        }

        /// <summary>
        /// Hides the inherited DesignMode with a constant false, so the guard in the Load handler
        /// never skips the grid and lookup setup.
        /// </summary>
        protected new bool DesignMode
        {
            get { return false; }
        }
        #endregion

        private IContainer components = null;
        private GroupControl groupControl1;
        private GridControl gridControl1;
        private GridView gridView1;
        private SimpleButton btnCancel;
        private SimpleButton btnSure;
        private TextEdit txtSelectKey;
        private LabelControl lblSelectKey;
        private GridColumn colStationCode;
        private GridColumn colStationName;
        private LabelControl labelControl1;
        private LookUpEdit cbbStationType;
        private SimpleButton btnClear;
        private SimpleButton btnSelect;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcDownStationOneList()
        {
            InitializeComponent();
        }

        #region 事件

        private void UcDownStationOneList_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                GridViewHelper.Readonly(this.gridView1);
                this.gridView1.OptionsView.EnableAppearanceEvenRow = false; //隔行换色
                this.gridView1.OptionsView.EnableAppearanceOddRow = false;
                this.gridView1.OptionsBehavior.Editable = false; //列表不可编辑
                // A 40-pixel indicator leaves room for the row numbers drawn in
                // gridView1_CustomDrawRowIndicator.
                this.gridView1.IndicatorWidth = 40;

                // Runs before the type lookup is filled: an empty key gives LIKE '%%' and a null
                // type adds no type clause, so the first list is not narrowed by key or type.
                SelectStation("",null);

                //初始化机构类型
                MdmComBoxHelper.InitStationTypeLookUpEdit(this.cbbStationType);
            }
        }


        /// <summary>
        /// 查询网点
        /// </summary>
        /// <param name="keyValue"></param>
        private void SelectStation(string keyValue,string stationType)
        {
            try
            {
                // The whole table is fetched on every search; all filtering happens in memory on
                // the DataView.
                DataTable dt = OrgDataService.FindDownOrg();
                // Escaping must come before concatenation into the filter, or a quote or wildcard
                // in the key would change the expression.
                keyValue = EscapeLikeValue(keyValue);
                string filter = "( [orgName] like '%" + keyValue + "%' or [orgCode] like '%" + keyValue + "%' " +
                                " or [finCode] like '%" + keyValue + "%' or [jianpin] like '%" + keyValue + "%') ";
                // SelectAllValue means no type restriction; quotes in the type are doubled to stay
                // inside the literal.
                if (stationType != null &&  stationType!= MdmComBoxHelper.SelectAllValue)
                {
                    filter += " and [stationType] = '" + stationType.Replace("'", "''") + "'";
                }
                DataView dv = new DataView(dt);
                dv.RowFilter = filter;

                // ToTable copies only the matching rows into a new table, so the grid is bound to
                // a snapshot of this search.
                this.gridControl1.DataSource = dv.ToTable();
            }
            catch (Exception ex)
            {
                // A failing service call or filter is reported through CommonUI, and the grid
                // keeps its previous data source.
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 转义过滤条件中的特殊字符
        /// </summary>
        internal static string EscapeLikeValue(string value)
        {
            // Null and empty are returned unchanged; concatenating a null key into the filter
            // yields an empty pattern.
            if (string.IsNullOrEmpty(value)) { return value; }

            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                // Wrapping in brackets makes DataView LIKE treat these characters literally, e.g.
                // "5%*" becomes "5[%][*]"; a quote becomes two quotes, e.g. "a'b" becomes "a''b".
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        //查询
        private void btnSelect_Click(object sender, EventArgs e)
        {
            string selectKey = txtSelectKey.Text;
            if (!string.IsNullOrEmpty(selectKey)) { selectKey = selectKey.Trim(); }

            // The lookup's current value is passed as text and compared to SelectAllValue inside
            // SelectStation.
            SelectStation(selectKey, cbbStationType.EditValue.ToString());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing the text fires txtSelectKey_TextChanged, so a search runs while the type
            // still holds its old value.
            txtSelectKey.Text = string.Empty;
            // No change handler is attached to the lookup here, so resetting it does not re-query.
            cbbStationType.ItemIndex = 0;
        }

        /// <summary>
        /// 双击选择网点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // Routes the double-click through the same check and closing steps as the confirm
            // button.
            this.btnSure_Click(null, new EventArgs());
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Rows from a DataTable source come back as DataRowView; the result is null when no
            // row is focused, e.g. on an empty list.
            DataRowView drv = this.gridView1.GetFocusedRow() as DataRowView;
            if (drv == null)
            {
                CommonUI.ShowNoticeMessageBox("请选择网点");
                return;
            }

            this.StationRow = drv;
            DataRow dr = drv.Row;
            if (dr != null)
            {
                // The as-cast gives null for DBNull or non-string values instead of throwing.
                this.StationCode = dr["orgCode"] as string;
                this.StationName = dr["orgName"] as string;
            }
            // Setting DialogResult on a modal form closes it and ends ShowDialog.
            this.DialogResult = DialogResult.OK;
        }



        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        private void txtSelectKey_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke refetches and refilters the whole list.
            btnSelect_Click(null, new EventArgs());
        }
        //添加行号
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            NORRAREL.Framework.Client.CoreManager.GridViewHelper.AddRowNumber(gridView1, e);
        }

        #endregion

        /// <summary>
        /// 弹出网点选择界面
        /// </summary>
        /// <param name="textBox"></param>
        public static void ShowStation(AutoCompleteTextBox textBox)
        {
            // The using block disposes the form after ShowDialog returns; on cancel the editor is
            // left unchanged.
            using (UcDownStationOneList ucStationList = new UcDownStationOneList())
            {
                ucStationList.ShowDialog();
                if (ucStationList.DialogResult == DialogResult.OK)
                {
                    textBox.Text = ucStationList.StationName;
                    textBox.Tag = ucStationList.StationCode;
                }
            }
        }

        /// <summary>
        /// 弹出网点选择界面
        /// </summary>
        /// <param name="textEdit"></param>
        public static void ShowStation(TextEdit textEdit)
        {
            using (UcDownStationOneList ucStationList = new UcDownStationOneList())
            {
                ucStationList.ShowDialog();
                if (ucStationList.DialogResult == DialogResult.OK)
                {
                    textEdit.Text = ucStationList.StationName;
                    textEdit.Tag = ucStationList.StationCode;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler; the grid shows only orgCode and
        /// orgName, while the filter also searches finCode, jianpin and stationType.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.btnClear = new SimpleButton();
            this.btnSelect = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.cbbStationType = new LookUpEdit();
            this.btnCancel = new SimpleButton();
            this.btnSure = new SimpleButton();
            this.txtSelectKey = new TextEdit();
            this.lblSelectKey = new LabelControl();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.colStationCode = new GridColumn();
            this.colStationName = new GridColumn();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.cbbStationType.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSelectKey.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnClear);
            this.groupControl1.Controls.Add(this.btnSelect);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.cbbStationType);
            this.groupControl1.Controls.Add(this.btnCancel);
            this.groupControl1.Controls.Add(this.btnSure);
            this.groupControl1.Controls.Add(this.txtSelectKey);
            this.groupControl1.Controls.Add(this.lblSelectKey);
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(439, 90);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "关键字：";
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(268, 31);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(75, 23);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new Point(268, 58);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(75, 23);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(5, 62);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(72, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "机构类型：";
            // 
            // cbbStationType
            // 
            this.cbbStationType.Location = new Point(83, 59);
            this.cbbStationType.Name = "cbbStationType";
            this.cbbStationType.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbbStationType.Size = new Size(179, 20);
            this.cbbStationType.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(352, 31);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.Location = new Point(352, 58);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new Size(75, 23);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "确定";
            this.btnSure.Click += new EventHandler(this.btnSure_Click);
            // 
            // txtSelectKey
            // 
            this.txtSelectKey.Location = new Point(83, 33);
            this.txtSelectKey.Name = "txtSelectKey";
            this.txtSelectKey.Size = new Size(179, 20);
            this.txtSelectKey.TabIndex = 1;
            this.txtSelectKey.TextChanged += new EventHandler(this.txtSelectKey_TextChanged);
            // 
            // lblSelectKey
            // 
            this.lblSelectKey.Location = new Point(29, 36);
            this.lblSelectKey.Name = "lblSelectKey";
            this.lblSelectKey.Size = new Size(48, 14);
            this.lblSelectKey.TabIndex = 0;
            this.lblSelectKey.Text = "关键字：";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 90);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(439, 327);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colStationCode,
            this.colStationName});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
            // 
            // colStationCode
            // 
            this.colStationCode.Caption = "网点编码";
            this.colStationCode.FieldName = "orgCode";
            this.colStationCode.Name = "colStationCode";
            this.colStationCode.Visible = true;
            this.colStationCode.VisibleIndex = 0;
            this.colStationCode.Width = 100;
            // 
            // colStationName
            // 
            this.colStationName.Caption = "网点名称";
            this.colStationName.FieldName = "orgName";
            this.colStationName.Name = "colStationName";
            this.colStationName.Visible = true;
            this.colStationName.VisibleIndex = 1;
            this.colStationName.Width = 250;
            // 
            // UcDownStationOneList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(439, 417);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UcDownStationOneList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "下级网点选择";
            this.Load += new EventHandler(this.UcDownStationOneList_Load);
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.cbbStationType.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSelectKey.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
