// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.BaseView, a view that a GridControl shows; it works on the
// grid's DataGridView while it is the grid's MainView.
using System;
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;

        public GridControl GridControl { get => grid; set => grid = value; }
        public string Name { get; set; }
        public string PaintStyleName { get; set; }

        public event EventHandler DoubleClick;

        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        /// <summary>Starts working on the grid's DataGridView.</summary>
        internal virtual void Attach(GridControl grid) { GridControl = grid; }

        /// <summary>Stops working on the grid's DataGridView.</summary>
        internal virtual void Detach() { }

        /// <summary>Called before the grid binds a new data source.</summary>
        internal virtual void OnDataSourceChanging(object dataSource) { }

        /// <summary>Called after the grid bound a new data source.</summary>
        internal virtual void OnDataSourceChanged() { }

        public void Focus() => grid?.Focus();

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
