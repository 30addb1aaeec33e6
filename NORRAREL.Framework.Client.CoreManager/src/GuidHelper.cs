namespace NORRAREL.Framework.Client.CoreManager
{
    using System;

    /// <summary>
    /// Guid对象处理类
    /// </summary>
    public class GuidHelper
    {
        /// <summary>
        /// 获取GUID字符串结果集
        /// </summary>
        /// <returns></returns>
        public static string GetGuid()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
