// Stand-in for SqlSugar: SqlSugar.IUpdateable<T>, the update of a SqlSugarClient.Updateable<T>(row).
using System;
using System.Linq.Expressions;

namespace SqlSugar
{
    public interface IUpdateable<T>
    {
        /// <summary>Limits the rows set to the row's values; only a condition that does not read the row is translated.</summary>
        IUpdateable<T> Where(Expression<Func<T, bool>> condition);

        int ExecuteCommand();
    }
}
