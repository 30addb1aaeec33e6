/*
 * Singleton store of client page resources keyed by string. FindResourceByKey always builds a new
 * ResourceInfo that echoes the key, and falls back to an empty value when the key is absent.
 */
using System.Collections.Generic;

namespace C5.CRM.Client.Common
{
    /// <summary>
    /// 客户端页面资源（按键取值）
    /// </summary>
    public class ResourceHelper
    {
        private static readonly ResourceHelper instance = new ResourceHelper();

        /// <summary>
        /// Only StationInformationStyle is defined, and lookups use the default case-sensitive
        /// comparer.
        /// </summary>
        private readonly Dictionary<string, string> resources = new Dictionary<string, string>
        {
            // 网点信息页面的样式
            { "StationInformationStyle", "<style type='text/css'>body{font-family:微软雅黑;font-size:12px;} table{border-collapse:collapse;}</style>" }
        };

        public static ResourceHelper Instance()
        {
            return instance;
        }

        /// <summary>
        /// 按键查找资源，没有时值为空串
        /// </summary>
        public ResourceInfo FindResourceByKey(string key)
        {
            string value;
            // For example, "StationInformationStyle" yields the style block and "Other" yields
            // ResValue "". A null key makes TryGetValue throw.
            return new ResourceInfo { ResKey = key, ResValue = resources.TryGetValue(key, out value) ? value : string.Empty };
        }
    }

    /// <summary>
    /// 资源项
    /// </summary>
    public class ResourceInfo
    {
        public string ResKey { get; set; }

        public string ResValue { get; set; }
    }
}
