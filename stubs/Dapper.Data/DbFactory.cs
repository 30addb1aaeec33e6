// Stand-in for Dapper.Data: Dapper.Data.DbFactory, open connections to one named data source of DbSettings
// (SQLite through System.Data.SQLite, SQL Server through System.Data.SqlClient).
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace Dapper.Data
{
    public class DbFactory
    {
        private readonly string dataSourceName;

        public DbFactory(string dataSourceName)
        {
            this.dataSourceName = dataSourceName;
        }

        /// <summary>An open connection; Release closes it.</summary>
        public IDbConnection CreateDbConnection()
        {
            DataSource dataSource = DbSettings.Instance.GetDataSource(dataSourceName);
            IDbConnection connection;
            if (dataSource.DbProvider == DbProviderType.SQLite)
                connection = new SQLiteConnection(dataSource.ConnectionString);
            else if (dataSource.DbProvider == DbProviderType.SqlServer)
                connection = new SqlConnection(dataSource.ConnectionString);
            else
                throw new NotSupportedException("No provider here for " + dataSource.DbProvider);
            connection.Open();
            return connection;
        }

        public void Release(IDbConnection connection)
        {
            if (connection != null)
                connection.Dispose();
        }
    }
}
