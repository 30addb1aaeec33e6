/*
 * The re-login form that QRcode and the problem-piece screens name: FrmReLogin, registered as
 * FrmMainParent.GetFormReLogin, that can also sign in again with a scanned QR code. QRLogin signs
 * in with the token and state that the scan page returned, as the QR login ("2") does.
 */
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 重新登录（含扫码登录）
    /// </summary>
    public class FrmQRReLogin : FrmReLogin
    {
        /// <summary>
        /// 扫码返回的token
        /// </summary>
        public string Token;

        /// <summary>
        /// 扫码返回的state
        /// </summary>
        public string State;

        /// <summary>
        /// 重新登录前的登录名
        /// </summary>
        public string oldLoginName;

        public FrmQRReLogin()
        {
            oldLoginName = AuthManager.AuthUserInfo?.LoginName;
            FrmMainParent.GetFormReLogin = this;
        }

        public void SetMarQueeText(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// 扫码登录
        /// </summary>
        public void QRLogin()
        {
            LoginAuthInfo.AuthInfo.msgOrQRcode = "2";
            LoginAuthInfo.AuthInfo.token = Token;
            LoginAuthInfo.AuthInfo.state = State;
            LHLoginTool.Authenticate(msg => CommonUI.ShowNoticeMessageBox(msg));
        }
    }
}
