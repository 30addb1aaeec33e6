// Stand-in for IBatisNet: IBatisNet.Common.DbProvider. The name is the ADO.NET provider's invariant name
// (MySql.Data.MySqlClient, System.Data.SqlClient, ...): a MySQL name uses MySql.Data, any other name must be
// registered with DbProviderFactories (machine or application config), else it is not available here.
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace IBatisNet.Common
{
    public class DbProvider : IDbProvider
    {
        public DbProvider(string name)
        {
            Name = name;
            string lower = name.ToLowerInvariant();
            Factory = lower.Contains("mysql") ? MySqlClientFactory.Instance : DbProviderFactories.GetFactory(name);
            ParameterPrefix = lower.Contains("mysql") ? "?" : lower.Contains("oracle") ? ":" : "@";
        }

        public string Name { get; private set; }

        public string ParameterPrefix { get; private set; }

        public DbProviderFactory Factory { get; private set; }
    }
}
