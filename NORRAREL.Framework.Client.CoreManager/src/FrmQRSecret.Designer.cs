using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    partial class FrmQRSecret
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQRSecret));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControlCode = new DevExpress.XtraEditors.PanelControl();
            this.btn_Close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCode)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(152, 23);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "敏感信息扫码认证";
            // 
            // panelControlCode
            // 
            this.panelControlCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlCode.Location = new System.Drawing.Point(0, 23);
            this.panelControlCode.Name = "panelControlCode";
            this.panelControlCode.Size = new System.Drawing.Size(174, 206);
            this.panelControlCode.TabIndex = 1;
            // 
            // btn_Close
            // 
            this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
            this.btn_Close.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btn_Close.Location = new System.Drawing.Point(154, 0);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(22, 22);
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // FrmQRSecret
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(174, 229);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.panelControlCode);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmQRSecret";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "敏感信息校验";
            this.Load += new System.EventHandler(this.FrmQRSecret_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControlCode;
        private DevExpress.XtraEditors.SimpleButton btn_Close;
    }
}
