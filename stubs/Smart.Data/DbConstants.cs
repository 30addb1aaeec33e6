// Stand-in for Smart.Data: Smart.Data.DbConstants, the name of the default data source.
namespace Smart.Data
{
    public static class DbConstants
    {
        public const string DATASOURCE_DEFAULT_NAME = "default";
    }
}
