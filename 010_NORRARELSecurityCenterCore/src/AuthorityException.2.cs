using System;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 权限异常
    /// </summary>
    public class AuthorityException : System.Exception
    {
        /// <summary>
        /// 权限异常
        /// </summary>
        /// <param name="message">错误信息</param>
        public AuthorityException(String message)
            : base(message)
        {
        }

        /// <summary>
        /// 权限异常
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <param name="ex">异常信息</param>
        public AuthorityException(String message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
