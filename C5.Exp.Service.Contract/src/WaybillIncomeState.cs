namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 运单状态（选取运单列表的 StateCode）
    /// </summary>
    public enum WaybillIncomeState
    {
        /// <summary>已签收</summary>
        DeliveryScan = 1,
        /// <summary>已拒收</summary>
        Rejected = 2,
        /// <summary>已滞留</summary>
        Delayed = 3,
        /// <summary>已出仓</summary>
        OutScanned = 4
    }
}
