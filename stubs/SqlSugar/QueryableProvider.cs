// Stand-in for SqlSugar: the query of a SqlSugarClient.Queryable<T>() over the table named after T.
using System.Linq;

namespace SqlSugar
{
    public class QueryableProvider<T>
    {
        private readonly AdoProvider ado;

        internal QueryableProvider(AdoProvider ado)
        {
            this.ado = ado;
        }

        /// <summary>The table's first row, or null when it is empty.</summary>
        public T First()
        {
            return ado.SqlQuery<T>("SELECT * FROM [" + typeof(T).Name + "] LIMIT 1").FirstOrDefault();
        }
    }
}
