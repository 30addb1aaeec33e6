/*
 * Serializable request listing user codes; Json.NET writes the list under the name userCodes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 在线状态请求
    /// </summary>
    [Serializable]
    public class HttpOnlineStatusReqsInfo
    {
        [JsonProperty("userCodes")]
        public List<string> UserCodes { get; set; }
    }
}
