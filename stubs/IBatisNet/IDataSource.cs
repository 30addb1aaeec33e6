// Stand-in for IBatisNet: IBatisNet.Common.IDataSource, a named connection string with its provider.
namespace IBatisNet.Common
{
    public interface IDataSource
    {
        string Name { get; }

        string ConnectionString { get; }

        IDbProvider DbProvider { get; }
    }
}
