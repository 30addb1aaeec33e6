/*
 * Reads application settings through ConfigurationManager and edits the running program's own XML
 * config file on disk. Each editing method loads a fresh XmlDocument through LoadConfigDoc, which
 * derives the file name from the entry assembly and the ConfigFileType and stores it in docName.
 * It then finds the configuration root and changes one add element matched by its key attribute.
 * Finally it writes the whole document back to docName through SaveConfigDoc.
 */
namespace C5.Framework.Client.Updater.Service
{
    using System;
    using System.Configuration;
    using System.Reflection;
    using System.Xml;

    public class ConfigOperaHelper
    {
        /// <summary>
        /// Set by LoadConfigDoc and read by SaveConfigDoc within the same edit call, so the save
        /// targets the file the document was loaded from.
        /// </summary>
        private string docName;
        /// <summary>
        /// Only one instance is cached. Instance(type) replaces it when a different type is
        /// requested, while Instance() returns whatever is cached, whichever type it was built for.
        /// </summary>
        private static ConfigOperaHelper _instance;
        private ConfigFileType configType;
        private XmlNode node;

        private ConfigOperaHelper(ConfigFileType configFileType)
        {
            this.docName = string.Empty;
            this.configType = configFileType;
        }

        /// <summary>
        /// Reads ConfigurationManager.AppSettings rather than the file this class edits, so
        /// configType plays no part here; a missing key yields null.
        /// </summary>
        public string GetValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        public static ConfigOperaHelper Instance()
        {
            if (_instance == null)
            {
                _instance = new ConfigOperaHelper(ConfigFileType.WebConfig);
            }
            return _instance;
        }

        public static ConfigOperaHelper Instance(ConfigFileType configFileType)
        {
            if ((_instance == null) || (_instance.configType != configFileType))
            {
                _instance = new ConfigOperaHelper(configFileType);
            }
            return _instance;
        }

        /// <summary>
        /// AppConfig maps to the entry assembly name plus ".config", and every other type maps to
        /// the name plus ".exe.config". The relative name resolves against the current working
        /// directory. Failures are only logged, so cfgDoc stays empty and the caller then finds no
        /// configuration node and throws InvalidOperationException.
        /// </summary>
        private void LoadConfigDoc(XmlDocument cfgDoc)
        {
            try
            {
                Logger.WriteLog("ConfigType:" + this.configType + "   ConfigFileType.AppConfig " + ConfigFileType.AppConfig);
                if (this.configType == ConfigFileType.AppConfig)
                {
                    string name = Assembly.GetEntryAssembly().GetName().Name;
                    this.docName = name + ".config";
                }
                else
                {
                    Logger.WriteLog("StationCodeList:" + ConfigurationManager.AppSettings["StationCodeList"]);
                    string name = Assembly.GetEntryAssembly().GetName().Name;
                    this.docName = name + ".exe.config";
                    Logger.WriteLog("docName:" + this.docName);
                }
                // A null XmlResolver stops Load from fetching any external DTD or entity the file
                // refers to.
                cfgDoc.XmlResolver = null;
                cfgDoc.Load(this.docName);
            }
            catch (Exception exception)
            {
                Logger.WriteLog(exception.Message);
            }
        }

        /// <summary>
        /// Updates only an existing add element; when the key is absent, nothing is saved and no
        /// error is raised. The "//" path searches the whole document, and a key containing a
        /// single quote makes the XPath expression invalid and throws.
        /// </summary>
        public void ModifyElement(string elementKey, string elementValue)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                this.LoadConfigDoc(cfgDoc);
                this.node = cfgDoc.SelectSingleNode("//configuration");
                if (this.node == null)
                {
                    throw new InvalidOperationException("config结构错误");
                }
                XmlElement element = (XmlElement) this.node.SelectSingleNode("//add[@key='" + elementKey + "']");
                if (element != null)
                {
                    element.SetAttribute("value", elementValue);
                    this.SaveConfigDoc(cfgDoc, this.docName);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the first add element with the key from whatever parent holds it, then saves; a
        /// missing key leaves the file untouched.
        /// </summary>
        public void RemoveElement(string elementKey)
        {
            try
            {
                XmlDocument cfgDoc = new XmlDocument();
                this.LoadConfigDoc(cfgDoc);
                this.node = cfgDoc.SelectSingleNode("//configuration");
                if (this.node == null)
                {
                    throw new InvalidOperationException("config结构错误");
                }
                if (this.node.SelectSingleNode("//add[@key='" + elementKey + "']") != null)
                {
                    XmlNode oldChild = this.node.SelectSingleNode("//add[@key='" + elementKey + "']");
                    oldChild.ParentNode.RemoveChild(oldChild);
                    this.SaveConfigDoc(cfgDoc, this.docName);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Overwrites the file with the whole document, indented; with a null encoding,
        /// XmlTextWriter writes UTF-8.
        /// </summary>
        private void SaveConfigDoc(XmlDocument cfgDoc, string cfgDocPath)
        {
            try
            {
                XmlTextWriter w = new XmlTextWriter(cfgDocPath, null);
                w.Formatting = Formatting.Indented;
                cfgDoc.WriteTo(w);
                w.Flush();
                w.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds an element only when the key is absent, so an existing key keeps its old value and
        /// changing it needs ModifyElement.
        /// </summary>
        public void SetValue(string key, string value)
        {
            XmlDocument cfgDoc = new XmlDocument();
            this.LoadConfigDoc(cfgDoc);
            this.node = cfgDoc.SelectSingleNode("//configuration");
            if (this.node == null)
            {
                throw new InvalidOperationException("config结构错误");
            }
            try
            {
                if (this.node.SelectSingleNode("//add[@key='" + key + "']") == null)
                {
                    XmlElement newChild = cfgDoc.CreateElement("add");
                    newChild.SetAttribute("key", key);
                    newChild.SetAttribute("value", value);
                    // Looked up as a direct child of configuration and appended when missing. For
                    // example, a file holding only <configuration/> gains an appSettings element
                    // containing the new add.
                    XmlNode appSettings = this.node.SelectSingleNode("appSettings");
                    if (appSettings == null)
                    {
                        appSettings = this.node.AppendChild(cfgDoc.CreateElement("appSettings"));
                    }
                    appSettings.AppendChild(newChild);
                    this.SaveConfigDoc(cfgDoc, this.docName);
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
