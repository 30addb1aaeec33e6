namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 订单状态类型
    /// </summary>
    public enum BillInputType
    {
        /// <summary>
        /// 未录单
        /// </summary>
        NoInput = 0,

        /// <summary>
        /// 已录单
        /// </summary>
        AlreadyInput = 1
    }
}
