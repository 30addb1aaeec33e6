/*
 * Keeps one lazily created instance over an XML settings document that lists named service
 * entries, each with a name, a secret flag and an address. Construction loads the file named by
 * DbSettingsFileName; if loading throws, it builds an empty document plus two default entries
 * instead. Whenever the stored Version attribute differs from the entry assembly's version, it
 * writes the file back. Service entries are read into a Hashtable on first access to
 * SavedSettings, and Save pushes that table back into the XML through UpdateSavedConnections
 * before writing the file.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace NORRAREL.SecurityCenter.Core
{
    public class ServiceSettings
    {
        /// <summary>
        /// Does attribute not exist
        /// </summary>
        private const string Missing = "*&?$%";
        //single instance object
        private static ServiceSettings _instance;

        /// <summary>
        /// 程序配置初始化ServiceSettings
        /// </summary>
        protected ServiceSettings()
        {
            // Loading runs in the constructor, so each new instance reflects the file as it is at
            // that moment.
            Load();
        }

        #region file properties

        private static string _applicationPath;

        public static string ApplicationPath
        {
            get
            {
                // Resolved once from the app domain base directory. Changing it later does not
                // reset a DbSettingsFileName already computed from the old value.
                if (_applicationPath == null)
                    _applicationPath = AppDomain.CurrentDomain.BaseDirectory;
                return _applicationPath;
            }
            set { _applicationPath = value; }
        }

        public static ServiceSettings Instance
        {
            // Created on first access, which runs Load. After Refresh, the next access builds a
            // new instance.
            get { return _instance ?? (_instance = new ServiceSettings()); }
        }

        private static string _settingsFileName;

        public static string DbSettingsFileName
        {
            get
            {
                if (_settingsFileName == null)
                {
                    // Defaults to ServiceSettings.xml under ApplicationPath, e.g. base directory
                    // C:\App\ gives C:\App\ServiceSettings.xml.
                    _settingsFileName = Path.Combine(ApplicationPath, "ServiceSettings.xml");
                    return _settingsFileName;
                }
                return _settingsFileName;
            }
            set
            {
                // Assigning the same path does nothing. A new path drops the instance so that the
                // next Instance access reads the new file.
                if (value == _settingsFileName)
                    return;

                _settingsFileName = value;
                Refresh();
            }
        }

        public static void Refresh()
        {
            // Only drops the reference. Changes held by the old instance that were never saved are
            // not written.
            _instance = null;
        }
        #endregion

        public void DiscardChanges()
        {
            // Clears the cached table so that SavedSettings rebuilds from the freshly loaded XML
            // instead of returning edited entries.
            _savedServices = null;
            Load();
        }
        #region 基类业务
        /// <summary>
        /// The element that every property and attribute helper reads from and writes to. It is
        /// replaced on each Load.
        /// </summary>
        private XmlElement _rootNode;

        /// <summary>
        /// 程序配置ServiceSettings.xml加载
        /// </summary>
        private void Load()
        {
            var doc = new XmlDocument();
            var entryAssembly = Assembly.GetEntryAssembly();
            // When GetEntryAssembly returns null, the expected version is taken as 1.0.0.0.
            var current = entryAssembly == null ? "1.0.0.0" : entryAssembly.GetName().Version.ToString();
            _rootNode = null;
            try
            {
                var file = DbSettingsFileName;

                // If the configured file is missing, retries the default name under
                // ApplicationPath. If that is also missing or unreadable, doc.Load throws and the
                // catch builds a blank document.
                if (!File.Exists(file))
                    file = ApplicationPath + "\\ServiceSettings.xml";

                doc.Load(file);
            }
            catch
            {
                // Any load failure yields an empty ServiceSettings root and seeds the in-memory
                // table with the default and auth entries. The blank root has no Version, so the
                // Save that follows writes these entries into the XML.
                doc = new XmlDocument();

                var builder = new StringBuilder();

                builder.Append("<?xml version='1.0' encoding='utf-8'?>");
                builder.Append("<ServiceSettings>");
                builder.Append("</ServiceSettings>");

                doc.LoadXml(builder.ToString());

                CreateDefaultServices();
            }

            // Uses the first ServiceSettings element anywhere in the document. A new root element
            // is appended only if none exists.
            _rootNode = (doc.SelectSingleNode("//ServiceSettings") as XmlElement ?? doc.AppendChild(doc.CreateElement("DbSettings")) as XmlElement);

            // A version mismatch, including a file with no Version attribute, stamps the current
            // version, passes every readable and writable property back through its setter, and
            // saves at once.
            if (Version != current)
            {
                FillInMissingSettings(current);

                Save();
            }
        }

        /// <summary>
        /// 卸载并保存XmlDocuement document.Save 配置文件
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Writes the cached service table into the XML first. Afterwards the cache is null, so
            // the next SavedSettings read rebuilds it from the saved nodes.
            UpdateSavedConnections();

            // Always writes to DbSettingsFileName, even when Load read the fallback path.
            if (_rootNode.OwnerDocument != null) _rootNode.OwnerDocument.Save(DbSettingsFileName);

            return true;
        }

        #endregion
        #region 已保存服服务
        /// <summary>
        /// 创建默认服务
        /// </summary>
        private void CreateDefaultServices()
        {
            try
            {
                // Hashtable.Add throws ArgumentException for a name already present, and the catch
                // passes that exception on.
                if (_savedServices == null)
                    _savedServices = new Hashtable();

                var defaultService = new ServiceElement
                {
                    ServiceName = "default",
                    IsSecret = false,
                    ServiceAddress = "http://192.168.9.120:6081/"
                };
                _savedServices.Add(defaultService.ServiceName, defaultService);

                var authService = new ServiceElement
                {
                    ServiceName = "auth",
                    IsSecret = false,
                    ServiceAddress = "http://192.168.9.120:6082/"
                };
                _savedServices.Add(authService.ServiceName, authService);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// 没有设置的参数--用默认值传参数
        /// </summary>
        /// <param name="version"></param>
        private void FillInMissingSettings(string version)
        {
            // Stamping the version first means the Save that follows records it even if no other
            // attribute changes.
            Version = version;

            // Reading each property and writing it back turns defaults into attributes, e.g. a
            // missing FirstTime reads as true and is then written as FirstTime="true".
            // SavedSettings and Instance have no setter and are skipped. The static
            // DbSettingsFileName is assigned its own value, which returns early without calling
            // Refresh.
            foreach (var prop in GetType().GetProperties())
            {
                var getter = prop.GetGetMethod();
                var setter = prop.GetSetMethod();

                if (getter != null && setter != null)
                {
                    object[] param = { getter.Invoke(this, null) };
                    setter.Invoke(this, param);
                }
            }
        }

        /// <summary>
        /// Cache of ServiceElement objects keyed by service name. Null means it must be rebuilt
        /// from the XML on the next access.
        /// </summary>
        private Hashtable _savedServices;

        /// <summary>
        /// 返回保存服务列表
        /// </summary>
        public Hashtable SavedSettings
        {
            get
            {
                if (_savedServices == null)
                {
                    _savedServices = new Hashtable();
                    // Elements whose ServiceElement construction throws are skipped. A later
                    // element with the same name replaces an earlier one, because the indexer is
                    // used rather than Add.
                    foreach (XmlNode child in _rootNode.GetElementsByTagName("ServiceSettings"))
                    {
                        try
                        {
                            var pvd = new ServiceElement(child);

                            _savedServices[pvd.ServiceName] = pvd;
                        }
                        catch
                        {

                        }
                    }
                }

                return _savedServices;
            }
        }

        /// <summary>
        /// 清除已存配置文件 重新加载所有配置文件  删除所有---return
        /// 添加应用配置文件 并储存文档 doc.Save
        /// </summary>
        public void UpdateSavedConnections()
        {
            // Nothing to sync when the table was never loaded or has already been written, so the
            // XML stays as it was read.
            if (_savedServices == null) return;

            var root = _rootNode;
            var nodes = _rootNode.GetElementsByTagName("ServiceSettings");

            // Nodes are collected first and removed afterwards, because the list from
            // GetElementsByTagName is live and would change during the loop.
            var removeList = new ArrayList();

            foreach (var n in nodes)
            {
                var xmlNode = (XmlNode)n;
                // A node whose name is not in the table is dropped, e.g. removing the auth entry
                // from SavedSettings removes its element on the next Save. A node without
                // serviceName reads as the Missing text.
                var serviceName = GetAttribute(xmlNode, "serviceName", Missing);
                if (!SavedSettings.ContainsKey(serviceName))
                    removeList.Add(xmlNode);
            }


            foreach (var item in removeList)
            {
                root.RemoveChild((XmlNode)item);
            }

            foreach (ServiceElement serviceElement in _savedServices.Values)
            {
                // Single quotes in the name are replaced before the name is placed inside the
                // quoted XPath literal. The search looks only at direct ServiceSettings children
                // of the root.
                var searchString = "ServiceSettings[@serviceName='" + serviceElement.ServiceName.Replace("'", "&apos;") + "']";

                var node = _rootNode.SelectSingleNode(searchString);

                if (node == null)
                {
                    // Entries without a matching element get a new child element, which the
                    // attribute writes below then fill in.
                    if (_rootNode.OwnerDocument != null) node = root.AppendChild(_rootNode.OwnerDocument.CreateNode(XmlNodeType.Element, "ServiceSettings", null));
                }
                else
                {
                    removeList.Clear();

                    foreach (var child in removeList)
                    {
                        node.RemoveChild((XmlNode)child);
                    }
                }

                // Attributes are overwritten in place, so an existing element keeps any other
                // attributes it already had.
                SetAttribute(node, "serviceName", serviceElement.ServiceName);
                SetAttribute(node, "isSecret", serviceElement.IsSecret.ToString());
                // Only the address goes through the secret-aware overload. When IsSecret is true
                // it is stored as transformed by SecretUtility.DesEncrypt; otherwise it is stored
                // as given.
                SetAttribute(node, "serviceAddress", serviceElement.ServiceAddress, serviceElement.IsSecret);
            }
            // Clears the cache so that later reads reflect the written XML, which means
            // SavedSettings returns newly built objects after a Save.
            _savedServices = null;

        }
        #endregion
        #region xml readers/writers

        /// <summary>
        /// Does nothing for a null node. Otherwise it overwrites the attribute or creates it.
        /// </summary>
        internal static void SetAttribute(XmlNode parentNode, string name, string value)
        {
            if (parentNode != null)
            {
                GetOrCreateAttribute(parentNode, name).Value = value;
            }
        }

        internal static void SetAttribute(XmlNode parentNode, string name, string value, bool isSecret)
        {
            if (parentNode != null)
            {
                GetOrCreateAttribute(parentNode, name).Value = isSecret ? SecretUtility.DesEncrypt(value) : value;
            }
        }

        /// <summary>
        /// Returns the fallback both when the attribute is absent and when bool.TryParse rejects
        /// its text, e.g. "yes" yields notFoundValue.
        /// </summary>
        internal static bool GetAttribute(XmlNode parentNode, string name, bool notFoundValue)
        {
            if (parentNode != null && parentNode.Attributes != null)
            {
                var value = parentNode.Attributes[name];

                if (value != null && bool.TryParse(value.Value, out var result))
                {
                    return result;
                }
            }

            return notFoundValue;
        }

        /// <summary>
        /// An attribute that exists with empty text returns the empty string, not the fallback.
        /// </summary>
        internal static string GetAttribute(XmlNode parentNode, string name, string notFoundValue)
        {
            if (parentNode != null && parentNode.Attributes != null)
            {
                var value = parentNode.Attributes[name];

                if (value != null)
                {
                    return value.Value;
                }
            }

            return notFoundValue;
        }

        /// <summary>
        /// Text that int.TryParse rejects, such as "12a" or a number beyond the int range, returns
        /// notFoundValue.
        /// </summary>
        internal static int GetAttribute(XmlNode parentNode, string name, int notFoundValue)
        {
            if (parentNode != null && parentNode.Attributes != null)
            {
                var value = parentNode.Attributes[name];
                if (value != null && int.TryParse(value.Value, out var result))
                {
                    return result;
                }
            }

            return notFoundValue;
        }

        /// <summary>
        /// Decoding applies only to an attribute that is present. The fallback is returned
        /// unchanged even when isSecret is true.
        /// </summary>
        internal static string GetAttribute(XmlNode parentNode, string name, string notFoundValue, bool isSecret)
        {
            if (parentNode != null && parentNode.Attributes != null)
            {
                var value = parentNode.Attributes[name];

                if (value != null)
                {
                    if (!isSecret)
                    {
                        return value.Value;
                    }

                    return SecretUtility.DesDecrypt(value.Value);
                }
            }

            return notFoundValue;
        }

        /// <summary>
        /// Returns the existing attribute or appends a new empty one. It returns null when the node
        /// is null, has no attribute collection or has no owner document.
        /// </summary>
        private static XmlAttribute GetOrCreateAttribute(XmlNode parentNode, string name)
        {
            if (parentNode == null)
            {
                return null;
            }

            XmlAttribute att = null;

            if (parentNode.Attributes != null)
            {
                att = parentNode.Attributes[name];

                if (att == null)
                {
                    if (parentNode.OwnerDocument != null) att = parentNode.Attributes.Append(parentNode.OwnerDocument.CreateAttribute(name));
                }
            }
            return att;
        }

        #endregion

        #region properties

        /// <summary>
        /// 配置文件版本号
        /// </summary>
        public string Version
        {
            get { return GetAttribute(_rootNode, "Version", Missing); }
            set { SetAttribute(_rootNode, "Version", value); }
        }

        /// <summary>
        /// 配置信息是否加载
        /// </summary>
        public bool FirstLoad
        {
            // Only the exact text "true" reads as true, so "True" gives false. An absent attribute
            // reads as true.
            get { return GetAttribute(_rootNode, "FirstTime", "true") == "true"; }
            set { SetAttribute(_rootNode, "FirstTime", value ? "true" : "false"); }
        }

        #endregion
    }
}
