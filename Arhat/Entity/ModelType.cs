namespace Arhat.Entity
{
    /// <summary>
    /// 请求的模块
    /// </summary>
    public enum ModelType
    {
        CRM,
        ORG
    }
}
