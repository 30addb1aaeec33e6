/*
 * Cache key strings; each value is spelled exactly like the name of its constant.
 */
namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 数据缓存的键
    /// </summary>
    public static class CacheKeys
    {
        public const string SEND_CUSTOMER_NAME = "SEND_CUSTOMER_NAME";
        public const string FOREIGN_CUSTOMER = "FOREIGN_CUSTOMER";
    }
}
