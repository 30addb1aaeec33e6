// Stand-in for SqlSugar: SqlSugar.DbType, the kind of database a client talks to (SQLite only here).
namespace SqlSugar
{
    public enum DbType
    {
        Sqlite
    }
}
