using System;
using System.Collections.Generic;
using System.IO;
using SqlSugar;
using Xunit;

namespace C5Client.Tests.Stubs
{
    /// <summary>
    /// The SqlSugar calls of 008's patch runners (AbsPatchScriptRunner), made the way a runner makes them, on a
    /// real SQLite file: the version table is created and seeded, a patch script creates its table, and the
    /// version row is set to the newest script's. (The migration through 008's own runners belongs with 008.)
    /// </summary>
    public class SqlSugarMigrationTests : IDisposable
    {
        private readonly string dbPath = Path.Combine(Path.GetTempPath(), "h3-" + Guid.NewGuid().ToString("N") + ".db");

        public class DbVersionInfo
        {
            public string VersionNo { get; set; }

            public DateTime ExctueTime { get; set; }
        }

        private SqlSugarClient Db()
        {
            return new SqlSugarClient(new ConnectionConfig
            {
                ConfigureExternalServices = new ConfigureExternalServices
                {
                    AppendDataReaderTypeMappings = new List<KeyValuePair<string, CSharpDataType>> { new KeyValuePair<string, CSharpDataType>("int32", CSharpDataType.@int) }
                },
                ConnectionString = string.Format("DataSource={0}", dbPath),
                DbType = DbType.Sqlite,
                IsAutoCloseConnection = true
            });
        }

        [Fact]
        public void PatchScriptCreatesItsTableAndTheVersionIsRaised()
        {
            // Mono's WCF host of an earlier test can leave a completed ambient transaction on this pool thread.
            using var noAmbient = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress);
            using (SqlSugarClient client = Db())
            {
                client.Ado.ExecuteCommand("create table if not exists [DbVersionInfo](VersionNo varchar(20),ExctueTime DateTime)");
                Assert.Null(client.Queryable<DbVersionInfo>().First());
                client.Insertable(new DbVersionInfo { VersionNo = "0.0.0.0", ExctueTime = DateTime.Now }).ExecuteCommand();
            }
            using (SqlSugarClient client = Db())
                client.Ado.ExecuteCommand("CREATE TABLE IF NOT EXISTS [OpRecordTakingAndUpTruck] ([Id] text NOT NULL, [WaybillNo] text NULL);"
                                          + "CREATE INDEX IF NOT EXISTS [IX_Waybill] ON [OpRecordTakingAndUpTruck] ([WaybillNo]);");
            using (SqlSugarClient client = Db())
                client.Updateable(new DbVersionInfo { VersionNo = "0.0.0.13", ExctueTime = DateTime.Now }).Where(t => true).ExecuteCommand();

            using (SqlSugarClient client = Db())
            {
                Assert.Equal("0.0.0.13", client.Queryable<DbVersionInfo>().First().VersionNo);
                Assert.Equal(new List<string> { "DbVersionInfo", "OpRecordTakingAndUpTruck" },
                    client.Ado.SqlQuery<string>("SELECT name FROM sqlite_master WHERE type='table' ORDER BY name", new { }));
                Assert.Equal(1, client.Ado.SqlQuery<int>("SELECT count(*) FROM [DbVersionInfo]")[0]);
            }
        }

        public void Dispose()
        {
            File.Delete(dbPath);
        }
    }
}
