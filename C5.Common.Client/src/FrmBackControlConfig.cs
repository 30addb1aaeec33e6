/*
 * Shows a window for viewing and changing five backend values, Back8 to Back12, stored in the
 * shared SystemControlSettings instance. When the form loads, each box is filled from its key.
 * Save writes each box back under the same key and tells the user that a service restart is
 * needed. Any exception during saving goes to CommonUI.HandleUIException.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    /// <summary>
    /// 系统服务配置窗口
    /// </summary>
    public partial class FrmBackControlConfig : Form
    {
        public FrmBackControlConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void FrmBackControlConfig_Load(object sender, EventArgs e)
        {
            // The reads are skipped while the form is open in the designer.
            if (!this.DesignMode)
            {
                this.txtBack8.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.SystemBack8);
                this.txtBack9.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.SystemBack9);
                this.txtBack10.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.SystemBack10);
                this.txtBack11.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.SystemBack11);
                this.txtBack12.Text = SystemControlSettings.Instance().GetString(SystemControlSettingsKeys.SystemBack12);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only trailing whitespace is removed, so leading spaces are saved, and an empty
                // box saves an empty string. The keys are set one after another, so if a later
                // SetValue throws, the keys before it are already changed.
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.SystemBack8, this.txtBack8.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.SystemBack9, this.txtBack9.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.SystemBack10, this.txtBack10.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.SystemBack11, this.txtBack11.Text.TrimEnd());
                SystemControlSettings.Instance().SetValue(SystemControlSettingsKeys.SystemBack12, this.txtBack12.Text.TrimEnd());
                // This notice appears only after all five values have been set.
                CommonUI.ShowNoticeMessageBox("保存成功，重启服务生效!");
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
    }
}
