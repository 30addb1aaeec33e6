/*
 * One page of JSON results: the item list plus paging fields, all kept as strings.
 */
#region

using System.Collections.Generic;

#endregion

namespace NORRAREL.SecurityCenter.Core
{
    public class PageData<T>
    {
        public List<T> items { get; set; }
        public string limit { get; set; }
        public string morePage { get; set; }
        public string pageNo { get; set; }
        public string start { get; set; }
        public string total { get; set; }
    }
}
