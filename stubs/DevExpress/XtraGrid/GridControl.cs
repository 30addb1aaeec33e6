// Stand-in for DevExpress: DevExpress.XtraGrid.GridControl, a WinForms DataGridView that shows its data source through its
// MainView (a GridView made on first need). Setting DataSource binds the DataGridView with the view's columns, and binds
// it again when the items' fields change (Mono's DataGridView maps its columns to the fields only as it is bound).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        public const int InvalidRowHandle = -2147483648;

        BaseView mainView;
        object dataSource;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
            DataError += (s, e) => e.ThrowException = false;
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>The view that has the focus: the main view.</summary>
        public BaseView FocusedView => mainView;

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.Attach(this);
                if (dataSource != null) Bind();
            }
        }

        public new object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= DataSource_ListChanged;
                dataSource = value;
                if (value is IBindingList list) list.ListChanged += DataSource_ListChanged;
                if (mainView == null) MainView = new GridView(this);
                Bind();
            }
        }

        void Bind()
        {
            mainView.OnDataSourceChanging(dataSource);
            base.DataSource = dataSource;
            mainView.OnDataSourceChanged();
        }

        /// <summary>A list given rows of another kind (a BindingSource given its data) is bound again, so that the cells
        /// show the new fields.</summary>
        void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType >= ListChangedType.PropertyDescriptorAdded) RebindData();
        }

        /// <summary>Binds the data source again, so that a list without change notification shows its rows as they are now.</summary>
        internal void RebindData()
        {
            if (mainView == null) return;
            base.DataSource = null;
            Bind();
        }
    }
}
