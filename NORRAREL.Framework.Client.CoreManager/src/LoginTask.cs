/*
 * The sign-in task: it calls LHLoginTool.Authenticate, which signs in with what LoginAuthInfo
 * holds (the login form fills it from its boxes, the QR page from its scan) and loads the user and
 * the menus. Given a function that returns the work number and password (as FrmReLogin does), it
 * puts them into LoginAuthInfo first, as a password login ("0"). A refused sign-in stops the run
 * with the server's message.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 登录任务
    /// </summary>
    public class LoginTask : InitTaskBase
    {
        private readonly Func<string[]> getLoginInfo;

        public LoginTask()
        {
        }

        /// <param name="getLoginInfo">返回 工号、密码</param>
        public LoginTask(Func<string[]> getLoginInfo)
        {
            this.getLoginInfo = getLoginInfo;
        }

        public override void Do()
        {
            OnMessage("正在登录......");
            string[] loginInfo = getLoginInfo?.Invoke();
            if (loginInfo != null && loginInfo.Length > 1)
            {
                LoginAuthInfo.AuthInfo.userCode = loginInfo[0];
                LoginAuthInfo.AuthInfo.mobilePhone = loginInfo[1];
                LoginAuthInfo.AuthInfo.msgOrQRcode = "0";
            }
            LHLoginTool.Authenticate(OnStop);
        }
    }
}
