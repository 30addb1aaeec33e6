using NORRAREL.Framework.Utility;

namespace C5.Mdm.Service.Contract
{
    public class EmployeeSimpleInfo : MdmBaseInfo
    {
        private OrgSimpleInfo[] belongOrg;
        public EmployeeSimpleInfo()
        {
            belongOrg = new OrgSimpleInfo[1];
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
        /// 是否可用
        /// </summary>
        public string Used
        {
            get;
            set;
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
        /// 职责
        /// </summary>
        public string Responsibility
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
        /// 组织
        /// </summary>
        public OrgSimpleInfo[] BelongOrg
        {
            get { return belongOrg; }
            set { belongOrg = value; }
        }
    }
}
