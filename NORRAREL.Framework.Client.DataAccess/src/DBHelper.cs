/*
 * Static entry point for data access. A static constructor resolves two collaborators from the
 * Spring application context, falling back to built-in defaults when they are not registered. The
 * public methods forward to those collaborators, map command types, or build a data adapter.
 * CreateDataAdapter opens a session on the named data source, or on the default one when the name
 * is null or empty. It builds the select command with valued parameters, optionally lets the
 * builder attach a command generator, then adds delete, update and insert commands whose
 * parameters bind to row columns, and finally closes the session's connection.
 */
using System;
using System.Data;
using Spring.Context;
using Spring.Context.Support;
using NORRAREL.Framework.Data.DataAccess;

namespace NORRAREL.Framework.Client.DataAccess
{
    public class DBHelper
    {
        /// <summary>
        /// Database-specific builder used for adapter command setup and paging SQL. It is set once
        /// in the static constructor and shared by every caller of the class.
        /// </summary>
        private static IDbBulid dbBulid;

        /// <summary>
        /// Supplies database exception numbers. It is set once in the static constructor.
        /// </summary>
        private static IDbHelper dbHelper;

        static DBHelper()
        {
            // Runs once, before the class is first used, so a replacement implementation must be
            // registered in the context before DBHelper is touched.
            IApplicationContext factory = ContextRegistry.GetContext();             
            // Both objects are looked up by fixed names. When a name is not registered, the local
            // default is created instead. The as cast leaves the field null when a registered
            // object does not implement the expected interface.
            if (factory.ContainsObject("NORRAREL.DataAccess.DbBulid"))
            {
                dbBulid = factory.GetObject("NORRAREL.DataAccess.DbBulid") as IDbBulid;
            }
            else
            {
                dbBulid = new DbBulid();
            }

            if (factory.ContainsObject("NORRAREL.DataAccess.DbHelper"))
            {
                dbHelper = factory.GetObject("NORRAREL.DataAccess.DbHelper") as IDbHelper;
            }
            else
            {
                dbHelper = new DefaultDBHelper();
            }
            
        }

        #region 方法

        /// <summary>
        /// 获取数据源异常编码
        /// </summary>
        /// <param name="exception">异常</param>
        /// <param name="dbName">数据源标示</param>
        /// <returns>数据库异常号</returns>
        public static int GetDbExceptionNumber(Exception exception,string dbName)
        {
            // Delegates entirely to the helper resolved at startup, which is DefaultDBHelper
            // unless the context supplies another.
            return dbHelper.GetDbExceptionNumber(exception, dbName);
        }

        /// <summary>
        /// 为适配器设置基础查询命令、插入命令、更新命令、查询命令
        /// </summary>
        /// <param name="dataAdapter">DataAdapter</param>
        /// <param name="dbName">数据源</param>
        public static void BuildDataAdapter(IDataAdapter dataAdapter,string dbName)
        {
            dbBulid.BuildDataAdapter(dataAdapter, dbName);
        }

        /// <summary>
        /// 命令类型转换
        /// </summary>
        /// <param name="dataCommandType">自定义数据源过滤类型</param>
        /// <returns>Ado.Net数据源类型</returns>
        public static CommandType ConvertCommandType(DataCommandType dataCommandType)
        {
            // Only Text and StoredProcedure map directly; every other DataCommandType value falls
            // through to TableDirect.
            if (dataCommandType == DataCommandType.Text)
            {
                return CommandType.Text;
            }
            else if (dataCommandType == DataCommandType.StoredProcedure)
            {
                return CommandType.StoredProcedure;
            }
            else
            {
                return CommandType.TableDirect;
            }
        }

