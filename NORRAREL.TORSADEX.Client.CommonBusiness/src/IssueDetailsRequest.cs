/*
 * Holds an id, a waybill number and an operation type, each a string that Newtonsoft.Json reads
 * and writes under its camelCase key.
 */
using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// Marks the type for runtime serialization; the JSON names come from the JsonProperty
    /// attributes.
    /// </summary>
    [System.Serializable]
    public class IssueDetailsRequest
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// WaybillNo
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        /// <summary>
        /// operType
        /// </summary>
        [JsonProperty("operType")]
        public string operType { get; set; }
    }
}
