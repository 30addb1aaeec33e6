namespace C5.Common
{
    /// <summary>
    /// 组织类型
	/// </summary>
	public class StationType
    {
        /// <summary>
        /// 虚拟机构
        /// </summary>
        public static string VIRTUAL_ORG = "VIRTUAL_ORG";

        /// <summary>
        /// 总公司
        /// </summary>
        public static string HEAD = "HEAD";

        /// <summary>
        /// 大区
        /// </summary>
        public static string DEPARTMENT = "DEPARTMENT";

        /// <summary>
        /// 管理区 原cz
        /// </summary>
        public static string MANAGE_AREA = "MANAGE_AREA";

        /// <summary>
        /// 分拨中心
        /// </summary>
        public static string TRANSFER_CENTER = "TRANSFER_CENTER";

        /// <summary>
        /// 网点
        /// </summary>
        public static string BRANCH = "BRANCH";

        /// <summary>
        /// 分部,原服务组织
        /// </summary>
        public static string SUB_DEPARTMENT = "SUB_DEPARTMENT";
        /// <summary>
        /// 原区域
        /// </summary>
        public static string REGION_MANAGE = "REGION_MANAGE";
    }
}
