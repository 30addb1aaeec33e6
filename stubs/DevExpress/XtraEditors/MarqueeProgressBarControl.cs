// Stand-in for DevExpress: DevExpress.XtraEditors.MarqueeProgressBarControl, a WinForms ProgressBar in marquee style that
// stops moving while Properties.Paused.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            Properties.PropertiesChanged += (s, e) => MarqueeAnimationSpeed = Properties.Paused ? 0 : 100;
        }

        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();

        /// <summary>The title text of the bar.</summary>
        public object EditValue { get => Text; set => Text = value?.ToString(); }
    }
}
