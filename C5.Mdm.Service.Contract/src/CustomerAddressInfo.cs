namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 客户地址信息
    /// </summary>
   public class CustomerAddressInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 更新版本号
        /// </summary>
        public long VersionNo { get; set; }

        /// <summary>
        /// 当前状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// 区县级
        /// </summary>
        public string CountId { get; set; }

        /// <summary>
        /// 市级
        /// </summary>
        public string CityId { get; set; }

        /// <summary>
        /// 省级
        /// </summary>
        public string ProvinceId { get; set; }

        /// <summary>
        /// 国家Id
        /// </summary>
        public string NationId { get; set; }
    }
}
