/*
 * Describes one front database entry for an organization: data source, driver class name, user
 * name and password, host, port, SID, connection limits and status, all held as strings.
 */
namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo {
    public class MdmSupportFrontDbInfo : BaseInfo {
        public string Id { get; set; }

        public string DataSource { get; set; }

        public string OrgCode { get; set; }

        public string OrgName { get; set; }

        public string DriverClassName { get; set; }

        public string DbUserName { get; set; }

        public string DbPssword { get; set; }

        public string DbIp { get; set; }

        public string DbPort { get; set; }

        public string DbSid { get; set; }

        /// <summary>
        /// MinConn and MaxConn are text, so any numeric use of them needs parsing first.
        /// </summary>
        public string MinConn { get; set; }

        public string MaxConn { get; set; }

        public string Status { get; set; }

        public string OrgId { get; set; }
    }
}
