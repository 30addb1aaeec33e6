/*
 * Drives the update window. On load it shows the download view, wires up an AppUpdatePresenter's
 * events and asks it for the version. When the version check finishes, the form either waits for
 * the user to confirm in the download view or starts downloading at once. During the download it
 * reports each finished file to the view. Once the download completes, it copies the files, either
 * silently or after a yes/no prompt. Presenter callbacks call themselves again on the UI thread
 * before touching any control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace C5.Framework.Client.Updater
{
    public partial class DownloadConfirmForm : Form
    {
        /// <summary>
        /// Created in Load and null until then, so every handler below relies on Load having run
        /// first.
        /// </summary>
        AppUpdatePresenter appUpdatePresenter;
        public DownloadConfirmForm()
        {
            InitializeComponent();
        }

        private void DownloadConfirmForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so that no files are copied and no version request is made
            // while the form is being edited.
            if (!this.DesignMode)
            {
                UpdateFileHelper.CopyFile();
                try
                {
                    // A failure while building the title is shown in a message box, and loading
                    // carries on.
                    this.Text = "示例物流业务主系统" + " v" + Application.ProductVersion.ToString();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("示例物流业务主系统版本信息,生成版本过程中发生错误。请联系技术人员", ex.Message);
                }

                // Only the download view is shown from the start.
                waitGetVersionView1.Visible = false;
                findNewVersionView1.Visible = false;
                downloadView1.Visible = false;
                downNewVersionView1.Visible = true;

                // All handlers are attached before GetVersion, so a completion raised during that
                // call is not missed.
                appUpdatePresenter = new AppUpdatePresenter();
                appUpdatePresenter.GetVersionComplete += new Action<int, List<VersionDescriptionInfo>, List<DownloadFileInfo>>(appUpdatePresenter_GetVersionComplete);
                appUpdatePresenter.DownloadChangeEvent += new Action<bool, string>(appUpdatePresenter_DownloadChangeEvent);
                appUpdatePresenter.DownloadCompletedEvent += new Action<bool>(appUpdatePresenter_DownloadCompletedEvent);
                appUpdatePresenter.ReDownload += new Action<int>(appUpdatePresenter_ReDownload);
                downNewVersionView1.ConfirmDownload += new Action(findNewVersionView1_ConfirmDownload);
                appUpdatePresenter.GetVersion();
            }
        }

        /// <summary>
        /// Resets the progress maximum to the new file count when the presenter raises ReDownload.
        /// </summary>
        void appUpdatePresenter_ReDownload(int fileCount)
        {
            downNewVersionView1.SetDownlaodMax(fileCount);
        }

        void findNewVersionView1_ConfirmDownload()
        {
            waitGetVersionView1.Visible = false;
            findNewVersionView1.Visible = false;
            downNewVersionView1.Visible = true;
            appUpdatePresenter.Download();
        }

        void appUpdatePresenter_DownloadCompletedEvent(bool success)
        {
            // Events may arrive on a worker thread, so the handler re-enters itself through Invoke
            // and the prompt and copy run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(() => { appUpdatePresenter_DownloadCompletedEvent(success); }));
                return;
            }

            // With silent setup, the copy starts without asking the user.
            if (Config.SilentSetup)
            {
                appUpdatePresenter.Copy();
                return;
            }

            if (MessageBox.Show("文件下载完成，是否进行集中更新？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                appUpdatePresenter.Copy();
            }
        }

        void appUpdatePresenter_DownloadChangeEvent(bool success, string filePath)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(() => { appUpdatePresenter_DownloadChangeEvent(success, filePath); }));
                return;
            }
            // Passes each file's success flag to the view as that file finishes.
            downNewVersionView1.SetDownlaodValue(success);
        }

        void appUpdatePresenter_GetVersionComplete(int fileCount, List<VersionDescriptionInfo> versionDescriptionInfos, List<DownloadFileInfo> downloadFileInfos)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(() => { appUpdatePresenter_GetVersionComplete(fileCount, versionDescriptionInfos, downloadFileInfos); }));
                return;
            }
            
            // The progress bar appears only when there are files to fetch, but the maximum is set
            // either way; for example, a fileCount of 3 gives three steps.
            if (downloadFileInfos.Count > 0)
            {
                downNewVersionView1.ShowProgressBar();
            }

            downNewVersionView1.SetDownlaodMax(fileCount);

            // When descriptions are shown, the download waits for the view's ConfirmDownload
            // event; otherwise the confirm handler runs at once and calls Download.
            if (Config.ShowDescription)
            {
                waitGetVersionView1.Visible = false;
                downNewVersionView1.Visible = true;
            }
            else
            {
                findNewVersionView1_ConfirmDownload();
            }
        }
    }
}