        /// <summary>
        /// 创建单源数据适配器
        /// </summary>
        /// <param name="dbName">数据源</param>
        /// <param name="dataAdapterInfo">适配器命令信息</param>
        /// <returns>DataAdapter对象</returns>
        public static IDataAdapter CreateDataAdapter(string dbName, DataAdapterInfo dataAdapterInfo)
        {
            // The catch only rethrows, so failures reach the caller unchanged while the finally
            // block still closes the connection.
            try
            {
                ////读取数据源内容,根据不同数据源返回对应适配器
                IBatisNet.Common.IDalSession iDalSession;
                // A null or empty name selects the default DAO manager. The finally block repeats
                // the same choice, so the connection it closes belongs to the manager opened here.
                if (string.IsNullOrEmpty(dbName))
                {
                    iDalSession = DaoManageFactory.CreateInstance().OpenConnection();
                }
                else
                {
                    iDalSession = DaoManageFactory.CreateInstance(dbName).OpenConnection();
                }

                IDbCommand sourceCommand = iDalSession
                    .CreateCommand(ConvertCommandType(dataAdapterInfo.SelectCommandType));
                sourceCommand.CommandText = dataAdapterInfo.SelectSql;
                // A timeout of zero or less keeps the provider's default command timeout.
                if (dataAdapterInfo.SelectTimeout > 0)
                {
                    sourceCommand.CommandTimeout = dataAdapterInfo.SelectTimeout;
                }

                IDataAdapter dataAdapter;

                //初始化原命令参数

                if (dataAdapterInfo.SelectParameters != null && dataAdapterInfo.SelectParameters.Length > 0)
                {
                    // Select parameters carry their values directly. Each name gets the provider's
                    // prefix; for example, a prefix of @ and a name of Id give @Id.
                    foreach (ParameterInfo info in dataAdapterInfo.SelectParameters)
                    {
                        IDataParameter param = iDalSession.CreateDataParameter();
                        param.ParameterName = iDalSession.DataSource.DbProvider.ParameterPrefix + info.Name;
                        param.Value = info.Value;
                        sourceCommand.Parameters.Add(param);
                    }
                }
                // The adapter wraps the select command, so the commands added below attach to an
                // adapter whose select already exists.
                dataAdapter = iDalSession.CreateDataAdapter(sourceCommand);

                // With Build set, the builder may attach a command generator (for SQL Server, a
                // SqlCommandBuilder) before the explicit commands below are assigned onto the
                // adapter.
                if (dataAdapterInfo.Build)
                {
                    dbBulid.BuildDataAdapter(dataAdapter, dbName);
                }

                //判断是否为删除，如果删除不为空，则使用sqlcommand来构建删除
                if (!string.IsNullOrEmpty(dataAdapterInfo.DeleteSql))
                {
                    // Delete goes through the builder, which leaves the adapter unchanged for a
                    // source that is not SQL Server.
                    SetDeleteCommand(dataAdapter, PrepareCommand(iDalSession,
                        dataAdapterInfo.DeleteSql, ConvertCommandType(dataAdapterInfo.DeleteCommandType),
                        dataAdapterInfo.DeleteTimeout, dataAdapterInfo.DeleteParameters), dbName);
                }

                //判断是否为更新，如果更新不为空，则使用sqlcommand来构建更新
                if (!string.IsNullOrEmpty(dataAdapterInfo.UpdateSql))
                {
                    ((IDbDataAdapter)dataAdapter).UpdateCommand = PrepareCommand(iDalSession,
                        dataAdapterInfo.UpdateSql, ConvertCommandType(dataAdapterInfo.UpdateCommandType),
                        dataAdapterInfo.UpdateTimeout, dataAdapterInfo.UpdateParameters);
                }

                //判断是否为插入，如果插入不为空，则使用sqlcommand来构建插入
                if (!string.IsNullOrEmpty(dataAdapterInfo.InsertSql))
                {
                    // Insert, like delete, goes through the builder. The update command above is
                    // instead set directly on IDbDataAdapter, whatever the database type.
                    SetInsertCommand(dataAdapter, PrepareCommand(iDalSession,
                        dataAdapterInfo.InsertSql, ConvertCommandType(dataAdapterInfo.InsertCommandType),
                        dataAdapterInfo.InsertTimeout, dataAdapterInfo.InsertParameters), dbName);
                }
                // The adapter is returned after the finally block has closed the session's
                // connection. DbDataAdapter Fill and Update open and close a closed connection
                // themselves.
                return dataAdapter;
            }
            catch
            {
                throw; //把异常抛出给上一层方法处理
            }
            finally
            {
                if (string.IsNullOrEmpty(dbName))
                {
                    DaoManageFactory.CreateInstance().CloseConnection();
                }
                else
                {
                    DaoManageFactory.CreateInstance(dbName).CloseConnection();
                }
            }
        }

