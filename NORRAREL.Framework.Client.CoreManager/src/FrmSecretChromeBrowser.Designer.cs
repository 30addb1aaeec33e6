namespace NORRAREL.Framework.Client.CoreManager
{
    partial class FrmSecretChromeBrowser
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.PanelControl panelAll;
        private DevExpress.XtraEditors.PictureEdit picBtnClose;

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
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.picBtnClose = new DevExpress.XtraEditors.PictureEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.panelAll = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAll)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Appearance.BackColor = System.Drawing.Color.FromArgb(79, 121, 168);
            this.panelTop.Appearance.Options.UseBackColor = true;
            this.panelTop.Controls.Add(this.picBtnClose);
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelTop.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1300, 49);
            this.panelTop.TabIndex = 1;
            // 
            // picBtnClose
            // 
            this.picBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBtnClose.EditValue = Properties.Resources.login_close;
            this.picBtnClose.Location = new System.Drawing.Point(1250, 0);
            this.picBtnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picBtnClose.Name = "picBtnClose";
            this.picBtnClose.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picBtnClose.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnClose.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnClose.Properties.ShowMenu = false;
            this.picBtnClose.Size = new System.Drawing.Size(43, 49);
            this.picBtnClose.TabIndex = 31;
            this.picBtnClose.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.picBtnClose.Click += new System.EventHandler(this.picBtnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(11, 13);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(72, 22);
            this.lblTitle.TabIndex = 30;
            this.lblTitle.Text = "系统提示";
            // 
            // panelAll
            // 
            this.panelAll.Appearance.BackColor = System.Drawing.Color.White;
            this.panelAll.Appearance.Options.UseBackColor = true;
            this.panelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAll.Location = new System.Drawing.Point(0, 49);
            this.panelAll.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelAll.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelAll.Name = "panelAll";
            this.panelAll.Size = new System.Drawing.Size(1300, 591);
            this.panelAll.TabIndex = 2;
            // 
            // FrmSecretChromeBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 640);
            this.Controls.Add(this.panelAll);
            this.Controls.Add(this.panelTop);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSecretChromeBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSecretChromeBrowser";
            this.Load += new System.EventHandler(this.FrmSecretChromeBrowser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAll)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
