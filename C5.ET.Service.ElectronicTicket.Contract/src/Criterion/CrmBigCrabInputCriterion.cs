/*
 * Holds the filter for a CrmBigCrab input search: waybill number, station code and an optional
 * send-time window. Json.NET runs opt-in here, so it writes only the four private fields tagged
 * [JsonProperty], keyed by their field names, as in
 * {"waybillNo":...,"stationCode":...,"createStartTime":...,"createEndTime":...}. The public
 * properties have no JsonProperty and are never emitted themselves.
 */
using System;
using Newtonsoft.Json;
namespace C5.ET.Service.ElectronicTicket.Contract.Criterion
{
    [Serializable()]
    [JsonObject(MemberSerialization.OptIn)]
    public class CrmBigCrabInputCriterion
    {
        /// <summary>
        /// With no [JsonProperty] and marked [NonSerialized], id is left out of JSON and out of
        /// runtime serialization alike, so it comes back null after a round trip; deleteTag and
        /// createStationCode below behave the same way.
        /// </summary>
        [NonSerialized]
        private string id;//id
        [JsonProperty]
        private string waybillNo;//运单号
        [JsonProperty]
        private string stationCode;//地点
        [JsonProperty]
        private DateTime? createStartTime;//发件开始时间
        [JsonProperty]
        private DateTime? createEndTime;//发件结束时间
        [NonSerialized]
        private string deleteTag; //删除标记(0,删除/1,未删除)
        [NonSerialized]
        private string createStationCode;//创建地点代码
        /// <summary>
        /// id
        /// </summary>
        public string Id
        {
            set { id = value; }
            get { return id; }

        }
        /// <summary>
        /// 运单号
        /// </summary>
        public string WaybillNo
        {
            set { waybillNo = value; }
            get { return waybillNo; }

        }
        /// <summary>
        /// 地点
        /// </summary>
        public string StationCode
        {
            set { stationCode = value; }
            get { return stationCode; }

        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateStartTime
        {
            set { createStartTime = value; }
            get { return createStartTime; }

        }
        /// <summary>
        /// 创建结束时间
        /// </summary>
        public DateTime? CreateEndTime
        {
            set { createEndTime = value; }
            get { return createEndTime; }

        }
        /// <summary>
        /// 删除标记(0,删除/1,未删除)
        /// </summary>
        public string DeleteTag
        {
            set { deleteTag = value; }
            get { return deleteTag; }

        }
        /// <summary>
        /// 创建地点代码,不存库
        /// </summary>
        public string CreateStationCode
        {
            set { createStationCode = value; }
            get { return createStationCode; }

        }
    }
}
