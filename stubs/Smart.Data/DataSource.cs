// Stand-in for Smart.Data: Smart.Data.DbConfig.DataSource, a named data source as DbConfig.xml keeps it.
using System.Xml.Serialization;
using Smart.Data.DbUtilities;

namespace Smart.Data.DbConfig
{
    [XmlType("DataSource")]
    public class DataSource
    {
        [XmlAttribute]
        public string DataSourceName { get; set; }

        [XmlAttribute]
        public DbProviderType DbProvider { get; set; }

        /// <summary>Kept as given: this stand-in does not encrypt the connection string.</summary>
        [XmlAttribute]
        public bool IsConnEncrypt { get; set; }

        [XmlAttribute]
        public string ConnectionString { get; set; }

        [XmlAttribute]
        public string DbPath { get; set; }

        [XmlAttribute]
        public bool UsePool { get; set; }

        [XmlAttribute]
        public int MaxPoolSize { get; set; }

        [XmlAttribute]
        public int MinPoolSize { get; set; }

        [XmlAttribute]
        public int ConnectTimeout { get; set; }
    }
}
