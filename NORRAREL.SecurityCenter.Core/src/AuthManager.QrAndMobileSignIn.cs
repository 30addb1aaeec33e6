/*
 * Adds two sign-in routes to the static facade: a name-and-password check with a QR flag, and a
 * check by login name, mobile number and verification code. Both return null without calling the
 * provider when online login is off, and otherwise hand back the provider's string unchanged.
 */
using System;

namespace NORRAREL.SecurityCenter.Core
{
    public partial class AuthManager
    {
        public static string Authenticate(string loginName, string password,bool isQR)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.Authenticate(loginName, password, isQR);
            }
        }

        /// <summary>
        /// 根据员工号和手机验证码验证
        /// </summary>
        /// <param name="loginName"></param>
        /// <param name="mobile"></param>
        /// <param name="verificationCode"></param>
        /// <returns></returns>
        public static string AuthenticateByMobile(string loginName, string mobile, string verificationCode)
        {
            if (!IsOnLineLogin)
            {
                return null;
            }
            else
            {
                return authProvider.AuthenticateByMobile(loginName, mobile, verificationCode);
            }
        }
    }
}
