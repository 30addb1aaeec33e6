/*
 * Start-up task after a sign-in or an account switch: it checks that the signed-in user's
 * information is there before the menus and screens are built from it.
 */
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 初始化系统信息
    /// </summary>
    public class InitSysInfoTask : InitTaskBase
    {
        public override void Do()
        {
            OnMessage("初始化系统信息");
            if (AuthManager.AuthUserInfo == null)
            {
                OnStop("获取登录用户信息失败");
            }
        }
    }
}
