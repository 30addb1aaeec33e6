// Stand-in for DevExpress: DevExpress.XtraGrid.Columns.GridColumn, a column of a grid view: the field it shows, its caption,
// place (VisibleIndex, -1 when hidden), width, format and editor. A change lets the view rebuild its DataGridView columns.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        string fieldName = "", caption = "", name = "";
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn.Changed += (s, e) => OnChanged();
        }

        /// <summary>The view the column belongs to.</summary>
        internal ColumnView View { get; set; }

        public string FieldName { get => fieldName; set { fieldName = value ?? ""; OnChanged(); } }
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public string Name { get => name; set { name = value ?? ""; OnChanged(); } }
        public int Width { get => width; set { width = value; OnChanged(); } }

        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = Math.Max(-1, value); OnChanged(); }
        }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View == null ? 1000 : View.Columns.Count) : -1;
                OnChanged();
            }
        }

        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set
            {
                if (columnEdit != null) columnEdit.PropertiesChanged -= OnEditChanged;
                columnEdit = value;
                if (value != null) value.PropertiesChanged += OnEditChanged;
                OnChanged();
            }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        /// <summary>The caption, or the field name when there is none.</summary>
        internal string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;

        public override string ToString() => GetCaption();

        void OnEditChanged(object sender, EventArgs e) => OnChanged();

        void OnChanged() => View?.OnColumnChanged(this);
    }
}
