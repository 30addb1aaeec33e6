/*
 * Carries one page of results: a list of SuperTempletInfo items together with the paging values
 * that describe that page.
 */
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public partial class OverRangeDescResponseInfo
    {
        // Properties

        public List<SuperTempletInfo> items { get; set; }

        /// <summary>
        /// The paging values are strings, so callers must parse them before doing any arithmetic.
        /// </summary>
        public string limit { get; set; }

        public string morePage { get; set; }

        public string pageNo { get; set; }

        public string start { get; set; }

        public string total { get; set; }
    }
}
