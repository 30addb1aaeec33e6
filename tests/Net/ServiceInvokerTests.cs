/*
 * Checks that ServiceInvoker finds the CRM module's data-access service through WcfConfig.xml and
 * runs a parameterised query on it.
 */
using System.Data;
using C5Client.Tests.DataAccess;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Client.Net;
using Xunit;

namespace C5Client.Tests.Net
{
    public class ServiceInvokerTests
    {
        [Fact]
        public void ServiceInvoker_ReachesTheDataAccessServiceNamedInWcfConfig()
        {
            using (var db = new DataAccessDomain())
            {
                db.Inside.Execute("insert into " + db.Table + " (id, name) values (:id, :name)", "id", 3, "name", "深圳");
                // WcfConfig.xml names IDataAccessService of module CRM at http://127.0.0.1:8091/DataAccessService
                db.Inside.StartServer(NetServerFixture.FreePort(), 8091);

                // The :id parameter 3 matches the row inserted above, and the result table is
                // named City so it can be read back by that name.
                DataSet ds = ServiceInvoker.Invoke<IDataAccessService, DataSet>(service =>
                    service.ExecuteDataset("select name from " + db.Table + " where id = :id", null, new[] { "City" }, CommandType.Text, 0,
                        new ParameterInfo("id", 3)), "CRM");

                Assert.Equal("深圳", ds.Tables["City"].Rows[0]["name"]);
            }
        }
    }
}
