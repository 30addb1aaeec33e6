/*
 * Response contract for a station list. StationCodesResponse wraps a list of
 * CrmCentralizedStationResponse records under the lowercase property "stations", which is also the
 * key Json.NET reads and writes by default. Each record links one unit, given by Code and Name, to
 * a centralized area, given by its numeric CentralizedId and its CentralizedCode. Each record also
 * carries permissions and sub-departments as raw strings. Every record field is bound to an
 * explicit JSON key, so the C# property names can change without changing the wire format.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    public class StationCodesResponse
    {
        /// <summary>
        /// The list is null until it is set or deserialized, so callers must check for null before
        /// enumerating.
        /// </summary>
        private List<CrmCentralizedStationResponse> stationList;
        /// <summary>
        /// The lowercase name is the JSON key when no JsonProperty attribute is present.
        /// </summary>
        public List<CrmCentralizedStationResponse> stations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return stationList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                stationList = value;
            }
        }
    }


    public class CrmCentralizedStationResponse
    {
        /// <summary>
        /// A long defaults to 0 when the key is missing from the JSON, so a missing id cannot be
        /// told apart from an id of 0.
        /// </summary>
        private long id;
        /// <summary>
        /// 关系表id
        /// </summary>
        [JsonProperty("id")]
        public long Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { id = value; }
        }


        /// <summary>
        /// Also 0 when absent. CentralizedCode carries the same area as a string.
        /// </summary>
        private long centralizedId;
        /// <summary>
        /// 集中区id
        /// </summary>
        [JsonProperty("centralizedId")]
        public long CentralizedId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return centralizedId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { centralizedId = value; }
        }


        private string centralizedCode;
        /// <summary>
        /// 集中区code
        /// </summary>
        [JsonProperty("centralizedCode")]
        public string CentralizedCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return centralizedCode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { centralizedCode = value; }
        }


        private string code;
        /// <summary>
        /// 单位code
        /// </summary>
        [JsonProperty("code")]
        public string Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { code = value; }
        }


        private string name;
        /// <summary>
        /// 单位名字
        /// </summary>
        [JsonProperty("name")]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { name = value; }
        }


        /// <summary>
        /// Kept as one string, so any structure inside it is left for callers to parse.
        /// </summary>
        private string permissions;
        /// <summary>
        /// 权限
        /// </summary>
        [JsonProperty("permissions")]
        public string Permissions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return permissions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { permissions = value; }
        }

        /// <summary>
        /// Bound to the all-lowercase key "subdempartments". Json.NET also matches other casings
        /// when reading, but writes exactly this key.
        /// </summary>
        private string subDempartments;
        /// <summary>
        /// 子部门
        /// </summary>
        [JsonProperty("subdempartments")]
        public string SubDempartments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return subDempartments; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { subDempartments = value; }
        }
    }
}
