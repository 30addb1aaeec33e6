namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 客户联系人
    /// </summary>
    public class CustomerContactInfo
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
        /// 性别
        /// </summary>
        public string Sex { get; set; }

        /// <summary>
        /// 性别名称
        /// </summary>
        public string SexName { get; set; }

        /// <summary>
        /// 办公室电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        public string Mobilephone { get; set; }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// MSN
        /// </summary>
        public string Msn { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string Qq { get; set; }

        /// <summary>
        /// 阿里旺旺
        /// </summary>
        public string Wangwang { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public string CustomerId { get; set; }

        /// <summary>
        /// 中文姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 英文姓名
        /// </summary>
        public string EnglishName { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get; set; }
    }
}
