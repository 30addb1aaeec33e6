/*
 * Static wrapper over the process-wide MemoryCache.Default, so every caller shares one store and
 * each entry expires a fixed number of seconds after it is written. When no key is given, the name
 * of the calling method, read from the stack trace, becomes the key. A method named GetOrders
 * therefore stores and fetches under "GetOrders" without naming it, and the read must then come
 * from a method of that same name.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Runtime.Caching;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 缓存帮助类
    /// </summary>
    public class CacheHelper
    {
        private CacheHelper() { }

        private static readonly ObjectCache _cache = MemoryCache.Default;

        private static ObjectCache Cache
        {
            get
            {
                return _cache;
            }
        }

        /// <summary>
        /// 检测Key是否存在
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool Contains(string key)
        {
            return Cache.Contains(key);
        }

        /// <summary>
        /// 移除 缓存
        /// </summary>
        /// <param name="key"></param>
        public static object Remove(string key = null)
        {
            key = key ?? new StackTrace().GetFrame(1).GetMethod().Name;
            return Cache.Remove(key);
        }

        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="key"></param>
        public static object Get(string key = null)
        {
            key = key ?? new StackTrace().GetFrame(1).GetMethod().Name;
            return Cache.Get(key);
        }
        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="key"></param>
        public static T Get<T>(string key = null)
        {
            key = key ?? new StackTrace().GetFrame(1).GetMethod().Name;
            // A missing key returns null. That casts to null for reference types but throws for a
            // non-nullable value type T.
            return (T)Cache.Get(key);
        }
        /// <summary>
        /// 添加 缓存
        /// </summary>
        /// <param name="key"></param>
        public static bool AddOrUpdate(object obj, int cacheSeconds = 600)
        {
            return AddOrUpdate(new StackTrace().GetFrame(1).GetMethod().Name, obj, cacheSeconds);
        }

        /// <summary>
        /// 添加 缓存（默认缓存10分钟）
        /// </summary>
        /// <param name="key"></param>
        public static bool AddOrUpdate(string key, object obj)
        {
            // A null key falls back to the caller's method name before the three-argument overload
            // runs.
            key = key ?? new StackTrace().GetFrame(1).GetMethod().Name;
            return AddOrUpdate(key, obj, 600);
        }

        /// <summary>
        /// Removes any existing entry and adds a new one, so the expiry restarts from now. With the
        /// default of 600, the item expires ten minutes after the latest write. The method always
        /// returns true.
        /// </summary>
        public static bool AddOrUpdate(string key, object obj, int cacheSeconds = 600)
        {
            if (Cache.Contains(key))
            {
                if (Cache.Contains(key))
                {
                    Cache.Remove(key);

                    CacheItemPolicy policy = new CacheItemPolicy { AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(cacheSeconds) };
                    Cache.Add(key, obj, policy);
                }
            }
            else
            {
                CacheItemPolicy policy = new CacheItemPolicy { AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(cacheSeconds) };
                Cache.Add(key, obj, policy);
            }

            return true;
        }
    }
}
