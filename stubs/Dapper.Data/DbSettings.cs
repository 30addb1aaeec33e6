// Stand-in for Dapper.Data: Dapper.Data.DbSettings, the data sources of DbConfig.xml beside the program, read once
// and kept until DiscardChanges reads them again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Dapper.Data
{
    public class DbSettings
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<DataSource>), new XmlRootAttribute("DataSources"));
        private List<DataSource> dataSources;

        private DbSettings()
        {
            DiscardChanges();
        }

        public static DbSettings Instance { get; } = new DbSettings();

        internal static string FileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConfig.xml"); }
        }

        /// <summary>Drops what is kept and reads the file again.</summary>
        public void DiscardChanges()
        {
            dataSources = Read();
        }

        internal DataSource GetDataSource(string name)
        {
            DataSource dataSource = dataSources.Find(d => d.DataSourceName == name);
            if (dataSource == null)
                throw new ArgumentException("No data source named '" + name + "' in " + FileName);
            return dataSource;
        }

        internal static List<DataSource> Read()
        {
            if (!File.Exists(FileName))
                return new List<DataSource>();
            using (var stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return (List<DataSource>)serializer.Deserialize(stream);
        }

        internal static void Write(List<DataSource> dataSources)
        {
            using (var stream = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                serializer.Serialize(stream, dataSources);
        }
    }
}
