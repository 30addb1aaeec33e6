/*
 * Holds one pickup scan for a waybill: the scanning employee's code and name, that employee's
 * outlet code and name, a branch station code and name, the scan time and a pickup type. All
 * members are unchecked get/set pairs, so each string starts null and CreateTime starts null.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    public class JgExpTakingInfo
    {
        #region Model
        private string waybillNo;
        private string sourceOrgCode;
        private string sourceOrgName;
        private DateTime? createTime;
        private string empCode;
        private string empName;
        /// <summary>
        /// The pickup type is free text. This class defines no list of allowed values and runs no
        /// check on assignment.
        /// </summary>
        private string type;
        /// <summary>
        /// The branch station pair is stored apart from the sourceOrg pair. The two may hold
        /// different stations, and neither is derived from the other.
        /// </summary>
        private string branchStationCode;
        private string branchStationName;
        /// <summary>
        /// 运单号
        /// </summary>
        public string WaybillNo
        {
            set { waybillNo = value; }
            get { return waybillNo; }
        }
        /// <summary>
        /// 扫件员网点代码
        /// </summary>
        public string SourceOrgCode
        {
            set { sourceOrgCode = value; }
            get { return sourceOrgCode; }
        }
        /// <summary>
        /// 扫件员网点名称
        /// </summary>
        public string SourceOrgName
        {
            set { sourceOrgName = value; }
            get { return sourceOrgName; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { createTime = value; }
            get { return createTime; }
        }
        /// <summary>
        /// 扫件员工号
        /// </summary>
        public string EmpCode
        {
            set { empCode = value; }
            get { return empCode; }
        }
        /// <summary>
        /// 扫件员姓名
        /// </summary>
        public string EmpName
        {
            set { empName = value; }
            get { return empName; }
        }
        //取件类型
        public string Type
        {
            set { type = value; }
            get { return type; }
        }

        public string BranchStationCode
        {
            set { branchStationCode = value; }
            get { return branchStationCode; }
        }

        public string BranchStationName
        {
            set { branchStationName = value; }
            get { return branchStationName; }
        }
        #endregion Model
    }
}
