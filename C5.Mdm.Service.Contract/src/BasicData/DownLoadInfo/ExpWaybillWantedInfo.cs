/*
 * Holds one downloaded waybill "wanted" record on top of BaseInfo: the waybill, the wanted
 * details, and who claimed it, handled it, created it and last modified it. Newtonsoft.Json reads
 * and writes the nullable timestamps through ConvertJsonDate. Status is the only member with
 * logic: the getter rewrites two raw codes on read, while the setter stores input unchanged.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// Runtime serialization copies fields, so it carries the raw status value, not the mapped
    /// value the Status getter returns.
    /// </summary>
    [Serializable]
    public class ExpWaybillWantedInfo : BaseInfo
    {
        
        /// <summary>
        /// Backing field for Status; it keeps exactly what was assigned, with no mapping.
        /// </summary>
        private string status;

        
        public string Status
        {
            // Case-sensitive mapping: "WAIT" reads as "NO" and "CONTACTED" reads as "OK"; any
            // other value, including null, passes through. For example, after setting "WAIT" the
            // getter returns "NO", and JSON output built from this getter carries "NO".
            get
            {
                if (status == "WAIT")
                {
                    return "NO";
                }
                else if (status == "CONTACTED")
                {
                    return "OK";
                }
                else
                {
                    return status;
                }
            }
            // No reverse mapping: assigning "NO" stores "NO", so a read-then-write round trip
            // leaves the mapped code in the field.
            set
            {
                status = value;
            }
        }

        
        public string Id { get; set; }

        
        public string WaybillNo { get; set; }

        
        public string ExpType { get; set; }

        
        public string WantedType { get; set; }

        
        public string WantedScope { get; set; }

        
        public string WantedDesc { get; set; }

        
        /// <summary>
        /// ExpireTime, DealTime, CreateTime and ModifyTime are each read and written through
        /// ConvertJsonDate instead of the default date handling.
        /// </summary>
        [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? ExpireTime { get; set; }

        
        public string ClaimOrgCode { get; set; }

        
        public string ClaimOrgName { get; set; }

        
        public string Claimer { get; set; }

        
        public string ClaimTel { get; set; }

        
        public string DealOrgCode { get; set; }

        
        public string DealOrgName { get; set; }

        
        public string DealDesc { get; set; }

        
        [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? DealTime { get; set; }

        
        public string DealerCode { get; set; }

        
        public string DealerName { get; set; }

        
        public string DealerTel { get; set; }

        
        [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? CreateTime { get; set; }

        
        public string CreateUserCode { get; set; }

        
        public string CreateUserName { get; set; }

        
        public string CreateOrgCode { get; set; }

        
        public string CreateOrgName { get; set; }

        
        public string Remark { get; set; }

        
        public string RefId { get; set; }

        
        [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? ModifyTime { get; set; }

        
        public string ModifyUserCode { get; set; }

        
        public string ModifyUserName { get; set; }

        
        public string ModifyOrgCode { get; set; }

        
        public string ModifyOrgName { get; set; }
    }
}
