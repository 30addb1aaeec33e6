// Stand-in for DevExpress: DevExpress.XtraGrid.Columns.OptionsColumn: whether a column's cells may be edited or focused.
using System;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        bool allowEdit = true;

        internal event EventHandler Changed;

        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool AllowFocus { get; set; } = true;
    }
}
