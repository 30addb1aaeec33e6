namespace C5.Common.Client
{
    partial class FrmBackControlConfig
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBack8 = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtBack10 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtBack12 = new DevExpress.XtraEditors.TextEdit();
            this.txtBack11 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtBack9 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack9.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(21, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(55, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "后台参数8：";
            // 
            // txtBack8
            // 
            this.txtBack8.Location = new System.Drawing.Point(101, 20);
            this.txtBack8.Name = "txtBack8";
            this.txtBack8.Size = new System.Drawing.Size(164, 20);
            this.txtBack8.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(101, 148);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtBack10
            // 
            this.txtBack10.Location = new System.Drawing.Point(101, 63);
            this.txtBack10.Name = "txtBack10";
            this.txtBack10.Size = new System.Drawing.Size(164, 20);
            this.txtBack10.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 66);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(62, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "后台参数10：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(21, 109);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(62, 14);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "后台参数12：";
            // 
            // txtBack12
            // 
            this.txtBack12.Location = new System.Drawing.Point(101, 106);
            this.txtBack12.Name = "txtBack12";
            this.txtBack12.Size = new System.Drawing.Size(164, 20);
            this.txtBack12.TabIndex = 12;
            // 
            // txtBack11
            // 
            this.txtBack11.Location = new System.Drawing.Point(352, 63);
            this.txtBack11.Name = "txtBack11";
            this.txtBack11.Size = new System.Drawing.Size(169, 20);
            this.txtBack11.TabIndex = 11;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(277, 66);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(62, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "后台参数11：";
            // 
            // txtBack9
            // 
            this.txtBack9.Location = new System.Drawing.Point(352, 20);
            this.txtBack9.Name = "txtBack9";
            this.txtBack9.Size = new System.Drawing.Size(169, 20);
            this.txtBack9.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(277, 23);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(55, 14);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "后台参数9：";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl7.Location = new System.Drawing.Point(21, 225);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(257, 14);
            this.labelControl7.TabIndex = 15;
            this.labelControl7.Text = "修改配置后需重启服务才能生效！";
            // 
            // FrmBackControlConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 305);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtBack12);
            this.Controls.Add(this.txtBack11);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtBack9);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtBack10);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtBack8);
            this.Controls.Add(this.labelControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "FrmBackControlConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统服务配置";
            this.Load += new System.EventHandler(this.FrmBackControlConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBack8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack9.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtBack8;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.TextEdit txtBack10;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtBack12;
        private DevExpress.XtraEditors.TextEdit txtBack11;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtBack9;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
    }
}
