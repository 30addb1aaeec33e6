/*
 * Serializable data class whose five string properties are bound by Newtonsoft.Json attributes to
 * the JSON keys createTime, id, msgtype, wayBillNo and updateTypeId, so serialized names stay
 * fixed to these keys whatever the C# property is called.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.Framework.Client.IM
{
    [Serializable]
    public class HasReadRequst
    {
        [JsonProperty("createTime")]
        public string createTime
        {
            get;
            set;
        }
        [JsonProperty("id")]
        public string id
        {
            get;
            set;
        }
        [JsonProperty("msgtype")]
        public string msgtype
        {
            get;
            set;
        }
        [JsonProperty("wayBillNo")]
        public string wayBillNo
        {
            get;
            set;
        }
        [JsonProperty("updateTypeId")]
        public string updateTypeId
        {
            get;
            set;
        }
    }
}
