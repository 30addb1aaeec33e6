namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 收件人信息
    /// </summary>
    public class RecipientInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 省ID
        /// </summary>
        public string ProvId { get; set; }

        /// <summary>
        /// 市ID
        /// </summary>
        public string CityId { get; set; }

        /// <summary>
        /// 区ID
        /// </summary>
        public string CountId { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Mobilephone { get; set; }

        /// <summary>
        /// 固话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// qq号
        /// </summary>
        public string QqNo { get; set; }

        /// <summary>
        /// MSN号
        /// </summary>
        public string MsnNo { get; set; }

        /// <summary>
        /// 旺旺号
        /// </summary>
        public string WangwangNo { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 客户公司
        /// </summary>
        public string CustomerCompany { get; set; }

        /// <summary>
        /// 派件中心
        /// </summary>
        public string DeliveryOrgCode { get; set; }

    }
}
