namespace NORRAREL.Framework.Client.BaseConfig
{
    partial class UcSystemConfig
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
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtBillingDays = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtDeliveryDays = new DevExpress.XtraEditors.TextEdit();
            this.labCaption = new DevExpress.XtraEditors.LabelControl();
            this.chkLock = new System.Windows.Forms.CheckBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryDays.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(110, 116);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(108, 14);
            this.labelControl5.TabIndex = 28;
            this.labelControl5.Text = "直接记账后（天）：";
            // 
            // txtBillingDays
            // 
            this.txtBillingDays.EditValue = "90";
            this.txtBillingDays.Enabled = false;
            this.txtBillingDays.Location = new System.Drawing.Point(243, 113);
            this.txtBillingDays.Name = "txtBillingDays";
            // 
            // 
            // 
            this.txtBillingDays.Properties.Mask.EditMask = "99";
            this.txtBillingDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtBillingDays.Properties.MaxLength = 3;
            this.txtBillingDays.Size = new System.Drawing.Size(93, 20);
            this.txtBillingDays.TabIndex = 27;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(168, 236);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 31);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(110, 152);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(108, 14);
            this.labelControl2.TabIndex = 19;
            this.labelControl2.Text = "有POD签收后（天）：";
            // 
            // txtDeliveryDays
            // 
            this.txtDeliveryDays.EditValue = "90";
            this.txtDeliveryDays.Enabled = false;
            this.txtDeliveryDays.Location = new System.Drawing.Point(243, 149);
            this.txtDeliveryDays.Name = "txtDeliveryDays";
            // 
            // 
            // 
            this.txtDeliveryDays.Properties.Mask.EditMask = "99";
            this.txtDeliveryDays.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtDeliveryDays.Properties.MaxLength = 3;
            this.txtDeliveryDays.Size = new System.Drawing.Size(93, 20);
            this.txtDeliveryDays.TabIndex = 28;
            // 
            // labCaption
            // 
            this.labCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCaption.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labCaption.Location = new System.Drawing.Point(144, 28);
            this.labCaption.Name = "labCaption";
            this.labCaption.Size = new System.Drawing.Size(160, 22);
            this.labCaption.TabIndex = 35;
            this.labCaption.Text = "库存记账参数设置";
            // 
            // chkLock
            // 
            this.chkLock.AutoSize = true;
            this.chkLock.Checked = true;
            this.chkLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLock.Location = new System.Drawing.Point(341, 195);
            this.chkLock.Name = "chkLock";
            this.chkLock.Size = new System.Drawing.Size(50, 18);
            this.chkLock.TabIndex = 38;
            this.chkLock.Text = "解锁";
            this.chkLock.UseVisualStyleBackColor = true;
            this.chkLock.CheckedChanged += new System.EventHandler(this.chkLock_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(124, 66);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(243, 28);
            this.labelControl1.TabIndex = 39;
            this.labelControl1.Text = "配载行李库存自动执行记账的时间依据，\r\n设置情况参考Default站运输管理条款，请勿擅自修改。";
            // 
            // UcSystemConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.chkLock);
            this.Controls.Add(this.labCaption);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtBillingDays);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtDeliveryDays);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "UcSystemConfig";
            this.Size = new System.Drawing.Size(451, 340);
            this.Load += new System.EventHandler(this.UcSystemDbConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryDays.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtBillingDays;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtDeliveryDays;
        private DevExpress.XtraEditors.LabelControl labCaption;
        private System.Windows.Forms.CheckBox chkLock;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
