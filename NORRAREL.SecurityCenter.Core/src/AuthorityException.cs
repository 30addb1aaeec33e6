/*
 * Signals missing permission; the default message tells the user, in Chinese, that they lack
 * permission for this feature.
 */
using System;

namespace NORRAREL.SecurityCenter.Core
{
    public class AuthorityException : Exception
    {
        public AuthorityException() : base("对不起，你没有权限使用该功能！")
        {

        }

        public AuthorityException(string message)
            : base(message)
        {

        }

        public AuthorityException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
