/*
 * A query filter with no logic: the dates and paging numbers are Nullable, so each of them, like
 * every string property, is null until it is set.
 */
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class QueryRequestInfo
    {
        // Properties

        public Nullable<DateTime> CreateTime { get; set; }

        public string DestOrgCode { get; set; }

        public Nullable<DateTime> EndTime { get; set; }

        public string EmpCode { get; set; }

        public string ExchWaybillNo { get; set; }

        public string MenuType { get; set; }

        /// <summary>
        /// PageIndex and PageSize carry no range checks, and whether page counting starts at zero
        /// or one is not fixed here.
        /// </summary>
        public Nullable<int> PageIndex { get; set; }

        public Nullable<int> PageSize { get; set; }

        public string orgCode { get; set; }

        public string SourceOrgCode { get; set; }

        public string SourceType { get; set; }

        public Nullable<DateTime> StartTime { get; set; }

        public string Status { get; set; }

        public string TakingEmpCode { get; set; }

        public string TownCode { get; set; }

        public string UzId { get; set; }

        public string VenderCode { get; set; }

        public string WayBillNo { get; set; }
    }
}
