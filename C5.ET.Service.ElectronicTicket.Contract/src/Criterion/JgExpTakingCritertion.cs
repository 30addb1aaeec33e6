/*
 * Holds the filter values for a pickup-record lookup: waybill, source-organisation and
 * branch-station identifiers plus an operation type, all as strings. Each property reads and
 * writes its own private field with no checks, so an unset filter stays null and an empty string
 * is kept as given.
 */
namespace C5.ET.Service.ElectronicTicket.Contract.Criterion
{
    /// <summary>
    /// 鸡哥取件表查询条件
    /// </summary>
    public class JgExpTakingCritertion
    {
        private string waybillNo;
        private string sourceOrgCode;
        private string sourceOrgName;
        /// <summary>
        /// Type is a plain string, so nothing here limits it to a known set of operation types; any
        /// value, including empty, is accepted.
        /// </summary>
        private string type;
        private string branchStationCode;
        private string branchStationName;

        /// <summary>
        /// 原运单编号
        /// </summary>
        public string WaybillNo
        {
            get { return waybillNo; }
            set { waybillNo = value; }
        }

        /// <summary>
        /// 出发站编码
        /// </summary>
        public string SourceOrgCode
        {
            get { return sourceOrgCode; }
            set { sourceOrgCode = value; }
        }

        /// <summary>
        /// 出发站名称
        /// </summary>
        public string SourceOrgName
        {
            get { return sourceOrgName; }
            set { sourceOrgName = value; }
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 当前网点编码
        /// </summary>
        public string BranchStationCode
        {
            get { return branchStationCode; }
            set { branchStationCode = value; }
        }

        /// <summary>
        /// 当前网点名称
        /// </summary>
        public string BranchStationName
        {
            get { return branchStationName; }
            set { branchStationName = value; }
        }
    }
}
