// Stand-in for IBatisNet: the ADO.NET session of a DaoManager. Its commands use the session's connection and,
// after BeginTransaction, its transaction; disposing it rolls back an uncompleted transaction, closes the
// connection and ends the session as the thread's current one.
using System;
using System.Data;
using IBatisNet.Common;

namespace IBatisNet.DataAccess
{
    internal class DaoSession : IDalSession
    {
        private readonly DaoManager manager;
        private readonly IDbConnection connection;
        private IDbTransaction transaction;

        public DaoSession(DaoManager manager)
        {
            this.manager = manager;
            DataSource = manager.LocalDataSource;
            connection = DataSource.DbProvider.Factory.CreateConnection();
            connection.ConnectionString = DataSource.ConnectionString;
        }

        public IDataSource DataSource { get; private set; }

        public void Open()
        {
            connection.Open();
        }

        public void BeginTransaction()
        {
            transaction = connection.BeginTransaction();
        }

        public IDbCommand CreateCommand(CommandType commandType)
        {
            IDbCommand command = connection.CreateCommand();
            command.CommandType = commandType;
            command.Transaction = transaction;
            return command;
        }

        public IDataParameter CreateDataParameter()
        {
            return DataSource.DbProvider.Factory.CreateParameter();
        }

        public IDbDataAdapter CreateDataAdapter(IDbCommand command)
        {
            IDbDataAdapter adapter = DataSource.DbProvider.Factory.CreateDataAdapter();
            adapter.SelectCommand = command;
            return adapter;
        }

        /// <summary>
        /// Commits at once, where iBATIS.NET's session only marks itself complete and commits on
        /// Dispose. Commands created after this call here run with no transaction.
        /// </summary>
        public void Complete()
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction = null;
            }
        }

        public void Dispose()
        {
            if (transaction != null)
            {
                transaction.Rollback();
                transaction = null;
            }
            connection.Dispose();
            manager.EndSession(this);
        }
    }
}
