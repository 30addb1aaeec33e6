/*
 * Filters the entry collection by a typed prefix and hands the result to the popup list. The
 * overload with no argument returns the whole collection as the same instance, unfiltered.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 自动完成的数据
    /// </summary>
    public class AutoCompleteGetData : IAutoCompleteGetData
    {
        /// <summary>
        /// 存储data的值
        /// </summary>
        private AutoCompleteEntryCollection list;

        public AutoCompleteGetData(AutoCompleteEntryCollection list)
        {
            this.list = list;
        }

        #region IAutoCompleteGetData 成员

        /// <summary>
        /// 
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            AutoCompleteEntryCollection filterList = new AutoCompleteEntryCollection();
            foreach (IAutoCompleteEntry item in list)
            {
                foreach (string matchString in item.MatchStrings)
                {
                    // Only the match string is upper-cased here, so the key must already be upper
                    // case; the grid list passes Text.ToUpper(). An empty key matches every entry.
                    // The break adds an entry once even when several of its strings match: the key
                    // "AP" against "apple" and "apricot" adds the entry once.
                    if (matchString.ToUpper().StartsWith(keyValue))
                    {
                        filterList.Add(item);
                        break;
                    }
                }
            }
            return filterList;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            return list;
        }

        #endregion
    }
}
