
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 发货人客户信息导入实体
    /// </summary>
    public class SenderCustomerInfo : BaseUploadInfo
    {
        /// <summary>
        /// 发件人客户编码
        /// </summary>
        public string SenderCustomerCode { get; set; }
        /// <summary>
        /// 发件人客户简称
        /// </summary>
        public string SenderCustomerName { get; set; }
        /// <summary>
        /// 发件人
        /// </summary>
        public string SenderName { get; set; }
        /// <summary>
        /// 发件人公司
        /// </summary>
        public string SenderCorp { get; set; }
        /// <summary>
        /// 发件人省
        /// </summary>
        public string SenderProv { get; set; }
        /// <summary>
        /// 发件人市
        /// </summary>
        public string SenderCity { get; set; }
        /// <summary>
        /// 发件人区
        /// </summary>
        public string SenderTown { get; set; }
        /// <summary>
        /// 发货地地址
        /// </summary>
        public string SenderApp { get; set; }
        /// <summary>
        /// 发件人手机
        /// </summary>
        public string SenderMobilePhone { get; set; }
        /// <summary>
        /// 发件人电话
        /// </summary>
        public string SenderTel { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 结算方式
        /// </summary>
        public string BalanceType { get; set; }
         /// <summary>
        /// 结算方式名称
        /// </summary>
        public string BalanceTypeName { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>
        public string SenderType { get; set; }
        /// <summary>
        /// 责任收派员
        /// </summary>
        public string DispathUserCode { get; set; }
        /// <summary>
        /// 责任收派员
        /// </summary>
        public string DispathUserName { get; set; }

        /// <summary>
        /// 网点编码
        /// </summary>
        public string SenderStationCode { get; set; }

        /// <summary>
        /// 网点名称
        /// </summary>
        public string SenderStationName { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string VersionNo { get; set; }
    }
}
