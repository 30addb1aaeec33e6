/*
 * Builds IComparer<T> objects that order items by a key taken with a selector, so a list can be
 * sorted on one property without writing a comparer class. When no key comparer is given,
 * Comparer<V>.Default is used.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.CoreManager
{
   public static class ComparisonHelper<T> 
    {
        class CommonComparer<V>: IComparer<T>
        {
            private Func<T, V> keySelector;
            private IComparer<V> comparer;

            public CommonComparer(Func<T, V> keySelector, IComparer<V> comparer)
            {
                this.keySelector = keySelector;
                this.comparer = comparer;
            }
            public CommonComparer(Func<T, V> keySelector) : this(keySelector, Comparer<V>.Default)
            {

            }



            public int Compare(T x, T y)
            {
                // The selector runs on both items and the two keys are compared. With p => p.Age,
                // items aged 30 and 25 compare as 30 against 25 and give a positive result, so the
                // second item sorts first in ascending order.
                return comparer.Compare(keySelector.Invoke(x), keySelector.Invoke(y));
            }
       
        }

        /// <summary>
        /// 创建一个 比较器
        /// </summary>
        /// <typeparam name="V"></typeparam>
        /// <param name="keySelector">比较类型T的属性 类型V </param>
        /// <returns></returns>
        public static IComparer<T> CreateComparer<V>(Func<T, V> keySelector)
        {
            return new CommonComparer<V>(keySelector);
        }
        /// <summary>
        /// 创建一个 比较器
        /// </summary>
        /// <typeparam name="V"></typeparam>
        /// <param name="keySelector">比较类型T的属性 类型V </param>
        /// <param name="comparer">比较 属性V </param>
        /// <returns></returns>
        public static IComparer<T> CreateComparer<V>(Func<T, V> keySelector,IComparer<V> comparer)
        {
            return new CommonComparer<V>(keySelector,comparer);
        }


    }
}
