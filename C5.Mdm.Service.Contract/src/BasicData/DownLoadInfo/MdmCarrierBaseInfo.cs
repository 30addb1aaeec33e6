using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 承运单位信息.
    /// </summary>
    public class MdmCarrierBaseInfo : BaseInfo
    {
        /// <summary>
        /// 承运单位ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 承运单位名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 承运单位英文名称
        /// </summary>
        public string EnglishName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 状态（启用、停用）
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 创建人编码
        /// </summary>
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 创建机构编码
        /// </summary>
        public string CreateOrgCode { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 变更时间
        /// </summary>
        public DateTime? ModifyTime { get; set; }

        /// <summary>
        /// 变更人CODE
        /// </summary>
        public string ModifyUserCode { get; set; }

        /// <summary>
        /// 变更机构CODE
        /// </summary>
        public string ModifyOrgCode { get; set; }

        /// <summary>
        /// 启用、停用
        /// </summary>
        public string Used { get; set; }

        /// <summary>
        /// 适用范围（运输、仓储、结算）
        /// </summary>
        public string UseRange { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public MdmCarrierBaseInfo()
            :base()
        {

        }
    }
}
