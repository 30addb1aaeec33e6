/*
 * Implements IDataAccessService by forwarding each call to an IDataAccessBase object that
 * DaoObjectFactory makes for that call alone. Every method first picks the factory overload from
 * dbName: null or empty uses the parameterless one, and anything else is passed as the name. No
 * field holds state, so calls do not share a dao, and the overloads differ only in which arguments
 * they forward and which defaults they fill in. The paging method runs a page query and then a
 * count query. The batch method can run its statements inside a session begun through
 * DaoManageFactory.
 */
using IBatisNet.Common;
using System;
using System.Collections.Generic;
using System.Data;
using NORRAREL.Framework.Data.DataAccess;

namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 数据访问服务
    /// </summary>
    public class DataAccessService : IDataAccessService
    {
        #region 查询
        #region Execute DataSet
        /// <summary>
        /// 执行查询并返回 DataSet 对象
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="dbName">数据库名称</param>
        /// <param name="tableNames">数据表名称列表</param>
        /// <returns>返回的 DataSet 对象</returns>
        public DataSet ExecuteDataset(string sql, string dbName, string[] tableNames)
        {
            IDataAccessBase dao = null;

            // A name made only of spaces is not empty and goes to the named overload unchanged.
            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // This overload fixes the command to plain text and passes 0 as the timeout, leaving
            // what 0 means to the dao.
            return dao.ExecuteDataset(sql, CommandType.Text, 0, tableNames);
        }

        /// <summary>
        /// 执行查询并返回 DataSet 对象
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="dbName">数据库名称</param>
        /// <param name="tableNames">数据表名称列表</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回的 DataSet 对象</returns>
        public DataSet ExecuteDataset(string sql, string dbName, string[] tableNames, params ParameterInfo[] parameters)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // Uses the same fixed text command and 0 timeout as the overload above, and forwards
            // the parameters after tableNames.
            return dao.ExecuteDataset(sql, CommandType.Text, 0, tableNames, parameters);
        }

        /// <summary>
        /// 执行查询并返回 DataSet 对象
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="dbName">数据库名称</param>
        /// <param name="tableNames">数据表名称列表</param>
        /// <param name="commandType">SQL命令类型</param>
        /// <param name="commandTimeout">SQL命令允许执行的时间</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回的 DataSet 对象</returns>
        public DataSet ExecuteDataset(string sql, string dbName, string[] tableNames, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // The dao takes commandType and commandTimeout before tableNames, the reverse of this
            // method's own order, so any change to these arguments must follow the dao's order.
            return dao.ExecuteDataset(sql, commandType, commandTimeout, tableNames, parameters);
        }
        #endregion

        #region Update DataSet
        /// <summary>
        /// 更新数据集(通过指定的数据集更新与其相关联的数据库)
        /// </summary>
        /// <param name="dbName">数据库配置名称</param>
        /// <param name="dataAdapterInfo">数据集对数据库的操作对象及参数信息</param>
        /// <param name="ds">要更新的数据集</param>
        /// <returns>最新更新成功的条数</returns>
        public int UpdateDataset(string dbName, DataAdapterInfo dataAdapterInfo, DataSet ds)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // The count returned by the dao is passed back unchanged. How the rows in ds are
            // written depends on the dao and dataAdapterInfo.
            return dao.UpdateDataset(dataAdapterInfo, ds);
        }
        #endregion

        #region Fill Schema
        /// <summary>
        /// 获取表结构
        /// </summary>
        /// <param name="dbName"></param>
        /// <param name="sql"></param>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public DataSet FillSchema(string dbName, string sql, CommandType commandType)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // A new empty DataSet is made on each call and handed to the dao to fill, so the
            // caller gets a fresh object that is never shared with earlier calls.
            DataSet ps = new DataSet();

            // Only what the dao puts into ps reaches the caller.
            dao.FillSchema(ps, sql, commandType);

            return ps;
        }
        #endregion
        #endregion

        #region 分页查询
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <returns></returns>
        public PageData ExecutePageQuery(PageCriterion pageCriterion, string dbName, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // Same steps as DataAccessHelper.ExecutePageQuery. DBHelper gets the table, fields,
            // order, where text, page index and page size for the page SQL. It gets only the table
            // and where text for the count SQL, and dbName is passed to it even when empty.
            string sqlString = DBHelper.GetPageSelectSql(pageCriterion.TableName, pageCriterion.SelectFiels, pageCriterion.StringOrder, pageCriterion.StringWhere, pageCriterion.PageIndex, pageCriterion.PageSize, dbName);
            string countsql = DBHelper.GetPageCountSql(pageCriterion.TableName, pageCriterion.StringWhere, dbName);
            // The page is fetched before the total, as two separate commands on one dao. Both bind
            // the same parameters array, so any placeholders in the where text must be filled by
            // that one array.
            DataSet ds = dao.ExecuteDataset(sqlString, commandType, commandTimeout, parameters);
            // A null scalar makes ToString throw NullReferenceException, and text that is not an
            // int makes int.Parse throw, so no PageData is returned in either case.
            int total = int.Parse(dao.ExecuteScalar(countsql, commandType, commandTimeout, parameters).ToString());

            PageData pageData = new PageData()
            {
                DataBody = ds,
                Total = total
            };

            return pageData;
        }
        #endregion

        #region 批量执行
        /// <summary>
        /// 批量执行保存操作（回滚）
        /// </summary>
        /// <returns></returns>
        public int ExecuteBatch(List<BatchParamInfo> updates, string dbName, bool isTrans)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // Counts the statements run, one per BatchParamInfo, and not the row counts that
            // ExecuteNonQuery returns. Three updates that each touch five rows give 3, not 15.
            int rowsAffected = 0;
            // The session comes from DaoManageFactory.CreateInstance() with no dbName, while each
            // statement runs through the dao chosen above.
            if (isTrans)
            {
                //声明数据库会话
                using (IDalSession session = DaoManageFactory.CreateInstance().BeginTransaction())
                {
                    // Statements run in list order. An exception from any of them leaves the loop
                    // before Complete, and the using block still disposes the session.
                    foreach (BatchParamInfo batch in updates)
                    {
                        dao.ExecuteNonQuery(batch.SqlString, batch.ParameterList);
                        rowsAffected++;
                    }
                    // Reached only after every statement has returned. An empty list still begins
                    // and completes a session and returns 0.
                    session.Complete();
                }
            }
            else
            {
                // Without isTrans each statement runs on its own. If one throws, the ones before
                // it have already run and the count is lost with the exception.
                foreach (BatchParamInfo batch in updates)
                {
                    dao.ExecuteNonQuery(batch.SqlString, batch.ParameterList);
                    rowsAffected++;
                }
            }

            return rowsAffected;
        }
        #endregion

        #region Execute NonQuery
        /// <summary>
        /// 执行查询并返回受影响的行数
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string sql, string dbName)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // Only sql is forwarded, so the command type, timeout and parameters are whatever the
            // dao's single-argument overload uses.
            return dao.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 执行查询并返回受影响的行数
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string sql, string dbName, params ParameterInfo[] parameters)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // A call that passes no parameters gets an empty array from params, but an explicit
            // null is forwarded as null.
            return dao.ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// 执行查询并返回受影响的行数
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="commandType">SQL命令类型</param>
        /// <param name="commandTimeout">SQL命令允许执行的时间</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回受影响的行数</returns>
        public int ExecuteNonQuery(string sql, string dbName, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // Only this overload lets the caller set the command type and the timeout of the
            // statement.
            return dao.ExecuteNonQuery(sql, commandType, commandTimeout, parameters);
        }
        #endregion

        #region Execute Scalar
        /// <summary>
        /// 执行查询并返回查询所返回的结果集中第一行的第一列。忽略其他列和行
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>返回结果集中第一行的第一列</returns>
        public Object ExecuteScalar(string sql, string dbName)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // The dao's object is returned as it is, with no conversion. A caller that needs a
            // number must convert it, as ExecutePageQuery does for its count.
            return dao.ExecuteScalar(sql);
        }

        /// <summary>
        /// 执行查询并返回查询所返回的结果集中第一行的第一列。忽略其他列和行
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回结果集中第一行的第一列</returns>
        public Object ExecuteScalar(string sql, string dbName, params ParameterInfo[] parameters)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // The parameters go straight to the dao with the sql, with no command type or timeout
            // set here.
            return dao.ExecuteScalar(sql, parameters);
        }

        /// <summary>
        /// 执行查询并返回查询所返回的结果集中第一行的第一列。忽略其他列和行
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="commandType">SQL命令类型</param>
        /// <param name="commandTimeout">SQL命令允许执行的时间</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回结果集中第一行的第一列</returns>
        public Object ExecuteScalar(string sql, string dbName, CommandType commandType, int commandTimeout, params ParameterInfo[] parameters)
        {
            IDataAccessBase dao = null;

            if (string.IsNullOrEmpty(dbName))
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
            else
                dao = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>(dbName);

            // Matches the other full overloads: the caller's command type and timeout are
            // forwarded ahead of the parameters.
            return dao.ExecuteScalar(sql, commandType, commandTimeout, parameters);
        }
        #endregion
    }
}
