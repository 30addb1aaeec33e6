// Stand-in for Dapper.Data: its IDbConnection helpers over Dapper: a query's rows as a DataTable, or a reader
// handed to a function.
using System;
using System.Data;

namespace Dapper.Data
{
    public static class DbConnectionExtensions
    {
        public static DataTable ExecuteDataTable(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null)
        {
            var table = new DataTable();
            using (IDataReader reader = connection.ExecuteReader(sql, param, transaction))
                table.Load(reader);
            return table;
        }

        public static T ExecuteReader<T>(this IDbConnection connection, string sql, Func<IDataReader, T> read, object param = null, IDbTransaction transaction = null)
        {
            using (IDataReader reader = connection.ExecuteReader(sql, param, transaction))
                return read(reader);
        }
    }
}
