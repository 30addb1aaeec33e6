/*
 * Static helpers for DevExpress grids. The three Init methods each bind a search-lookup repository
 * item to a list fetched from a data service. Each uses CODE as both the shown text and the stored
 * value, and adds CODE and NAME columns plus a hidden SIMPLE_PINYIN column, with captions built
 * from a prefix. SetCellFocus moves the focused cell of a grid control to the first listed column
 * that exists in its focused view, keeping the row that grdView has focused.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using C5.Mdm.Client.Service;

namespace C5.Mdm.Client.Common
{
    public class MdmGridViewHelper
    {
        /// <summary>
        /// 初始化人员
        /// </summary>
        /// <param name="searchLookUpEdit"></param>
        public static void InitUserGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit)
        {
            // Supplies the default caption prefix; the overload below appends its number, name and
            // pinyin suffixes to whatever prefix it is given.
            InitUserGridView(searchLookUpEdit, "员工");
        }

        public static void InitUserGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit, string columnCaption)
        {
            // The user list is fetched from the service on each call, and CODE serves as both the
            // text shown in the editor and the value written back.
            searchLookUpEdit.DataSource = UserDataService.FindUser();
            searchLookUpEdit.DisplayMember = "CODE";
            searchLookUpEdit.ValueMember = "CODE";
            GridColumn col1 = searchLookUpEdit.View.Columns.AddField("CODE");
            col1.VisibleIndex = 0;
            col1.Caption = columnCaption + "编号";
            GridColumn col2 = searchLookUpEdit.View.Columns.AddField("NAME");
            col2.VisibleIndex = 1;
            col2.Caption = columnCaption + "名称";
            // The pinyin column is added with Visible set to false, so it is part of the column
            // set but not displayed in the popup.
            GridColumn col3 = searchLookUpEdit.View.Columns.AddField("SIMPLE_PINYIN");
            col3.VisibleIndex = 2;
            col3.Visible = false;
            col3.Caption = columnCaption + "拼音";

            // An empty NullText leaves the editor blank when no value is selected, and the clear
            // button is switched off.
            searchLookUpEdit.NullText = "";

            searchLookUpEdit.ShowClearButton = false;
        }

        /// <summary>
        /// 初始化网点
        /// </summary>
        /// <param name="searchLookUpEdit"></param>
        public static void InitStationGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit)
        {
            // Unlike the other two Init methods, this binds a Copy() of the org table, so changes
            // made through this editor's data source do not reach the table the service returned.
            searchLookUpEdit.DataSource = OrgDataService.FindOrg().Copy();
            searchLookUpEdit.DisplayMember = "CODE";
            searchLookUpEdit.ValueMember = "CODE";

            GridColumn col1 = searchLookUpEdit.View.Columns.AddField("CODE");
            col1.VisibleIndex =0;
            col1.Caption = "网点编号";
            GridColumn col2 = searchLookUpEdit.View.Columns.AddField("NAME");
            col2.VisibleIndex = 1;
            col2.Caption = "网点名称";
            GridColumn col3 = searchLookUpEdit.View.Columns.AddField("SIMPLE_PINYIN");
            col3.VisibleIndex = 2;
            col3.Visible = false;
            col3.Caption = "网点拼音";

            searchLookUpEdit.NullText = "";

            searchLookUpEdit.ShowClearButton = false;
        }

        /// <summary>
        /// 初始化管理区
        /// </summary>
        /// <param name="searchLookUpEdit"></param>
        public static void InitManageAreaGridView(RepositoryItemSearchLookUpEdit searchLookUpEdit)
        {
            // Here the manage-area table from the service is bound directly, without a copy.
            searchLookUpEdit.DataSource = OrgDataService.FindManageOrg();
            searchLookUpEdit.DisplayMember = "CODE";
            searchLookUpEdit.ValueMember = "CODE";

            GridColumn col1 = searchLookUpEdit.View.Columns.AddField("CODE");
            col1.VisibleIndex = 0;
            col1.Caption = "管理区编号";
            GridColumn col2 = searchLookUpEdit.View.Columns.AddField("NAME");
            col2.VisibleIndex = 1;
            col2.Caption = "管理区名称";
            GridColumn col3 = searchLookUpEdit.View.Columns.AddField("SIMPLE_PINYIN");
            col3.VisibleIndex = 2;
            col3.Visible = false;
            col3.Caption = "网点拼音";

            searchLookUpEdit.NullText = "";

            searchLookUpEdit.ShowClearButton = false;
        }

        /// <summary>
        /// 当列累计数值时光标跳转到相应的列
        /// </summary>
        /// <param name="grdCtl"></param>
        /// <param name="grdView"></param>
        /// <param name="colFileds"></param>
        public static void SetCellFocus(GridControl grdCtl, GridView grdView, List<string> colFileds)
        {
            // Columns are looked up in the control's currently focused view, while the row handle
            // comes from grdView. Nothing happens if the focused view is not a ColumnView.
            ColumnView cv = grdCtl.FocusedView as ColumnView;

            if (cv != null)
            {
                GridColumn col;
                // Fields are tried in list order, and the first one found in the view wins. For
                // example, with {"QTY","AMOUNT"} and only AMOUNT in the view, AMOUNT gets focus.
                // If no field matches, focus is left unchanged.
                foreach (string fildname in colFileds)
                {
                  col = cv.Columns[fildname];
                    if (col == null)
                        continue;
                    
                    cv.FocusedColumn = col;
                    cv.FocusedRowHandle = grdView.FocusedRowHandle;
                    break;
                }
            }
        }
    }
}
