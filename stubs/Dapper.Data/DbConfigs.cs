// Stand-in for Dapper.Data: Dapper.Data.DbConfigs, which saves a data source into DbConfig.xml.
using System.Collections.Generic;

namespace Dapper.Data
{
    public static class DbConfigs
    {
        /// <summary>Adds the data source, or replaces the one of the same name, and DbSettings reads the file again.</summary>
        public static void SaveDataSource(DataSource dataSource)
        {
            List<DataSource> dataSources = DbSettings.Read();
            dataSources.RemoveAll(d => d.DataSourceName == dataSource.DataSourceName);
            dataSources.Add(dataSource);
            DbSettings.Write(dataSources);
            DbSettings.Instance.DiscardChanges();
        }
    }
}
