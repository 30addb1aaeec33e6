/*
 * Creates DB\SubSystem.db under the application base directory with the base tables that its patch scripts alter
 * (DATAVERSION, OrgBusinessRule, BagRule, EMPLOYEE), in their plainest form, as InitSubSystemOP does for
 * SubSystemOP.db; InitDbScriptTask runs it before the patch scripts. The shipped database that held them is not to be
 * had (InitDataBaseTask unpacks it under hidden file names).
 */
using System;
using System.IO;
using System.Linq;
using NORRAREL.Framework.Core.Helpers;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class InitSubSystem : IInitDataBase
    {
        private static readonly string[] tables = { "DATAVERSION", "OrgBusinessRule", "BagRule", "EMPLOYEE" };

        private readonly string fileString = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB", AppConst.SubSystemDB);

        public string DbName
        {
            get { return AppConst.SubSystemDB; }
        }

        /// <summary>Creates the base tables that are missing; the others are left as they are.</summary>
        public void Init()
        {
            InitTables();
        }

        public void InitTables()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fileString));
            using (var client = Db())
                foreach (string table in tables)
                    client.Ado.ExecuteCommand("CREATE TABLE IF NOT EXISTS [" + table + "] ([Id] text NOT NULL PRIMARY KEY)", new { });
        }

        /// <summary>The file exists and holds the base tables.</summary>
        public bool IsInited()
        {
            if (!File.Exists(fileString))
                return false;
            using (var client = Db())
                return tables.All(client.Ado.SqlQuery<string>("SELECT name FROM sqlite_master WHERE type='table'", new { }).Contains);
        }

        public bool DropOpTalbes()
        {
            using (var client = Db())
                foreach (string table in tables)
                    client.Ado.ExecuteCommand("DROP TABLE IF EXISTS [" + table + "]", new { });
            return true;
        }

        private SqlSugar.SqlSugarClient Db()
        {
            var client = new SqlSugar.SqlSugarClient(new SqlSugar.ConnectionConfig
            {
                ConnectionString = "DataSource=" + fileString,
                DbType = SqlSugar.DbType.Sqlite,
                IsAutoCloseConnection = true
            });
            UtilTool.SetDbPwd(client);
            return client;
        }
    }
}
