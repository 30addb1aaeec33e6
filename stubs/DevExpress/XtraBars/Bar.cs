// Stand-in for DevExpress: DevExpress.XtraBars.Bar, a tool or status bar and the items linked to it (its settings only:
// no caller puts it on a bar manager).
namespace DevExpress.XtraBars
{
    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }
}
