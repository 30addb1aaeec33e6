namespace NORRAREL.Framework.Client.BaseConfig
{
    partial class FrmDatabaseConfig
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucDatabaseConfig = new NORRAREL.Framework.Client.BaseConfig.UcDatabaseConfig();
            this.SuspendLayout();
            // 
            // ucDatabaseConfig
            // 
            this.ucDatabaseConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDatabaseConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucDatabaseConfig.Location = new System.Drawing.Point(0, 0);
            this.ucDatabaseConfig.Name = "ucDatabaseConfig";
            this.ucDatabaseConfig.Size = new System.Drawing.Size(589, 308);
            this.ucDatabaseConfig.TabIndex = 0;
            this.ucDatabaseConfig.Load += new System.EventHandler(this.ucDatabaseConfig_Load);
            // 
            // FrmDatabaseConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 308);
            this.Controls.Add(this.ucDatabaseConfig);
            this.Name = "FrmDatabaseConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "站点数据库配置";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public UcDatabaseConfig ucDatabaseConfig;
    }
}
