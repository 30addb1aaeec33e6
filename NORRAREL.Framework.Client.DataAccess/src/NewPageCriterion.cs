/*
 * Carries a typed paging request: a criterion object of type T plus a page number and page size,
 * which Json.NET writes and reads under the keys "param", "pageNo" and "limit". Callers either set
 * the properties after the parameterless constructor or pass all three values to the second
 * constructor. No value is checked, so a zero or negative page number or size is stored as given.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 分页查询条件类(统一传递包含以下属性：查询条件、页数、页大小)
    /// </summary>
    /// <typeparam name="T">查询条件类</typeparam>
    public class NewPageCriterion<T>
    {
        /// <summary>
        /// Holds default(T) until set, which is null for reference types; the parameterless
        /// constructor assigns that same value again.
        /// </summary>
        T criterion = default(T);
        /// <summary>
        /// 查询条件类
        /// </summary>
        [JsonProperty("param")]
        public T Criterion
        {
            get { return criterion; }
            set { criterion = value; }
        }

        int pageIndex;
        /// <summary>
        /// 页数
        /// </summary>
        [JsonProperty("pageNo")]
        public int PageNo
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }

        int pageSize;
        /// <summary>
        /// 页大小
        /// </summary>
        [JsonProperty("limit")]
        public int Limit
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        string orderField;

        /// <summary>
        /// 默认构造
        /// </summary>
        public NewPageCriterion()
        {
            criterion = default(T);
        }

        /// <summary>
        /// 构造条件
        /// </summary>
        public NewPageCriterion(T criterion, int pageIndex, int pageSize)
        {
            this.criterion = criterion;
            // The pageIndex and pageSize arguments back PageNo and Limit, so they travel in JSON
            // as "pageNo" and "limit".
            this.pageIndex = pageIndex;
            this.pageSize = pageSize;
        }
    }
}
