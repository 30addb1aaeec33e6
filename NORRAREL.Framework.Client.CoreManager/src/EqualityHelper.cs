/*
 * Builds IEqualityComparer<T> objects that treat two items as equal when keys taken by a selector
 * are equal, for use with Distinct, dictionaries or hash sets. Equality and hash codes both go
 * through the same selector and key comparer, so items that compare equal always produce the same
 * hash.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.CoreManager
{
    public static class EqualityHelper<T>
    {
        class CommonEqualityComparer<V> : IEqualityComparer<T>
        {
            private Func<T, V> keySelector;
            private IEqualityComparer<V> comparer;

            public CommonEqualityComparer(Func<T, V> keySelector, IEqualityComparer<V> comparer)
            {
                this.keySelector = keySelector;
                this.comparer = comparer;
            }
            /// <summary>
            /// Without an explicit comparer, keys compare with EqualityComparer&lt;V&gt;.Default,
            /// which uses V's own Equals and GetHashCode.
            /// </summary>
            public CommonEqualityComparer(Func<T, V> keySelector) : this(keySelector, EqualityComparer<V>.Default)
            {
            }

            public bool Equals(T x, T y)
            {
                return comparer.Equals(keySelector.Invoke(x), keySelector.Invoke(y));
            }

            public int GetHashCode(T obj)
            {
                // With p => p.Id, two objects that both have Id 7 hash alike and count as equal,
                // whatever their other fields hold.
                return comparer.GetHashCode(keySelector.Invoke(obj));
            }
        }

        /// <summary>
        /// 创建一个 比较器
        /// </summary>
        /// <typeparam name="V"></typeparam>
        /// <param name="keySelector">比较类型T的属性 类型V </param>
        /// <returns></returns>
        public static IEqualityComparer<T> CreateComparer<V>(Func<T, V> keySelector)
        {
            return new CommonEqualityComparer<V>(keySelector);
        }
        /// <summary>
        /// 创建一个 比较器
        /// </summary>
        /// <typeparam name="V"></typeparam>
        /// <param name="keySelector">比较类型T的属性 类型V </param>
        /// <param name="comparer">比较 属性V </param>
        /// <returns></returns>
        public static IEqualityComparer<T> CreateComparer<V>(Func<T, V> keySelector, IEqualityComparer<V> comparer)
        {
            return new CommonEqualityComparer<V>(keySelector, comparer);
        }
    }
}
