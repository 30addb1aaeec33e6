// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.CalendarView.

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Classic, Vista, TouchUI }
}
