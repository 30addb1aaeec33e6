/*
 * Serializable ownership record for a waybill, listed in JgWaybillAllInfo.LHMaterielInfo. It holds
 * the owning org, employee, customer, seller, virtual and last-scanned site, and branch system
 * code.
 */
using System;
using Newtonsoft.Json;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 物料（所属机构）信息
    /// </summary>
    [Serializable]
    public class LHMaterielInfo
    {
        public string waybillno { get; set; }

        /// <summary>
        /// waybillNo reads and writes the same value as waybillno. JsonIgnore leaves only the
        /// lowercase name in serialized JSON.
        /// </summary>
        [JsonIgnore]
        public string waybillNo { get { return waybillno; } set { waybillno = value; } }

        /// <summary>
        /// 是否主单号 Y/N
        /// </summary>
        public string isPrimaryNo { get; set; }

        /// <summary>
        /// 所属网点
        /// </summary>
        public string orgCode { get; set; }

        public string orgName { get; set; }

        public string empCode { get; set; }

        public string empName { get; set; }

        public string customerCode { get; set; }

        public string customerName { get; set; }

        public string sellerId { get; set; }

        public string sellerName { get; set; }

        /// <summary>
        /// 虚拟位置
        /// </summary>
        public string siteCode { get; set; }

        /// <summary>
        /// 上次扫描站点
        /// </summary>
        public string allotSiteCode { get; set; }

        public string branchSystemCode { get; set; }
    }
}
