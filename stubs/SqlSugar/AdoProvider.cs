// Stand-in for SqlSugar: the client's Ado, plain SQL on the client's connection. Parameters come from the public
// properties of an object or the entries of a dictionary (@Name); rows are read into T by column name, or column 0 for a simple T.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Reflection;

namespace SqlSugar
{
    public class AdoProvider
    {
        private readonly ConnectionConfig config;

        internal AdoProvider(ConnectionConfig config)
        {
            // Any DbType but Sqlite is refused with NotSupportedException here, whereas SqlSugar
            // itself connects to many databases, such as SQL Server, MySQL, Oracle and PostgreSQL.
            if (config.DbType != DbType.Sqlite)
                throw new NotSupportedException("Only SQLite is available: " + config.DbType);
            this.config = config;
            Connection = new SQLiteConnection(config.ConnectionString);
        }

        public IDbConnection Connection { get; private set; }

        public int ExecuteCommand(string sql, object parameters = null)
        {
            return Run(sql, parameters, command => command.ExecuteNonQuery());
        }

        public List<T> SqlQuery<T>(string sql, object parameters = null)
        {
            return Run(sql, parameters, command =>
            {
                using (IDataReader reader = command.ExecuteReader())
                    return Read<T>(reader);
            });
        }

        /// <summary>With IsAutoCloseConnection the connection closes when the reader does.</summary>
        public IDataReader GetDataReader(string sql, object parameters = null)
        {
            bool opened = Open();
            IDbCommand command = CreateCommand(sql, parameters);
            return command.ExecuteReader(opened && config.IsAutoCloseConnection ? CommandBehavior.CloseConnection : CommandBehavior.Default);
        }

        internal TResult Run<TResult>(string sql, object parameters, Func<IDbCommand, TResult> action)
        {
            bool opened = Open();
            try
            {
                using (IDbCommand command = CreateCommand(sql, parameters))
                    return action(command);
            }
            finally
            {
                if (opened && config.IsAutoCloseConnection)
                    Connection.Close();
            }
        }

        private bool Open()
        {
            if (Connection.State == ConnectionState.Open)
                return false;
            Connection.Open();
            return true;
        }

        private IDbCommand CreateCommand(string sql, object parameters)
        {
            IDbCommand command = Connection.CreateCommand();
            command.CommandText = sql;
            var values = parameters as IDictionary<string, object>;
            if (values == null && parameters != null)
            {
                values = new Dictionary<string, object>();
                foreach (PropertyInfo property in parameters.GetType().GetProperties())
                    values[property.Name] = property.GetValue(parameters, null);
            }
            if (values != null)
            {
                foreach (KeyValuePair<string, object> value in values)
                    command.Parameters.Add(new SQLiteParameter("@" + value.Key, value.Value ?? DBNull.Value));
            }
            return command;
        }

        internal static List<T> Read<T>(IDataReader reader)
        {
            var rows = new List<T>();
            Type type = typeof(T);
            bool simple = type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || Nullable.GetUnderlyingType(type) != null;
            while (reader.Read())
            {
                if (simple)
                {
                    rows.Add((T)ChangeType(reader.GetValue(0), type));
                    continue;
                }
                T row = Activator.CreateInstance<T>();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    PropertyInfo property = type.GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property != null && property.CanWrite)
                        property.SetValue(row, ChangeType(reader.GetValue(i), property.PropertyType), null);
                }
                rows.Add(row);
            }
            return rows;
        }

        private static object ChangeType(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (target == typeof(Guid))
                return new Guid(value.ToString());
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
