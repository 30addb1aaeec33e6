namespace NORRAREL.Framework.Client.IM
{
    partial class NewInformationForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewInformationForm));
            this.panelTitle = new DevExpress.XtraEditors.PanelControl();
            this.picBtnClose = new DevExpress.XtraEditors.PictureEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelbtn = new DevExpress.XtraEditors.PanelControl();
            this.btnView = new CCWin.SkinControl.SkinButton();
            this.btnInformationCenter = new CCWin.SkinControl.SkinButton();
            this.panelView = new DevExpress.XtraEditors.PanelControl();
            this.lbTitle = new CCWin.SkinControl.SkinLabel();
            this.lblDetailTitle = new CCWin.SkinControl.SkinLabel();
            this.lblMemo = new CCWin.SkinControl.SkinLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelbtn)).BeginInit();
            this.panelbtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelView)).BeginInit();
            this.panelView.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(24, 146, 237);
            this.panelTitle.Appearance.Options.UseBackColor = true;
            this.panelTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTitle.Controls.Add(this.picBtnClose);
            this.panelTitle.Controls.Add(this.pictureBox1);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(340, 37);
            this.panelTitle.TabIndex = 140;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.panelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // picBtnClose
            // 
            this.picBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBtnClose.EditValue = global::NORRAREL.Framework.Client.IM.Properties.Resources.loginClose;
            this.picBtnClose.Location = new System.Drawing.Point(295, 3);
            this.picBtnClose.Name = "picBtnClose";
            this.picBtnClose.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(24, 146, 237);
            this.picBtnClose.Properties.Appearance.Options.UseBackColor = true;
            this.picBtnClose.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picBtnClose.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picBtnClose.Properties.ShowMenu = false;
            this.picBtnClose.Size = new System.Drawing.Size(41, 32);
            this.picBtnClose.TabIndex = 34;
            this.picBtnClose.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.picBtnClose.Click += new System.EventHandler(this.picBtnClose_Click);
            this.picBtnClose.MouseLeave += new System.EventHandler(this.picBtnClose_MouseLeave);
            this.picBtnClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBtnClose_MouseMove);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(24, 146, 237);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::NORRAREL.Framework.Client.IM.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(9, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(116, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // panelbtn
            // 
            this.panelbtn.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelbtn.Appearance.Options.UseBackColor = true;
            this.panelbtn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelbtn.Controls.Add(this.btnView);
            this.panelbtn.Controls.Add(this.btnInformationCenter);
            this.panelbtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelbtn.Location = new System.Drawing.Point(0, 155);
            this.panelbtn.Margin = new System.Windows.Forms.Padding(1);
            this.panelbtn.Name = "panelbtn";
            this.panelbtn.Size = new System.Drawing.Size(340, 35);
            this.panelbtn.TabIndex = 141;
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.BackColor = System.Drawing.Color.Transparent;
            this.btnView.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnView.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnView.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnView.DownBack = ((System.Drawing.Image)(resources.GetObject("btnView.DownBack")));
            this.btnView.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnView.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnView.Location = new System.Drawing.Point(264, 4);
            this.btnView.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnView.MouseBack")));
            this.btnView.Name = "btnView";
            this.btnView.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnView.NormlBack")));
            this.btnView.Size = new System.Drawing.Size(70, 28);
            this.btnView.TabIndex = 138;
            this.btnView.Text = "查看";
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnInformationCenter
            // 
            this.btnInformationCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInformationCenter.BackColor = System.Drawing.Color.Transparent;
            this.btnInformationCenter.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnInformationCenter.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnInformationCenter.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnInformationCenter.DownBack = ((System.Drawing.Image)(resources.GetObject("btnInformationCenter.DownBack")));
            this.btnInformationCenter.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnInformationCenter.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInformationCenter.Location = new System.Drawing.Point(189, 4);
            this.btnInformationCenter.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnInformationCenter.MouseBack")));
            this.btnInformationCenter.Name = "btnInformationCenter";
            this.btnInformationCenter.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnInformationCenter.NormlBack")));
            this.btnInformationCenter.Size = new System.Drawing.Size(70, 28);
            this.btnInformationCenter.TabIndex = 137;
            this.btnInformationCenter.Text = "消息中心";
            this.btnInformationCenter.UseVisualStyleBackColor = false;
            this.btnInformationCenter.Click += new System.EventHandler(this.btnInformationCenter_Click);
            // 
            // panelView
            // 
            this.panelView.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelView.Appearance.Options.UseBackColor = true;
            this.panelView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelView.Controls.Add(this.lbTitle);
            this.panelView.Controls.Add(this.lblDetailTitle);
            this.panelView.Controls.Add(this.lblMemo);
            this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelView.Location = new System.Drawing.Point(0, 37);
            this.panelView.Name = "panelView";
            this.panelView.Size = new System.Drawing.Size(340, 118);
            this.panelView.TabIndex = 142;
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.BorderColor = System.Drawing.Color.White;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.Black;
            this.lbTitle.Location = new System.Drawing.Point(16, 8);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(320, 20);
            this.lbTitle.TabIndex = 21;
            this.lbTitle.Text = "消息";
            // 
            // lblDetailTitle
            // 
            this.lblDetailTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetailTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblDetailTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblDetailTitle.BorderColor = System.Drawing.Color.White;
            this.lblDetailTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDetailTitle.ForeColor = System.Drawing.Color.Black;
            this.lblDetailTitle.Location = new System.Drawing.Point(16, 38);
            this.lblDetailTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblDetailTitle.Name = "lblDetailTitle";
            this.lblDetailTitle.Size = new System.Drawing.Size(320, 18);
            this.lblDetailTitle.TabIndex = 22;
            this.lblDetailTitle.Text = "消息";
            // 
            // lblMemo
            // 
            this.lblMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMemo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblMemo.AutoEllipsis = true;
            this.lblMemo.BackColor = System.Drawing.Color.Transparent;
            this.lblMemo.BorderColor = System.Drawing.Color.White;
            this.lblMemo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMemo.ForeColor = System.Drawing.Color.Black;
            this.lblMemo.Location = new System.Drawing.Point(16, 65);
            this.lblMemo.Margin = new System.Windows.Forms.Padding(0);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(320, 48);
            this.lblMemo.TabIndex = 23;
            this.lblMemo.Text = "消息";
            this.lblMemo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbTitle_MouseClick);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // NewInformationForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 190);
            this.Controls.Add(this.panelView);
            this.Controls.Add(this.panelbtn);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewInformationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "消息提醒";
            this.Load += new System.EventHandler(this.NewInformationForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.NewInformationForm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBtnClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelbtn)).EndInit();
            this.panelbtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelView)).EndInit();
            this.panelView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelTitle;
        public DevExpress.XtraEditors.PictureEdit picBtnClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.PanelControl panelbtn;
        public CCWin.SkinControl.SkinButton btnView;
        public CCWin.SkinControl.SkinButton btnInformationCenter;
        public CCWin.SkinControl.SkinLabel lblMemo;
        private System.Windows.Forms.Timer timer1;
        public DevExpress.XtraEditors.PanelControl panelView;
        public CCWin.SkinControl.SkinLabel lblDetailTitle;
        public CCWin.SkinControl.SkinLabel lbTitle;
    }
}
