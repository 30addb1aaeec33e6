namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 员工联系方式实体
    /// </summary>
    public class EmployeeContactInfo
    {
        /// <summary>
        /// id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 员工工号
        /// </summary>
        public string EmpId { get; set; }

        /// <summary>
        /// 员工简要信息
        /// </summary>
        public EmployeeSimpleInfo Emp { get; set; }

        /// <summary>
        /// 联系方式类型[MOBILE-手机 QQ-qq号 EMAIL-邮箱 MSN-msn号 PHONE-电话 WANGWANG-旺旺号]
        /// </summary>
        public string ContactType { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 状态[1-可用 2-不可用]
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo { get; set; }
    }
}
