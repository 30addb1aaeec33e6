/*
 * Start-up task after a sign-in or an account switch: the main window's InitMenus, run on its UI thread.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 初始化菜单
    /// </summary>
    public class InitMenuTask : InitTaskBase
    {
        public override void Do()
        {
            OnMessage("初始化菜单");
            FrmMainBase?.UIInvoke(FrmMainBase.InitMenus);
        }
    }
}
