// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarItem, an item that groups link to.
namespace DevExpress.XtraNavBar
{
    public class NavBarItem
    {
        string caption;

        internal NavBarControl NavBar { get; set; }

        public string Caption { get => caption; set { caption = value; NavBar?.Rebuild(); } }
        public object Tag { get; set; }
    }
}
