// Stand-in for Dapper.Data: Dapper.Data.DbProviderType, the kind of database of a data source.
namespace Dapper.Data
{
    public enum DbProviderType
    {
        SqlServer,
        MySql,
        SQLite
    }
}
