/*
 * Where the parts find the open main window, login forms and IM form. Each form registers itself
 * here when it is made. The login form is either generation's (FrmLoginBase or
 * FrmStationLoginBase), which share no base with the members that QRcode calls, so it is held
 * late-bound.
 */
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 全局窗体
    /// </summary>
    public static class FrmMainParent
    {
        /// <summary>
        /// 主窗口
        /// </summary>
        public static FrmMainBase GetFrmMain { get; set; }

        /// <summary>
        /// 登录窗体
        /// </summary>
        public static dynamic GetFormLogin { get; set; }

        /// <summary>
        /// 重新登录窗体
        /// </summary>
        public static FrmQRReLogin GetFormReLogin { get; set; }

        /// <summary>
        /// 二维码验证窗体
        /// </summary>
        public static FrmQRSecret GetFormQRSecret { get; set; }

        /// <summary>
        /// IM窗体
        /// </summary>
        public static Form GetFrmIM { get; set; }

        /// <summary>
        /// IM是否弹出显示
        /// </summary>
        public static bool PopUPIM { get; set; }

        /// <summary>
        /// IM是否首次加载
        /// </summary>
        public static bool IsFirstLoadIM { get; set; } = true;
    }
}
