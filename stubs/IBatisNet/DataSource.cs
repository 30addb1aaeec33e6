// Stand-in for IBatisNet: IBatisNet.Common.DataSource, a named connection string with its provider.
namespace IBatisNet.Common
{
    public class DataSource : IDataSource
    {
        public DataSource(string name, string connectionString, IDbProvider dbProvider)
        {
            Name = name;
            ConnectionString = connectionString;
            DbProvider = dbProvider;
        }

        public string Name { get; private set; }

        public string ConnectionString { get; private set; }

        public IDbProvider DbProvider { get; private set; }
    }
}
