/*
 * Builds record ids on the client from the login name, a timestamp and a random suffix, using one
 * shared Random.
 */
using System;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    public class ClientPrimaryKeyHelper
    {
        private static Random random = new Random();

        /// <summary>
        /// 客户端唯一Id 格式为登录名+yyyyMMddHHmmssfff+111111-999999之间的随机数。
        /// </summary>
        public static string ClientId
        {
            get
            {
                // Every read gives a new value. Random.Next excludes its upper bound, so the
                // suffix runs from 111111 to 999998 and is always six digits, after a 17-digit
                // timestamp.
                return AuthManager.AuthUserInfo.LoginName + CoreTime.SystemTime.ToString("yyyyMMddHHmmssfff") + random.Next(111111, 999999);
            }
        }
    }
}
