using System.Collections;

namespace Arhat.Cache
{
    /// <summary>
    /// 内存缓存：按编码存放的账号
    /// </summary>
    public static class CacheEntity
    {
        /// <summary>
        /// 本网点的业务员/客户账号
        /// </summary>
        public static Hashtable SalesmanAccounts = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 总部分页拉取的其余账号
        /// </summary>
        public static Hashtable AccountsExt = Hashtable.Synchronized(new Hashtable());
    }
}
