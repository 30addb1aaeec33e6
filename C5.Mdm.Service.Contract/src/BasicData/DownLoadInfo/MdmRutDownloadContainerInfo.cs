/*
 * Holds one container download record linking a container code to a bill, its destination and next
 * organization, and two timestamps.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo {
    public class MdmRutDownloadContainerInfo : BaseInfo {
        public string Id { get; set; }

        public string ContainerCode { get; set; }

        public string BillCode { get; set; }

        public string BillType { get; set; }

        public string ContainerDestOrg { get; set; }

        public string ContainerNextOrg { get; set; }

        /// <summary>
        /// Non-nullable, so DeadTime defaults to DateTime.MinValue when never assigned, unlike the
        /// nullable CreateTime.
        /// </summary>
        public DateTime DeadTime { get; set; }

        public DateTime? CreateTime { get; set; }
    }
}
