/*
 * Wraps one SQLite database file, given as a directory plus a file name, for the project's data
 * access code. Each query method opens its own connection, runs one text command through
 * PrepareCommand, and closes the connection again. The exceptions are the transaction overload,
 * which uses the caller's connection, and ExecuteReader, which leaves closing to the returned
 * reader. CreateDataBase only ensures the directory exists, because the file itself appears on the
 * first connection. Dispose and DeleteDataBase both clear every SQLite connection pool in the
 * process, not only this file's.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SQLite;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// SQLite辅助操作类
    /// </summary>
    public class SQLiteHelper : IDisposable
    {
        //数据库文件目录
        private string dbDirectory;

        //数据库文件名称
        private string dbName;

        //连接字符串
        private string connectionString;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbDirectory"></param>
        /// <param name="dbName"></param>
        public SQLiteHelper(string dbDirectory, string dbName)
        {
            this.dbDirectory = dbDirectory;
            this.dbName = dbName;
            // For example, ("data", "mdm.db") gives data\mdm.db on Windows, and the connection
            // string becomes "Data Source=data\mdm.db;Version=3;".
            this.connectionString = Path.Combine(dbDirectory, dbName);
        }

        /// <summary>
        /// 数据库文件名
        /// </summary>
        public string DbName
        {
            get { return dbName; }
        }

        /// <summary>
        /// 数据库文件路径
        /// </summary>
        public string DbDirectory
        {
            get { return dbDirectory; }
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// 数据库文件是否存在
        /// </summary>
        /// <returns></returns>
        public bool ExistsDatabase()
        {
            // This checks only that the file exists; it does not check that it is a valid SQLite
            // database.
            return System.IO.File.Exists(System.IO.Path.Combine(dbDirectory, dbName));
        }

        /// <summary>
        /// 创建数据库：Sqllite3不支持创建数据库文件，所以先检查创建目录
        /// </summary>
        public void CreateDataBase()
        {
            // Directory.CreateDirectory also creates missing parent folders, and the Exists check
            // makes repeat calls do nothing.
            if (!Directory.Exists(dbDirectory))
            {
                Directory.CreateDirectory(dbDirectory);
            }
        }

        /// <summary>
        /// 删除数据库
        /// <remarks>文件在使用中不允许被删除，调用此方法前请先关闭所有打开此文件的连接</remarks>
        /// </summary>
        public void DeleteDataBase()
        {
            if (ExistsDatabase())
            {
                // Pooled connections can keep the file open, so the pools are cleared first;
                // File.Delete can still throw if any connection is still open.
                SQLiteConnection.ClearAllPools();
                File.Delete(System.IO.Path.Combine(dbDirectory, dbName));
            }
        }

        /// <summary>
        /// 创建一个SqLite连接
        /// </summary>
        /// <returns></returns>
        public SQLiteConnection CreateSqLiteConnection()
        {
            // The connection is returned unopened; PrepareCommand opens it when a command is
            // prepared.
            return new SQLiteConnection("Data Source=" + connectionString + ";Version=3;");
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）
        /// </summary>
        /// <param name="cmdText">计算查询结果语句</param>
        /// <param name="commandParameters">SQL参数</param>
        /// <returns>查询结果（object）</returns>
        public object ExecuteScalar(string cmdText, params SQLiteParameter[] commandParameters)
        {
            // Both using blocks close the connection and command even if execution throws, so no
            // connection outlives the call.
            using (SQLiteConnection conn = CreateSqLiteConnection())
            {
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    object val = cmd.ExecuteScalar();
                    // Clearing detaches the caller's parameter objects from this command before it
                    // is disposed.
                    cmd.Parameters.Clear();
                    return val;
                }
            }
        }

        /// <summary>
        /// 执行一条非查询语句，返回影响行数（int）
        /// </summary>
        /// <param name="cmdText">非查询语句</param>
        /// <param name="commandParameters">SQL参数</param>
        /// <returns>执行结果（int）</returns>
        public int ExecuteNonQuery(string cmdText, params SQLiteParameter[] commandParameters)
        {
            using (SQLiteConnection conn = CreateSqLiteConnection())
            {
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    int val = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return val;
                }
            }
        }

        /// <summary>
        /// 执行一条非查询语句，返回影响行数（int）
        /// </summary>
        /// <param name="tran">数据库事务</param>
        /// <param name="cmdText">非查询语句</param>
        /// <param name="commandParameters">SQL参数</param>
        /// <returns>执行结果（int）</returns>
        public int ExecuteNonQuery(SQLiteTransaction tran, string cmdText, params SQLiteParameter[] commandParameters)
        {
            // The command runs on the transaction's connection, which is neither opened anew nor
            // closed here; the caller owns commit, rollback and disposal.
            using (SQLiteCommand cmd = tran.Connection.CreateCommand())
            {
                PrepareCommand(cmd, tran.Connection, tran, cmdText, commandParameters);
                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行数据库查询语句，返回数据读取器
        /// </summary>
        /// <param name="cmdText">数据库查询语句</param>
        /// <param name="commandParameters">SQL参数</param>
        /// <returns>数据读取器</returns>
        public SQLiteDataReader ExecuteReader(string cmdText, params SQLiteParameter[] commandParameters)
        {
            // There is no using block here, because the reader needs the connection after this
            // method returns. CommandBehavior.CloseConnection closes the connection when the
            // caller closes the reader, so the caller must dispose the reader.
            SQLiteConnection conn = CreateSqLiteConnection();
            try
            {
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    SQLiteDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    cmd.Parameters.Clear();
                    return rdr;
                }
            }
            catch
            {
                // If preparing or executing fails, no reader exists to close the connection, so it
                // is closed here before the exception is rethrown.
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行数据库查询语句，返回DataSet
        /// </summary>
        /// <param name="cmdText">数据库查询语句</param>
        /// <param name="commandParameters">SQL参数</param>
        /// <returns>查询结果集</returns>
        public DataSet ExecuteDataset(string cmdText, params SQLiteParameter[] commandParameters)
        {
            DataSet ds = new DataSet();
            using (SQLiteConnection conn = CreateSqLiteConnection())
            {
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    // The connection is already open from PrepareCommand, so Fill leaves it open
                    // and the outer using closes it.
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(ds);
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        /// <summary>
        /// 执行数据库查询，返回DataTable
        /// </summary>
        /// <param name="cmdText">数据库查询语句</param>
        /// <param name="commandParameters">SQL参数</param>
        /// <returns>返回数据表</returns>
        public DataTable GetDataTable(string cmdText, params SQLiteParameter[] commandParameters)
        {
            DataSet ds = new DataSet();
            using (SQLiteConnection conn = CreateSqLiteConnection())
            {
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(ds);
                    cmd.Parameters.Clear();
                }
            }
            // Only the first result set is returned. A statement that yields no rows set, such as
            // an UPDATE, leaves Tables empty and the method returns null.
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// 设置并获取Command对象
        /// </summary>
        /// <param name="cmd">命令执行对象</param>
        /// <param name="conn">数据库连接信息</param>
        /// <param name="tran">数据库事务对象</param>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="cmdParms">SQL参数</param>
        private void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction tran, string cmdText, params SQLiteParameter[] cmdParms)
        {
            // On the transaction path the connection is already open and is used as is; otherwise
            // the new connection is opened here.
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            // With a null transaction, cmd.Transaction stays unset and the command runs in
            // autocommit mode.
            if (tran != null)
            {
                cmd.Transaction = tran;
            }

            cmd.CommandType = CommandType.Text;

            // A caller passing an explicit null for the params array lands here, and nothing is
            // added; an empty array also adds nothing.
            if (cmdParms != null)
            {
                foreach (SQLiteParameter parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~SQLiteHelper()
        {
            // The finalizer passes false, so ClearAllPools is skipped on the finalizer thread and
            // only the disposed flag is set.
            this.Dispose(false);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This flag makes repeated Dispose calls, and a finalizer after Dispose, do nothing.
        /// </summary>
        private bool _alreadDisposed = false;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="isDisposing">释放标识</param>
        protected virtual void Dispose(bool isDisposing)
        {
            if (this._alreadDisposed) return;
            if (isDisposing)
            {
                // ClearAllPools is process-wide, so disposing any one helper also drops pooled
                // connections used by other helpers or files.
                SQLiteConnection.ClearAllPools();
            }
            this._alreadDisposed = true;
        }
    }

}
