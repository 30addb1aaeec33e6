namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 订单操作码
    /// </summary>
    public enum OrderStatus
    {
        订单录入 = 350
    }
}
