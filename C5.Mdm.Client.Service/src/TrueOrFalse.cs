namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 数据库中的是否标志
    /// </summary>
    public enum TrueOrFalse
    {
        False = 0,
        True = 1
    }
}
