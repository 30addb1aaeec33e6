using System;
using System.Collections.Generic;
using System.IO;
using NORRAREL.Framework.Client.CoreManager;
using SqlSugar;
using Xunit;

namespace C5Client.Tests.CoreManager
{
    /// <summary>
    /// The local databases at start-up: InitDbScriptTask creates SubSystemOP.db with its tables and SubSystem.db's base
    /// tables, then runs the patch scripts of both databases and stores the newest script version in DbVersionInfo.
    /// A database that no script names is current as it is.
    /// </summary>
    public class LocalDatabaseTests
    {
        private class NoScriptsRunner : AbsPatchScriptRunner
        {
            public override string DbName
            {
                get { return "NoScripts.db"; }
            }
        }

        private static readonly string dbDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB");

        private static SqlSugarClient Db(string name)
        {
            return new SqlSugarClient(new ConnectionConfig
            {
                ConnectionString = "DataSource=" + Path.Combine(dbDir, name),
                DbType = DbType.Sqlite,
                IsAutoCloseConnection = true
            });
        }

        [Fact]
        public void DatabasesAreCreatedAndMigratedToTheNewestScript()
        {
            foreach (string name in new[] { DbNames.SubSystemOP, DbNames.SubSystem })
            {
                string path = Path.Combine(dbDir, name);
                if (File.Exists(path)) File.Delete(path);
            }
            var messages = new List<string>();
            // Mono's WCF host of an earlier test can leave a completed ambient transaction on this pool thread.
            using var noAmbient = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress);
            var task = new InitDbScriptTask();
            task.Message += (msg, stop) => messages.Add(msg);

            task.Do();

            Assert.Equal(new[] { "检查并执行数据库更新" }, messages);
            using (SqlSugarClient client = Db(DbNames.SubSystemOP))
            {
                Assert.Equal("0.0.0.13", client.Queryable<DbVersionInfo>().First().VersionNo);
                List<string> tables = client.Ado.SqlQuery<string>("SELECT name FROM sqlite_master WHERE type='table'", new { });
                Assert.Contains("BillSendingInfo", tables);
                Assert.Contains("OpRecordBuildPackageInfo", tables, StringComparer.OrdinalIgnoreCase);
            }
            Assert.Equal("0.0.0.15", new System_PatchScriptRunner().CurrentDbVersion.VersionNo);

            // A second start finds both databases current and leaves the versions as they are.
            new InitDbScriptTask().Do();
            Assert.True(new SystemOP_PatchScriptRunner().IsLastestDbVersion);

            // A client still at 0.0.0.11 keeps the records it has not uploaded yet when it moves on to the newest
            // script (0.0.0.13's columns are there already here, so that script stops at its first statement).
            using (SqlSugarClient client = Db(DbNames.SubSystemOP))
            {
                client.Ado.ExecuteCommand("insert into OneKeyBillSending (Id, IsDD, WaybillNo) values ('1', 0, '9800000000001')");
                client.Ado.ExecuteCommand("update DbVersionInfo set VersionNo = '0.0.0.11'");
            }
            new InitDbScriptTask().Do();
            using (SqlSugarClient client = Db(DbNames.SubSystemOP))
                Assert.Equal(new[] { "9800000000001" }, client.Ado.SqlQuery<string>("select WaybillNo from OneKeyBillSending", new { }));
        }

        [Fact]
        public void ADatabaseThatNoScriptNamesIsCurrent()
        {
            Directory.CreateDirectory(dbDir);
            // as above: no completed ambient transaction of an earlier test on this thread
            using var noAmbient = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress);
            var runner = new NoScriptsRunner();

            Assert.True(runner.IsLastestDbVersion);
            runner.ExcutePatchScript();
            File.Delete(Path.Combine(dbDir, "NoScripts.db"));
        }
    }
}
