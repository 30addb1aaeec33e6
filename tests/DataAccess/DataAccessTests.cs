using System;
using System.Data;
using System.Linq;
using System.ServiceModel;
using NORRAREL.Framework.Client.DataAccess;
using Xunit;

namespace C5Client.Tests.DataAccess
{
    /// <summary>
    /// 009's DataAccessBase running SQL on MariaDB through the iBATIS DaoManager that ClientDaoManageFactory
    /// configures, and its DataAccessService answering the same through WCF from the stand-in server.
    /// MariaDB must be running (.ci/run starts it).
    /// </summary>
    public class DataAccessTests
    {
        [Fact]
        public void DataAccessBaseRunsAParameterisedQuery()
        {
            using (var db = new DataAccessDomain())
            {
                // ExecuteNonQuery returns the affected row count, so one inserted row gives 1;
                // Remote.Parameters folds "id", 1, "name", … into two ParameterInfo objects.
                Assert.Equal(1, db.Inside.Execute("insert into " + db.Table + " (id, name) values (:id, :name)", "id", 1, "name", "上海"));
                db.Inside.Execute("insert into " + db.Table + " (id, name) values (:id, :name)", "id", 2, "name", "北京");

                // The tableNames array names the result table, which is why the row is read from
                // Tables["City"].
                DataSet ds = db.Inside.Query("select name from " + db.Table + " where id = :id", new[] { "City" }, "id", 2);
                Assert.Equal("北京", ds.Tables["City"].Rows[0]["name"]);
                // count(*) comes back in whatever integer type the provider chooses, so
                // Convert.ToInt64 lets the comparison with 1L hold either way.
                Assert.Equal(1L, Convert.ToInt64(db.Inside.Scalar("select count(*) from " + db.Table + " where name = :name", "name", "上海")));
            }
        }

        [Fact]
        public void AnEmptyTableNameIsRefused()
        {
            using (var db = new DataAccessDomain())
            {
                // The ArgumentException from the empty table name crosses the AppDomain boundary
                // out of the remote Query call.
                Assert.Throws<ArgumentException>(() => db.Inside.Query("select name from " + db.Table, new[] { "" }));
            }
        }

        [Fact]
        public void DataAccessServiceAnswersThroughWcf()
        {
            // The WCF port is chosen up front so that StartServer and the client endpoint agree; a
            // second free port goes to the server's HTTP side.
            int port = Net.NetServerFixture.FreePort();
            using (var db = new DataAccessDomain())
            {
                // Started inside the domain, the service reads the domain's dataAccessSettings and
                // so reaches the same database and table.
                db.Inside.StartServer(Net.NetServerFixture.FreePort(), port);
                // The receive limit is raised because whole DataSets come back in replies, and
                // basic HTTP binding defaults to 65536 bytes.
                var factory = new ChannelFactory<IDataAccessService>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
                    "http://127.0.0.1:" + port + "/DataAccessService");
                try
                {
                    IDataAccessService service = factory.CreateChannel();
                    Assert.Equal(1, service.ExecuteNonQuery("insert into " + db.Table + " (id, name) values (:id, :name)", null, CommandType.Text, 0,
                        new ParameterInfo("id", 7), new ParameterInfo("name", "广州")));

                    DataSet ds = service.ExecuteDataset("select name from " + db.Table + " where id = :id", null, new[] { "City" }, CommandType.Text, 0,
                        new ParameterInfo("id", 7));
                    Assert.Equal("广州", ds.Tables["City"].Rows[0]["name"]);

                    // the service's own error comes back as a fault, not as an answer
                    Assert.ThrowsAny<FaultException>(() => service.ExecuteScalar("select nothing from " + db.Table + "_missing", null, CommandType.Text, 0));
                }
                finally
                {
                    // Abort tears the factory down at once, without the exchange that Close
                    // attempts and can fail on.
                    factory.Abort();
                }
            }
        }

        [Fact]
        public void APageQueryKeepsTheOrderAskedFor()
        {
            int port = Net.NetServerFixture.FreePort();
            using (var db = new DataAccessDomain())
            {
                foreach (int id in new[] { 1, 2, 3 })
                    db.Inside.Execute("insert into " + db.Table + " (id, name) values (:id, :name)", "id", id, "name", "n" + id);
                db.Inside.StartServer(Net.NetServerFixture.FreePort(), port);
                var factory = new ChannelFactory<IDataAccessService>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
                    "http://127.0.0.1:" + port + "/DataAccessService");
                try
                {
                    // Ordered by "id desc", page 1 of size 2 holds ids 3 and 2, while Total still
                    // counts all three rows.
                    var criterion = new PageCriterion { TableName = db.Table, SelectFiels = "id, name", StringOrder = "id desc", PageIndex = 1, PageSize = 2 };
                    PageData page = factory.CreateChannel().ExecutePageQuery(criterion, null, CommandType.Text, 0);

                    Assert.Equal(3, page.Total);
                    // DataRowCollection is not generic, hence Cast<DataRow> before selecting the
                    // names.
                    Assert.Equal(new[] { "n3", "n2" }, page.DataBody.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["name"]));
                }
                finally
                {
                    factory.Abort();
                }
            }
        }

        [Fact]
        public void UpdateDatasetSavesAChangedRowWithItsUpdateSql()
        {
            int port = Net.NetServerFixture.FreePort();
            using (var db = new DataAccessDomain())
            {
                db.Inside.Execute("insert into " + db.Table + " (id, name) values (:id, :name)", "id", 1, "name", "上海");
                db.Inside.StartServer(Net.NetServerFixture.FreePort(), port);
                var factory = new ChannelFactory<IDataAccessService>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
                    "http://127.0.0.1:" + port + "/DataAccessService");
                try
                {
                    IDataAccessService service = factory.CreateChannel();
                    // Changing a column of a fetched row marks that row Modified, which is what
                    // makes UpdateDataset run UpdateSql for it.
                    DataSet ds = service.ExecuteDataset("select id, name from " + db.Table, null, new[] { "Table" }, CommandType.Text, 0);
                    ds.Tables["Table"].Rows[0]["name"] = "南京";
                    // The update parameters carry names only; the assertions rely on their values
                    // being taken from the changed row's columns of the same names.
                    var info = new DataAdapterInfo
                    {
                        SelectSql = "select id, name from " + db.Table,
                        UpdateSql = "update " + db.Table + " set name = :name where id = :id",
                        UpdateParameters = new[] { new ParameterInfo { Name = "name" }, new ParameterInfo { Name = "id" } }
                    };

                    Assert.Equal(1, service.UpdateDataset(null, info, ds));
                    // The read goes through the domain's own DAO, showing that the write reached
                    // the database.
                    Assert.Equal("南京", db.Inside.Scalar("select name from " + db.Table + " where id = :id", "id", 1));
                }
                finally
                {
                    factory.Abort();
                }
            }
        }
    }
}
