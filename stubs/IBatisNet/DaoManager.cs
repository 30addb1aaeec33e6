// Stand-in for IBatisNet: IBatisNet.DataAccess.DaoManager, the configured contexts (by id, one of them the
// default) and the session each thread has open on one.
using System.Collections.Generic;
using System.Threading;
using IBatisNet.Common;

namespace IBatisNet.DataAccess
{
    public class DaoManager : IDaoManager
    {
        private static readonly Dictionary<string, DaoManager> managers = new Dictionary<string, DaoManager>();
        private static DaoManager defaultManager;
        private readonly ThreadLocal<DaoSession> localSession = new ThreadLocal<DaoSession>();

        internal DaoManager(string id, IDataSource dataSource)
        {
            Id = id;
            LocalDataSource = dataSource;
        }

        public string Id { get; private set; }

        public IDataSource LocalDataSource { get; private set; }

        public static DaoManager GetInstance()
        {
            lock (managers)
            {
                if (defaultManager == null)
                    throw new DataAccessException("No default DAO context is configured.");
                return defaultManager;
            }
        }

        public static DaoManager GetInstance(string contextName)
        {
            lock (managers)
            {
                DaoManager manager;
                if (!managers.TryGetValue(contextName, out manager))
                    throw new DataAccessException("No DAO context named '" + contextName + "' is configured.");
                return manager;
            }
        }

        internal static void Register(DaoManager manager, bool isDefault)
        {
            lock (managers)
            {
                managers[manager.Id] = manager;
                if (isDefault || defaultManager == null)
                    defaultManager = manager;
            }
        }

        /// <summary>
        /// A second call on the same thread makes the new session current and leaves the earlier
        /// one open. iBATIS.NET's DaoManager instead throws a DataAccessException, because a
        /// connection is already started.
        /// </summary>
        public IDalSession OpenConnection()
        {
            var session = new DaoSession(this);
            session.Open();
            localSession.Value = session;
            return session;
        }

        /// <summary>
        /// With no open session this does nothing, where iBATIS.NET throws because no connection
        /// was started.
        /// </summary>
        public void CloseConnection()
        {
            if (localSession.Value != null)
                localSession.Value.Dispose();
        }

        public IDalSession BeginTransaction()
        {
            var session = (DaoSession)OpenConnection();
            session.BeginTransaction();
            return session;
        }

        internal void EndSession(DaoSession session)
        {
            if (localSession.Value == session)
                localSession.Value = null;
        }

        /// <summary>The thread's open session, else a new one whose connection is opened by whoever needs it.</summary>
        internal IDalSession GetContext()
        {
            return localSession.Value ?? new DaoSession(this);
        }
    }
}
