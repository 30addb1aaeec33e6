namespace C5.CRM.Client.Common
{
    /// <summary>
    /// 信息查询服务的服务名与接口路径
    /// </summary>
    public static class Method
    {
        /// <summary>
        /// 信息查询服务（ServiceSettings 中的服务名）
        /// </summary>
        public const string IJY_SERVICE = "IJY_SERVICE";

        /// <summary>
        /// 运单全部信息查询
        /// </summary>
        public const string DT_INFORMATION_NEW = "/dt/information/new";

        /// <summary>
        /// 发送验证短信
        /// </summary>
        public const string DT_V1_SENDVERIFY = "/dt/v1/sendVerify";

        /// <summary>
        /// 校验验证短信
        /// </summary>
        public const string DT_V1_CHECKVERIFY = "/dt/v1/checkVerify";
    }
}
