/*
 * Reads the dataAccessSettings section from the application config, exposing the type name of the
 * DAO manager factory and an optional append string.
 */
using System.Configuration;

namespace NORRAREL.Framework.Data.Configuration
{
    /// <summary>
    /// 程序配置文件中的数据访问配置节（节名 dataAccessSettings）：
    /// &lt;daoManageFactoryProvide type="IDaoManageFactory 实现类的类型名" append="IBatis 配置资源名,所在程序集文件" /&gt;
    /// </summary>
    public class DataAccessSettings : ConfigurationSection
    {
        public const string SectionName = "dataAccessSettings";

        public static DataAccessSettings GetConfig()
        {
            // GetSection returns null when the section is not declared in the config file, so
            // callers then get null here.
            return (DataAccessSettings)ConfigurationManager.GetSection(SectionName);
        }

        /// <summary>
        /// IsRequired makes the configuration system raise an error when the element is absent from
        /// a declared section.
        /// </summary>
        [ConfigurationProperty("daoManageFactoryProvide", IsRequired = true)]
        public DaoManageFactoryProvideElement DaoManageFactoryProvide
        {
            get { return (DaoManageFactoryProvideElement)this["daoManageFactoryProvide"]; }
        }
    }

    /// <summary>
    /// 数据访问工厂的提供者
    /// </summary>
    public class DaoManageFactoryProvideElement : ConfigurationElement
    {
        /// <summary>IDaoManageFactory 实现类的类型名（含程序集）</summary>
        [ConfigurationProperty("type", IsRequired = true)]
        public string Type
        {
            get { return (string)this["type"]; }
        }

        /// <summary>附加信息：IBatis 配置的资源名与所在程序集文件，以逗号分隔</summary>
        [ConfigurationProperty("append")]
        public string Append
        {
            get { return (string)this["append"]; }
        }
    }
}
