/*
 * Exception type for errors raised inside the framework, carrying a message and optionally the
 * exception that caused it.
 */
using System;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 框架内部错误
    /// </summary>
    [Serializable]
    public class CoreException : Exception
    {
        public CoreException(string message) : base(message)
        {
        }

        public CoreException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
