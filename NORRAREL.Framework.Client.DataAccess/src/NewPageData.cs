/*
 * Holds one page of query results as JSON: the items under "items", plus the total count, page
 * number, page size, a more-pages flag and a start position under keys matching their property
 * names. The counts and the flag are nullable, so a value that was never set reads as null rather
 * than zero or false. The parameterless constructor leaves every member null. The four-argument
 * constructor fills items, total, page number and limit, and the six-argument constructor fills
 * all six.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 分页数据类（用于WCF交互）
    /// </summary>
    [System.Serializable]
    public class NewPageData<T>
    {
        /// <summary>
        /// 实体列表
        /// </summary>
        private IList<T> dataBody;

        /// <summary>
        /// 实体列表
        /// </summary>
        [JsonProperty("items")]
        public IList<T> DataBody
        {
            get
            {
                // Returned as stored; this is null, not an empty list, when nothing was assigned.
                return dataBody;
            }
            set
            {
                this.dataBody = value;
            }
        }

        /// <summary>
        /// 总条数
        /// </summary>
        private int? total;

        /// <summary>
        ///总条数
        /// </summary>
        [JsonProperty("total")]
        public int? Total
        {
            get
            {
                // Meant as the count across all pages, not the size of DataBody; for example, a
                // total of 45 with a limit of 20 gives three pages.
                return total;
            }
            set
            {
                this.total = value;
            }
        }

        /// <summary>
        /// 第多少页
        /// </summary>
        private int? pageNo;

        /// <summary>
        /// 第多少页
        /// </summary>
        [JsonProperty("pageNo")]
        public int? PageNo
        {
            get
            {
                return pageNo;
            }
            set
            {
                this.pageNo = value;
            }
        }

        /// <summary>
        /// 每页多少条
        /// </summary>
        private int? limit;

        /// <summary>
        ///每页多少条
        /// </summary>
        [JsonProperty("limit")]
        public int? Limit
        {
            get
            {
                return limit;
            }
            set
            {
                this.limit = value;
            }
        }

        /// <summary>
        /// 是否还有附加页
        /// </summary>
        private bool? morePage;

        /// <summary>
        ///是否还有附加页
        /// </summary>
        [JsonProperty("morePage")]
        public bool? MorePage
        {
            // Reads null, not false, after the parameterless or four-argument constructor, so a
            // consumer must treat null as not reported.
            get
            {
                return morePage;
            }
            set
            {
                this.morePage = value;
            }
        }

        /// <summary>
        /// 查询记录开始位置
        /// </summary>
        private int? start;

        /// <summary>
        ///查询记录开始位置
        /// </summary>
        [JsonProperty("start")]
        public int? Start
        {
            get
            {
                // Nothing here derives Start from PageNo and Limit. With 1-based pages, page 3 of
                // size 20 starts at (3 - 1) * 20 = 40, and the caller must supply that value
                // itself.
                return start;
            }
            set
            {
                this.start = value;
            }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public NewPageData()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataBody">分页数据</param>
        /// <param name="total">总条数</param>
        /// <param name="pageNo">第多少页</param>
        /// <param name="limit">每页多少条</param>
        public NewPageData(IList<T> dataBody, int total, int pageNo, int limit)
        {
            // morePage and start are left unset, so MorePage and Start read null on objects built
            // this way.
            this.dataBody = dataBody;
            this.total = total;
            this.pageNo = pageNo;
            this.limit = limit;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataBody">分页数据</param>
        /// <param name="total">总条数</param>
        /// <param name="pageNo">第多少页</param>
        /// <param name="limit">每页多少条</param>
        /// <param name="morePage">是否还有附加页</param>
        /// <param name="start">查询记录开始位置</param>
        public NewPageData(IList<T> dataBody, int total, int pageNo, int limit, bool morePage, int start)
        {
            // The plain int and bool arguments are stored into nullable fields, so every property
            // of an object built this way has a value.
            this.dataBody = dataBody;
            this.total = total;
            this.pageNo = pageNo;
            this.limit = limit;
            this.morePage = morePage;
            this.start = start;
        }
    }
}
