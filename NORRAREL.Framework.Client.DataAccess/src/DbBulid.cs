/*
 * Works out a data source's database type from its provider name and uses it to choose adapter
 * wiring and paging SQL. The adapter methods act only on SQL Server sources, casting to
 * SqlDataAdapter and SqlCommand, and leave other sources untouched. Paging SQL uses ROW_NUMBER for
 * SQL Server and LIMIT for MySQL, and Oracle sources get null. The count query is the same for
 * every database. Each call reads the provider name again through DaoManageFactory rather than
 * keeping the type.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using NORRAREL.Framework.Data.DataAccess;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.DataAccess
{
    public class DbBulid:IDbBulid
    {
        #region IDbBulid 成员

        public void BuildDataAdapter(IDataAdapter dataAdapter,string dbName)
        {
            if(this.GetDbType(dbName) == DBType.SqlServer)
            {
                // Constructing the SqlCommandBuilder registers it with the adapter, which keeps it
                // alive, so the local variable is not needed afterwards. At Update time it
                // generates any insert, update or delete command the adapter does not have.
                SqlCommandBuilder sqlCommandBuilder = new SqlCommandBuilder((SqlDataAdapter)dataAdapter);
            }
        }

        /// <summary>
        /// 为适配器设置查询命令
        /// </summary>
        /// <param name="dataAdapter">DataAdapter</param>
        /// <param name="command">命令</param>      
        /// <param name="dbName">数据源</param>
        public void SetSelectCommand(IDataAdapter dataAdapter, IDbCommand command,string dbName)
        {
            // For SQL Server, the adapter and command must be a SqlDataAdapter and a SqlCommand,
            // or the casts throw InvalidCastException. Other database types are ignored.
            if (this.GetDbType(dbName) == DBType.SqlServer)
            {
                ((SqlDataAdapter)dataAdapter).SelectCommand = (SqlCommand)command;
            }
        }
        /// <summary>
        /// 为适配器设置删除命令
        /// </summary>
        /// <param name="dataAdapter">DataAdapter</param>
        /// <param name="command">命令</param>     
        /// <param name="dbName">数据源</param>
        public void SetDeleteCommand(IDataAdapter dataAdapter, IDbCommand command, string dbName)
        {
            if (this.GetDbType(dbName) == DBType.SqlServer)
            {
                ((SqlDataAdapter)dataAdapter).DeleteCommand = (SqlCommand)command;
            }
        }

        /// <summary>
        /// 为适配器设置插入命令
        /// </summary>
        /// <param name="dataAdapter">DataAdapter</param>
        /// <param name="command">命令</param>    
        /// <param name="dbName">数据源</param>
        public void SetInsertCommand(IDataAdapter dataAdapter, IDbCommand command, string dbName)
        {
            if (this.GetDbType(dbName) == DBType.SqlServer)
            {
                ((SqlDataAdapter)dataAdapter).InsertCommand = (SqlCommand)command;
            }
        }

        /// <summary>
        /// 为适配器设置更新命令
        /// </summary>
        /// <param name="dataAdapter">DataAdapter</param>
        /// <param name="command">命令</param>    
        /// <param name="dbName">数据源</param>
        public void SetUpdateCommand(IDataAdapter dataAdapter, IDbCommand command, string dbName)
        {
            if (this.GetDbType(dbName) == DBType.SqlServer)
            {
                ((SqlDataAdapter)dataAdapter).UpdateCommand = (SqlCommand)command;
            }
        }


        /// <summary>
        /// 获取分页查询语句
        /// </summary>
        ///<param name="tableName" type="string">通过查询获得的表名</param>
        ///<param name="selectFiels" type="string">查询的字段名</param>
        ///<param name="stringOrder" type="string">排序方式</param>
        ///<param name="stringWhere" type="string">搜索条件</param>
        ///<param name="pageIndex" type="string">页码</param>
        ///<param name="pageSize" type="string">每页的记录数</param>
        ///<param name="dbName" type="string">数据源</param>
        /// <returns>语句</returns>
        public string GetPageSelectSql(string tableName, string selectFiels, string stringOrder, string stringWhere, int pageIndex, int pageSize, string dbName)
        {
            // The filter is appended to the table name, so the inner query becomes select fields
            // from table where filter. GetSqlServerPage then numbers and slices that whole query.
            if (this.GetDbType(dbName) == DBType.SqlServer)
            {
                if (!string.IsNullOrEmpty(stringWhere))
                {
                    tableName = tableName + " where " + stringWhere;
                }
                string sql = "select " + selectFiels + " from " + tableName;
                return this.GetSqlServerPage(sql, "*", "int", stringOrder, pageIndex, pageSize);
            }
            else if (this.GetDbType(dbName) == DBType.MySql)
            {
                // MySQL puts the order clause after the filter and pages with LIMIT offset,count,
                // where offset is (pageIndex-1)*pageSize. For example, pageIndex 3 and pageSize 20
                // give LIMIT 40,20, so pageIndex counts from 1.
                if (!string.IsNullOrEmpty(stringWhere))
                {
                    tableName = tableName + " where " + stringWhere;
                }
                return string.Format("SELECT {0} FROM {1}{2} LIMIT {3},{4}", selectFiels,
                        tableName,
                        string.IsNullOrEmpty(stringOrder) ? "" : " order by " + stringOrder,
                        (pageIndex - 1) * pageSize,
                        pageSize);
            }
            else
                return null;
           
        }


        /// <summary>
        /// 获取数据源总数
        /// </summary>
        /// <param name="tableName">数据源表名</param>
        /// <param name="stringWhere">过滤条件</param>
        /// <returns>查询语句</returns>
        public string GetPageCountSql(string tableName, string stringWhere, string dbName)
        {
            // Ignores dbName and gives the same SQL for every database. The filter joins the table
            // name and the result is counted as a derived table; for example, Orders and Status=1
            // give Select Count(*) as Count From( Select * From Orders where Status=1)x.
            if (!string.IsNullOrEmpty(stringWhere))
            {
                tableName = tableName + " where " + stringWhere;
            }
            return string.Format("Select Count(*) as Count From( Select * From {0})x", tableName);

        }

        /// <summary>
        /// 获取数据库类型
        /// </summary>
        /// <param name="dbName">数据源标示</param>
        /// <returns>数据库类型</returns>
        public DBType GetDbType(string dbName)
        {
            // A null or empty name reads the default data source's provider. The name is matched
            // case-insensitively by substring, in the order SqlClient, MySql, Oracle, so the first
            // match wins; any other provider raises a CoreException that names it.
            string type = string.IsNullOrEmpty(dbName) ? DaoManageFactory.CreateInstance().LocalDataSource.DbProvider.Name : DaoManageFactory.CreateInstance(dbName).LocalDataSource.DbProvider.Name;
            if (type.ToLower().Contains("SqlClient".ToLower()))
            {
                return DBType.SqlServer;
            }
            else if (type.ToLower().Contains("MySql".ToLower()))
            {
                return DBType.MySql;
            }
            else if (type.ToLower().Contains("Oracle".ToLower()))
            {
                return DBType.Oracle;
            }
            else
                throw new CoreException("数据源类型无法识别;适配器类型：" + type);
        }

        /// <summary>
        /// 分页公共方法
        /// </summary>
        ///<param name="sourceSql" type="string">sourceSql</param>
        ///<param name="key" type="string"> * </param>
        ///<param name="keyType" type="string">int</param>
        ///<param name="stringOrder" type="string">排序方式</param>
        ///<param name="pageIndex" type="string">页码</param>
        ///<param name="pageSize" type="string">每页的记录数</param>
        /// <returns>语句</returns>
        public string GetSqlServerPage(string sourceSql, string key, string keyType, string stringOrder, int pageIndex, int pageSize)
        {
            // The order clause goes inside OVER(), so it decides which row receives which number.
            if (!string.IsNullOrEmpty(stringOrder))
            {
                stringOrder = " order by " + stringOrder;
            }
            // The outer query keeps rows numbered from pageIndex*pageSize-pageSize+1 up to
            // pageIndex*pageSize, sorted by rowNumber. For example, pageIndex 3 and pageSize 20
            // keep rows 41 to 60.
            string sql = "select * from ( select row_number() over(" + stringOrder + ") as rowNumber, * "
                         + "from (" + sourceSql + ") as t1) as t2 where ( t2.rowNumber <= "
                         + (pageIndex * pageSize) + " "
                         + ")  and ( t2.rowNumber >= " + ((pageIndex * pageSize) - pageSize + 1) + " "
                         + ") order by rowNumber;";

            return sql;
        }
        #endregion
    }
}
