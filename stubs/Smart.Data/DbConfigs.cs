// Stand-in for Smart.Data: Smart.Data.DbConfig.DbConfigs, the data sources kept by name in DbConfig.xml beside the
// program (<DataSources><DataSource DataSourceName="..." DbProvider="SQLite" ConnectionString="..." .../></DataSources>).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Smart.Data.DbConfig
{
    public static class DbConfigs
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<DataSource>), new XmlRootAttribute("DataSources"));

        private static string FileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConfig.xml"); }
        }

        /// <summary>The data source of that name, or null.</summary>
        public static DataSource GetDataSource(string name)
        {
            return Load().Find(d => d.DataSourceName == name);
        }

        /// <summary>Adds the data source, or replaces the one of the same name.</summary>
        public static void SaveDataSource(DataSource dataSource)
        {
            List<DataSource> dataSources = Load();
            dataSources.RemoveAll(d => d.DataSourceName == dataSource.DataSourceName);
            dataSources.Add(dataSource);
            using (var stream = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                serializer.Serialize(stream, dataSources);
        }

        private static List<DataSource> Load()
        {
            if (!File.Exists(FileName))
                return new List<DataSource>();
            using (var stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return (List<DataSource>)serializer.Deserialize(stream);
        }
    }
}
