/*
 * Creates the configured IDaoManageFactory lazily on first use and forwards DaoManager requests to
 * it.
 */
using System;
using IBatisNet.DataAccess;
using NORRAREL.Framework.Data.Configuration;

namespace NORRAREL.Framework.Data.DataAccess
{
    /// <summary>
    /// 取 DaoManager：第一次使用时按 dataAccessSettings 配置节的 daoManageFactoryProvide type 创建工厂
    /// </summary>
    public static class DaoManageFactory
    {
        private static readonly object SyncRoot = new object();
        private static IDaoManageFactory factory;

        private static IDaoManageFactory Factory
        {
            get
            {
                // Every access takes the lock, so the factory is built once even when several
                // threads arrive together.
                lock (SyncRoot)
                {
                    if (factory == null)
                    {
                        // Type.GetType with throwOnError true fails with an exception on an
                        // unknown type name; if creation throws, factory stays null and the next
                        // call tries again. The type needs a public parameterless constructor.
                        Type type = Type.GetType(DataAccessSettings.GetConfig().DaoManageFactoryProvide.Type, true);
                        factory = (IDaoManageFactory)Activator.CreateInstance(type);
                    }
                    return factory;
                }
            }
        }

        public static IDaoManager CreateInstance()
        {
            return Factory.CreateInstance();
        }

        public static IDaoManager CreateInstance(string contextName)
        {
            return Factory.CreateInstance(contextName);
        }
    }
}
