/*
 * Builds DAO objects by reflection, passing a DaoManager into the constructor when the
 * implementation accepts one.
 */
using System;
using IBatisNet.DataAccess;

namespace NORRAREL.Framework.Data.DataAccess
{
    /// <summary>
    /// 创建 DAO 对象：实现类有以 IDaoManager 为参数的构造函数时，以对应数据源的 DaoManager 构造，否则用无参构造函数
    /// </summary>
    public class DaoObjectFactory
    {
        /// <summary>
        /// The shared instance holds no state; both CreateDao overloads only pass the
        /// implementation type and data source name on.
        /// </summary>
        private static readonly DaoObjectFactory instance = new DaoObjectFactory();

        public static DaoObjectFactory Instance
        {
            get { return instance; }
        }

        /// <summary>默认数据源的 DAO</summary>
        public TInterface CreateDao<TInterface, TImplement>() where TImplement : TInterface
        {
            return Create<TInterface>(typeof(TImplement), null);
        }

        /// <summary>指定数据源的 DAO</summary>
        public TInterface CreateDao<TInterface, TImplement>(string dbName) where TImplement : TInterface
        {
            return Create<TInterface>(typeof(TImplement), dbName);
        }

        private static TInterface Create<TInterface>(Type type, string dbName)
        {
            // GetConstructor finds only a public constructor whose single parameter is exactly
            // IDaoManager; without one, the public parameterless constructor is used and no
            // DaoManager is created.
            if (type.GetConstructor(new[] { typeof(IDaoManager) }) == null)
            {
                return (TInterface)Activator.CreateInstance(type);
            }
            // A null dbName selects the default data source.
            IDaoManager daoManager = dbName == null ? DaoManageFactory.CreateInstance() : DaoManageFactory.CreateInstance(dbName);
            return (TInterface)Activator.CreateInstance(type, daoManager);
        }
    }
}
