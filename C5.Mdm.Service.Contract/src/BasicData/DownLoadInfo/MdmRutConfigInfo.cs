/*
 * Carries one machine configuration record as plain settable properties tied to an organization
 * code and user, with no logic of its own.
 */
namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo {
    public class MdmRutConfigInfo : BaseInfo {
        public string Enabled { get; set; }

        public string Id { get; set; }

        public string MacAddress { get; set; }

        public string MachType { get; set; }

        public string MachineName { get; set; }

        public string OrgCode { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// The only numeric field; nullable, so a record may leave it unset.
        /// </summary>
        public int? ThreadCount { get; set; }

        public string UserId { get; set; }

        public string Comment { get; set; }
    }
}
