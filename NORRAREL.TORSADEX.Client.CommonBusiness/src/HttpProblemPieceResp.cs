/*
 * Reads the creation result as a string-to-string map taken from the JSON key items rather than
 * the field name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    /// <summary>
    /// 创建问题单返回类
    /// </summary>
    public class HttpProblemPieceResp
    {
        /// <summary>
        /// 问题件上报明细
        /// </summary>
        [JsonProperty("items")]
        public Dictionary<string, string> ProblemPieceReportMessage;
    }

}
