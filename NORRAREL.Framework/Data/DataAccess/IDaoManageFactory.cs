using IBatisNet.DataAccess;

namespace NORRAREL.Framework.Data.DataAccess
{
    /// <summary>
    /// 构造 DaoManager 的工厂（客户端由 ClientDaoManageFactory 实现，在 dataAccessSettings 配置节中指定）
    /// </summary>
    public interface IDaoManageFactory
    {
        /// <summary>默认数据源的 DaoManager</summary>
        IDaoManager CreateInstance();

        /// <summary>指定名称数据源的 DaoManager</summary>
        IDaoManager CreateInstance(string contextName);
    }
}