        /// <summary>
        /// 生成命令SqlCommand
        /// </summary>
        private static IDbCommand PrepareCommand(IBatisNet.Common.IDalSession iDalSession, string sql, CommandType commandType, int commandTimeout, ParameterInfo[] parameters)
        {
            // Builds a delete, update or insert command, applying the timeout only when it is
            // positive. Each parameter gets no value but a SourceColumn equal to its name, so the
            // adapter fills it from the same-named column of each row it writes.
            IDbCommand dbCommand = iDalSession.CreateCommand(commandType);
            dbCommand.CommandText = sql;
            if (commandTimeout > 0)
            {
                dbCommand.CommandTimeout = commandTimeout;
            }

            if (parameters != null && parameters.Length > 0)
            {
                foreach (ParameterInfo info in parameters)
                {
                    IDataParameter param = iDalSession.CreateDataParameter();
                    param.ParameterName = iDalSession.DataSource.DbProvider.ParameterPrefix + info.Name;
                    param.SourceColumn = info.Name;
                    dbCommand.Parameters.Add(param);
                }
            }
            return dbCommand;
        }

        /// <summary>
        /// 为适配器设置查询命令
        /// </summary>
        /// <param name="dataAdapter">DataAdapter</param>
        /// <param name="dbCommand">命令</param>      
        /// <param name="dbName">数据源</param>
        public static void SetSelectCommand(IDataAdapter dataAdapter, IDbCommand dbCommand, string dbName)
        {
            // Forwards to the builder, which assigns the command only for SQL Server sources and
            // otherwise does nothing.
            dbBulid.SetSelectCommand(dataAdapter, dbCommand, dbName);
        }

        /// <summary>
        /// 为适配器设置删除命令
        /// </summary>
        /// <param name="dataAdapter">DataAdapter</param>
        /// <param name="dbCommand">命令</param>     
        /// <param name="dbName">数据源</param>
        public static void SetDeleteCommand(IDataAdapter dataAdapter, IDbCommand dbCommand, string dbName)
        {
            dbBulid.SetDeleteCommand(dataAdapter, dbCommand, dbName);
        }

        /// <summary>
        /// 为适配器设置插入命令
        /// </summary>
        /// <param name="dataAdapter">DataAdapter</param>
        /// <param name="dbCommand">命令</param>    
        /// <param name="dbName">数据源</param>
        public static void SetInsertCommand(IDataAdapter dataAdapter, IDbCommand dbCommand, string dbName)
        {
            dbBulid.SetInsertCommand(dataAdapter, dbCommand, dbName);

        }

        /// <summary>
        /// 获取分页查询语句
        /// </summary>
        ///<param name="tableName" type="string">表名</param>
        ///<param name="selectFiels" type="string">查询的字段名</param>
        ///<param name="stringOrder" type="string">排序方式</param>
        ///<param name="stringWhere" type="string">搜索条件</param>
        ///<param name="pageIndex" type="string">页码</param>
        ///<param name="pageSize" type="string">每页的记录数</param>
        ///<param name="dbName" type="string">数据源</param>
        /// <returns>语句</returns>
        public static string GetPageSelectSql(string tableName, string selectFiels, string stringOrder, string stringWhere, int pageIndex, int pageSize, string dbName)
        {
            // The returned SQL depends on the source's database type; the builder returns null for
            // an Oracle source.
            return dbBulid.GetPageSelectSql(tableName, selectFiels, stringOrder, stringWhere, pageIndex, pageSize, dbName);
        }

        /// <summary>
        /// 获取数据源总数
        /// </summary>
        /// <param name="tableName">数据源表名</param>
        /// <param name="stringWhere">过滤条件</param>
        /// <param name="dbName">数据源</param>
        /// <returns>查询语句</returns>
        public static string GetPageCountSql(string tableName, string stringWhere, string dbName)
        {
            // Takes the same table and filter text as GetPageSelectSql, so its count matches the
            // rows that paging walks through.
            return dbBulid.GetPageCountSql(tableName, stringWhere, dbName);
        }

        #endregion
    }
}
