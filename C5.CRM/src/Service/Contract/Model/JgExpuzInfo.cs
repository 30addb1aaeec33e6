/*
 * Serializable difficult-item record, listed in JgWaybillAllInfo.ExpuzInfos. It holds waybill and
 * exchange numbers, origin and destination branch, reporter, creator, vendor, amount, weight,
 * status and content. All of these are strings.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 疑难件
    /// </summary>
    [Serializable]
    public class JgExpuzInfo
    {
        public string WaybillNo { get; set; }

        public string ExchWaybillNo { get; set; }

        public string SourceOrgName { get; set; }

        public string DestBranchName { get; set; }

        public string ReportTime { get; set; }

        public string Reporter { get; set; }

        public string ClaimTel { get; set; }

        public string CreateUserCode { get; set; }

        public string CreateUserName { get; set; }

        public string VenderCode { get; set; }

        public string VenderName { get; set; }

        public string DestAmt { get; set; }

        public string DestWeight { get; set; }

        public string StatusName { get; set; }

        public string DestContent { get; set; }
    }
}
