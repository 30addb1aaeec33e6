namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 运单状态
    /// </summary>
    public enum StatusEnum
    {
        正常 = 0
    }
}
