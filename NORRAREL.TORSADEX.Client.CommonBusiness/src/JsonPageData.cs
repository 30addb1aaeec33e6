/*
 * Generic page of results for JSON exchange. It holds the items plus paging counters, and
 * JsonProperty maps each of them to a lower-case key such as items or pageNo.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class JsonPageData<T>
    {
        /// <summary>
        /// Leaves every property null.
        /// </summary>
        public JsonPageData()
        { }

        /// <summary>
        /// MorePage and Start stay null with this constructor.
        /// </summary>
        public JsonPageData(IList<T> dataBody, int total, int pageNo, int limit)
        {
            DataBody = dataBody;
            Total = total;
            PageNo = pageNo;
            Limit = limit;
        }

        public JsonPageData(IList<T> dataBody, int total, int pageNo, int limit, bool morePage, int start)
        {
            DataBody = dataBody;
            Total = total;
            PageNo = pageNo;
            Limit = limit;
            MorePage = morePage;
            Start = start;
        }

        /// <summary>
        /// json的数据体对象
        /// </summary>
        [JsonProperty("items")]
        public IList<T> DataBody
        {
            get;
            set;
        }

        /// <summary>
        /// The counters are nullable, so a key absent from incoming JSON stays null rather than
        /// becoming 0.
        /// </summary>
        [JsonProperty("total")]
        public int? Total
        {
            get;
            set;
        }
        [JsonProperty("pageNo")]
        public int? PageNo
        {
            get;
            set;
        }
        [JsonProperty("limit")]
        public int? Limit
        {
            get;
            set;
        }
        [JsonProperty("morePage")]
        public bool? MorePage
        {
            get;
            set;
        }
        [JsonProperty("start")]
        public int? Start
        {
            get;
            set;
        }
    }
}
