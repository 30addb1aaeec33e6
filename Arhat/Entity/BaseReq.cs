/*
 * Request base class for version-based paged pulls that also carries caller context strings.
 * LhSalesmanAccount inherits it, so each account object also holds these request fields.
 */
namespace Arhat.Entity
{
    /// <summary>
    /// 请求基类：按版本号分页拉取
    /// </summary>
    public class BaseReq
    {
        /// <summary>
        /// 本地已有的最大版本号，服务端返回比它新的数据
        /// </summary>
        public long versionNo { get; set; }

        /// <summary>
        /// 版本号记录方式(首页之后为2)
        /// </summary>
        public int versionNoLog { get; set; }

        public string createOrgCode { get; set; }

        public string menuName { get; set; }

        public string actionName { get; set; }

        public string moduleName { get; set; }
    }
}
