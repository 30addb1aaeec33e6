// Stand-in for SqlSugar: SqlSugar.ConnectionConfig, how a SqlSugarClient connects.
namespace SqlSugar
{
    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }

        public DbType DbType { get; set; }

        /// <summary>Open the connection for each operation and close it after; else it stays open until Dispose.</summary>
        public bool IsAutoCloseConnection { get; set; }

        public ConfigureExternalServices ConfigureExternalServices { get; set; }
    }
}
