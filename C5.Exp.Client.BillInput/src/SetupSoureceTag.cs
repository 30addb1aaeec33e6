namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 设置数据来源的类型
    /// </summary>
    public enum SetUpSoureceTag
    {
        /// <summary>
        /// 代付货款
        /// </summary>
        DaoFuSetup = 1,
        /// <summary>
        /// 运费服务支付
        /// </summary>
        SupportFeeSetup = 2
    }
}
