namespace C5.Framework.Client.Updater
{
    partial class DownloadConfirmForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadConfirmForm));
            this.waitGetVersionView1 = new WaitGetVersionView();
            this.findNewVersionView1 = new FindNewVersionView();
            this.downloadView1 = new DownloadView();
            this.downNewVersionView1 = new DownNewVersionView();
            this.SuspendLayout();
            // 
            // waitGetVersionView1
            // 
            this.waitGetVersionView1.BackgroundImage = global::C5.Framework.Client.Updater.Properties.Resources.updatebg_01;
            resources.ApplyResources(this.waitGetVersionView1, "waitGetVersionView1");
            this.waitGetVersionView1.Name = "waitGetVersionView1";
            // 
            // findNewVersionView1
            // 
            this.findNewVersionView1.BackgroundImage = global::C5.Framework.Client.Updater.Properties.Resources.updatebg_01;
            resources.ApplyResources(this.findNewVersionView1, "findNewVersionView1");
            this.findNewVersionView1.Name = "findNewVersionView1";
            // 
            // downloadView1
            // 
            this.downloadView1.BackgroundImage = global::C5.Framework.Client.Updater.Properties.Resources.updatebg_01;
            resources.ApplyResources(this.downloadView1, "downloadView1");
            this.downloadView1.Name = "downloadView1";
            // 
            // downNewVersionView1
            // 
            this.downNewVersionView1.BackColor = System.Drawing.Color.FromArgb(249, 254, 255);
            resources.ApplyResources(this.downNewVersionView1, "downNewVersionView1");
            this.downNewVersionView1.Name = "downNewVersionView1";
            // 
            // DownloadConfirmForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.downNewVersionView1);
            this.Controls.Add(this.waitGetVersionView1);
            this.Controls.Add(this.findNewVersionView1);
            this.Controls.Add(this.downloadView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadConfirmForm";
            this.Load += new System.EventHandler(this.DownloadConfirmForm_Load);
            this.ResumeLayout(false);
        }

        private DownloadView downloadView1;
        private DownNewVersionView downNewVersionView1;
        private FindNewVersionView findNewVersionView1;
        private WaitGetVersionView waitGetVersionView1;
    }
}
