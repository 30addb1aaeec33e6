/*
 * Carry the results of a problem-piece query: HttpProblemSelectResp reads a flat list under the
 * key list, while HttpProblemSelectMultiResp reads one page under items, together with morePage
 * and total.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    /// <summary>
    /// 问题件上报查询返回类
    /// </summary>
    public class HttpProblemSelectResp
    {
        [JsonProperty("list")]
        public List<IssueExpressInfo> list;
    }

    /// <summary>
    /// 问题件上报查询返回(分页)
    /// </summary>
    public class HttpProblemSelectMultiResp
    {
        [JsonProperty("items")]
        public List<IssueExpressInfo> items;
        [JsonProperty("morePage")]
        public bool morePage;
        [JsonProperty("total")]
        public int total;
    }
}
