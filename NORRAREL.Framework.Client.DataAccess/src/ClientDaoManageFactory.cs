/*
 * Builds the IBatisNet configuration once, in the constructor, and caches DaoManager instances by
 * context name. The constructor loads an embedded XML config and injects a database element whose
 * property children come from CreateConfig. It then hands the document to DomDaoManagerBuilder,
 * and any exception on the way is passed to ExceptionHelper.HandleException. The default manager
 * is then stored under "SqlMap" for CreateInstance(), while CreateInstance(contextName) lazily
 * adds other contexts to the same dictionary.
 */
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Xml;
using IBatisNet.DataAccess;
using IBatisNet.DataAccess.Configuration;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Data.Configuration;
using NORRAREL.Framework.Data.DataAccess;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.DataAccess
{
    /// <summary>
    /// 构造客户端IBatis配置信息、DaoManager对象。
    /// </summary>
    public class ClientDaoManageFactory : IDaoManageFactory
    {
        /// <summary>
        /// Keyed by context name; the constructor always adds the "SqlMap" entry, so
        /// CreateInstance() can index it directly.
        /// </summary>
        private readonly IDictionary<string, IDaoManager> _daoManagers;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientDaoManageFactory"/> class.
        /// </summary>
        public ClientDaoManageFactory()
        {
            _daoManagers = new Dictionary<string, IDaoManager>();

            DomDaoManagerBuilder domDaoManagerBuilder = new DomDaoManagerBuilder();
            try
            {
                // Append is read as "resourceName,assemblyFile". Part 0 names the manifest
                // resource and part 1 is an assembly path relative to the application base
                // directory, e.g. "a.config,a.dll" opens resource a.config inside a.dll; fewer
                // than two parts throws and lands in the catch.
                string[] appendArray = DataAccessSettings.GetConfig().DaoManageFactoryProvide.Append.Split(',');
                Stream stream = Assembly.LoadFrom(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, appendArray[1])).GetManifestResourceStream(appendArray[0]);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                // A missing resource gives a null stream, leaving the document empty, so both
                // XPath lookups below return null.
                if (stream != null)
                    using (stream)
                        doc.Load(stream);

                XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
                manager.AddNamespace("ibatis", "http://ibatis.apache.org/dataMapper");
                XmlNode node = doc.SelectSingleNode("//ibatis:settings", manager);
                XmlNode setting = doc.SelectSingleNode("//ibatis:provider", manager);
                // Created in the same namespace as the queried nodes, so it matches the rest of
                // the mapper document.
                XmlElement element = doc.CreateElement(null, "database", "http://ibatis.apache.org/dataMapper");
                NameValueCollection config = CreateConfig();
                // Each key becomes a property child, e.g. name="GetDbProviderConnection" with the
                // built connection string as its value.
                foreach (string key in config.Keys)
                {
                    XmlElement element2 = doc.CreateElement(null, "property", "http://ibatis.apache.org/dataMapper");
                    element2.SetAttribute("name", key);
                    element2.SetAttribute("value", config[key]);
                    element.AppendChild(element2);
                }

                // The database element goes inside the settings node, just before provider; a null
                // provider makes InsertBefore append it at the end instead.
                if (node != null)
                    node.InsertBefore(element, setting);

                // Configure must run before DaoManager.GetInstance below, since it sets up the
                // manager that call returns.
                domDaoManagerBuilder.Configure(doc);
            }
            catch (System.Exception e)
            {
                ExceptionHelper.HandleException(new IbatisConfigException("IBatis配置信息错误", e), PolicyEmnu.AppToChiefEngineer);
            }

            // Runs after the catch as well, so the "SqlMap" entry is added even when configuration
            // threw.
            _daoManagers.Add("SqlMap", DaoManager.GetInstance());
        }

        #region IDaoManageFactory Members
        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <returns></returns>
        public IDaoManager CreateInstance()
        {
            return _daoManagers["SqlMap"];
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="contextName">Name of the context.</param>
        /// <returns></returns>
        public IDaoManager CreateInstance(string contextName)
        {
            if (_daoManagers.ContainsKey(contextName))
            {
                return _daoManagers[contextName];
            }

            // First request for a name fetches and caches it; later requests return the cached
            // manager.
            _daoManagers[contextName] = DaoManager.GetInstance(contextName);

            return _daoManagers[contextName];
        }

        /// <summary>
        /// Creates the config.
        /// </summary>
        /// <returns></returns>
        public NameValueCollection CreateConfig()
        {
            // Placeholders are, in order, user, password, data source and database name.
            string connstr = "User ID={0};password={1};Data Source={2};Database={3};Persist Security Info=True";

            // Case-insensitive substring check, so any DatabaseType containing "mysql" also gets
            // the charset suffix.
            if (BaseSettings.Instance().GetString("DatabaseType").ToLower().Contains("mysql"))
            {
                connstr += ";Character Set=utf8";
            }

            // A "host:port" address becomes "host;Port=port", e.g. "db1:3306" gives "Data
            // Source=db1;Port=3306".
            connstr = string.Format(connstr,
                BaseSettings.Instance().GetString("DatabaseUser"),
                BaseSettings.Instance().GetString("DatabasePassword"),
                //地址为“主机:端口”
                BaseSettings.Instance().GetString("DatabaseAddress").Replace(":", ";Port="),
                BaseSettings.Instance().GetString("DatabaseName"));

            string connstr2 = BaseSettings.Instance().GetString("DatabasePassword");

            // These keys become the property names the constructor writes into the injected
            // database element.
            return new NameValueCollection
                       {
                           { "GetDbProviderName", BaseSettings.Instance().GetString("DatabaseProviderType") }, 
                           { "GetDbProviderConnection", connstr }, 
                           { "SqlMapConfigParameters", connstr2 },
                       };
        }

        #endregion
    }
}
