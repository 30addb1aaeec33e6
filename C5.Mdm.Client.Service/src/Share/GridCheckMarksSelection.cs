/*
 * Adds a trailing check-box column to a grid view and tracks which rows are ticked by keeping
 * their data-source row objects in a list rather than their handles. The constructor appends the
 * column and subscribes to two grid events. Cell formatting reads the list to show each box's
 * state, and a content click on that column flips the row through SelectRow. Callers read the
 * result through SelectedCount and GetSelectedRow, and reset it with ClearSelection.
 */
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace C5.Mdm.Client.Service.Share
{
    /// <summary>
    /// 表格勾选列：在视图前加一列复选框，勾选的行记在选中集合里
    /// </summary>
    public class GridCheckMarksSelection
    {
        private readonly GridView view;
        /// <summary>
        /// Holds row objects, not handles, so a ticked row stays ticked by identity; Contains and
        /// Remove rely on the objects' Equals.
        /// </summary>
        private readonly ArrayList selection = new ArrayList();

        public GridCheckMarksSelection(GridView view)
        {
            this.view = view;
            // VisibleIndex int.MaxValue places the column after every existing visible column.
            CheckMarkColumn = new GridColumn
            {
                FieldName = "CheckMarkSelection",
                Caption = "选择",
                Width = 40,
                ColumnEdit = new RepositoryItemCheckEdit(),
                VisibleIndex = int.MaxValue
            };
            view.Columns.Add(CheckMarkColumn);
            view.GridControl.CellFormatting += Grid_CellFormatting;
            view.GridControl.CellContentClick += Grid_CellContentClick;
        }

        /// <summary>
        /// 勾选列
        /// </summary>
        public GridColumn CheckMarkColumn { get; private set; }

        /// <summary>
        /// 已勾选的行数
        /// </summary>
        public int SelectedCount
        {
            get { return selection.Count; }
        }

        /// <summary>
        /// 第 index 个勾选的行(数据源的行对象，如 DataRowView)
        /// </summary>
        public object GetSelectedRow(int index)
        {
            // index is a position in tick order, from 0 to SelectedCount - 1; the list throws for
            // anything outside that range.
            return selection[index];
        }

        public bool IsRowSelected(int rowHandle)
        {
            object row = view.GetRow(rowHandle);
            return row != null && selection.Contains(row);
        }

        public void SelectRow(int rowHandle, bool select)
        {
            object row = view.GetRow(rowHandle);
            // Returns early when the handle has no row or the row already has the requested state,
            // so a row never enters the list twice.
            if (row == null || IsRowSelected(rowHandle) == select) return;
            if (select) selection.Add(row); else selection.Remove(row);
            view.RefreshRow(rowHandle);
        }

        public void ClearSelection()
        {
            selection.Clear();
            view.GridControl.Invalidate();
        }

        private bool IsCheckColumn(int columnIndex)
        {
            // Negative indices, such as header cells, are rejected first; a column counts as the
            // check column when its Tag is CheckMarkColumn.
            return columnIndex >= 0 && view.GridControl.Columns[columnIndex].Tag == CheckMarkColumn;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && IsCheckColumn(e.ColumnIndex)) e.Value = IsRowSelected(e.RowIndex);
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && IsCheckColumn(e.ColumnIndex)) SelectRow(e.RowIndex, !IsRowSelected(e.RowIndex));
        }
    }
}
