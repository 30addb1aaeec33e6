namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 是否
    /// </summary>
    public enum YN
    {
        N = 0,
        Y = 1
    }
}
