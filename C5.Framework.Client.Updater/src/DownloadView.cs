/*
 * Displays download progress for an update: a header, the application name, the chosen download
 * server, a progress bar and a status line. On Load the labels are filled from Config and
 * ConfigLocal, and the server and header text are chosen by the network type. The host sets the
 * total with SetDownlaodMax and reports each finished file with SetDownlaodValue. It can also
 * replace the status line with SetMessage; these three methods move to the UI thread when called
 * from another thread.
 */
using System;
using System.Windows.Forms;

namespace C5.Framework.Client.Updater
{
    public partial class DownloadView : UserControl
    {
        /// <summary>
        /// Held while the bar value and the counters are updated together.
        /// </summary>
        private object thisLock;
        private int total; // 总量  
        private int successCount; // 计数器  
        private int failCount;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DownloadView()
        {
            //
            // Required for Windows Form Designer support
            //
            thisLock = new object();
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMessage(string message)
        {
            // Checks the progress bar's creating thread, which is the thread that also owns the
            // status label, and re-enters this method through Invoke when called from elsewhere.
            if (this.progressBarDownlaod.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { this.SetMessage(message); }));
            }
            else
            {
                this.labSystem.Text = message;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDownlaodMax(int max)
        {
            if (this.progressBarDownlaod.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { this.SetDownlaodMax(max); }));
            }
            else
            {
                // Starts a new count: the counters reset, but the bar Value is not reset.
                this.progressBarDownlaod.Maximum = max;
                total = max;
                successCount = 0;
                failCount = 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDownlaodValue(bool success)
        {
            if (this.progressBarDownlaod.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { this.SetDownlaodValue(success); }));
            }
            else
            {
                lock (thisLock)
                {
                    // Clamped at Maximum because a ProgressBar throws when Value exceeds Maximum;
                    // for example, with Maximum 4 and Value 4 the value stays 4 while the counters
                    // still grow.
                    int value = this.progressBarDownlaod.Value + 1;
                    if (value > this.progressBarDownlaod.Maximum)
                    {
                        value = this.progressBarDownlaod.Maximum;
                    }
                    this.progressBarDownlaod.Value = value;
                    if (success)
                    {
                        successCount++;
                    }
                    else
                    {
                        failCount++;
                    }
                    // Shows the value over the maximum, followed by the success and failure
                    // counts.
                    this.labSystem.Text = this.progressBarDownlaod.Value + "/" + this.progressBarDownlaod.Maximum + "； 成功：" + successCount + "； 失败：" + failCount;
                }

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DownloadView_Load(object sender, EventArgs e)
        {
            // Skipped when hosted in the designer, so the config values are read only at run time.
            if (this.DesignMode == false)
            {
                this.labAppName.Text = "程序名称：" + Config.AppName;
                // Only the matched network-type literal selects Config.DownloadUrl; any other
                // value, including null, selects Config.UnicomDownloadUrl.
                this.labServer.Text = "的下载服务器：" + (ConfigLocal.NetType == "CHINAMOBILE" ? Config.DownloadUrl : Config.UnicomDownloadUrl);
                if (ConfigLocal.NetType == "CHINAMOBILE")
                {
                    // Appends to the header text set by the designer, whereas SetHeader replaces
                    // it.
                    this.lblHeader.Text = this.lblHeader.Text + "【星达物流】正在升级中，请耐心等待！！！";
                }
                else
                {
                    this.lblHeader.Text = this.lblHeader.Text + "【远航物流】正在升级中，请耐心等待！！！";
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetHeader()
        {
            // This method does not marshal to the UI thread, so it must be called there;
            // labAppName is left unchanged.
            this.labServer.Text = "的下载服务器：" + (ConfigLocal.NetType == "CHINAMOBILE" ? Config.DownloadUrl : Config.UnicomDownloadUrl);
            if (ConfigLocal.NetType == "CHINAMOBILE")
            {
                this.lblHeader.Text = "【星达物流】正在升级中，请耐心等待！！！";
            }
            else
            {
                this.lblHeader.Text = "【远航物流】正在升级中，请耐心等待！！！";
            }
        }


    }
}
