/*
 * Builds an identifier from the current login name, the local time to the second, and a six-digit
 * random number.
 */
using NORRAREL.SecurityCenter.Core;
using System;
namespace C5.Common
{
    public class ServicePrimaryKeyHelper
    {
        private static Random random = new Random();
        public static string ServiceId {

            get {
                int next;
                lock (random)
                {
                    // The upper bound is exclusive, so values run from 111111 to 999998 and always
                    // have six digits.
                    next = random.Next(111111, 999999);
                }
                return AuthManager.AuthUserInfo.LoginName + DateTime.Now.ToString("yyyyMMddHHmmss") + next;
            }
        }
    }
}
