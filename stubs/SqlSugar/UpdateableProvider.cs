// Stand-in for SqlSugar: the update of a SqlSugarClient.Updateable<T>(row): every column of the table named after
// T is set to the row's value where the condition holds. A condition that does not read the row (such as
// t => true) is evaluated once; one that reads it is not translated to SQL here and throws.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SqlSugar
{
    public class UpdateableProvider<T> : IUpdateable<T>
    {
        private readonly AdoProvider ado;
        private readonly T row;
        private string where;

        internal UpdateableProvider(AdoProvider ado, T row)
        {
            this.ado = ado;
            this.row = row;
        }

        public IUpdateable<T> Where(Expression<Func<T, bool>> condition)
        {
            if (new ParameterFinder(condition.Parameters[0]).Reads(condition.Body))
                throw new NotSupportedException("A condition that reads the row is not translated: " + condition);
            bool holds = Expression.Lambda<Func<bool>>(condition.Body).Compile()();
            where = holds ? "1=1" : "1=0";
            return this;
        }

        public int ExecuteCommand()
        {
            if (where == null)
                throw new NotSupportedException("An update needs a Where condition: " + typeof(T).Name + " has no key here.");
            Dictionary<string, object> values = SqlSugarClient.Values(row);
            string sql = "UPDATE [" + typeof(T).Name + "] SET " + string.Join(",", values.Keys.Select(k => "[" + k + "]=@" + k)) + " WHERE " + where;
            return ado.ExecuteCommand(sql, values);
        }

        private class ParameterFinder : ExpressionVisitor
        {
            private readonly ParameterExpression parameter;
            private bool found;

            public ParameterFinder(ParameterExpression parameter)
            {
                this.parameter = parameter;
            }

            public bool Reads(Expression body)
            {
                Visit(body);
                return found;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                found |= node == parameter;
                return node;
            }
        }
    }
}
