// Stand-in for SqlSugar: the insert of a SqlSugarClient.Insertable<T>(row): one row into the table named after T.
using System.Collections.Generic;
using System.Linq;

namespace SqlSugar
{
    public class InsertableProvider<T>
    {
        private readonly AdoProvider ado;
        private readonly T row;

        internal InsertableProvider(AdoProvider ado, T row)
        {
            this.ado = ado;
            this.row = row;
        }

        public int ExecuteCommand()
        {
            Dictionary<string, object> values = SqlSugarClient.Values(row);
            string sql = "INSERT INTO [" + typeof(T).Name + "] (" + string.Join(",", values.Keys.Select(k => "[" + k + "]"))
                + ") VALUES (" + string.Join(",", values.Keys.Select(k => "@" + k)) + ")";
            return ado.ExecuteCommand(sql, values);
        }
    }
}
