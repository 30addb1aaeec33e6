namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 该操作业务业务号
    /// </summary>
    public enum OpCodeType
    {
        /// <summary>
        /// 快件管理-批量录单
        /// </summary>
        InputBill = 350,
    }
}
