/*
 * Shows a slideshow of three resource images above a hidden progress bar and status label, and
 * tells the host when to start downloading. The constructor starts two 3-second timers: one
 * advances the slider, and the other raises ConfirmDownload once and then stops. The slider's
 * images and layout are set up only when the Load event runs. The host calls SetDownlaodMax before
 * reporting each file with SetDownlaodValue, and calls ShowProgressBar to reveal the bar and
 * label; both setters may be called from worker threads.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C5.Framework.Client.Updater
{
    public partial class DownNewVersionView : UserControl
    {
        /// <summary>
        /// Held while SetDownlaodValue reads and writes the bar value and updates the success and
        /// failure counters together.
        /// </summary>
        private object thisLock;
        private DevExpress.XtraEditors.Controls.ImageSlider imageSlider1;
        private Timer slideTimer;
        private Timer loadtime;
        /// <summary>
        /// Set before the timer raises ConfirmDownload, so the timer path raises the event at most
        /// once.
        /// </summary>
        private bool downloadConfirmed;
        private int total; // 总量  
        private int successCount; // 计数器  
        private int failCount;

        /// <summary>
        /// Raised by the load timer and by simpleButton1_Click; a subscriber must attach before the
        /// timer's first tick, about 3 seconds after construction, or the timer path never raises
        /// it.
        /// </summary>
        public event Action ConfirmDownload;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DownNewVersionView()
        {
            thisLock = new object();
            // Created here but filled, docked and parented only in InitImageSlider on Load, so the
            // slide timer can tick before the slider has any images.
            imageSlider1 = new DevExpress.XtraEditors.Controls.ImageSlider();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BackColor = System.Drawing.Color.FromArgb(249, 254, 255);
            slideTimer = new Timer();
            slideTimer.Interval = 3000;
            slideTimer.Tick += changeBackground;
            slideTimer.Start();
            // Only slideTimer is stopped and disposed here; loadtime stops itself after its first
            // tick.
            this.Disposed += (s, args) => { slideTimer.Stop(); slideTimer.Dispose(); };
            loadtime = new Timer();
            loadtime.Interval = 3000;
            loadtime.Tick += onloadfiles;
            loadtime.Start();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitImageSlider()
        {
            imageSlider1.Parent = this;
            imageSlider1.AllowLooping = true;
            imageSlider1.CurrentImageIndex = 0;
            imageSlider1.Dock = DockStyle.Top;
            imageSlider1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            imageSlider1.Images.Add(Properties.Resources.StationManager1);
            imageSlider1.Images.Add(Properties.Resources.StationManager2);
            imageSlider1.Images.Add(Properties.Resources.StationManager3);
            imageSlider1.LayoutMode = DevExpress.Utils.Drawing.ImageLayoutMode.Stretch;
            imageSlider1.Location = new System.Drawing.Point(0, 0);
            imageSlider1.Name = "imageSlider1";
            imageSlider1.Size = new System.Drawing.Size(700, 368);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void changeBackground(object sender, EventArgs e)
        {
            try
            {
                // Any exception from advancing the slide is logged instead of escaping the Tick
                // handler, and the timer keeps firing every 3 seconds.
                imageSlider1.SlideNext();
            }
            catch (Exception ex)
            {
                Logger.WriteLog("主界面动态正在出错！" + ex.Message);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void onloadfiles(object sender, EventArgs e)
        {
            // If nobody has subscribed when the timer first fires, nothing is raised, and the
            // timer is still stopped below, so this path never tries again.
            if (this.ConfirmDownload != null && downloadConfirmed == false)
            {
                downloadConfirmed = true;
                this.ConfirmDownload();
            }
            loadtime.Stop();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void skipButton_Click(object sender, EventArgs e) //跳过按钮时间
        {
            ProcessHelper.ProcessExit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetVersionDescription(List<VersionDescriptionInfo> descriptionInfos, List<DownloadFileInfo> downloadFileInfos)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetHeader()
        {

        }

        #region set and display data

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDownlaodMax(int max)
        {
            if (this.progressBarDownlaod.InvokeRequired)
            {
                // Invoke runs the same call synchronously on the UI thread, and the calling thread
                // waits until it finishes.
                this.Invoke(new MethodInvoker(delegate { this.SetDownlaodMax(max); }));
            }
            else
            {
                // Starts a new batch: the counters reset, but the bar's current Value is left
                // unchanged.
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
                    // Adds one for each reported file and clamps at Maximum, because a ProgressBar
                    // rejects a Value above Maximum; for example, with Maximum 3 and Value 3 the
                    // value stays 3.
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
                    // After two successes and one failure out of 10, this shows 3/10 with a
                    // success count of 2 and a failure count of 1.
                    this.labSystem.Text = "已下载" + this.progressBarDownlaod.Value + "/" + this.progressBarDownlaod.Maximum + "； 成功：" + successCount + "； 失败：" + failCount;
                }

            }
        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Unlike the timer path, this ignores downloadConfirmed, so each click raises the
            // event again.
            if (ConfirmDownload != null) ConfirmDownload();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DownNewVersionView_Load(object sender, EventArgs e)
        {
            // Fills the slider with its three images, docks it at the top and parents it to this
            // control.
            InitImageSlider();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowProgressBar()
        {
            // Both controls start hidden by the designer; this method does not marshal, so it must
            // be called on the UI thread.
            progressBarDownlaod.Visible = true;
            labSystem.Visible = true;
        }
    }
}
