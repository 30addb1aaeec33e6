using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using IBatisNet.DataAccess.Configuration;
using NORRAREL.Framework.Data.DataAccess;
using IBatisNet.DataAccess;
using System.Data;
using IBatisNet.Common;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 【数据处理对象】---数据处理基类
    /// 日期:2013-09-06
    /// 备注:继承基类对象
    /// </summary>
    public class DataAccessBase : BaseDao, IDataAccessBase
    {
        /// <summary>
        /// Timeout in seconds applied whenever a caller passes a timeout of 0 or less;
        /// PrepareUpdateCommand is static, cannot read this field and uses 10 instead.
        /// </summary>
        private int defautlCommandTimeout = 60;
        /// <summary>
        /// Turns the List&lt;ParameterInfo&gt; overload arguments into the arrays that the full
        /// overloads and AttachParameters expect.
        /// </summary>
        private readonly ParameterInfoHelper _parameterInfoHelper;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="daoManager">数据库访问对象</param>
        public DataAccessBase(IDaoManager daoManager)
        {
            _parameterInfoHelper = new ParameterInfoHelper();
            // The DaoManager assigned here is later read by UpdateDataset, whose Id is handed to
            // DBHelper as the dal name.
            this.DaoManager = daoManager;
        }

        public int ExecuteNonQuery(string sql)
        {
            // The cast to a null array selects the params overload; AttachParameters treats null
            // as "no parameters".
            return ExecuteNonQuery(sql, CommandType.Text, 0, (ParameterInfo[])null);
        }

        public int ExecuteNonQuery(string sql, params ParameterInfo[] parameters)
        {
            return ExecuteNonQuery(sql, CommandType.Text, 0, parameters);
        }

        public int ExecuteNonQuery(string sql, List<ParameterInfo> parameters)
        {
            ParameterInfo[] param = _parameterInfoHelper.ToParameterArray(parameters);
            return ExecuteNonQuery(sql, CommandType.Text, 0, param);
        }

        public int ExecuteNonQuery(string sql, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            #region [执行方法]

            IDbCommand cmd = GetContext().CreateCommand(commandType);
            int val = 0;

            // Only FormatSql runs here, not FormatTopData, so the TOP rewriting is limited to the
            // row-returning queries.
            sql = FormatSql(sql);

            cmd.CommandText = sql;
            bool mustCloseConnection = false;
            try
            {
                cmd.CommandTimeout = commandTimeout > 0 ?
                    commandTimeout : defautlCommandTimeout;

                // mustCloseConnection records that this method opened the connection, so the
                // finally block closes only a connection it opened and leaves an already open one
                // as it was.
                if (cmd.Connection.State == ConnectionState.Closed)
                {
                    mustCloseConnection = true;
                    cmd.Connection.Open();
                }
                // AttachParameters returns true only when at least one parameter is Output or
                // InputOutput, which is the only case where values are copied back below.
                bool hasOutputParameter = AttachParameters(this.GetContext(), cmd, parameters);
                val = cmd.ExecuteNonQuery();

                if (hasOutputParameter)
                {
                    // Looks up each output parameter by prefix plus Name, the same name
                    // AttachParameters gave it; with prefix "@" and Name "Total" the lookup key is
                    // "@Total", and the executed value is written back into the caller's
                    // ParameterInfo.
                    foreach (ParameterInfo parameter in parameters)
                    {
                        if (parameter.Direction == ParameterDirection.Output
                            || parameter.Direction == ParameterDirection.InputOutput)
                        {
                            // Update the value with the output value.
                            parameter.Value = ((IDataParameter)cmd.Parameters[GetContext().DataSource.DbProvider.ParameterPrefix + parameter.Name]).Value;
                        }
                    }
                }

            }
            finally
            {
                // Runs even when execution throws, so a connection opened above is not left open
                // after an exception.
                if (mustCloseConnection && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }


            return val;
            #endregion
        }

        /// <summary>
        /// 执行数据查询并返回查询结果的第一列的第一行的数据（object）
        /// </summary>
        /// <param name="sql">ADO.NET语句</param>
        /// <returns>返回第一列的第一行的数据（object）</returns>
        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, CommandType.Text, 0, new ParameterInfo[] { new ParameterInfo() });
        }

        /// <summary>
        /// 执行数据查询并返回查询结果的第一列的第一行的数据（object）
        /// </summary>
        /// <param name="sql">ADO.NET语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回第一列的第一行的数据（object）</returns>
        public object ExecuteScalar(string sql, params ParameterInfo[] parameters)
        {
            return ExecuteScalar(sql, CommandType.Text, 0, parameters);
        }

        /// <summary>
        /// 执行数据查询并返回查询结果的第一列的第一行的数据（object）
        /// </summary>
        /// <param name="sql">ADO.NET语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回第一列的第一行的数据（object）</returns>
        public object ExecuteScalar(string sql, List<ParameterInfo> parameters)
        {
            return ExecuteScalar(sql, CommandType.Text, 0, _parameterInfoHelper.ToParameterArray(parameters));
        }

        public object ExecuteScalar(string sql, CommandType commandType, int commandTimeout, List<ParameterInfo> parameters)
        {
            return ExecuteScalar(sql, commandType, commandTimeout, _parameterInfoHelper.ToParameterArray(parameters));
        }


        /// <summary>
        /// 执行数据查询并返回查询结果的第一列的第一行的数据（object）
        /// </summary>
        /// <param name="sql">ADO.NET语句</param>
        /// <param name="commandType">执行方式（Text、StoreProduce...）</param>
        /// <param name="commandTimeout">超时时间（0表示采用默认）</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回第一列的第一行的数据（object）</returns>
        public object ExecuteScalar(string sql, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            #region [执行方法]
            IDbCommand cmd = GetContext().CreateCommand(commandType);
            sql = FormatSql(sql);

            cmd.CommandText = sql;
            // The timeout is set before the connection is opened here, which has the same effect
            // as setting it afterwards.
            cmd.CommandTimeout = commandTimeout > 0 ?
                commandTimeout : defautlCommandTimeout;
            bool mustCloseConnection = false;
            try
            {
                // Same ownership rule as ExecuteNonQuery: only a connection found closed is
                // opened, and only that one is closed again in finally.
                if (cmd.Connection.State == ConnectionState.Closed)
                {
                    mustCloseConnection = true;
                    cmd.Connection.Open();
                }

                // The return value is ignored, so output parameters are bound but their values are
                // not copied back to the ParameterInfo objects in this method.
                AttachParameters(GetContext(), cmd, parameters);

                // Returning from inside try still runs the finally block, so the connection is
                // closed after the scalar has been read.
                return cmd.ExecuteScalar();
            }
            finally
            {

                if (mustCloseConnection
                    && cmd.Connection.State == ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            #endregion
        }


        /// <summary>
        /// 执行数据查询并将结果填充到填充数据集中
        /// </summary>
        /// <param name="ds">填充数据集</param>
        /// <param name="sql">ADO.NET语句</param>
        /// <param name="tableNames">表名集合</param>
        public void FillDataset(DataSet ds, string sql, string[] tableNames)
        {
            FillDataset(ds, sql, CommandType.Text, 0, tableNames, null);
        }

        /// <summary>
        /// 执行数据查询并将结果填充到填充数据集中
        /// </summary>
        /// <param name="ds">填充数据集</param>
        /// <param name="sql">ADO.NET语句</param>
        /// <param name="parameters">参数</param>
        /// <param name="tableNames">表名集合</param>
        public void FillDataset(DataSet ds, string sql, string[] tableNames, params ParameterInfo[] parameters)
        {
            FillDataset(ds, sql, CommandType.Text, 0, tableNames, parameters);
        }

        /// <summary>
        /// 执行数据查询并将结果填充到填充数据集中
        /// </summary>
        /// <param name="ds">填充数据集</param>
        /// <param name="sql">ADO.NET语句</param>
        /// <param name="commandType">执行方式（Text、StoreProduce...）</param>
        /// <param name="commandTimeout">超时时间(0表示采用默认值)</param>
        /// <param name="tableNames">表名集合</param>
        /// <param name="parameters">参数</param>
        public void FillDataset(DataSet ds, string sql, CommandType commandType, int commandTimeout, string[] tableNames, params ParameterInfo[] parameters)
        {
            #region [方法执行体]

            // No connection is opened here; the adapter's Fill is left to deal with the connection
            // state.
            IDbCommand cmd = GetContext().CreateCommand(commandType);

            sql = FormatSql(sql);
            // FormatTopData runs after FormatSql, so it works on SQL whose colons have already
            // been turned into question marks on MySql.
            sql = FormatTopData(sql);

            cmd.CommandText = sql;

            cmd.CommandTimeout = commandTimeout > 0 ? commandTimeout : defautlCommandTimeout;
            // Output values bound here are not copied back into the ParameterInfo array.
            AttachParameters(GetContext(), cmd, parameters);
            IDataAdapter dataAdapter = GetContext().CreateDataAdapter(cmd);
            // With null or empty tableNames no mappings are added and the result sets keep the
            // adapter's default names Table, Table1, Table2 and so on.
            if (tableNames != null && tableNames.Length > 0)
            {
                // Result sets are named Table, Table1, Table2 by default, so the first name maps
                // "Table" and later ones map "Table" + index; for {"Order","Item"} this gives
                // Table→Order and Table1→Item.
                string tableName = "Table";
                for (int index = 0; index < tableNames.Length; index++)
                {
                    // A null or empty name throws before Fill is called, so nothing is loaded into
                    // ds.
                    if (tableNames[index] == null || tableNames[index].Length == 0)
                        throw new ArgumentException("tableNames参数中存在非法的表名!", "tableNames");
                    dataAdapter.TableMappings.Add(tableName, tableNames[index]);
                    tableName = "Table" + (index + 1);
                }
            }
            // Fill appends to whatever ds already contains rather than clearing it first.
            dataAdapter.Fill(ds);

            #endregion
        }

        /// <summary>
        /// 执行数据查询并根据需要进行翻译输出到命名输出参数中
        /// </summary>
        /// <param name="sql">执行sql</param>
        /// <returns>结果集</returns>
        public DataSet ExecuteDataset(string sql)
        {
            // An empty array binds no parameters, just as null does.
            return this.ExecuteDataset(sql, CommandType.Text, 0, new ParameterInfo[] { });
        }

        /// <summary>
        /// 执行数据查询并根据需要进行翻译输出到命名输出参数中
        /// </summary>
        /// <param name="sql">执行sql</param>
        /// <param name="parameters">输入参数和输出参数集合</param>
        /// <returns>结果集</returns>
        public DataSet ExecuteDataset(string sql, params ParameterInfo[] parameters)
        {
            return this.ExecuteDataset(sql, CommandType.Text, 0, parameters);
        }

        public DataSet ExecuteDataset(string sql, List<ParameterInfo> parameters)
        {
            return this.ExecuteDataset(sql, CommandType.Text, 0, _parameterInfoHelper.ToParameterArray(parameters));
        }

        public DataSet ExecuteDataset(string sql, CommandType commandType, int commandTimeout, List<ParameterInfo> parameters)
        {
            return this.ExecuteDataset(sql, commandType, commandTimeout, _parameterInfoHelper.ToParameterArray(parameters));
        }

        /// <summary>
        /// 执行数据查询并根据需要进行翻译输出到命名输出参数中
        /// </summary>
        /// <param name="sql">执行sql</param>
        /// <param name="commandType">执行模式</param>
        /// <param name="commandTimeout">超时时间</param>
        /// <param name="parameters">输入参数和输出参数集合</param>
        /// <returns>结果集</returns>
        public DataSet ExecuteDataset(string sql, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            #region [方法执行体]

            // Same steps as FillDataset without table mappings, but the results go into a new
            // DataSet created on each call.
            IDbCommand cmd = this.GetContext().CreateCommand(commandType);

            sql = FormatSql(sql);
            sql = FormatTopData(sql);

            cmd.CommandText = sql;
            if (commandTimeout > 0)
            {
                cmd.CommandTimeout = commandTimeout;
            }
            else
            {
                cmd.CommandTimeout = defautlCommandTimeout;
            }

            // Output values are bound but not copied back to the ParameterInfo array here.
            AttachParameters(this.GetContext(), cmd, parameters);

            IDataAdapter da = this.GetContext().CreateDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);

            return ds;
            #endregion
        }

        /// <summary>
        /// 执行数据查询并将结果填充到填充数据集中
        /// </summary>
        /// <param name="ds">填充数据集</param>
        /// <param name="sql">ADO.NET语句</param>
        /// <param name="commandType">执行方式（Text、StoreProduce...）</param>
        /// <param name="commandTimeout">超时时间(0表示采用默认值)</param>
        /// <param name="tableNames">表名集合</param>
        /// <param name="parameters">参数</param>
        public DataSet ExecuteDataset(string sql, CommandType commandType, int commandTimeout, string[] tableNames, params ParameterInfo[] parameters)
        {
            #region [方法执行体]

            // Combines the table-name mapping of FillDataset with the new-DataSet result of
            // ExecuteDataset.
            IDbCommand cmd = GetContext().CreateCommand(commandType);
            sql = FormatSql(sql);
            sql = FormatTopData(sql);
            cmd.CommandText = sql;

            if (commandTimeout > 0)
            {
                cmd.CommandTimeout = commandTimeout;
            }
            else
            {
                cmd.CommandTimeout = defautlCommandTimeout;
            }

            AttachParameters(GetContext(), cmd, parameters);

            IDataAdapter dataAdapter = GetContext().CreateDataAdapter(cmd);
            // Mapping follows the same Table, Table1, Table2 scheme as FillDataset; a null or
            // empty name throws before any query runs.
            if (tableNames != null && tableNames.Length > 0)
            {
                string tableName = "Table";
                for (int index = 0; index < tableNames.Length; index++)
                {
                    if (tableNames[index] == null || tableNames[index].Length == 0)
                        throw new ArgumentException("tableNames参数中存在非法的表名!", "tableNames");
                    dataAdapter.TableMappings.Add(tableName, tableNames[index]);
                    tableName = "Table" + (index + 1);
                }
            }


            DataSet ds = new DataSet();
            dataAdapter.Fill(ds);
            return ds;
            #endregion
        }


        /// <summary>
        /// 根据输入参数输出到命名对象，主要应用于翻页查询
        /// </summary>
        /// <typeparam name="TResult">结果类型</typeparam>
        /// <param name="sql">执行sql</param>
        /// <param name="commandType">执行模式</param>
        /// <param name="commandTimeout">执行超时时间</param>
        /// <param name="function">输出到命名对象（函数）</param>
        /// <param name="parameters">输入参数</param>
        /// <returns>命名对象</returns>
        public TResult ExecuteReader<TResult>(string sql, CommandType commandType, int commandTimeout, Func<SafeDataReader, TResult> function, params ParameterInfo[] parameters)
        {
            #region [方法执行体]

            // Row-returning path meant for paged queries; the caller's function decides how reader
            // rows become TResult.
            IDbCommand cmd = this.GetContext().CreateCommand(commandType);
            sql = FormatSql(sql);
            sql = FormatTopData(sql);
            cmd.CommandText = sql;

            if (commandTimeout > 0)
            {
                cmd.CommandTimeout = commandTimeout;
            }
            else
            {
                cmd.CommandTimeout = defautlCommandTimeout;
            }

            AttachParameters(this.GetContext(), cmd, parameters);
            // The reader is passed to function and this method neither closes nor disposes it, so
            // when the reader is released depends on the caller's function.
            IDataReader dataReader = cmd.ExecuteReader();

            return function(new SafeDataReader(dataReader));

            #endregion
        }

        public TResult ExecuteReader<TResult>(string sql, Func<SafeDataReader, TResult> function, params ParameterInfo[] parameters)
        {
            return this.ExecuteReader<TResult>(sql, CommandType.Text, 0, function, parameters);
        }

        public TResult ExecuteReader<TResult>(string sql, Func<SafeDataReader, TResult> function, ParameterInfo parameters)
        {
            // A single ParameterInfo is wrapped in a one-element array; a null argument stays a
            // null array, which binds nothing.
            ParameterInfo[] parameter = null;
            if (parameters != null)
            {
                parameter = new ParameterInfo[1];
                parameter[0] = parameters;
            }

            return this.ExecuteReader<TResult>(sql, CommandType.Text, 0, function, parameter);
        }

        public TResult ExecuteReader<TResult>(string sql, Func<SafeDataReader, TResult> function, List<ParameterInfo> parameters)
        {
            return this.ExecuteReader<TResult>(sql, CommandType.Text, 0, function, _parameterInfoHelper.ToParameterArray(parameters));
        }

        public TResult ExecuteReader<TResult>(string sql, Func<SafeDataReader, TResult> function)
        {
            // A null parameter array means no parameters are attached.
            return this.ExecuteReader<TResult>(sql, CommandType.Text, 0, function, null);
        }

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="dataAdapterInfo">更新信息</param>
        /// <param name="ds">数据集</param>
        public int UpdateDataset(DataAdapterInfo dataAdapterInfo, DataSet ds)
        {
            // The DaoManager Id serves as the dal name for the DBHelper calls below; the
            // adapter-taking FillDataset uses DataSource.Name instead.
            string dalName = this.DaoManager.Id;
            // DataAdapterInfo stores its own command type values, which
            // DBHelper.ConvertCommandType turns into ADO.NET CommandType.
            IDbCommand selectCommand = this.GetContext().CreateCommand(DBHelper.ConvertCommandType(dataAdapterInfo.SelectCommandType));
            // The rewritten SQL is stored back into dataAdapterInfo, so the caller's object holds
            // the formatted text afterwards.
            dataAdapterInfo.SelectSql = FormatSql(dataAdapterInfo.SelectSql);
            selectCommand.CommandText = dataAdapterInfo.SelectSql;
            if (dataAdapterInfo.SelectTimeout > 0)
            {
                selectCommand.CommandTimeout = dataAdapterInfo.SelectTimeout;
            }
            else
            {
                selectCommand.CommandTimeout = defautlCommandTimeout;
            }
            // Select parameters are bound by name and value only; unlike AttachParameters, no
            // direction is set and a null value is not turned into DBNull.
            if (dataAdapterInfo.SelectParameters != null && dataAdapterInfo.SelectParameters.Length > 0)
            {
                foreach (ParameterInfo parameter in dataAdapterInfo.SelectParameters)
                {
                    IDataParameter dataParameter;
                    dataParameter = this.GetContext().CreateDataParameter();
                    dataParameter.ParameterName = this.GetContext().DataSource.DbProvider.ParameterPrefix + parameter.Name;
                    dataParameter.Value = parameter.Value;
                    selectCommand.Parameters.Add(dataParameter);
                }
            }
            IDataAdapter dataAdapter = this.GetContext().CreateDataAdapter(selectCommand);

            //增加版本号，用于客户端检测是否版本发生冲突
            if (ds.Tables["Table"].Columns.Contains(DBNames.VersionNoColName))
            {
                // Requires ds to contain a table named "Table"; version numbers are stamped only
                // when that table has the version column.
                ds = SetVersionNo(ds);
            }

            #region 新增修改删除前执行的检查代码
            // Every check query runs before any update command is built; the first one whose first
            // table returns any row ends the method with -7 and nothing is written.
            if (dataAdapterInfo.CheckInfos != null && dataAdapterInfo.CheckInfos.Count > 0)
            {
                foreach (BatchParamInfo batchParamInfo in dataAdapterInfo.CheckInfos)
                {
                    // Check queries go through ExecuteDataset, so they get the same MySql
                    // rewriting and 60-second default timeout.
                    DataSet checkTable = ExecuteDataset(batchParamInfo.SqlString, batchParamInfo.ParameterList);
                    if (checkTable.Tables[0].Rows.Count > 0)
                    {
                        return -7;
                    }
                }
            }
            #endregion

            // When Build is set, DBHelper.BuildDataAdapter configures the adapter before the
            // explicit commands below are applied.
            if (dataAdapterInfo.Build)
            {
                DBHelper.BuildDataAdapter(dataAdapter, dalName);
            }

            // Delete and insert commands are installed through DBHelper with the dal name, while
            // the update command is assigned directly.
            if (!string.IsNullOrEmpty(dataAdapterInfo.DeleteSql))
            {
                DBHelper.SetDeleteCommand(dataAdapter,
                          PrepareUpdateCommand(this.GetContext(),
                          dataAdapterInfo.DeleteSql,
                          DBHelper.ConvertCommandType(dataAdapterInfo.DeleteCommandType),
                          dataAdapterInfo.DeleteTimeout,
                          dataAdapterInfo.DeleteParameters), dalName);
            }

            // The direct assignment casts to IDbDataAdapter, which throws InvalidCastException if
            // the adapter does not implement that interface.
            if (!string.IsNullOrEmpty(dataAdapterInfo.UpdateSql))
            {
                ((IDbDataAdapter)dataAdapter).UpdateCommand =
                       PrepareUpdateCommand(this.GetContext(),
                       dataAdapterInfo.UpdateSql,
                       DBHelper.ConvertCommandType(dataAdapterInfo.UpdateCommandType),
                       dataAdapterInfo.UpdateTimeout,
                       dataAdapterInfo.UpdateParameters);
            }

            // Each command is set only when its SQL is non-empty, so a missing InsertSql leaves
            // whatever command the adapter already had.
            if (!string.IsNullOrEmpty(dataAdapterInfo.InsertSql))
            {
                DBHelper.SetInsertCommand(dataAdapter,
                     PrepareUpdateCommand(this.GetContext(),
                     dataAdapterInfo.InsertSql,
                     DBHelper.ConvertCommandType(dataAdapterInfo.InsertCommandType),
                     dataAdapterInfo.InsertTimeout,
                     dataAdapterInfo.InsertParameters), dalName);
            }

            // Returns the count reported by the adapter; unlike the adapter-taking overload, no
            // explicit AcceptChanges call follows.
            return dataAdapter.Update(ds);
        }

        /// <summary>
        /// 根据select语句填充表结构
        /// </summary>
        /// <param name="ds">填充结构集</param>
        /// <param name="sql">ADO.NET语句</param>
        /// <param name="commandType">执行方式（Text、StoreProduce...）</param>
        public void FillSchema(DataSet ds, string sql, CommandType commandType)
        {
            #region [方法执行体]
            // Loads table structure only: no timeout and no parameters are applied, and
            // FormatTopData is not run.
            IDbCommand cmd = GetContext().CreateCommand(commandType);

            sql = FormatSql(sql);

            cmd.CommandText = sql;
            IDataAdapter da = GetContext().CreateDataAdapter(cmd);
            // SchemaType.Source keeps the column names as the source returns them, without
            // applying table mappings.
            da.FillSchema(ds, SchemaType.Source);
            #endregion
        }

        #region 增加一组可以外部传入DataAdapter的实现

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="dataAdapter">更新对象</param>
        /// <param name="ds">数据集</param>
        public int UpdateDataset(
                    IDataAdapter dataAdapter,
                    DataSet ds)
        {
            // Update runs whatever insert, update and delete commands the caller configured on the
            // adapter.
            int result = dataAdapter.Update(ds);
            // Marks every row as unchanged after the update, so calling Update again on the same
            // ds sends nothing.
            ds.AcceptChanges();
            return result;
        }

        /// <summary>
        /// 根据更新对象执行数据填充命名表到数据集中
        /// </summary>
        /// <param name="dataAdapter">数据集更新对象</param>
        /// <param name="ds">填充数据集</param>
        public void FillDataset(IDataAdapter dataAdapter, DataSet ds)
        {
            // Uses the adapter exactly as the caller configured it; no SQL rewriting or timeout is
            // applied.
            dataAdapter.Fill(ds);
        }

        public void FillDataset(IDataAdapter dataAdapter, DataSet ds, string sql, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            // The dal name here comes from the data source name, not from DaoManager.Id as in
            // UpdateDataset.
            string dalName = this.GetContext().DataSource.Name;
            IDbCommand selectCommand = GetContext().CreateCommand(commandType);

            sql = FormatSql(sql);
            sql = FormatTopData(sql);

            selectCommand.CommandText = sql;
            if (commandTimeout > 0)
            {
                selectCommand.CommandTimeout = commandTimeout;
            }
            else
            {
                selectCommand.CommandTimeout = defautlCommandTimeout;
            }
            AttachParameters(GetContext(), selectCommand, parameters);

            // The prepared command is installed as the adapter's select command through DBHelper
            // before filling.
            DBHelper.SetSelectCommand(dataAdapter, selectCommand, dalName);
            dataAdapter.Fill(ds);
        }

        public void FillDataset(IDataAdapter dataAdapter, DataSet ds, string sql, params ParameterInfo[] parameters)
        {
            // Text command with the 60-second default timeout.
            FillDataset(dataAdapter, ds, sql, CommandType.Text, 0, parameters);
        }


        /// <summary>
        /// 根据更新对象填充数据集的架构到数据集中
        /// </summary>
        /// <param name="dataAdapter">数据集更新对象</param>
        /// <param name="ds">填充数据集</param>
        public void FillSchema(IDataAdapter dataAdapter, DataSet ds)
        {
            // Loads the schema through the caller's adapter with the source column names.
            dataAdapter.FillSchema(ds, SchemaType.Source);
        }


        #endregion 增加一组可以外部传入DataAdapter的实现

        #region [辅助方法]

        /// <summary>
        /// 格式化sql,处理多数据库兼容的sql
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private string FormatSql(string sql)
        {
            // The database type is looked up again on each call rather than cached.
            DbBulid dbBuild = new DbBulid();
            DBType type = dbBuild.GetDbType(null);
            // Only MySql SQL is rewritten; SQL for any other database type is returned unchanged.
            if (type == DBType.MySql)//判断为mySql则进行格式化sql
            {
                // Every colon in the text becomes a question mark, so parameter markers written
                // with a colon use MySql's question-mark form.
                sql = sql.Replace(':', '?');
                sql = sql.Replace("]", "`");
                // Replaces both spacing variants of convert(datetime,'now') with now(); the match
                // is case-sensitive, so other spellings are left as they are.
                sql = sql.Replace("convert(datetime,'now')", "now()").Replace("convert(datetime, 'now')", "now()");
                sql = sql.Replace("`", "]");
            }
            return sql;
        }

        /// <summary>
        /// Applies only to MySql and only when the SQL contains "top"; if none of the regex tokens
        /// is found in the selected part, the SQL is returned unchanged.
        /// </summary>
        private string FormatTopData(string sql)
        {
            DbBulid dbBuild = new DbBulid();
            DBType type = dbBuild.GetDbType(null);
            if (type == DBType.MySql)//判断为mySql则进行格式化
            {
                // The lower-cased copy is used only to find positions, while the substrings and
                // replacements below act on the original text.
                string sqlValue = sql.ToLower();
                if (sqlValue.Contains("top"))
                {
                    int iTop = sqlValue.IndexOf("top");
                    int iFrom = sqlValue.IndexOf("from");
                    //取 top n 
                    int iTopSpace = sql.IndexOf(' ', iTop + 3);
                    string sSub = sql.Substring(iTop + 3, iFrom - 4);

                    //query最后一部分
                    Regex regex = new Regex(@"FormatTable|,P\.TABLE_LENGTH|,O\.ORDER_STATE");
                    MatchCollection matchs = regex.Matches(sSub);
                    string sLostValue = "";
                    if (matchs.Count > 0)
                    {
                        foreach (Match m in matchs)
                        {
                            // Matched tokens are joined in the order they occur, with no
                            // separator.
                            sLostValue += m.Value;
                        }
                    }

                    // Nothing is rewritten unless at least one token was found.
                    if (!string.IsNullOrEmpty(sLostValue))
                    {
                        //统一替换取出"top 1" 临时使用*
                        string strTempRp = sql.Substring(iTop, iTopSpace - iTop + 1);
                        // The trimmed "top n" text, from "top" through the following space, is
                        // replaced by "* " wherever it occurs in the SQL.
                        sql = sql.Replace(strTempRp.Trim(), "* ");
                        //在取后半部分
                        sql = sql.Replace(sLostValue, "* ");
                        sql = sql.Replace("[Deleted]", "* ");
                        //拼接新的sql语句
                        sql = sql + "  limit  " + sLostValue;
                    }
                }
            }


            return sql;
        }


        /// <summary>
        /// 准备更新
        /// </summary>
        /// <param name="dalSession">数据操作会话</param>
        /// <param name="sql">执行sql</param>
        /// <param name="commandType">执行方式type</param>
        /// <param name="commandTimeout">超时时间(0表示采用默认值)</param>
        /// <param name="parameters">参数</param>

        private static IDbCommand PrepareUpdateCommand(
                                        IDalSession dalSession,
                                        string sql,
                                        CommandType commandType,
                                        int commandTimeout,
                                        ParameterInfo[] parameters)
        {
            // Builds an adapter command whose parameters take their values from row columns at
            // update time instead of fixed values.
            IDbCommand command = dalSession.CreateCommand(commandType);
            DbBulid dbBuild = new DbBulid();
            DBType type = dbBuild.GetDbType(null);
            // The same MySql rewriting as FormatSql, repeated inline because this method is
            // static.
            if (type == DBType.MySql)//判断为mySql则进行格式化
            {
                sql = sql.Replace(':', '?');
                sql = sql.Replace("]", "`");
                sql = sql.Replace("convert(datetime,'now')", "now()").Replace("convert(datetime, 'now')", "now()");
                sql = sql.Replace("`", "]");
            }
            command.CommandText = sql;
            if (commandTimeout > 0)
            {
                command.CommandTimeout = commandTimeout;
            }
            else
            {
                // The fallback here is 10 seconds, not the 60-second instance default.
                command.CommandTimeout = 10;
            }

            if (parameters != null && parameters.Length > 0)
            {
                foreach (ParameterInfo parameter in parameters)
                {
                    IDataParameter dataParameter;
                    dataParameter = dalSession.CreateDataParameter();
                    // Each parameter gets the prefixed name and, through SourceColumn, the column
                    // of the same name; with prefix "@" and Name "ID" the adapter fills "@ID" from
                    // each row's ID column. No fixed Value is set.
                    dataParameter.ParameterName = dalSession.DataSource.DbProvider.ParameterPrefix + parameter.Name;
                    dataParameter.SourceColumn = parameter.Name;
                    command.Parameters.Add(dataParameter);
                }
            }
            return command;
        }

        /// <summary>
        /// Attachs the parameters.
        /// </summary>
        /// <param name="dalSession">The dal session.</param>
        /// <param name="command">The command.</param>
        /// <param name="parameters">The pc.</param>
        /// <returns></returns>
        private static bool AttachParameters(IDalSession dalSession, IDbCommand command, ParameterInfo[] parameters)
        {
            // Becomes true once any Output or InputOutput parameter is added; ExecuteNonQuery uses
            // this to decide whether to read values back.
            bool returnValue = false;
            if (parameters != null && parameters.Length > 0)
            {
                foreach (ParameterInfo parameter in parameters)
                {
                    // Create a new IDataParameter.
                    IDataParameter dataParameter;
                    dataParameter = dalSession.CreateDataParameter();

                    dataParameter.ParameterName =
                        dalSession.DataSource.DbProvider.ParameterPrefix + parameter.Name;

                    // Direction is nullable; when it is null the provider's default direction
                    // stays in place.
                    if (parameter.Direction != null)
                    {
                        dataParameter.Direction = (ParameterDirection)parameter.Direction;
                        if
                            (parameter.Direction == ParameterDirection.Output ||
                             parameter.Direction == ParameterDirection.InputOutput)
                        {
                            // Output and InputOutput parameters must carry a DbType, because the
                            // nullable value is cast directly.
                            dataParameter.DbType = (DbType)parameter.DbType;
                            returnValue = true;
                        }
                    }
                    dataParameter.Value = parameter.Value;
                    // Null values become DBNull only for an explicit Input or InputOutput
                    // direction; a parameter with no direction and a null value keeps null.
                    if ((parameter.Direction == ParameterDirection.InputOutput ||
                        parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null))
                    {
                        dataParameter.Value = DBNull.Value;
                    }
                    // Parameters are added in array order, which matters for providers that bind
                    // by position.
                    command.Parameters.Add(dataParameter);
                }
            }
            return returnValue;
        }

        #endregion [辅助方法]

        #region 乐观锁

        /// <summary>
        /// 给所有行设上版本号
        /// </summary>
        /// <param name="ds">要操作的数据</param>
        /// <returns>增加版本号后的数据集</returns>
        private DataSet SetVersionNo(DataSet ds)
        {
            // Overwrites the version column of every row in "Table" that is not deleted with a
            // fresh value from VersionNoHelper. Unchanged rows are stamped as well.
            foreach (DataRow row in ds.Tables["Table"].Rows)
            {
                // Deleted rows are skipped, because their values cannot be written.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                // Each row gets the value from its own call to GetVersionNo10000.
                row[DBNames.VersionNoColName] = NORRAREL.Framework.Client.CoreManager.VersionNoHelper.GetVersionNo10000();
            }

            // Returns the same DataSet instance, so the reassignment in UpdateDataset keeps the
            // same object.
            return ds;
        }

        #endregion 乐观锁
    }
}
