// Stand-in for IBatisNet: IBatisNet.Common.IDalSession, a connection (and maybe a transaction) of one data source.
using System;
using System.Data;

namespace IBatisNet.Common
{
    public interface IDalSession : IDisposable
    {
        IDataSource DataSource { get; }

        IDbCommand CreateCommand(CommandType commandType);

        IDataParameter CreateDataParameter();

        IDbDataAdapter CreateDataAdapter(IDbCommand command);

        /// <summary>Commits the session's transaction; a transaction that is disposed without it is rolled back.</summary>
        void Complete();
    }
}
