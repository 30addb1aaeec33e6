/*
 * Holds one waybill download record: waybill number, departure line and frequency, follow
 * facility, status and effective flag as strings, plus issue, departure, arrival and dead times.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo {
    public class MdmRutDownloadWaybillInfo : BaseInfo {
        /// <summary>
        /// All four times are nullable, so any of them can be left unset.
        /// </summary>
        public DateTime? ArriveTime { get; set; }

        public DateTime? DeadTime { get; set; }

        public string DepartFrequency { get; set; }

        public string DepartLine { get; set; }

        public DateTime? DepartTime { get; set; }

        public string Effective { get; set; }

        public string FollowFacility { get; set; }

        public string Id { get; set; }

        public DateTime? IssueTime { get; set; }

        public string Status { get; set; }

        public string WaybillNum { get; set; }
    }
}
