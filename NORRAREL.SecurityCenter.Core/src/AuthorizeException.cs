/*
 * Signals a missing login; the default message tells the user, in Chinese, that they are not
 * logged in or timed out and must log in again.
 */
using System;

namespace NORRAREL.SecurityCenter.Core
{
    public class AuthorizeException : Exception
    {
        public AuthorizeException()
            : base("你尚未登录或登录已经超时，请重新登录！")
        {
        }

        public AuthorizeException(string message)
            : base(message)
        {
        }

        public AuthorizeException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
