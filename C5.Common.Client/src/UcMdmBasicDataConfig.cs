/*
 * Lets staff view and change three service addresses kept in BaseRegularSettings under the keys
 * MdmServiceAddress, JGExpressAddress and JGOrderAddress. On load the three boxes are filled from
 * the stored values and locked. Typing the day's password and pressing Enter unlocks them, and
 * Save writes all three back. The password box is never locked, so it is the only way into
 * editing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;

namespace C5.Common.Client
{
    /// <summary>
    /// 平台接口配置
    /// </summary>
    public class UcMdmBasicDataConfig : UserControl
    {
        #region 页面加载、属性和方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public UcMdmBasicDataConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 页面加载Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcMdmBasicDataConfig_Load(object sender, EventArgs e)
        {
            // Reading settings is skipped when the control is open in the Windows Forms designer,
            // so only a running control touches the settings store.
            if (!DesignMode)
            {
                // The boxes already start disabled in InitializeComponent; this locks them again
                // each time Load runs.
                SetEnabled(false);
                //获取上次的设置值
                txtMdmService.Text = BaseRegularSettings.Instance().GetString("MdmServiceAddress");
                txtJGExpAddress.Text = BaseRegularSettings.Instance().GetString("JGExpressAddress");
                txtJGOrderAddress.Text = BaseRegularSettings.Instance().GetString("JGOrderAddress");
            }
        }

        /// <summary>
        /// 设置是否启用
        /// </summary>
        /// <param name="enabled"></param>
        private void SetEnabled(bool enabled)
        {
            // The chained assignment gives all three address boxes the same state. The password
            // box and Save button are left alone, so Save stays clickable while locked and then
            // writes back the loaded values.
            this.txtMdmService.Enabled = (this.txtJGExpAddress.Enabled = (this.txtJGOrderAddress.Enabled = enabled));
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only trailing whitespace is removed; leading spaces are kept. The three writes
                // are separate, so if the second one throws, the first is already stored before
                // HandleUIException reports the error.
                BaseRegularSettings.Instance().SetValue("MdmServiceAddress", this.txtMdmService.Text.TrimEnd());
                BaseRegularSettings.Instance().SetValue("JGExpressAddress", this.txtJGExpAddress.Text.TrimEnd());
                BaseRegularSettings.Instance().SetValue("JGOrderAddress", this.txtJGOrderAddress.Text.TrimEnd());
                
                CommonUI.ShowNoticeMessageBox("操作成功！");                
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
        #endregion

        #region 密码文本框敲下回车键事件
        /// <summary>
        /// 密码文本框敲下回车键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The expected password is a fixed prefix, then the two-digit day of the local
                // date, then a fixed suffix, compared case-sensitively. It therefore changes at
                // midnight; on the 5th the middle part is "05".
                if (this.txtPassword.Text == "mdm" + DateTime.Now.ToString("dd") + "PASSWORD_SUFFIX")
                {
                    SetEnabled(true);
                    return;
                }
                // Any other text, an empty box included, shows the error on Enter; other keys are
                // ignored.
                CommonUI.ShowNoticeMessageBox("密码错误！");
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null and only calls the
        /// base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtMdmService;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.TextEdit txtJGExpAddress;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtJGOrderAddress;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtPassword;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the address boxes start disabled, the password box masks input with
        /// '*', and Click, KeyDown and Load are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtMdmService = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtJGExpAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtJGOrderAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMdmService.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJGExpAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJGOrderAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(21, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "主数据服务地址：";
            // 
            // txtMdmService
            // 
            this.txtMdmService.Enabled = false;
            this.txtMdmService.Location = new System.Drawing.Point(149, 20);
            this.txtMdmService.Name = "txtMdmService";
            this.txtMdmService.Size = new System.Drawing.Size(388, 20);
            this.txtMdmService.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(149, 193);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtJGExpAddress
            // 
            this.txtJGExpAddress.Enabled = false;
            this.txtJGExpAddress.Location = new System.Drawing.Point(149, 63);
            this.txtJGExpAddress.Name = "txtJGExpAddress";
            this.txtJGExpAddress.Size = new System.Drawing.Size(388, 20);
            this.txtJGExpAddress.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 66);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(120, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "快件服务地址：";
            // 
            // txtJGOrderAddress
            // 
            this.txtJGOrderAddress.Enabled = false;
            this.txtJGOrderAddress.Location = new System.Drawing.Point(149, 107);
            this.txtJGOrderAddress.Name = "txtJGOrderAddress";
            this.txtJGOrderAddress.Size = new System.Drawing.Size(388, 20);
            this.txtJGOrderAddress.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(21, 110);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(120, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "订单服务地址：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(71, 154);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "修改密码：";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(149, 151);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(388, 20);
            this.txtPassword.TabIndex = 8;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // UcMdmBasicDataConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtJGOrderAddress);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtJGExpAddress);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtMdmService);
            this.Controls.Add(this.labelControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "UcMdmBasicDataConfig";
            this.Size = new System.Drawing.Size(549, 279);
            this.Load += new System.EventHandler(this.UcMdmBasicDataConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtMdmService.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJGExpAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJGOrderAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
