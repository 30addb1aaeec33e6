/*
 * Wraps MemoryCache.Default with string keys and absolute expiration, and records each key it adds
 * so that Clear and ClearCurrentKey remove only entries added through SetData. SetData replaces an
 * existing entry or adds a new one. GetData returns null both on a miss and when the stored value
 * is not of the requested type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;

namespace C5.Mdm.Client.Service
{
    public static class DataCache
    {
        /// <summary>
        /// 已保存的key
        /// </summary>
        private static IList<string> Keys = new List<string>();
        /// <summary>
        /// 添加数据到数据缓存
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void SetData(string key, Object value)
        {
            // Entries expire one day after being set, and replacing a value resets that expiry.
            ObjectCache cache = MemoryCache.Default;

            if (cache.Contains(key))
            {
                // Set does not append to Keys, so a key is listed once however often it is stored;
                // a key first added outside this class is never recorded, so Clear leaves it
                // alone.
                cache.Set(key, value, DateTimeOffset.Now.AddDays(1));
            }
            else
            {
                cache.Add(key, value, DateTimeOffset.Now.AddDays(1));
                Keys.Add(key);
            }
        }

        /// <summary>
        /// 添加默认的策略，并设置删除的选项
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="absoluteExpiration">设置删除时间</param>
        public static void SetData(string key, Object value, DateTimeOffset absoluteExpiration)
        {
            ObjectCache cache = MemoryCache.Default;

            if (cache.Contains(key))
            {
                cache.Set(key, value, absoluteExpiration);
            }
            else
            {
                cache.Add(key, value, absoluteExpiration);
                Keys.Add(key);
            }
        }

        /// <summary>
        /// 从缓存中查找数据
        /// </summary>
        /// <typeparam name="T">T数据类型</typeparam>
        /// <param name="key">键</param>
        /// <returns>返回值，如果没有就放回null</returns>
        public static T GetData<T>(string key) where T : class
        {
            ObjectCache cache = MemoryCache.Default;
            if (cache.Contains(key))
            {
                // The as cast returns null for a value of another type, which looks the same as a
                // miss.
                return cache.Get(key) as T;
            }
            return null;
        }


        /// <summary>
        /// 清空全部已保存key的缓存
        /// </summary>
        public static void Clear()
        {
            // Removing a key that has already expired is harmless; the list is then replaced with
            // an empty one.
            foreach (var item in Keys)
            {
                MemoryCache.Default.Remove(item);
            }
            Keys = new List<string>();
        }

        public static void ClearCurrentKey(string key)
        {
            // Only keys recorded by SetData are removed.
            if (Keys.Contains(key))
            {
                MemoryCache.Default.Remove(key);
                Keys.Remove(key);
            }
        }

        /// <summary>
        /// 判断缓存中是否存在当前key
        /// </summary>
        /// <param name="key"></param>
        public static bool IsExistCurrentKey(string key)
        {
            // Checks the whole default cache, not just the keys recorded here.
            return MemoryCache.Default.Contains(key);
        }

    }
}
