using NORRAREL.SecurityCenter.Core;
using System;
namespace C5.Common
{
    public class ServicePrimaryKeyHelper
    {
        private static Random random = new Random();
        public static string ServiceId {

            get {
                return AuthManager.AuthUserInfo.LoginName + DateTime.Now.ToString("yyyyMMddHHmmss") + random.Next(111111, 999999);
            }
        }
    }
}
