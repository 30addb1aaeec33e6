namespace C5.Framework.Client.Updater
{
    partial class DownNewVersionView
    {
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
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBarDownlaod;
        private System.Windows.Forms.Label labSystem;

        private void InitializeComponent()
        {
            this.progressBarDownlaod = new System.Windows.Forms.ProgressBar();
            this.labSystem = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarDownlaod
            // 
            this.progressBarDownlaod.Location = new System.Drawing.Point(1, 420);
            this.progressBarDownlaod.Name = "progressBarDownlaod";
            this.progressBarDownlaod.Size = new System.Drawing.Size(699, 25);
            this.progressBarDownlaod.Step = 1;
            this.progressBarDownlaod.TabIndex = 22;
            this.progressBarDownlaod.Visible = false;
            // 
            // labSystem
            // 
            this.labSystem.AutoSize = true;
            this.labSystem.BackColor = System.Drawing.Color.Transparent;
            this.labSystem.ForeColor = System.Drawing.Color.Black;
            this.labSystem.Location = new System.Drawing.Point(1, 449);
            this.labSystem.Name = "labSystem";
            this.labSystem.Size = new System.Drawing.Size(103, 13);
            this.labSystem.TabIndex = 23;
            this.labSystem.Text = "开始下载补丁文件";
            this.labSystem.Visible = false;
            // 
            // DownNewVersionView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.labSystem);
            this.Controls.Add(this.progressBarDownlaod);
            this.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DownNewVersionView";
            this.Size = new System.Drawing.Size(700, 466);
            this.Load += new System.EventHandler(this.DownNewVersionView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
