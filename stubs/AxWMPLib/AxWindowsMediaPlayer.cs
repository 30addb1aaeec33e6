// Stand-in for AxWMPLib: AxWindowsMediaPlayer, the Windows Media Player control. A plain Control that plays
// nothing: it keeps the URL and the play state (setting a URL starts "playing", close() stops
// and drops the media) and shows the URL it holds.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";

        /// <summary>The ActiveX state from the form's resources; kept, as no ActiveX control is hosted.</summary>
        public AxHost.State OcxState { get; set; }

        public WMPPlayState playState { get; private set; }

        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                playState = url.Length == 0 ? WMPPlayState.wmppsUndefined : WMPPlayState.wmppsPlaying;
                Invalidate();
            }
        }

        /// <summary>Stops and drops the current media.</summary>
        public void close()
        {
            url = "";
            playState = WMPPlayState.wmppsUndefined;
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, url, Font, ClientRectangle, SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
