// Stand-in for Smart.Data: Smart.Data.DbUtilities.DbProviderType, the kind of database of a data source.
namespace Smart.Data.DbUtilities
{
    public enum DbProviderType
    {
        SqlServer,
        MySql,
        SQLite
    }
}
