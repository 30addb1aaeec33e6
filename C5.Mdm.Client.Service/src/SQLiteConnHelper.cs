/*
 * Creates and releases connections to the CRM database through one DbFactory shared by all
 * threads, and keeps a per-thread flag that records whether the current thread holds a connection.
 * Each GetCRMDbConnection call should be paired with a ReleaseCRMConnection call on the connection
 * it returned.
 */
using System;
using System.Data;
using System.Data.SQLite;
using C5.Common;
using C5.Common.Client;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using C5.Mdm.Service.Contract;
using System.Data.Common;
using Dapper.Data;

namespace C5.Mdm.Client.Service
{
    public static class SQLiteConnHelper
    {      
        private static DbFactory dbFactory = new DbFactory(DataBaseName.CRM);

        /// <summary>
        /// ThreadStatic gives each thread its own copy, holding the last connection that thread
        /// created.
        /// </summary>
        [ThreadStatic]
        private static IDbConnection dbConnection;

        /// <summary>
        /// 是否已经存在连接
        /// </summary>
        [ThreadStatic]
        public static Boolean IsConnectionDB = false;

        /// <summary>
        /// 获取CRM数据库连接
        /// </summary>
        /// <returns></returns>
        public static IDbConnection GetCRMDbConnection()
        {           
            try
            {
                // Each call creates a new connection and overwrites this thread's stored one; it
                // does not reuse the earlier one.
                dbConnection = dbFactory.CreateDbConnection();
                IsConnectionDB = true;
                return dbConnection;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and null is returned, and IsConnectionDB keeps
                // its previous value.
                Logger.Write(String.Format("打开数据库(CRM)连接时出错:{0}", ex));
                return null;
            }
        }

        /// <summary>
        /// 释放CRM数据库连接
        /// </summary>
        /// <param name="dbConn"></param>
        public static void ReleaseCRMConnection(IDbConnection dbConn)
        {
            try
            {
                dbFactory.Release(dbConn);
                // The flag is cleared only after Release succeeds. If Release throws, the error is
                // logged, not rethrown, and the flag stays true.
                IsConnectionDB = false;
            }
            catch (Exception ex)
            {
                Logger.Write(String.Format("释放数据库(CRM)连接时出错:{0}", ex));
            }
        }
    }
}
