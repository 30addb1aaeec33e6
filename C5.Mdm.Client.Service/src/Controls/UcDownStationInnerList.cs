/*
 * Modal station picker. It loads organisation rows through OrgDataService, filters them with a
 * DataView expression built from a search key and a station type, and shows them in a grid with
 * check marks. Picks build up across searches: btnSelect_Click_1 reads the checked rows through
 * SelectCheckbox and merges their codes and names into listSelectStation and
 * listSelectStationName, while every new search clears the grid's check marks. btnSure_Click
 * closes with OK, and the static ShowStation and ShowAreaStation helpers copy the result into a
 * caller's editor Text and Tag. Load must run first, because it creates the check-mark selection
 * that every handler uses, and a preset StationType locks the type box and re-checks the stations
 * the caller passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C5.Mdm.Client.Service.Share;
using NORRAREL.Framework.Client.CoreManager;
using DevExpress.XtraGrid.Columns;
using System.Resources;
using C5.Mdm.Service.Contract;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using NORRAREL.Framework.Core;

namespace C5.Mdm.Client.Service.Controls
{
    public partial class UcDownStationInnerList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Check-mark helper over gridView1. It is created only in Load, so any handler or method
        /// that touches it needs the form to have loaded.
        /// </summary>
        GridCheckMarksSelection selection;
        /// <summary>
        /// Comma-joined codes of the rows that were checked at the last SelectCheckbox call, for
        /// example "A1,B2". It is null when nothing was checked.
        /// </summary>
        public string StationCode { set; get; }

        /// <summary>
        /// Codes of the rows checked at the last SelectCheckbox call only. ShowAreaStation returns
        /// this list, not the list built up across searches.
        /// </summary>
        public List<string> StationCodeList { set; get; }

        public string StationName { set; get; }

        public List<string> StationNameList { set; get; }

        /// <summary>
        /// A null value or a value of 0 or less becomes 1000 the first time either button handler
        /// runs.
        /// </summary>
        public int? MaxSelectedCount { get; set; }

        /// <summary>
        /// Set before ShowDialog. When it is non-empty, Load fixes the type box to this code,
        /// disables the box, and is the only path that re-checks the caller's earlier picks.
        /// </summary>
        public string StationType { get; set; }

        /// <summary>
        /// 选中的站部编码
        /// </summary>
        public List<string> listSelectStation { set; get; }

        /// <summary>
        /// 选中的站部名称
        /// </summary>
        public string SelectStationName { set; get; }

        /// <summary>
        /// 选中站部名称集合
        /// </summary>
        public List<string> listSelectStationName { set; get; }

        #region 初始界面
        public UcDownStationInnerList()
        {
            InitializeComponent();
        }
        private void UcDownStationInnerList_Load(object sender, EventArgs e)
        {
            // 依次设置整体样式↓
            if (DesignMode) return;

            GridViewHelper.Readonly(gridView1);
            gridView1.OptionsView.EnableAppearanceEvenRow = false;
            gridView1.OptionsView.EnableAppearanceOddRow = false;

            this.txtStation.Tag = "";               //记忆的默认站部编号
            this.txtStation.Text = null;            //记忆的默认站部名称
            // Check marks are created before the first search so that btnSelect_Click can clear
            // them without a null reference.
            selection = new GridCheckMarksSelection(this.gridView1);
            this.selection.CheckMarkColumn.VisibleIndex = 0;
            this.gridView1.IndicatorWidth = 30;
            // The first load passes no type, so it shows every station of the listed nature types.
            // The empty key becomes like '%%', which matches every non-null value.
            SelectStation("", null);
            MdmComBoxHelper.InitStationTypeLookUpEdit(
                   this.cbbStationType);
            if (!string.IsNullOrEmpty(this.StationType))
            {
                // StationType must match a StationType_Code row in the lookup's table, because
                // dr[0] is read without a count check.
                DataRow[] dr = (this.cbbStationType.Properties.DataSource as DataTable).Select("StationType_Code='"
                                                                                                + EscapeFilterValue(this.StationType) + "'");
                this.cbbStationType.EditValue = dr[0]["StationType_Code"];
                this.cbbStationType.Enabled = false;
                // Re-runs the search with the locked type, so the grid holds only that type before
                // the earlier picks are re-checked against it.
                btnSelect_Click(null, null);
                if (this.listSelectStation != null)
                {
                    this.txtStation.Tag = this.listSelectStation;
                    this.txtStation.Text = this.SelectStationName;
                    // SelectStationName must be non-null whenever a list was passed in, because it
                    // is split here without a check.
                    this.listSelectStationName = this.SelectStationName.Split(',').ToList();    //为了让选中的那个站能有锁定相关的样式
                    this.setHasSelect();
                }
            }
        }

        //设置选中效果
        private void setHasSelect()
        {
            // The grid's DataSource is the table that SelectStation created with ToTable, so row
            // positions in it are the grid's data indexes.
            DataTable dt = this.gridControl1.DataSource as DataTable;
            foreach (var item in this.listSelectStation)
            {
                // Every remembered code must be present in the currently filtered table, because
                // dr[0] is read without a count check.
                DataRow[] dr = dt.Select("PARENT_CODE='" + EscapeFilterValue(item) + "'");
                int dr_Index = this.FindRowIndex(dr[0]);
                this.selection.SelectRow(dr_Index, true);
            }
        }

        //根据行，找到对应的索引号
        private int FindRowIndex(DataRow dr)
        {
            // Gives the row's position in its own table, found by a linear search of Rows.
            return dr.Table.Rows.IndexOf(dr);
        }

        //过滤表达式中的单引号转义
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the value stays one literal inside a DataColumn expression.
            // For example, O'Hara becomes O''Hara.
            return value == null ? null : value.Replace("'", "''");
        }

        //LIKE 过滤表达式中的通配符及单引号转义
        private static string EscapeLikeValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        sb.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        private void SelectStation(string keyValue, string stationType)
        {
            try
            {
                // The organisation table is requested again on every search, and each call runs
                // this whole method.
                DataTable dtOrg = OrgDataService.FindOrg();     //调用组织数据
                //显示始发站
                string likeValue = EscapeLikeValue(keyValue);
                // The key is matched as a substring of any of four columns, and rows are limited
                // to five fixed ORG_NATURE_TYPE codes.
                string filter = "ORG_NATURE_TYPE in ('22','99','33','86','85') and ( PARENT_CODE like '%" + likeValue + "%' or ORG_NODE_ALL_NAME like '%" + likeValue + "%' or EXPRESS_BRANCH_CODE like '%" + likeValue + "%' or SIMPLIFY_NAME like '%" + likeValue + "%' )";
                // A null type adds no type condition. btnSelect_Click always passes a string, so
                // only the first load in Load reaches this case.
                if (stationType != null)
                {
                    filter += " and stationType = '" + EscapeFilterValue(stationType) + "'";
                }
                DataView dv = new DataView(dtOrg);
                dv.RowFilter = filter;

                // ToTable copies the filtered rows into a new DataTable. The grid therefore gets a
                // fresh table on each search, and earlier row positions no longer apply.
                this.gridControl1.DataSource = dv.ToTable();
                //始发站赋值                
            }
            catch (Exception ex)
            {
                // Any error from the data call or the filter expression is passed to the shared UI
                // handler, and the grid keeps its previous data.
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// This method is not wired to the btnSelect button, which runs btnSelect_Click_1. Load and
        /// every key change call this method directly.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Clears only the grid's check marks. Picks already merged into listSelectStation are
            // kept.
            selection.ClearSelection();
            string keyValue = this.txtSelectKey.Text;
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            // cbbStationType.EditValue must be non-null here, because ToString is called on it
            // directly.
            SelectStation(keyValue, this.cbbStationType.EditValue.ToString());
        }


        private void btnClear_Click(object sender, EventArgs e)
        {
            // If the key had text, clearing it fires txtSelectKey_TextChanged at once. That
            // re-search runs before the type box is reset below, so it still uses the previous
            // type.
            this.txtSelectKey.Text = string.Empty;
            // A locked StationType keeps its type selection when the form is cleared.
            if (string.IsNullOrEmpty(this.StationType))
            {
                this.cbbStationType.ItemIndex = 0;
            }

            // Clears every accumulated pick, and the grid check marks as well. This is the only
            // way to remove stations that were added earlier.
            this.txtStation.Text = "";   //清空站部名称
            this.txtStation.Tag = null;   //清空站部编码
            this.SelectStationName = "";
            this.listSelectStationName = null;
            this.listSelectStation = null;
            this.selection.ClearSelection();     //清空选中
        }
        #endregion

        #region 保存事件
        //获取选中值
        private void SelectCheckbox()
        {
            // All four outputs are reset first, so they stay null when no row is checked.
            this.StationCodeList = null;
            this.StationNameList = null;
            this.StationCode = null;
            this.StationName = null;
            if (this.selection.SelectedCount > 0)
            {
                this.StationCodeList = new List<string>();
                this.StationNameList = new List<string>();
                for (int i = 0; i < this.selection.SelectedCount; i++)
                {
                    // A selected item that is not a DataRowView is skipped. Its code and name are
                    // not added.
                    DataRowView row = this.selection.GetSelectedRow(i) as DataRowView;
                    if (row != null)
                    {
                        DataRow dr = row.Row;
                        this.StationCode += dr["PARENT_CODE"] + ",";
                        this.StationName += dr["ORG_NODE_ALL_NAME"] + ",";
                        this.StationCodeList.Add(dr["PARENT_CODE"].ToString());
                        this.StationNameList.Add(dr["ORG_NODE_ALL_NAME"].ToString());
                    }
                }
                if (!string.IsNullOrEmpty(this.StationCode))
                {
                    // Removes the trailing separator. For example, "A1,B2," becomes "A1,B2".
                    this.StationCode = this.StationCode.TrimEnd(',');
                }

                if (!string.IsNullOrEmpty(this.StationName))
                {
                    this.StationName = this.StationName.TrimEnd(',');
                }
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Before closing, only the accumulated listSelectStation is checked against the limit.
            // Rows that are checked but not yet added with btnSelect_Click_1 are not part of the
            // result.
            if (this.MaxSelectedCount == null || this.MaxSelectedCount <= 0)
            {
                this.MaxSelectedCount = 1000;
            }

            #region [add]逻辑

            // When nothing was ever added, the form closes with OK, and callers receive a null
            // list and whatever SelectStationName holds.
            if (this.listSelectStation == null)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                if (this.listSelectStation.Count > this.MaxSelectedCount)
                {
                    // The form stays open, so the user can press Clear and choose fewer stations.
                    CommonUI.ShowNoticeMessageBox("最多选择" + this.MaxSelectedCount + "条数据");

                    return;
                }
                DialogResult = DialogResult.OK;
            }

            #endregion
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        private void txtSelectKey_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke re-queries and clears the grid's check marks.
            btnSelect_Click(null, new EventArgs());
        }

        //备用方法，以后资源多了，我可以每个页面都调用了，比较方便，以后再加需求的时候可以可以用，两个重载是带不带参数的
        #region ShowStation

        /// <summary>
        /// 无站部类型
        /// </summary>
        /// <param name="memoEdit"></param>
        public static void ShowStation(DevExpress.XtraEditors.MemoEdit memoEdit)
        {
            // The editor changes only on OK. On cancel or close it keeps its previous Text and
            // Tag.
            using (UcDownStationInnerList frmOrg = new UcDownStationInnerList())          //调用实体类界面，这里有using的话，调用完就会自动释放资源，资源使用方式不同的话导致效率不同
            {
                frmOrg.ShowDialog();                                                      //显示这个页面，让用户选择查询条件
                if (frmOrg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    memoEdit.Text = frmOrg.SelectStationName;                            //返回界面给用户看可以设置定死也可以传过来的参数
                    // Tag receives the List<string> of codes, and Text receives the comma-joined
                    // names.
                    memoEdit.Tag = frmOrg.listSelectStation;                         //记忆的参数
                }
            }
        }

        /// <summary>
        /// 无站部类型
        /// </summary>
        /// <param name="textEdit"></param>
        public static void ShowStation(DevExpress.XtraEditors.TextEdit textEdit)
        {
            using (UcDownStationInnerList frmOrg = new UcDownStationInnerList())          //调用实体类界面，这里有using的话，调用完就会自动释放资源，资源使用方式不同的话导致效率不同
            {
                frmOrg.ShowDialog();                                                      //显示这个页面，让用户选择查询条件
                if (frmOrg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    textEdit.Text = frmOrg.SelectStationName;                            //返回界面给用户看可以设置定死也可以传过来的参数
                    textEdit.Tag = frmOrg.listSelectStation;                         //记忆的参数
                }
            }
        }

        /// <summary>
        /// 根据站部类型显示
        /// </summary>
        /// <param name="memoEdit"></param>
        /// <param name="stationType"></param>
        public static void ShowStation(DevExpress.XtraEditors.MemoEdit memoEdit, string stationType)
        {
            using (UcDownStationInnerList frmOrg = new UcDownStationInnerList())          //调用实体类界面，这里有using的话，调用完就会自动释放资源，资源使用方式不同的话导致效率不同
            {
                // A null or empty type leaves the type box free, and Load does not run a typed
                // search.
                frmOrg.StationType = stationType;
                frmOrg.ShowDialog();                                                      //显示这个页面，让用户选择查询条件
                if (frmOrg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    memoEdit.Text = frmOrg.SelectStationName;                            //返回界面给用户看可以设置定死也可以传过来的参数
                    memoEdit.Tag = frmOrg.listSelectStation;                         //记忆的参数
                }
            }
        }

        /// <summary>
        /// 根据站部类型显示
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="stationType"></param>
        public static void ShowStation(DevExpress.XtraEditors.TextEdit textEdit, string stationType)
        {
            using (UcDownStationInnerList frmOrg = new UcDownStationInnerList())          //调用实体类界面，这里有using的话，调用完就会自动释放资源，资源使用方式不同的话导致效率不同
            {
                frmOrg.StationType = stationType;
                frmOrg.ShowDialog();                                                      //显示这个页面，让用户选择查询条件
                if (frmOrg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    textEdit.Text = frmOrg.SelectStationName;                            //返回界面给用户看可以设置定死也可以传过来的参数
                    textEdit.Tag = frmOrg.listSelectStation;                         //记忆的参数
                }
            }
        }

        /// <summary>
        /// 根据站部类型显示
        /// </summary>
        /// <param name="memoEdit"></param>
        /// <param name="stationType"></param>
        public static void ShowStation(DevExpress.XtraEditors.MemoEdit memoEdit, string stationType, List<string> listselect, string selectname)
        {
            using (UcDownStationInnerList frmOrg = new UcDownStationInnerList())          //调用实体类界面，这里有using的话，调用完就会自动释放资源，资源使用方式不同的话导致效率不同
            {
                frmOrg.StationType = stationType;
                // The caller's list is assigned by reference, so codes added with
                // btnSelect_Click_1 are appended to that same list object. Earlier picks are
                // re-checked in the grid only when stationType is non-empty.
                frmOrg.listSelectStation = listselect;
                frmOrg.SelectStationName = selectname;
                frmOrg.ShowDialog();                                                      //显示这个页面，让用户选择查询条件
                if (frmOrg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    memoEdit.Text = frmOrg.SelectStationName;                            //返回界面给用户看可以设置定死也可以传过来的参数
                    memoEdit.Tag = frmOrg.listSelectStation;                         //记忆的参数
                }
            }
        }

        /// <summary>
        /// 根据站部类型显示
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="stationType"></param>
        public static void ShowStation(DevExpress.XtraEditors.TextEdit textEdit, string stationType, List<string> listselect, string selectname)
        {
            using (UcDownStationInnerList frmOrg = new UcDownStationInnerList())          //调用实体类界面，这里有using的话，调用完就会自动释放资源，资源使用方式不同的话导致效率不同
            {
                frmOrg.StationType = stationType;
                frmOrg.listSelectStation = listselect;
                frmOrg.SelectStationName = selectname;
                frmOrg.ShowDialog();                                                      //显示这个页面，让用户选择查询条件
                if (frmOrg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    textEdit.Text = frmOrg.SelectStationName;                            //返回界面给用户看可以设置定死也可以传过来的参数
                    textEdit.Tag = frmOrg.listSelectStation;                         //记忆的参数
                }
            }
        }

        #endregion
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Draws row numbers in the indicator column. Load widens that column to 30 pixels for
            // them.
            GridViewHelper.AddRowNumber(this.gridView1, e);
        }

        public static void ShowAreaStation(DevExpress.XtraEditors.MemoEdit memoEdit)
        {
            using (UcDownStationInnerList frmOrg = new UcDownStationInnerList())          //调用实体类界面，这里有using的话，调用完就会自动释放资源，资源使用方式不同的话导致效率不同
            {
                frmOrg.ShowDialog();                                                      //显示这个页面，让用户选择查询条件
                if (frmOrg.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // Unlike ShowStation, the result comes from the checks at the last
                    // btnSelect_Click_1 press, not from the picks built up across searches.
                    memoEdit.Text = frmOrg.StationName;                            //返回界面给用户看可以设置定死也可以传过来的参数
                    memoEdit.Tag = frmOrg.StationCodeList;                         //记忆的参数
                }
            }
        }

        /// <summary>
        /// This member hides the inherited DesignMode and always returns false, so the check in
        /// Load never skips the setup.
        /// </summary>
        protected bool DesignMode
        {
            get { return false; }
        }

        private void btnSelect_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (this.MaxSelectedCount == null || this.MaxSelectedCount <= 0)
                {
                    this.MaxSelectedCount = 1000;
                }

                // The limit applies to the rows checked in the current grid, not to the
                // accumulated total.
                if (this.selection.SelectedCount > this.MaxSelectedCount)
                {
                    CommonUI.ShowNoticeMessageBox("最多选择" + this.MaxSelectedCount + "条数据");

                    return;
                }

                //用于获取当前选中的数据行
                SelectCheckbox();
                #region[add]代码
                //翻页记忆,将每页的选择持久化到内存中   本次解决方法非泛型使用方式若为泛型请修改代码此处代码不会做筛选
                if (this.StationCodeList != null)
                {
                    if (this.listSelectStation == null)
                    {
                        // The first press adopts the new list object itself. Later presses append
                        // only the codes that are not already in it.
                        this.listSelectStation = this.StationCodeList;
                    }
                    else
                    {
                        foreach (var item in this.StationCodeList)
                        {
                            if (!this.listSelectStation.Contains(item))
                            {
                                this.listSelectStation.Add(item);
                            }
                        }
                    }
                }

                if (this.StationNameList != null)
                {
                    if (this.listSelectStationName == null)
                    {
                        this.listSelectStationName = this.StationNameList;
                    }
                    else
                    {
                        // Names are merged by value. Two stations with the same name therefore add
                        // one name but two codes, and the two lists can differ in length.
                        foreach (var item in this.StationNameList)
                        {
                            if (!this.listSelectStationName.Contains(item))
                            {
                                this.listSelectStationName.Add(item);
                            }
                        }
                    }

                    // Rebuilds the display text from the whole merged list. For example, with
                    // ["X"] already held and new checks ["X","Y"], the list becomes ["X","Y"] and
                    // the text becomes "X,Y".
                    if (this.listSelectStationName != null)
                    {
                        this.SelectStationName = "";
                        foreach (var item in this.listSelectStationName)
                        {
                            if (string.IsNullOrEmpty(this.SelectStationName))
                            {
                                this.SelectStationName = item;
                            }
                            else
                            {
                                this.SelectStationName = this.SelectStationName + "," + item;
                            }
                        }
                    }
                }
                #endregion

                // Shows the accumulated picks in the read-only box. Unchecking rows later does not
                // remove them from it.
                this.txtStation.Text = this.SelectStationName;   //记忆的站部名称
                this.txtStation.Tag = this.listSelectStation;   //记忆的站部编码
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
    }
}
