/*
 * Base of the screens' user controls (the waybill import and query parts of 004): the wait window
 * over the form that holds the control, as FrmBase shows it for a form.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 用户控件基类
    /// </summary>
    public partial class UcBaseControl : XtraUserControl
    {
        private bool isSplashFormVisible;

        /// <summary>
        /// 开始进度
        /// </summary>
        public virtual void ShowProgress(string msg)
        {
            Form form = FindForm();
            if (isSplashFormVisible || form == null) return;
            SplashScreenManager.ShowForm(form, typeof(WaitingForm), false, false);
            SplashScreenManager.Default.SetWaitFormDescription(msg);
            isSplashFormVisible = true;
        }

        /// <summary>
        /// 结束进度
        /// </summary>
        public void HideProgress()
        {
            SplashScreenManager.CloseForm(false);
            isSplashFormVisible = false;
        }
    }
}
