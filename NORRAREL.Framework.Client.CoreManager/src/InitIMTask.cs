/*
 * Start-up task after a sign-in or an account switch: the main window's InitIM, run on its UI thread.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 初始化内部通讯
    /// </summary>
    public class InitIMTask : InitTaskBase
    {
        public override void Do()
        {
            OnMessage("初始化内部通讯");
            FrmMainBase?.UIInvoke(FrmMainBase.InitIM);
        }
    }
}
