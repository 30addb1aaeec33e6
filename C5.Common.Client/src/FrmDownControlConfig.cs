/*
 * A dialog that shows six values from the SystemControlSettings singleton in text boxes when it
 * opens and writes them back when Save is clicked. Loading and saving both go through
 * SystemControlSettings.Instance(), so the form edits the same object that other callers see. If
 * no earlier call has built that object, opening this dialog is what creates it and runs its first
 * Read. Only the three download flags and spare keys 1 to 3 are edited here; the other keys are
 * left as they are.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    public class FrmDownControlConfig : Form
    {
        private IContainer components;
        private LabelControl labelControl1;
        private TextEdit txtIsDowmCustomer;
        private SimpleButton btnSave;
        private TextEdit txtIsDowmMdm;
        private LabelControl labelControl2;
        private TextEdit txtIsDowmCrm;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private TextEdit txtBack3;
        private TextEdit txtBack2;
        private LabelControl labelControl5;
        private TextEdit txtBack1;
        private LabelControl labelControl6;
        private LabelControl labelControl7;

        public FrmDownControlConfig()
        {
            InitializeComponent();
        }

        private void FrmDownControlConfig_Load(object sender, EventArgs e)
        {
            // Designer-hosted forms skip this step, so the settings singleton is not built and no
            // file is read at design time.
            if (!this.DesignMode)
            {
                // Stored text is shown as it is, with no check that it is "0" or "1".
                this.txtIsDowmCustomer.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.IsDownCustomer);
                this.txtIsDowmMdm.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.IsDownMdmData);
                this.txtIsDowmCrm.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.IsDownCrmData);
                this.txtBack1.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.SystemBack1);
                this.txtBack2.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.SystemBack2);
                this.txtBack3.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.SystemBack3);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // TrimEnd strips only trailing whitespace, so " 1" is stored as " 1". The keys are
                // set one after another, so if a later call throws, the earlier keys keep their
                // new values.
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.IsDownCustomer, this.txtIsDowmCustomer.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.IsDownMdmData, this.txtIsDowmMdm.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.IsDownCrmData, this.txtIsDowmCrm.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.SystemBack1, this.txtBack1.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.SystemBack2, this.txtBack2.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.SystemBack3, this.txtBack3.Text.TrimEnd());
                // This notice appears only after all six calls have returned without an exception.
                CommonUI.ShowNoticeMessageBox("保存成功");
            }
            catch (Exception ex)
            {
                // Any failure from the six calls ends up here, and the form stays open with the
                // user's edits still in place.
                CommonUI.HandleUIException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtIsDowmCustomer = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtIsDowmMdm = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtIsDowmCrm = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtBack3 = new DevExpress.XtraEditors.TextEdit();
            this.txtBack2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtBack1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsDowmCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsDowmMdm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsDowmCrm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(21, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "是否下载客户数据";
            // 
            // txtIsDowmCustomer
            // 
            this.txtIsDowmCustomer.Location = new System.Drawing.Point(149, 20);
            this.txtIsDowmCustomer.Name = "txtIsDowmCustomer";
            this.txtIsDowmCustomer.Size = new System.Drawing.Size(116, 20);
            this.txtIsDowmCustomer.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(149, 173);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保   存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtIsDowmMdm
            // 
            this.txtIsDowmMdm.Location = new System.Drawing.Point(149, 63);
            this.txtIsDowmMdm.Name = "txtIsDowmMdm";
            this.txtIsDowmMdm.Size = new System.Drawing.Size(116, 20);
            this.txtIsDowmMdm.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 66);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "是否下载M层数据";
            // 
            // txtIsDowmCrm
            // 
            this.txtIsDowmCrm.Location = new System.Drawing.Point(149, 107);
            this.txtIsDowmCrm.Name = "txtIsDowmCrm";
            this.txtIsDowmCrm.Size = new System.Drawing.Size(116, 20);
            this.txtIsDowmCrm.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(23, 113);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(95, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "是否下载CRM数据";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(328, 113);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 14);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "备    用3";
            // 
            // txtBack3
            // 
            this.txtBack3.Location = new System.Drawing.Point(401, 107);
            this.txtBack3.Name = "txtBack3";
            this.txtBack3.Size = new System.Drawing.Size(116, 20);
            this.txtBack3.TabIndex = 12;
            // 
            // txtBack2
            // 
            this.txtBack2.Location = new System.Drawing.Point(401, 63);
            this.txtBack2.Name = "txtBack2";
            this.txtBack2.Size = new System.Drawing.Size(116, 20);
            this.txtBack2.TabIndex = 11;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(326, 66);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(55, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "备    用2";
            // 
            // txtBack1
            // 
            this.txtBack1.Location = new System.Drawing.Point(401, 20);
            this.txtBack1.Name = "txtBack1";
            this.txtBack1.Size = new System.Drawing.Size(116, 20);
            this.txtBack1.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(326, 23);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(55, 14);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "备    用1";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl7.Location = new System.Drawing.Point(23, 226);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(257, 14);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "是否下载系数改为1则系统下载条件时下载服务器数据";
            // 
            // FrmDownControlConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 333);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtBack3);
            this.Controls.Add(this.txtBack2);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtBack1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtIsDowmCrm);
            this.Controls.Add(this.txtIsDowmMdm);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtIsDowmCustomer);
            this.Controls.Add(this.labelControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "FrmDownControlConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据下载参数配置";
            this.Load += new System.EventHandler(this.FrmDownControlConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsDowmCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsDowmMdm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsDowmCrm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBack1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
