/*
 * The JSON response listing customer-service and finance roles as string lists; it is also marked
 * Serializable for binary formatting.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 客服、财务角色
    /// </summary>
    [Serializable]
    public class FindRoleRespInfo
    {
        [Newtonsoft.Json.JsonProperty("custServiceRole")]
        public List<string> custServiceRole { get; set; }

        [Newtonsoft.Json.JsonProperty("financeRole")]
        public List<string> financeRole { get; set; }
    }
}
