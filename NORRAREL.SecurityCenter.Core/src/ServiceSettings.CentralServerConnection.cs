/*
 * Loads the service endpoint settings from the XML file
 * NORRAREL.SecurityCenter.Core.dll.serviceConfig, whose root element CentralServerConnection holds
 * one serviceConnection element per service. The instance is created lazily, and its constructor
 * runs Load. Load reads the file or falls back to an empty document with default services, then
 * stamps and saves the file when the stored version differs from the entry assembly's version.
 * SavedSettings parses the service nodes into a name-keyed Hashtable of ServiceElement on first
 * use. Save writes that table back into the XML, encrypting secret addresses, saves the file and
 * empties the cache. Refresh, or changing DbSettingsFileName, drops the instance so the next
 * Instance call reloads.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using NORRAREL.SecurityCenter.GlobalModel;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 配置文件
    /// </summary>
    public class ServiceSettings
    {
        #region 配置模块基础信息
        #region 配置实例
        private static ServiceSettings _instance;
        /// <summary>
        /// A null value means the table has not been parsed yet. SavedSettings and
        /// CreateDefaultServices fill it, and UpdateSavedConnections and DiscardChanges reset it to
        /// null.
        /// </summary>
        private Hashtable _savedServices;
        private XmlElement _rootNode;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        protected ServiceSettings()
        {
            Load();
        }
        #endregion

        #region 应用程序路径
        /// <summary>
        /// 应用程序路径
        /// </summary>
        public static string ApplicationPath
        {
            // Resolved lazily from the domain base directory. Because DbSettingsFileName is cached
            // separately, changing this after that name was computed does not move the settings
            // file.
            get
            {
                if (_applicationPath == null)
                {
                    _applicationPath = AppDomain.CurrentDomain.BaseDirectory;
                }
                return _applicationPath;
            }
            set
            {
                _applicationPath = value;
            }
        }
        private static string _applicationPath;
        #endregion

        #region 实例属性
        /// <summary>
        /// 实例
        /// </summary>
        public static ServiceSettings Instance
        {
            get { return _instance ?? (_instance = new ServiceSettings()); }
        }
        #endregion

        #region 设置文件完整路径
        /// <summary>
        /// 设置完整路径
        /// </summary>
        public static string DbSettingsFileName
        {
            get
            {
                if (_settingsFileName == null)
                {
                    _settingsFileName = Path.Combine(ApplicationPath, "NORRAREL.SecurityCenter.Core.dll.serviceConfig");
                    return _settingsFileName;
                }
                return _settingsFileName;
            }
            set
            {
                // Assigning the same name does nothing. A new name discards the instance, and only
                // the next Instance call reads the new file.
                if (value == _settingsFileName)
                    return;
                _settingsFileName = value;
                Refresh();
            }
        }
        private static string _settingsFileName;
        #endregion
        #endregion

        #region 刷新配置文件
        /// <summary>
        /// 刷新配置文件
        /// </summary>
        public static void Refresh()
        {
            // Nothing is reloaded here. Objects that already hold the old instance, such as the
            // one ServiceConfigs captured, keep using it.
            _instance = null;
        }
        #endregion

        #region 抛弃改变
        /// <summary>
        /// Drops in-memory service edits and re-reads the file. Like any Load, this can also save
        /// the file if the versions differ.
        /// </summary>
        public void DiscardChanges()
        {
            _savedServices = null;
            Load();
        }
        #endregion

        #region 加载和创建新的配置
        /// <summary>
        /// 加载和创建新的配置
        /// </summary>
        private void Load()
        {
            #region 初始化配置
            var settings = new XmlDocument();
            Assembly entry = Assembly.GetEntryAssembly();
            // GetEntryAssembly can return null, for example in some hosted processes. In that case
            // a fixed marker string is used as the version.
            string entryVersion = entry == null ? "NoKnownEntryAssembly" : entry.GetName().Version.ToString();
            _rootNode = null;
            #endregion

            #region 加载默认配置
            try
            {
                string fileName = DbSettingsFileName;
                if (!File.Exists(fileName))
                {
                    // If the configured path does not exist, for example a custom
                    // DbSettingsFileName, the default file name under ApplicationPath is tried.
                    // That path is joined without a separator, relying on the base directory
                    // ending with one.
                    fileName = ApplicationPath + "NORRAREL.SecurityCenter.Core.dll.serviceConfig";
                }
                settings.Load(fileName);
            }
            catch (Exception e)
            {
                settings = new XmlDocument();
                var xmlBaseContent = new StringBuilder();
                xmlBaseContent.Append("<?xml version=\"1.0\"?>");
                xmlBaseContent.Append("<CentralServerConnection version=\"\" firstLoad=\"true\">");
                xmlBaseContent.Append("</CentralServerConnection>");
                settings.LoadXml(xmlBaseContent.ToString());
                // The defaults go only into the in-memory table. Because the fallback document has
                // an empty version, which never equals entryVersion, the Save below writes them
                // out as serviceConnection nodes.
                CreateDefaultServices();
            }
            #endregion

            #region 设置路径
            // Uses the existing root element or appends a new one if the loaded document lacks it.
            _rootNode =
                settings.SelectSingleNode("CentralServerConnection") as XmlElement ??
                settings.AppendChild(settings.CreateElement("CentralServerConnection", null)) as XmlElement;
            if (Version != entryVersion)
            {
                FillInMissingSettings(entryVersion);
                Save();
            }
            #endregion
        }

        #endregion

        #region 创建默认服务
        /// <summary>
        /// 创建默认服务
        /// </summary>
        private void CreateDefaultServices()
        {
            try
            {
                if (_savedServices == null)
                {
                    _savedServices = new Hashtable();
                }
                // Both defaults are non-secret, so their addresses are written to the file in
                // plain text.
                ServiceElement element = new ServiceElement { ServiceName = ServiceAddress.Authorization, IsSecret = false, ServiceAddress = ConfigGlobalVariables.ApiUrl };
                _savedServices.Add(element.ServiceName, element);
                element = new ServiceElement { ServiceName = ServiceAddress.ClientSetting, IsSecret = false, ServiceAddress = ConfigGlobalVariables.ClientSettingApiUrl };
                _savedServices.Add(element.ServiceName, element);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 填充丢失的配置
        /// <summary>
        /// 填充丢失的配置
        /// </summary>
        /// <param name="version"></param>
        private void FillInMissingSettings(string version)
        {
            // 用默认值设置配置
            Version = version;
            // Writes every public read-write property back to itself, which makes SetAttribute
            // create any missing attributes. For example, a file without firstLoad gets
            // firstLoad="true", because the getter returns true when it is absent. The static
            // ApplicationPath and DbSettingsFileName are included too, and DbSettingsFileName's
            // setter sees its own value and returns without triggering Refresh.
            PropertyInfo[] actualProperties = GetType().GetProperties();
            foreach (PropertyInfo actualProperty in actualProperties)
            {
                MethodInfo getter = actualProperty.GetGetMethod();
                MethodInfo setter = actualProperty.GetSetMethod();
                if (getter != null && setter != null)
                {
                    setter.Invoke(this, new object[] { getter.Invoke(this, null) });
                }
            }
        }
        #endregion

        #region 保存修改
        /// <summary>
        /// 保存修改
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // 同步内存设置
            UpdateSavedConnections();
            // The table is synchronised first and then the whole document is written. The result
            // is always true when nothing throws, and file errors propagate to the caller.
            if (_rootNode.OwnerDocument != null) _rootNode.OwnerDocument.Save(DbSettingsFileName);
            return true;
        }
        #endregion

        #region 连接
        #region SavedServices(数据兼容)
        /// <summary>
        /// SavedServices(数据兼容)
        /// </summary>
        public Hashtable SavedSettings
        {
            // Each serviceConnection element at any depth becomes a ServiceElement. Nodes whose
            // parsing throws, such as a secret address that is not valid Base64, are silently
            // skipped. Where names repeat, the later node wins.
            get
            {
                if (_savedServices == null)
                {
                    _savedServices = new Hashtable();
                    XmlNodeList savedServicesList = _rootNode.GetElementsByTagName("serviceConnection");
                    foreach (XmlNode node in savedServicesList)
                    {
                        try
                        {
                            var element = new ServiceElement(node);
                            _savedServices[element.ServiceName] = element;
                        }
                        catch
                        {
                        }
                    }
                }
                return _savedServices;
            }
        }

        #endregion

        #region 更新保存配置
        /// <summary>
        /// 更新保存配置
        /// </summary>
        public void UpdateSavedConnections()
        {
            // If nothing was ever read or added, the XML is left as it is.
            if (_savedServices == null)
                return;
            XmlElement menuStrip = _rootNode;
            XmlNodeList savedServicesList = _rootNode.GetElementsByTagName("serviceConnection");
            // Nodes are collected first and removed afterwards, because the list from
            // GetElementsByTagName is live and would change while being iterated.
            var nodesToRemove = new ArrayList();
            foreach (XmlNode node in savedServicesList)
            {
                string serviceName = GetAttribute(node, "serviceName", "");
                // At this point the cache is non-null, so this checks the in-memory table. Nodes
                // for names deleted from the table are dropped.
                if (!SavedSettings.ContainsKey(serviceName))
                    nodesToRemove.Add(node);
            }
            foreach (XmlNode node in nodesToRemove)
            {
                menuStrip.RemoveChild(node);
            }
            foreach (ServiceElement element in _savedServices.Values)
            {
                string xPath = "serviceConnection[@serviceName = '" + element.ServiceName.Replace("'", "''") + "']";
                XmlNode elementNode = _rootNode.SelectSingleNode(xPath);
                if (elementNode == null)
                {
                    // A service with no matching node gets a new, empty serviceConnection element.
                    if (_rootNode.OwnerDocument != null) elementNode = menuStrip.AppendChild(_rootNode.OwnerDocument.CreateNode(XmlNodeType.Element, "serviceConnection", null));
                }
                else
                {
                    nodesToRemove.Clear();
                    foreach (XmlNode node in nodesToRemove)
                    {
                        elementNode.RemoveChild(node);
                    }
                }
                // Only these three attributes are written. keepAliveTimeout, timeout and ipAddress
                // keep their existing values on old nodes and are absent on new ones, where the
                // constructor falls back to defaults.
                SetAttribute(elementNode, "serviceName", element.ServiceName);
                SetAttribute(elementNode, "isSecret", element.IsSecret.ToString());
                SetAttribute(elementNode, "serviceAddress", element.ServiceAddress, element.IsSecret);
            }
            // The cache is cleared so the next SavedSettings read re-parses the updated XML.
            // Elements held elsewhere then no longer belong to the live table.
            _savedServices = null;
        }

        #endregion
        #endregion

        #region XML获取和赋值动作
        /// <summary>
        /// 赋值(明文)
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        internal static void SetAttribute(XmlNode parentNode, string name, string value)
        {
            // A null node is ignored.
            if (parentNode != null)
                GetOrCreateAttribute(parentNode, name).Value = value;
        }

        /// <summary>
        /// 赋值(密文)
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="isSecret"></param>
        internal static void SetAttribute(XmlNode parentNode, string name, string value, bool isSecret)
        {
            // Secret values pass through DesEncrypt, which turns null or empty into an empty
            // string.
            if (parentNode != null)
                GetOrCreateAttribute(parentNode, name).Value = isSecret ? SecretUtility.DesEncrypt(value) : value;
        }

        /// <summary>
        /// 读取默认值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="notFoundValue"></param>
        /// <returns></returns>
        internal static bool GetAttribute(XmlNode parentNode, string name, bool notFoundValue)
        {
            // Boolean.TryParse accepts "True" or "false" in any case, which matches bool.ToString
            // as written for isSecret. A value such as "yes" falls back to notFoundValue.
            if (parentNode != null && parentNode.Attributes != null)
            {
                XmlAttribute attribute = parentNode.Attributes[name];
                bool value;
                if (attribute != null && Boolean.TryParse(attribute.Value, out value))
                    return value;
            }
            return notFoundValue;
        }

        /// <summary>
        /// 读取默认值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="notFoundValue"></param>
        /// <returns></returns>
        internal static string GetAttribute(XmlNode parentNode, string name, string notFoundValue)
        {
            if (parentNode != null && parentNode.Attributes != null)
            {
                XmlAttribute attribute = parentNode.Attributes[name];
                if (attribute != null)
                    return attribute.Value;
            }
            return notFoundValue;
        }

        /// <summary>
        /// 读取默认值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="notFoundValue"></param>
        /// <returns></returns>
        internal static int GetAttribute(XmlNode parentNode, string name, int notFoundValue)
        {
            // Values that do not parse fall back to notFoundValue. For example, timeout="abc"
            // yields the caller's 1000000.
            if (parentNode != null && parentNode.Attributes != null)
            {
                XmlAttribute attribute = parentNode.Attributes[name];
                int value;
                if (attribute != null && Int32.TryParse(attribute.Value, out value))
                    return value;
            }
            return notFoundValue;
        }

        /// <summary>
        /// 读取默认值(密文)
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="notFoundValue"></param>
        /// <param name="isSecret"></param>
        /// <returns></returns>
        internal static string GetAttribute(XmlNode parentNode, string name, string notFoundValue, bool isSecret)
        {
            if (parentNode != null && parentNode.Attributes != null)
            {
                XmlAttribute attribute = parentNode.Attributes[name];
                if (attribute != null)
                {
                    // An attribute that exists but is empty decrypts to an empty string, not to
                    // notFoundValue.
                    if (!isSecret)
                        return attribute.Value;
                    return SecretUtility.DesDecrypt(attribute.Value);
                }
            }
            return notFoundValue;
        }

        /// <summary>
        /// 获取已存在的节点，无则创建
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private static XmlAttribute GetOrCreateAttribute(XmlNode parentNode, string name)
        {
            // Returns null when the node has no attribute collection or no owner document.
            // Otherwise it returns the existing attribute or a newly appended one.
            if (parentNode == null)
                return null;
            XmlAttribute attribute = null;
            if (parentNode.Attributes != null)
            {
                // 存在则直接返回节点对象
                attribute = parentNode.Attributes[name];
                if (attribute == null)
                {
                    if (parentNode.OwnerDocument != null) attribute = parentNode.Attributes.Append(parentNode.OwnerDocument.CreateAttribute(name));
                }
            }
            return attribute;
        }
        #endregion

        #region 版本信息
        /// <summary>
        /// 版本信息
        /// </summary>
        public string Version
        {
            get
            {
                return GetAttribute(_rootNode, "version", "");
            }
            set
            {
                SetAttribute(_rootNode, "version", value);
            }
        }
        #endregion

        #region 首次加载
        /// <summary>
        /// 首次加载
        /// </summary>
        public bool FirstLoad
        {
            // Only the exact text "true" counts, so firstLoad="True" reads as false. A missing
            // attribute reads as true.
            get { return GetAttribute(_rootNode, "firstLoad", "true") == "true"; }
            set { SetAttribute(_rootNode, "firstLoad", value ? "true" : "false"); }
        }
        #endregion
    }
}
