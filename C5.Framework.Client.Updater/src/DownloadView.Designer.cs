namespace C5.Framework.Client.Updater
{
    partial class DownloadView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.progressBarDownlaod = new System.Windows.Forms.ProgressBar();
            this.labDownlo = new System.Windows.Forms.Label();
            this.labServer = new System.Windows.Forms.Label();
            this.labAppName = new System.Windows.Forms.Label();
            this.labSystem = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHeader.Location = new System.Drawing.Point(335, 50);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(77, 19);
            this.lblHeader.TabIndex = 16;
            this.lblHeader.Text = "服务升级";
            // 
            // progressBarDownlaod
            // 
            this.progressBarDownlaod.Location = new System.Drawing.Point(283, 220);
            this.progressBarDownlaod.Name = "progressBarDownlaod";
            this.progressBarDownlaod.Size = new System.Drawing.Size(342, 25);
            this.progressBarDownlaod.Step = 1;
            this.progressBarDownlaod.TabIndex = 21;
            // 
            // labDownlo
            // 
            this.labDownlo.AutoSize = true;
            this.labDownlo.BackColor = System.Drawing.Color.Transparent;
            this.labDownlo.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labDownlo.ForeColor = System.Drawing.Color.Black;
            this.labDownlo.Location = new System.Drawing.Point(283, 181);
            this.labDownlo.Name = "labDownlo";
            this.labDownlo.Size = new System.Drawing.Size(63, 13);
            this.labDownlo.TabIndex = 20;
            this.labDownlo.Text = "下载状态：";
            // 
            // labServer
            // 
            this.labServer.BackColor = System.Drawing.Color.Transparent;
            this.labServer.ForeColor = System.Drawing.Color.Black;
            this.labServer.Location = new System.Drawing.Point(283, 142);
            this.labServer.MaximumSize = new System.Drawing.Size(500, 90);
            this.labServer.Name = "labServer";
            this.labServer.Size = new System.Drawing.Size(342, 30);
            this.labServer.TabIndex = 19;
            this.labServer.Text = "的下载服务器：";
            // 
            // labAppName
            // 
            this.labAppName.AutoSize = true;
            this.labAppName.BackColor = System.Drawing.Color.Transparent;
            this.labAppName.ForeColor = System.Drawing.Color.Black;
            this.labAppName.Location = new System.Drawing.Point(283, 103);
            this.labAppName.Name = "labAppName";
            this.labAppName.Size = new System.Drawing.Size(137, 13);
            this.labAppName.TabIndex = 18;
            this.labAppName.Text = "本次更新文件名称：";
            // 
            // labSystem
            // 
            this.labSystem.AutoSize = true;
            this.labSystem.BackColor = System.Drawing.Color.Transparent;
            this.labSystem.ForeColor = System.Drawing.Color.Black;
            this.labSystem.Location = new System.Drawing.Point(283, 271);
            this.labSystem.Name = "labSystem";
            this.labSystem.Size = new System.Drawing.Size(120, 13);
            this.labSystem.TabIndex = 17;
            this.labSystem.Text = "升级成功，请稍等！";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::C5.Framework.Client.Updater.Properties.Resources.Refresh;
            this.pictureBox1.Location = new System.Drawing.Point(283, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(38, 34);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // DownloadView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::C5.Framework.Client.Updater.Properties.Resources.updatebg_01;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBarDownlaod);
            this.Controls.Add(this.labDownlo);
            this.Controls.Add(this.labServer);
            this.Controls.Add(this.labAppName);
            this.Controls.Add(this.labSystem);
            this.Controls.Add(this.lblHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DownloadView";
            this.Size = new System.Drawing.Size(660, 420);
            this.Load += new System.EventHandler(this.DownloadView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.ProgressBar progressBarDownlaod;
        private System.Windows.Forms.Label labDownlo;
        private System.Windows.Forms.Label labServer;
        private System.Windows.Forms.Label labAppName;
        private System.Windows.Forms.Label labSystem;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
