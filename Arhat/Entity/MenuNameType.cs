namespace Arhat.Entity
{
    /// <summary>
    /// 请求的菜单
    /// </summary>
    public enum MenuNameType
    {
        ParamRead,
        ParamSetting
    }
}
