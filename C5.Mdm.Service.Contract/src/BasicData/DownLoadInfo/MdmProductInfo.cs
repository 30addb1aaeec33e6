using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 产品信息
    /// </summary>
    [Serializable]
    public class MdmProductInfo:BaseInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 产品时效类型id
        /// </summary>
        public string EffectiveTypeID { get; set; }

        /// <summary>
        /// 产品类型id
        /// </summary>
        public string ExpressContentID { get; set; }

        /// <summary>
        /// 业务类型id
        /// </summary>
        public string BusinessTypeID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 英文名称
        /// </summary>
        public string EnglishName { get; set; }

        /// <summary>
        /// 代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 状态（enum: NORMAL/归档；DELETED/删除；NEW/新建）
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 创建人编码
        /// </summary>
        public string CreateUserCode { get; set; }

        /// <summary>
        /// 创建人部门编码
        /// </summary>
        public string CreateOrgCode { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifyTime { get; set; }

        /// <summary>
        /// 修改人编码
        /// </summary>
        public string ModifyUserCode { get; set; }

        /// <summary>
        /// 修改人部门编码
        /// </summary>
        public string ModifyOrgCode { get; set; }
        /// <summary>
        /// 产品时效类型编码
        /// </summary>
        public string EffectiveTypeCode { get; set; }

        /// <summary>
        /// 产品类型编码
        /// </summary>
        public string ExpressContentCode { get; set; }

        /// <summary>
        /// 业务类型编码
        /// </summary>
        public string BusinessTypeCode { get; set; }
    }
}
