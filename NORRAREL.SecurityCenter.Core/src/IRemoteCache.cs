/*
 * Declares a string-keyed remote object cache: entries are added or replaced, optionally with an
 * expiry, then read, checked, deleted or flushed, and every call except Get returns a bool.
 */
using System;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 名称:NORRAREL.SecurityCenter.Core.IRemoteCache
    /// 版本:1.0
    /// 创建日期:2014-06-12 
    /// 历史记录：
    /// 修改人    修改时间      版本     说明
    /// </summary>
    public interface IRemoteCache
    {
        bool Add(string key, object value);
        /// <summary>
        /// The expiry is an absolute DateTime point, not a duration.
        /// </summary>
        bool Add(string key, object value, DateTime expiry);
        bool Delete(string key);
        object Get(string key);
        bool KeyExists(string key);
        bool Replace(string key, object value);
        bool Replace(string key, object value, DateTime expiry);
        bool FlushAll();

    }
}
