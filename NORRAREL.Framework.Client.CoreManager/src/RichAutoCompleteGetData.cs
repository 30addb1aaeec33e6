/*
 * Filters the text box's fixed Items collection: an entry matches when any of its MatchStrings,
 * upper-cased, starts with the given key. The caller passes upper-cased text, and an empty key
 * matches every entry that has at least one match string.
 */
using System;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class RichAutoCompleteGetData : IRichAutoCompleteGetData
    {
        private AutoCompleteEntryCollection list;
        public RichAutoCompleteGetData(AutoCompleteEntryCollection list)
        {
            this.list = list;
        }
        public object GetDataSource(string keyValue)
        {
            AutoCompleteEntryCollection showList = new AutoCompleteEntryCollection();

            foreach (IAutoCompleteEntry item in this.list)
            {
                foreach (string str in item.MatchStrings)
                {
                    // The break adds each entry at most once, even when several of its match
                    // strings fit.
                    if (str.ToUpper().StartsWith(keyValue))
                    {
                        showList.Add(item);
                        break;
                    }
                }
            }

            return showList;
        }

        /// <summary>
        /// 选中时加载全部数据
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            // Returns the wrapped collection itself, not a filtered copy.
            return list;
        }
    }
}
