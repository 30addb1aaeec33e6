/*
 * Ties an organization to one function entry as a mutable data object. It carries the organization
 * both as the OrgId string and as the Sorg and Org object references, and every property simply
 * reads or writes its backing field.
 */
namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 机构功能
    /// </summary>
    public class OrgFunctionInfo
    {

        /// <summary>
        /// 机构编码
        /// </summary>
        private string orgId;

        public string OrgId
        {
            get { return orgId; }
            set { orgId = value; }
        }
        /// <summary>
        /// 系统机构
        /// </summary>
        private OrgSimpleInfo sorg;

        /// <summary>
        /// Sorg, Org and OrgId are stored independently and start as null, so assigning Org does
        /// not fill OrgId, and code reading either object must handle null.
        /// </summary>
        public OrgSimpleInfo Sorg
        {
            get { return sorg; }
            set { sorg = value; }
        }
        /// <summary>
        /// 组织或者机构
        /// </summary>
        private OrganizationInfo org;

        public OrganizationInfo Org
        {
            get { return org; }
            set { org = value; }
        }
        /// <summary>
        /// 功能
        /// </summary>
        private string function;

        public string Function
        {
            get { return function; }
            set { function = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        private string status;

        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;

        /// <summary>
        /// VersionNo defaults to 0 on a new instance and is never changed here except through its
        /// setter.
        /// </summary>
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
        /// <summary>
        /// 主键
        /// </summary>
        private string id;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
