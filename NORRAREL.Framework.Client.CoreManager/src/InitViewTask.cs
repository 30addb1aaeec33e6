/*
 * Start-up task after a sign-in or an account switch: the main window's InitViews, run on its UI thread.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 初始化视图
    /// </summary>
    public class InitViewTask : InitTaskBase
    {
        public override void Do()
        {
            OnMessage("初始化视图");
            FrmMainBase?.UIInvoke(FrmMainBase.InitViews);
        }
    }
}
