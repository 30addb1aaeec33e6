// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar, the settings of a marquee bar;
// Paused stops its animation.
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        bool paused;

        public bool Paused { get => paused; set { paused = value; OnPropertiesChanged(); } }
        public int MarqueeWidth { get; set; }
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }
}
