/*
 * Holds the entries the popup can suggest and the collection that stores them. Each entry pairs a
 * display name with the strings that a typed prefix is tested against. AutoCompleteGetData walks
 * the collection and reads MatchStrings from every entry. ToString returns the display name, so a
 * list that shows the entries shows that name. The nested editor lets the designer add entries one
 * at a time, always as AutoCompleteEntry.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 自动完成项
    /// </summary>
    [Serializable]
    public class AutoCompleteEntry : IAutoCompleteEntry
    {
        /// <summary>
        /// 匹配项数组
        /// </summary>
        private string[] matchStrings;

        /// <summary>
        /// 真正显示的值
        /// </summary>
        private string displayName = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public AutoCompleteEntry()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="matchList"></param>
        public AutoCompleteEntry(string name, params string[] matchList)
        {
            this.displayName = name;
            // With params, a call that passes only a name gets an empty array, not null. That empty
            // array is stored as null, so MatchStrings falls back to the display name. For example,
            // new AutoCompleteEntry("Apple") matches on "Apple", while new AutoCompleteEntry("Apple",
            // "APPLE") matches the key "AP".
            this.matchStrings = (matchList == null || matchList.Length == 0) ? null : matchList;
        }

        #region AutoCompleteEntry Members

        /// <summary>
        /// 
        /// </summary>
        public string DisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string[] MatchStrings
        {
            get
            {
                // Only a null array falls back to the display name. The fallback array is stored,
                // so a DisplayName changed after this first read is not picked up by matching.
                if (matchStrings == null)
                {
                    matchStrings = new string[] { this.DisplayName };
                }
                return matchStrings;
            }
        }

        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return DisplayName;
        }
    }

    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class AutoCompleteEntryCollection : CollectionBase
    {
        /// <summary>
        /// 
        /// </summary>
        public IAutoCompleteEntry this[int index]
        {
            get { return InnerList[index] as AutoCompleteEntry; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="entry"></param>
        public void Add(IAutoCompleteEntry entry)
        {
            InnerList.Add(entry);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="col"></param>
        public void AddRange(ICollection col)
        {
            // Any ICollection is accepted without checking its element types, and the filter later
            // casts every element to IAutoCompleteEntry.
            InnerList.AddRange(col);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="entry"></param>
        public void Add(AutoCompleteEntry entry)
        {
            InnerList.Add(entry);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public object[] ToObjectArray()
        {
            // Returns a new array, so changes to it leave the collection unchanged.
            return InnerList.ToArray();
        }

        /// <summary>
        /// 刷新属性稽核的编辑器
        /// </summary>
        public class AutoCompleteEntryCollectionEditor : CollectionEditor
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="T:System.ComponentModel.Design.CollectionEditor"/> class using the specified collection type.
            /// </summary>
            /// <param name="type">以确定编辑器可以编辑的集合类型的一个<see cref="T:System.Type"/>。</param>
            public AutoCompleteEntryCollectionEditor(Type type)
                : base(type)
            {
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            protected override bool CanSelectMultipleInstances()
            {
                // Keeps the designer from creating several entries in one add.
                return false;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            protected override Type CreateCollectionItemType()
            {
                // Items added in the designer are always created as AutoCompleteEntry through its
                // parameterless constructor, so their match strings fall back to the display name
                // set there.
                return typeof(AutoCompleteEntry);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="instance"></param>
            protected override void DestroyInstance(object instance)
            {
                base.DestroyInstance(instance);
            }
        }
    }
}
