using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NORRAREL.Framework.Data.Model
{
    /// <summary>
    /// 分页查询结果：当前页数据与总记录数
    /// </summary>
    [DataContract]
    public class PageData<T>
    {
        /// <summary>当前页数据</summary>
        [DataMember]
        public List<T> DataBody { get; set; }

        /// <summary>总记录数</summary>
        [DataMember]
        public int TotalRecords { get; set; }
    }
}
