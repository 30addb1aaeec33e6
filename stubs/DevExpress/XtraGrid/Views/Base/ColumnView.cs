// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.ColumnView, a view with columns over the grid's DataGridView.
// Row handles are DataGridView row indexes. Columns become DataGridView columns bound to their FieldName; the focused row
// follows the DataGridView's current cell and raises FocusedRowChanged; values are read from and written to the bound items.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
        int focused = GridControl.InvalidRowHandle;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;

        DataGridView Grid => GridControl;

        public int RowCount => Grid == null ? 0 : Grid.Rows.Count - (Grid.AllowUserToAddRows ? 1 : 0);

        /// <summary>
        /// A valid handle runs from 0 to RowCount - 1 and there are no group rows, so no data row
        /// has a negative handle. DevExpress differs: its group rows get negative handles.
        /// </summary>
        bool IsValid(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        #region binding to the DataGridView

        internal override void Attach(GridControl grid)
        {
            base.Attach(grid);
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.DataBindingComplete += Grid_DataBindingComplete;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellParsing += Grid_CellParsing;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.DoubleClick += Grid_DoubleClick;
            SyncColumns();
        }

        internal override void Detach()
        {
            var grid = GridControl;
            if (grid == null) return;
            grid.CurrentCellChanged -= Grid_CurrentCellChanged;
            grid.DataBindingComplete -= Grid_DataBindingComplete;
            grid.CellFormatting -= Grid_CellFormatting;
            grid.CellParsing -= Grid_CellParsing;
            grid.CellBeginEdit -= Grid_CellBeginEdit;
            grid.CellValueChanged -= Grid_CellValueChanged;
            grid.DoubleClick -= Grid_DoubleClick;
        }

        internal override void OnDataSourceChanging(object dataSource)
        {
            if (Columns.Count == 0 && dataSource != null) PopulateColumns(dataSource);
            SyncColumns();
        }

        internal override void OnDataSourceChanged() => FixFocus();

        void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) => FixFocus();

        /// <summary>After the rows changed: the first row gets the focus when none of them has it.</summary>
        void FixFocus()
        {
            if (RowCount == 0) SetFocused(GridControl.InvalidRowHandle);
            else if (!IsValid(focused)) MoveFocus(0);
            else if (Grid.CurrentCell == null) MoveFocus(focused);
        }

        void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            var cell = Grid.CurrentCell;
            if (cell != null) SetFocused(cell.RowIndex);
            else if (RowCount == 0) SetFocused(GridControl.InvalidRowHandle);
        }

        void Grid_DoubleClick(object sender, EventArgs e) => RaiseDoubleClick(e);

        void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (!IsEditable || c != null && !c.OptionsColumn.AllowEdit) e.Cancel = true;
        }

        void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs { RowHandle = e.RowIndex, Value = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value });
        }

        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (c == null || e.RowIndex < 0) return;
            object value = e.Value;
            string text = GetDisplayText(e.RowIndex, c, value);
            if (!(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) { e.Value = text; e.FormattingApplied = true; }
            var appearance = new AppearanceObject();
            Copy(c.AppearanceCell, appearance);
            if (c.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default) appearance.TextOptions.HAlignment = c.AppearanceCell.TextOptions.HAlignment;
            OnFormatCell(e.RowIndex, c, value, appearance);
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont && appearance.Font != null) e.CellStyle.Font = appearance.Font;
            switch (appearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Near: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
                case HorzAlignment.Center: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                case HorzAlignment.Far: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
            }
        }

        /// <summary>Lets the row and cell style events of a view colour a cell about to be drawn.</summary>
        internal virtual void OnFormatCell(int rowHandle, GridColumn column, object value, AppearanceObject appearance) { }

        internal static void Copy(AppearanceObject from, AppearanceObject to)
        {
            if (from.Options.UseBackColor) to.BackColor = from.BackColor;
            if (from.Options.UseForeColor) to.ForeColor = from.ForeColor;
            if (from.Options.UseFont && from.Font != null) to.Font = from.Font;
        }

        /// <summary>A typed display text of a lookup column becomes the value it stands for.</summary>
        void Grid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (ColumnAt(e.ColumnIndex)?.ColumnEdit is RepositoryItemLookUpEditBase lookUp && e.Value is string text)
            {
                foreach (var row in lookUp.Rows)
                    if (XtraEditors.ListSourceHelper.ToText(XtraEditors.ListSourceHelper.GetValue(row, lookUp.DisplayMember)) == text)
                    {
                        e.Value = XtraEditors.ListSourceHelper.GetValue(row, lookUp.ValueMember);
                        e.ParsingApplied = true;
                        return;
                    }
            }
        }

        internal GridColumn ColumnAt(int columnIndex) =>
            Grid != null && columnIndex >= 0 && columnIndex < Grid.Columns.Count ? Grid.Columns[columnIndex].Tag as GridColumn : null;

        internal virtual bool IsEditable => true;

        internal void OnColumnChanged(GridColumn column) => SyncColumns();

        /// <summary>Rebuilds the DataGridView columns from the visible columns, in VisibleIndex order.</summary>
        internal void SyncColumns()
        {
            var grid = Grid;
            if (grid == null) return;
            var current = grid.CurrentCell;
            int row = current?.RowIndex ?? -1;
            grid.AutoGenerateColumns = false;
            // Any change to a GridColumn rebuilds every DataGridView column from the GridColumn
            // settings. Widths or an order that the user changed in the DataGridView are then
            // replaced by Width and VisibleIndex again, unlike DevExpress, which keeps such
            // changes in its columns.
            grid.Columns.Clear();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                // A column with any editor other than a check edit becomes a text box column, so
                // lookups and other editors give no drop-down while editing. DevExpress differs:
                // it edits the cell with the column's ColumnEdit. A typed lookup text is matched
                // later, in Grid_CellParsing.
                DataGridViewColumn col = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.Tag = c;
                col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                col.DataPropertyName = c.FieldName;
                col.HeaderText = c.GetCaption();
                col.Width = Math.Max(5, c.Width);
                col.ReadOnly = !c.OptionsColumn.AllowEdit;
                // Sorting is left to the DataGridView. A bound DataGridView can sort its rows only
                // when the data source supports sorting: a DataTable's view does, a plain List<T>
                // does not. DevExpress sorts any source itself.
                col.SortMode = AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                if (c.AppearanceHeader.Options.UseFont && c.AppearanceHeader.Font != null) col.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                grid.Columns.Add(col);
            }
            ApplyOptions();
            if (row >= 0 && row < RowCount) MoveFocus(row);
        }

        /// <summary>Passes the view's options on to the DataGridView.</summary>
        internal virtual void ApplyOptions() { }

        internal virtual bool AllowSort => true;

        /// <summary>Adds a visible column for each field of the data source's rows.</summary>
        void PopulateColumns(object dataSource)
        {
            int i = 0;
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(dataSource))
                Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name, VisibleIndex = i++ });
        }

        #endregion

        #region focus and selection

        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                if (value == GridControl.InvalidRowHandle || RowCount == 0) { SetFocused(GridControl.InvalidRowHandle); return; }
                MoveFocus(Math.Max(0, Math.Min(RowCount - 1, value)));
            }
        }

        public GridColumn FocusedColumn
        {
            get => ColumnAt(Grid?.CurrentCell?.ColumnIndex ?? -1);
            set
            {
                if (Grid == null || !IsValid(focused)) return;
                foreach (DataGridViewColumn col in Grid.Columns)
                    if (col.Tag == value) { TrySetCurrentCell(Grid.Rows[focused].Cells[col.Index]); return; }
            }
        }

        void MoveFocus(int rowHandle)
        {
            var grid = Grid;
            if (grid == null) return;
            if (IsValid(rowHandle) && grid.Columns.Count > 0)
            {
                int col = grid.CurrentCell?.ColumnIndex ?? -1;
                if (col < 0 || !grid.Columns[col].Visible) col = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible)?.Index ?? -1;
                if (col >= 0) TrySetCurrentCell(grid.Rows[rowHandle].Cells[col]);
                grid.ClearSelection();
                grid.Rows[rowHandle].Selected = true;
            }
            SetFocused(IsValid(rowHandle) ? rowHandle : GridControl.InvalidRowHandle);
        }

        void TrySetCurrentCell(DataGridViewCell cell)
        {
            try { Grid.CurrentCell = cell; }
            catch (InvalidOperationException) { }
        }

        void SetFocused(int rowHandle)
        {
            if (rowHandle == focused) return;
            int previous = focused;
            focused = rowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowHandle));
        }

        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveNext() => MoveBy(1);
        public void MovePrev() => MoveBy(-1);
        public void MoveBy(int delta) { if (RowCount > 0) FocusedRowHandle = (IsValid(focused) ? focused : 0) + delta; }

        /// <summary>One row is selected at a time: the focused one.</summary>
        public int SelectedRowsCount => IsValid(focused) ? 1 : 0;

        public void ClearSelection() => Grid?.ClearSelection();

        #endregion

        #region values

        /// <summary>The data item of the row (a DataRowView for a DataTable).</summary>
        public object GetRow(int rowHandle) => IsValid(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null;

        public object GetFocusedRow() => GetRow(focused);

        object GetRowCellValue(int rowHandle, string fieldName)
        {
            var item = GetRow(rowHandle);
            var p = item == null ? null : TypeDescriptor.GetProperties(item).Find(fieldName, true);
            if (p != null) return p.GetValue(item);
            var col = GridColumnOf(fieldName);
            return col == null || !IsValid(rowHandle) ? null : Grid.Rows[rowHandle].Cells[col.Index].Value;
        }

        object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        DataGridViewColumn GridColumnOf(string fieldName) =>
            Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals((c.Tag as GridColumn)?.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        /// <summary>The text a cell shows: the lookup text or the formatted value.</summary>
        internal string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            return column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(value)
                : column.DisplayFormat.FormatType != FormatType.None ? column.DisplayFormat.GetDisplayText(value)
                : XtraEditors.ListSourceHelper.ToText(value);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column) =>
            column == null ? "" : GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));

        public string GetRowCellDisplayText(int rowHandle, string fieldName) =>
            GetRowCellDisplayText(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });

        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(focused, fieldName);

        /// <summary>The first row from startRowHandle on whose column shows the text, or InvalidRowHandle.</summary>
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int r = Math.Max(0, startRowHandle); r < RowCount; r++)
                if (GetRowCellDisplayText(r, column) == text) return r;
            return GridControl.InvalidRowHandle;
        }

        /// <summary>Reads the data source again (a plain list has no change notification).</summary>
        public void RefreshData() => GridControl?.RebindData();

        public void RefreshRow(int rowHandle) { if (IsValid(rowHandle)) Grid.InvalidateRow(rowHandle); }

        #endregion
    }
}
