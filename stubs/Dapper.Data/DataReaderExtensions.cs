// Stand-in for Dapper.Data: reading a column of the current row by its name.
using System.Data;

namespace Dapper.Data
{
    public static class DataReaderExtensions
    {
        public static string GetString(this IDataReader reader, string name)
        {
            return reader.GetString(reader.GetOrdinal(name));
        }

        public static long GetInt64(this IDataReader reader, string name)
        {
            return reader.GetInt64(reader.GetOrdinal(name));
        }
    }
}
