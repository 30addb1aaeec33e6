/*
 * Generic page of results: items holds the records of type T, and the remaining members carry
 * paging values as unparsed strings.
 */
namespace NORRAREL.SecurityCenter.Core.StationManger
{
    using System.Collections.Generic;

    /// <summary>
    /// 响应服务器响应的业务数据
    /// </summary>
    public class BodyRespData<T>
    {
        public List<T> items { get; set; }

        public string limit { get; set; }

        public string morePage { get; set; }

        public string pageNo { get; set; }

        public string start { get; set; }

        public string total { get; set; }
    }
}
