/*
 * Sets up DevExpress search-lookup editors for choosing staff, stations, concentration areas and
 * management companies, and moves grid focus to a key column. Each Init method binds a table from
 * a data service, chooses the shown and stored fields, adds three columns to the editor's view
 * with the third hidden, and blanks the null text and clear button. Columns are appended on every
 * call, so each editor should be initialised once.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;

namespace C5.Mdm.Client.Service
{
   /// <summary>
   /// Holds no state; every member is static and acts only on the editor or grid passed in.
   /// </summary>
   public class MdmGridViewHelper
    {
       /// <summary>
       /// 初始化用户下拉框
       /// </summary>
       /// <param name="searchLookUpEdit"></param>
        public static void InitUserGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit)
        {
            // Uses the default caption prefix 人员, giving the column headers 人员工号, 人员姓名 and 人员编码.
            InitUserGridView(searchLookUpEdit,"人员");
        }

        /// <summary>
        /// 初始化用户下拉框（带列头标记）
        /// </summary>
        /// <param name="searchLookUpEdit"></param>
        /// <param name="columnCaption">列头标识</param>
        public static void InitUserGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit, string columnCaption)
        {
            // Loads users without a station filter; the three-argument overload passes a station
            // code instead.
            searchLookUpEdit.DataSource = UserDataService.FindUser();           
            searchLookUpEdit.DisplayMember = "StaffCode";
            // Display and value are both the staff code, so the box shows and stores the same
            // text.
            searchLookUpEdit.ValueMember = "StaffCode";
            GridColumn col1 = searchLookUpEdit.View.Columns.AddField("StaffCode");
            col1.VisibleIndex = 0;
            col1.Caption = columnCaption+"工号";

            GridColumn col2 = searchLookUpEdit.View.Columns.AddField("StaffName");
            col2.VisibleIndex = 1;
            col2.Caption = columnCaption+"姓名";

            GridColumn col3 = searchLookUpEdit.View.Columns.AddField("StationCode");
            col3.VisibleIndex = 2;
            // The station code column is added to the view but kept hidden from the drop-down
            // list.
            col3.Visible = false;
            col3.Caption = columnCaption + "编码";
            // An empty value shows as blank instead of the editor's default null text.
            searchLookUpEdit.NullText = "";
            // With the clear button hidden, the user cannot empty the value from the button area.
            searchLookUpEdit.ShowClearButton = false;
        }

        /// <summary>
        /// 初始化网点用户下拉框（带列头标记）
        /// </summary>
        /// <param name="searchLookUpEdit"></param>
        /// <param name="columnCaption">列头标识</param>
        public static void InitUserGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit, string columnCaption,string stationCode)
        {
            // Same layout as the two-argument overload; only the user list is narrowed by
            // stationCode.
            searchLookUpEdit.DataSource = UserDataService.FindUser(stationCode);
            searchLookUpEdit.DisplayMember = "StaffCode";
            searchLookUpEdit.ValueMember = "StaffCode";
            GridColumn col1 = searchLookUpEdit.View.Columns.AddField("StaffCode");
            col1.VisibleIndex = 0;
            col1.Caption = columnCaption + "工号";

            GridColumn col2 = searchLookUpEdit.View.Columns.AddField("StaffName");
            col2.VisibleIndex = 1;
            col2.Caption = columnCaption + "姓名";

            GridColumn col3 = searchLookUpEdit.View.Columns.AddField("StationCode");
            col3.VisibleIndex = 2;
            col3.Visible = false;
            col3.Caption = columnCaption + "编码";
            searchLookUpEdit.NullText = "";
            searchLookUpEdit.ShowClearButton = false;
        }

        /// <summary>
        /// 初始化网点下拉框
        /// </summary>
        /// <param name="searchLookUpEdit"></param>
        public static void InitStationGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit)
        {
            // Binds to a copy of the returned table, so this editor's data source is a separate
            // DataTable object from the one FindOrg gave back.
            searchLookUpEdit.DataSource = OrgDataService.FindOrg().Copy();
            searchLookUpEdit.DisplayMember = "StationName";
            // Shows the station name but stores the station code.
            searchLookUpEdit.ValueMember = "StationCode";

            GridColumn col1 = searchLookUpEdit.View.Columns.AddField("StationCode");
            col1.VisibleIndex = 0;
            col1.Caption = "网点编码";

            GridColumn col2 = searchLookUpEdit.View.Columns.AddField("StationName");
            col2.VisibleIndex = 1;
            col2.Caption = "网点名称";

            // StationCode is added a second time, as a hidden column beside the visible one.
            GridColumn col3 = searchLookUpEdit.View.Columns.AddField("StationCode");
            col3.VisibleIndex = 2;
            col3.Visible = false;
            col3.Caption = "编码";
            searchLookUpEdit.NullText = "";
            searchLookUpEdit.ShowClearButton = false;
        }

        /// <summary>
        /// 初始化集散点-集中作业区下拉框
        /// </summary>
        /// <param name="searchLookUpEdit"></param>
        public static void InitConcentratAreaGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit)
        {
            searchLookUpEdit.DataSource = ConcentAreaService.FindConcentAreaStation().Copy();
            searchLookUpEdit.DisplayMember = "dept_name";
            // Stores dept_id and shows dept_name; the column headers reuse the station captions.
            searchLookUpEdit.ValueMember = "dept_id";

            GridColumn col1 = searchLookUpEdit.View.Columns.AddField("dept_id");
            col1.VisibleIndex = 0;
            col1.Caption = "网点编码";

            GridColumn col2 = searchLookUpEdit.View.Columns.AddField("dept_name");
            col2.VisibleIndex = 1;
            col2.Caption = "网点名称";

            GridColumn col3 = searchLookUpEdit.View.Columns.AddField("StationCode");
            col3.VisibleIndex = 2;
            col3.Visible = false;
            col3.Caption = "编码";
            searchLookUpEdit.NullText = "";
            searchLookUpEdit.ShowClearButton = false;
        }

        /// <summary>
        /// 初始化 管理分公司 下拉框
        /// </summary>
        /// <param name="searchLookUpEdit"></param>
        public static void InitManageAreaGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit)
        {
            // Bound to the returned table directly, without the Copy used for stations.
            searchLookUpEdit.DataSource = OrgDataService.FindManageOrg();
            // Here the code, not the name, is both shown and stored.
            searchLookUpEdit.DisplayMember = "StationCode";
            searchLookUpEdit.ValueMember = "StationCode";
            GridColumn col1 = searchLookUpEdit.View.Columns.AddField("StationCode");
            col1.VisibleIndex = 0;
            col1.Caption = "管理公司编码";

            GridColumn col2 = searchLookUpEdit.View.Columns.AddField("StationName");
            col2.VisibleIndex = 1;
            col2.Caption = "管理公司名称";

            GridColumn col3 = searchLookUpEdit.View.Columns.AddField("StationCode");
            col3.VisibleIndex = 2;
            col3.Visible = false;
            col3.Caption = "编码";

            searchLookUpEdit.NullText = "";
            searchLookUpEdit.ShowClearButton = false;
        }

        /// <summary>
        /// 定位到第一个重要列的单元格
        /// </summary>
        /// <param name="grdCtl">表格控件</param>
        /// <param name="grdView">表格</param>
        /// <param name="colFileds">重要的列</param>
        /// <example>
        /// MdmGridViewHelper.SetCellFocus(gridPOrders, grvPOrders, new List<string>() { "WaybillNo", "ClientCode" });
        /// </example>
        public static void SetCellFocus(DevExpress.XtraGrid.GridControl grdCtl,
            GridView grdView, List<string> colFileds)
        {
            // The cast gives null when the focused view is missing or is not a ColumnView, and
            // then nothing is focused.
            var currentView = grdCtl.FocusedView as ColumnView;
            if (currentView != null)
            {
                // Columns are tried in list order and the first one present wins: with {
                // "WaybillNo", "ClientCode" } and no WaybillNo column, ClientCode gets focus; if
                // none exist, focus is unchanged.
                foreach (var fild in colFileds)
                {
                    var gridColumn = currentView.Columns[fild];
                    if (gridColumn == null)
                        continue;

                    currentView.FocusedColumn = gridColumn;
                    // The row handle comes from grdView, so focus lands on that view's current row
                    // in the chosen column.
                    currentView.FocusedRowHandle = grdView.FocusedRowHandle;
                    break;
                }
            }
        }
    }
}
