using System.Runtime.Serialization;

namespace NORRAREL.Framework.Data.Model
{
    /// <summary>
    /// 分页查询条件：查询条件、页码、页大小、排序
    /// </summary>
    [DataContract]
    public class PageCriterion<T>
    {
        /// <summary>查询条件</summary>
        [DataMember]
        public T Criterion { get; set; }

        /// <summary>页码</summary>
        [DataMember]
        public int PageIndex { get; set; }

        /// <summary>页大小</summary>
        [DataMember]
        public int PageSize { get; set; }

        /// <summary>排序字段</summary>
        [DataMember]
        public string OrderField { get; set; }

        /// <summary>排序方式</summary>
        [DataMember]
        public OrderType OrderType { get; set; }
    }
}
