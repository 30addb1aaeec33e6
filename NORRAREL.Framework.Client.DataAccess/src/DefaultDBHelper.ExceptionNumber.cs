/*
 * Reduces an exception to the driver error number of the first MySqlException or SqlException
 * found along its InnerException chain, so a wrapped database error is still recognised; dbName is
 * not used.
 */
using System;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace NORRAREL.Framework.Client.DataAccess
{
    public partial class DefaultDBHelper
    {
        /// <summary>
        /// 获取数据源异常编码：数据库驱动异常的错误号，非数据库异常返回 -1
        /// </summary>
        /// <param name="exception">异常</param>
        /// <param name="dbName">数据源标示</param>
        /// <returns>数据库异常号</returns>
        public int GetDbExceptionNumber(Exception exception, string dbName)
        {
            // The outer exception is checked first, so the outermost database exception decides
            // the number.
            for (Exception ex = exception; ex != null; ex = ex.InnerException)
            {
                if (ex is MySqlException)
                    return ((MySqlException)ex).Number;
                if (ex is SqlException)
                    return ((SqlException)ex).Number;
            }
            return -1;
        }
    }
}
