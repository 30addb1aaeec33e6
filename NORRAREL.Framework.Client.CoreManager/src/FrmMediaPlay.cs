/*
 * Plays a media file in a dialog centred on its parent. The url constructor hands the address to
 * the Windows Media Player control, and closing the form calls the player's close.
 */
using System;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    public partial class FrmMediaPlay : FrmBase
    {
        /// <summary>
        /// This constructor sets no URL and does not hook Closed.
        /// </summary>
        public FrmMediaPlay()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public FrmMediaPlay(string url)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Closed += FrmMediaPlay_Closed;
            this.axWindowsMediaPlayer1.URL = url;
        }

        private void FrmMediaPlay_Closed(object sender, EventArgs e)
        {
            this.axWindowsMediaPlayer1.close();
        }
    }
}
