namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 登录平台（AuthManager.SystemName）：0 为 web 使用，1 为调度员端（客户端）使用
    /// </summary>
    public static class SystemNameType
    {
        public const int Client = 1;
    }
}
