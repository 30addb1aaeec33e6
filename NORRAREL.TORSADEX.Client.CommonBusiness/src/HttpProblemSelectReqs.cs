/*
 * Holds the filter and paging values sent when querying reported problem pieces. Each field is
 * written under the JSON key in its attribute, and several keys differ from the field names:
 * dealOrgCode is sent as currOrg, sender as handonEmpCode, receiver as takingEmpCode and zcustomer
 * as senderCustomerCode.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    /// <summary>
    /// 问题件上报查询类
    /// </summary>
    public class HttpProblemSelectReqs
    {
        [JsonProperty("waybillNo")]
        public string waybillNo;
        /// <summary>
        /// Start and end of the creation-time range are plain strings; nothing here parses them or
        /// checks that start comes before end.
        /// </summary>
        [JsonProperty("issueCreateTimeStart")]
        public string issueCreateTimeStart;
        [JsonProperty("issueCreateTimeEnd")]
        public string issueCreateTimeEnd;
        [JsonProperty("status")]
        public string status;
        /// <summary>
        /// Sent under the key currOrg, not dealOrgCode, so search the JSON by that key when tracing
        /// this filter.
        /// </summary>
        [JsonProperty("currOrg")]
        public string dealOrgCode;
        //收件网点
        [JsonProperty("recOrgCode")]
        public string recOrgCode;
        //处理网点是否包含下级
        [JsonProperty("containsSubordinates")]
        public bool containsSubordinates;
        [JsonProperty("orgCode")]
        public string orgCode;
        // 问题件类型
        [JsonProperty("issueType")]
        public string issueType;
        // 进出港
        [JsonProperty("inOrOutPort")]
        public string inOrOutPort;
        //时效类型
        [JsonProperty("effectiveTypeCode")]
        public string effectiveTypeCode;
        // 客户用时效
        [JsonProperty("customDealEffective")]
        public string customDealEffective;
        [JsonProperty("expType")]
        public string expType;
        [JsonProperty("lastDealUserCode")]
        public string lastDealUserCode;
        [JsonProperty("createUserCode")]
        public string createUserCode;
        /// <summary>
        /// 派件员工编号
        /// </summary>
        [JsonProperty("handonEmpCode")]
        public string sender;
        /// <summary>
        /// 揽件员工
        /// </summary>
        [JsonProperty("takingEmpCode")]
        public string receiver;
        [JsonProperty("senderCustomerCode")]
        public string zcustomer;
        [JsonProperty("matCus")]
        public string matCus;
        /// <summary>
        /// Page number and size are ints, which cannot be null, so they stay 0 unless the caller
        /// sets both.
        /// </summary>
        [JsonProperty("pageNo")]
        public int pageNo;
        [JsonProperty("pageSize")]
        public int pageSize;
    }
}
