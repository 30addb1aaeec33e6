using System;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 授权异常
    /// </summary>
    public class AuthorizeException : Exception
    {
        /// <summary>
        /// 授权异常
        /// </summary>
        /// <param name="message">错误信息</param>
        public AuthorizeException(string message)
            : base(message)
        { }

        /// <summary>
        /// 权限异常
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <param name="ex">异常信息</param>
        public AuthorizeException(String message, Exception ex)
            : base(message, ex)
        {
        }
    }
}
