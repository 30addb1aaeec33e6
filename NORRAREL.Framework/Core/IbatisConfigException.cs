/*
 * CoreException subtype for IBatis configuration errors, constructed with the underlying cause as
 * inner exception.
 */
using System;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// IBatis 配置信息错误
    /// </summary>
    [Serializable]
    public class IbatisConfigException : CoreException
    {
        public IbatisConfigException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
