// Stand-in for SqlSugar: SqlSugar.SqlSugarClient, a client over one connection: plain SQL through Ado, and
// first-row query, insert and update of a class whose name is the table's and whose properties are its columns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SqlSugar
{
    public class SqlSugarClient : IDisposable
    {
        public SqlSugarClient(ConnectionConfig config)
        {
            Ado = new AdoProvider(config);
        }

        public AdoProvider Ado { get; private set; }

        public QueryableProvider<T> Queryable<T>()
        {
            return new QueryableProvider<T>(Ado);
        }

        public InsertableProvider<T> Insertable<T>(T row)
        {
            return new InsertableProvider<T>(Ado, row);
        }

        public IUpdateable<T> Updateable<T>(T row)
        {
            return new UpdateableProvider<T>(Ado, row);
        }

        public void Dispose()
        {
            Ado.Connection.Dispose();
        }

        /// <summary>The columns of T: its public read-write properties.</summary>
        internal static List<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.CanWrite).ToList();
        }

        /// <summary>The row's column values as parameters named after the columns.</summary>
        internal static Dictionary<string, object> Values(object row)
        {
            return Columns(row.GetType()).ToDictionary(p => p.Name, p => p.GetValue(row, null));
        }
    }
}
