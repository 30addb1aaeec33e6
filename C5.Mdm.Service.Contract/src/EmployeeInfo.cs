using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Utility;



namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 员工信息
    /// </summary>
    public class EmployeeInfo : MdmBaseInfo
    {
        private char used;

        public EmployeeInfo()
        {
            used = 'Y';
        }
        /// <summary>
        /// 是否在职 Y 在职 N待离职 L 已离职
        /// </summary>
        public string InService
        {
            get;
            set;
        }
        /// <summary>
        /// 是否可用 Y:可用，N:禁用
        /// </summary>
        public char Used
        {
            get { return used; }
            set { used = value; }
        }
        /// <summary>
        /// 帐号
        /// </summary>
        public string UserCode
        {
            get;
            set;
        }
        /// <summary>
        /// 职务
        /// </summary>
        public string Job
        {
            get;
            set;
        }
        /// <summary>
        /// 个人简要
        /// </summary>
        public string Remark
        {
            get;
            set;
        }
        /// <summary>
        /// 个人履历
        /// </summary>
        public string PersonalRecords
        {
            get;
            set;
        }
        /// <summary>
        /// 合同开始日期
        /// </summary>
        public string ContractStartDate
        {
            get;
            set;
        }
        /// <summary>
        /// 合同结束日期
        /// </summary>
        public string ContractEndDate
        {
            get;
            set;
        }
        /// <summary>
        /// 到职日期
        /// </summary>
        public string OnBoardDate
        {
            get;
            set;
        }
        /// <summary>
        /// 离职日期
        /// </summary>
        public string DismissDate
        {
            get;
            set;
        }
        /// <summary>
        /// 性别  男 or 女
        /// </summary>
        public string Sex
        {
            get;
            set;
        }
        /// <summary>
        /// 出生地
        /// </summary>
        public string BirthPlace
        {
            get;
            set;
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string BirthDate
        {
            get;
            set;
        }
        /// <summary>
        /// 身份证号码
        /// </summary>
        public string IdCard
        {
            get;
            set;
        }
        /// <summary>
        /// 身份证地址
        /// </summary>
        public string IdCardAddress
        {
            get;
            set;
        }
        /// <summary>
        /// 学历
        /// </summary>
        public string Eduction
        {
            get;
            set;
        }
        /// <summary>
        /// 家庭地址
        /// </summary>
        public string HomeAddress
        {
            get;
            set;
        }
        /// <summary>
        /// 家庭电话
        /// </summary>
        public string HomePhone
        {
            get;
            set;
        }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Mobile
        {
            get;
            set;
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get;
            set;
        }
        /// <summary>
        /// 紧急情况联系人
        /// </summary>
        public string EmergencyPerson
        {
            get;
            set;
        }
        /// <summary>
        /// 紧急联系人电话
        /// </summary>
        public string EmergencyPersonPhone
        {
            get;
            set;
        }
        /// <summary>
        /// 专业
        /// </summary>
        public string Specialty
        {
            get;
            set;
        }
        /// <summary>
        /// 是否使用pda  Y/N
        /// </summary>
        public string UsePda
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描工号
        /// </summary>
        public string ScanCode
        {
            get;
            set;
        }
        /// <summary>
        /// 旺旺号
        /// </summary>
        public string Wangwang
        {
            get;
            set;
        }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public long DisplayOrder
        {
            get;
            set;
        }

        /// <summary>
        /// 职责
        /// </summary>
        public string Responsibility
        {
            get;
            set;
        }
        /// <summary>
        /// 全拼
        /// </summary>
        public string PingYing
        {
            get;
            set;
        }
        /// <summary>
        /// 简拼
        /// </summary>
        public string SimplePingYing
        {
            get;
            set;
        }
    }
}
