// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.GridView, the table view: its options and appearances act on the
// DataGridView (editing, sorting, column moving and sizing, row indicator, even/odd row colours), and its drawing events are raised as the
// DataGridView formats cells and paints row headers.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        int indicatorWidth = -1, rowHeight = -1;

        public GridView() { }

        public GridView(GridControl grid) { GridControl = grid; }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;

        /// <summary>Width of the row indicator (the DataGridView row headers); -1 for the default.</summary>
        public int IndicatorWidth
        {
            get => indicatorWidth;
            set { if (indicatorWidth == value) return; indicatorWidth = value; ApplyOptions(); }
        }

        public int RowHeight
        {
            get => rowHeight;
            set { rowHeight = value; ApplyOptions(); }
        }

        internal override bool IsEditable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;

        internal override bool AllowSort => OptionsCustomization.AllowSort;

        internal override void Attach(GridControl grid)
        {
            base.Attach(grid);
            grid.RowPostPaint += Grid_RowPostPaint;
        }

        internal override void Detach()
        {
            if (GridControl != null) GridControl.RowPostPaint -= Grid_RowPostPaint;
            base.Detach();
        }

        internal override void ApplyOptions()
        {
            var grid = GridControl;
            if (grid == null) return;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            grid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.RowHeadersWidth = indicatorWidth > 4 ? indicatorWidth : 24;
            if (rowHeight > 0)
            {
                grid.RowTemplate.Height = rowHeight;
                foreach (DataGridViewRow r in grid.Rows) r.Height = rowHeight;
            }
        }

        internal override void OnFormatCell(int rowHandle, GridColumn column, object value, AppearanceObject appearance)
        {
            var rows = rowHandle % 2 == 0 ? (OptionsView.EnableAppearanceOddRow ? Appearance.OddRow : null)
                : (OptionsView.EnableAppearanceEvenRow ? Appearance.EvenRow : null);
            if (rows != null) Copy(rows, appearance);
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, appearance));
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(rowHandle, appearance));
            // CustomDrawCell runs while the cell is formatted, not while it is painted, so only
            // the colours, font and alignment its handler puts in Appearance reach the cell.
            // DevExpress differs: its handler can paint the cell itself.
            CustomDrawCell?.Invoke(this, new RowCellCustomDrawEventArgs(column, value, appearance));
        }

        /// <summary>Draws the text that CustomDrawRowIndicator handlers give each row into its row header.</summary>
        void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var grid = GridControl;
            if (CustomDrawRowIndicator == null || !grid.RowHeadersVisible) return;
            var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);
            var args = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
            CustomDrawRowIndicator(this, args);
            if (string.IsNullOrEmpty(args.Info.DisplayText)) return;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            flags |= args.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right
                : args.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            bounds.Width -= 4;
            TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, grid.RowHeadersDefaultCellStyle.Font ?? grid.Font, bounds,
                grid.RowHeadersDefaultCellStyle.ForeColor, flags);
        }

        /// <summary>The row under a point of the grid.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo();
            var hit = GridControl?.HitTest(point.X, point.Y);
            // Only the row is found here; a point on a column header or outside the rows leaves
            // InvalidRowHandle. DevExpress also reports the column and the area that was hit.
            if (hit != null && hit.RowIndex >= 0) info.RowHandle = hit.RowIndex;
            return info;
        }
    }
}
