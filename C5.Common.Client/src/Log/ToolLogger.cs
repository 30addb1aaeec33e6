using NORRAREL.Framework.Core;

namespace C5.Common.Client.Log
{
    /// <summary>
    /// 工具日志：按分类写本地日志
    /// </summary>
    public static class ToolLogger
    {
        /// <summary>
        /// 记录数据库(同步)错误
        /// </summary>
        /// <param name="category">分类</param>
        /// <param name="message">内容</param>
        public static void ErrorOracle(string category, string message)
        {
            Logger.Write(message, category);
        }
    }
}
