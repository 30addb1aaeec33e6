/*
 * Runs as a start-up task that brings the local database to its expected schema. Do checks whether
 * the database exists: if it does not, the tables are created; if it does, the stored version is
 * read and the statements chosen for that version are applied. Both paths run their statements
 * through the one data access object built in the constructor, inside a single transaction that is
 * completed only after every statement succeeds. Failures are rethrown up to Do, which reports
 * them and stops the task.
 */
using System;
using System.Collections.Generic;
using btFy13pd5uf4WC4h18;
using IBatisNet.Common;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Data.DataAccess;

namespace NORRAREL.Framework.Client.DataAccess
{
    public class UpdateDB : InitTaskBase
    {
        IDataAccessBase _dataAccessBase;

        public UpdateDB()
        {
            // Created once per task and shared by every query and statement below.
            _dataAccessBase = DaoObjectFactory.Instance.CreateDao<IDataAccessBase, DataAccessBase>();
        }

        /// <summary>
        /// 创建数据表
        /// </summary>
        private void CreateDataTable()
        {
            try
            {
                IList<string> sqlList = GetCreateDatabaseTableSql();

                // A null or empty list returns before any transaction is opened, so nothing is
                // executed.
                if (sqlList == null || sqlList.Count <= 0)
                    return;

                using (IDalSession traScope = DaoManageFactory.CreateInstance().BeginTransaction())
                {
                    foreach (var sql in sqlList)
                    {
                        _dataAccessBase.ExecuteNonQuery(sql);
                    }

                    // Reached only when every statement ran without throwing; an exception leaves
                    // the using block without completing the session.
                    traScope.Complete();
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged so the handler in Do reports it.
                throw;
            }
        }

        private IList<string> GetCreateDatabaseTableSql()
        {
            IList<string> sqlList = new List<string>();

            sqlList.Add(StringLookup.ol99ukmDA(1842));
            return sqlList;
        }

        /// <summary>
        /// 更新数据表
        /// </summary>
        /// <param name="value"></param>
        private void UpdateDataTable(int value)
        {
            try
            {
                IList<string> sqlList = GetUpdateSql(value);

                if (sqlList == null || sqlList.Count <= 0)
                    return;

                using (IDalSession traScope = DaoManageFactory.CreateInstance().BeginTransaction())
                {
                    foreach (var sql in sqlList)
                    {
                        _dataAccessBase.ExecuteNonQuery(sql);
                    }

                    traScope.Complete();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Picks statements by the stored version number; a value matching no case, such as 0 or 9,
        /// returns an empty list.
        /// </summary>
        private IList<string> GetUpdateSql(int value)
        {
            IList<string> sqlList = new List<string>();

            switch (value)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }
            return sqlList;
        }

        /// <summary>
        /// 获取数据库版本
        /// </summary>
        private int GetDatabaseVersion()
        {
            //  不处理异常 
            try
            {
                object obj = _dataAccessBase.ExecuteScalar(StringLookup.ol99ukmDA(1872));
                // A null result converts to 0; a DBNull or non-numeric value throws, and Do
                // catches that.
                return Convert.ToInt32(obj);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        /// <param name="dbName"></param>
        /// <returns></returns>
        private bool IsExistsDB(string dbName)
        {
            try
            {
                var ParamterList = new ParameterInfo[]
                {
                    new ParameterInfo(StringLookup.ol99ukmDA(1972), dbName)
                };

                object obj = _dataAccessBase.ExecuteScalar(StringLookup.ol99ukmDA(1988), ParamterList);
                // Any nonzero count means the database exists, so 1 gives true; a null result
                // converts to 0 and gives false.
                int rt = Convert.ToInt32(obj);

                if (rt == 0)
                {
                    return false;
                }

                return true;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 异步执行方法
        /// </summary>
        public override void Do()
        {
            this.OnMessage(StringLookup.ol99ukmDA(2102));
            // Creation and upgrade exclude each other: a newly created database is not also passed
            // through the version upgrade.
            try
            {
                //检查数据库是否存在
                if (!IsExistsDB(StringLookup.ol99ukmDA(2128)))
                {
                    //创建数据库及数据表
                    CreateDataTable();
                }
                else
                {
                    //获取数据库版本
                    int dbVersion = GetDatabaseVersion();
                    //更新数据库
                    UpdateDataTable(dbVersion);
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                // Stops the task after the error is shown, but execution still continues to the
                // closing message below.
                OnStop(StringLookup.ol99ukmDA(2144));
            }
            // Sent on both the success and failure paths, since the catch does not rethrow.
            this.OnMessage(StringLookup.ol99ukmDA(2174));
        }
    }
}
