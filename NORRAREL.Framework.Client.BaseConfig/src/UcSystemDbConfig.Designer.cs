namespace NORRAREL.Framework.Client.BaseConfig
{
    partial class UcSystemDbConfig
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lbl = new System.Windows.Forms.Label();
            this.btnSaveSqlite = new DevExpress.XtraEditors.SimpleButton();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.labCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtInstanceName = new DevExpress.XtraEditors.TextEdit();
            this.cbbDbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.palusser = new DevExpress.XtraEditors.PanelControl();
            this.chkuser = new DevExpress.XtraEditors.CheckEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.palbtn = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstanceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palusser)).BeginInit();
            this.palusser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkuser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palbtn)).BeginInit();
            this.palbtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(133, 9);
            this.btnSave.MaximumSize = new System.Drawing.Size(75, 25);
            this.btnSave.MinimumSize = new System.Drawing.Size(75, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lbl);
            this.panelControl1.Controls.Add(this.btnSaveSqlite);
            this.panelControl1.Controls.Add(this.txtPort);
            this.panelControl1.Controls.Add(this.chkLock);
            this.panelControl1.Controls.Add(this.labCaption);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.txtAddress);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.txtInstanceName);
            this.panelControl1.Controls.Add(this.cbbDbType);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(451, 160);
            this.panelControl1.TabIndex = 51;
            // 
            // lbl
            // 
            this.lbl.BackColor = System.Drawing.Color.Transparent;
            this.lbl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl.ForeColor = System.Drawing.Color.Red;
            this.lbl.Location = new System.Drawing.Point(57, 91);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(281, 57);
            this.lbl.TabIndex = 61;
            this.lbl.Text = "使用本地数据库，点击保存后将自动初始化本地数据库文件。";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl.Visible = false;
            // 
            // btnSaveSqlite
            // 
            this.btnSaveSqlite.Location = new System.Drawing.Point(346, 60);
            this.btnSaveSqlite.MaximumSize = new System.Drawing.Size(75, 25);
            this.btnSaveSqlite.MinimumSize = new System.Drawing.Size(75, 25);
            this.btnSaveSqlite.Name = "btnSaveSqlite";
            this.btnSaveSqlite.Size = new System.Drawing.Size(75, 25);
            this.btnSaveSqlite.TabIndex = 60;
            this.btnSaveSqlite.Text = "保存";
            this.btnSaveSqlite.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtPort
            // 
            this.txtPort.EditValue = "1433";
            this.txtPort.Location = new System.Drawing.Point(275, 93);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(61, 20);
            this.txtPort.TabIndex = 59;
            this.txtPort.Leave += new System.EventHandler(this.textEdit1_Leave);
            // 
            // chkLock
            // 
            this.chkLock.AutoSize = true;
            this.chkLock.Checked = true;
            this.chkLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLock.Enabled = false;
            this.chkLock.Location = new System.Drawing.Point(279, 127);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(50, 18);
            this.chkLock.TabIndex = 58;
            this.chkLock.Text = "锁定";
            this.chkLock.UseVisualStyleBackColor = true;
            this.chkLock.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // labCaption
            // 
            this.labCaption.Appearance.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCaption.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labCaption.Location = new System.Drawing.Point(117, 23);
            this.labCaption.Name = "labCaption";
            this.labCaption.Size = new System.Drawing.Size(144, 22);
            this.labCaption.TabIndex = 57;
            this.labCaption.Text = "数据库连接配置";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(56, 96);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 55;
            this.labelControl5.Text = "数据库地址";
            // 
            // txtAddress
            // 
            this.txtAddress.EditValue = "127.0.0.1";
            this.txtAddress.Location = new System.Drawing.Point(131, 93);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(139, 20);
            this.txtAddress.TabIndex = 54;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(56, 127);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 52;
            this.labelControl4.Text = "数据库实例";
            // 
            // txtInstanceName
            // 
            this.txtInstanceName.EditValue = Common.DbInstance311;
            this.txtInstanceName.Enabled = false;
            this.txtInstanceName.Location = new System.Drawing.Point(131, 127);
            this.txtInstanceName.Name = "txtInstanceName";
            this.txtInstanceName.Size = new System.Drawing.Size(139, 20);
            this.txtInstanceName.TabIndex = 56;
            // 
            // cbbDbType
            // 
            this.cbbDbType.EditValue = "MQ";
            this.cbbDbType.Location = new System.Drawing.Point(131, 62);
            this.cbbDbType.Name = "cbbDbType";
            this.cbbDbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbDbType.Properties.Items.AddRange(new object[] {
            "SqlServer",
            "MQ"});
            this.cbbDbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbDbType.Size = new System.Drawing.Size(205, 20);
            this.cbbDbType.TabIndex = 53;
            this.cbbDbType.SelectedIndexChanged += new System.EventHandler(this.cbbDbType_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(56, 63);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 51;
            this.labelControl1.Text = "数据库类型";
            // 
            // palusser
            // 
            this.palusser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palusser.Controls.Add(this.chkuser);
            this.palusser.Controls.Add(this.lblPassword);
            this.palusser.Controls.Add(this.txtPassword);
            this.palusser.Controls.Add(this.lblUserName);
            this.palusser.Controls.Add(this.txtUserName);
            this.palusser.Dock = System.Windows.Forms.DockStyle.Top;
            this.palusser.Location = new System.Drawing.Point(0, 160);
            this.palusser.Name = "palusser";
            this.palusser.Size = new System.Drawing.Size(451, 75);
            this.palusser.TabIndex = 52;
            // 
            // chkuser
            // 
            this.chkuser.Location = new System.Drawing.Point(279, 8);
            this.chkuser.Name = "chkuser";
            this.chkuser.Properties.Caption = "默认账户";
            this.chkuser.Size = new System.Drawing.Size(83, 19);
            this.chkuser.TabIndex = 54;
            this.chkuser.CheckedChanged += new System.EventHandler(this.chkuser_CheckedChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(88, 44);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(24, 14);
            this.lblPassword.TabIndex = 51;
            this.lblPassword.Text = "密码";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(132, 44);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(206, 20);
            this.txtPassword.TabIndex = 53;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(76, 9);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(36, 14);
            this.lblUserName.TabIndex = 50;
            this.lblUserName.Text = "用户名";
            // 
            // txtUserName
            // 
            this.txtUserName.EditValue = "sa";
            this.txtUserName.Location = new System.Drawing.Point(132, 8);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(140, 20);
            this.txtUserName.TabIndex = 52;
            // 
            // palbtn
            // 
            this.palbtn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palbtn.Controls.Add(this.simpleButton1);
            this.palbtn.Controls.Add(this.btnSave);
            this.palbtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palbtn.Location = new System.Drawing.Point(0, 235);
            this.palbtn.Name = "palbtn";
            this.palbtn.Size = new System.Drawing.Size(451, 102);
            this.palbtn.TabIndex = 53;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(251, 9);
            this.simpleButton1.MaximumSize = new System.Drawing.Size(75, 25);
            this.simpleButton1.MinimumSize = new System.Drawing.Size(75, 25);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 25);
            this.simpleButton1.TabIndex = 52;
            this.simpleButton1.Text = "账户设置";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // UcSystemDbConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.palbtn);
            this.Controls.Add(this.palusser);
            this.Controls.Add(this.panelControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "UcSystemDbConfig";
            this.Size = new System.Drawing.Size(451, 337);
            this.Load += new System.EventHandler(this.UcSystemDbConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstanceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palusser)).EndInit();
            this.palusser.ResumeLayout(false);
            this.palusser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkuser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palbtn)).EndInit();
            this.palbtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private System.Windows.Forms.CheckBox chkLock;
        private DevExpress.XtraEditors.LabelControl labCaption;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtInstanceName;
        private DevExpress.XtraEditors.ComboBoxEdit cbbDbType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl palusser;
        private DevExpress.XtraEditors.CheckEdit chkuser;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.PanelControl palbtn;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnSaveSqlite;
        private System.Windows.Forms.Label lbl;
    }
}
