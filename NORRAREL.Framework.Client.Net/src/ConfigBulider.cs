/*
 * Loads service entries from WcfConfig.xml in the application base directory into a static list.
 * It turns those entries into WCF bindings and addresses for client proxies and for service hosts.
 * The static constructor fills the list once. SetIP and SetYM rebuild the list while rewriting
 * each Address through IPManageHelper and saving the file. SetXMLIP and SetXMLYM do a similar
 * rewrite on encrypted attribute values in ServiceSettings.xml and leave the list alone. Lookups
 * scan the list and fall back to the "Default" binding name, except GetClientAddress, which throws
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.WcfExtensions;
using SecretUtility = NORRAREL.SecurityCenter.Core.SecretUtility;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 帮助配置文件绑定的类
    /// </summary>
    public static class ConfigBulider
    {
        //wcf配置信息
        private static List<WcfConfigInfo> WcfConfigs;

        /// <summary>
        /// Runs before the first use of the class. The list is created before the file is read. If
        /// a Service element fails to parse and HandleException returns, the entries read before it
        /// stay in the list and the rest are missing.
        /// </summary>
        static ConfigBulider()
        {
            try
            {
                WcfConfigs = new List<WcfConfigInfo>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WcfConfig.xml"));
                // This is an absolute path, so only Service elements under Services under a
                // WcfConfig root are read.
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/WcfConfig/Services/Service");

                if (xmlNodeList != null && xmlNodeList.Count > 0)
                {
                    for (int i = 0; i < xmlNodeList.Count; i++)
                    {
                        // Each of the five child elements must exist and hold text.
                        // FirstChild.Value on a missing or empty element throws, which ends the
                        // loop.
                        WcfConfigInfo wcfConfigInfo = new WcfConfigInfo()
                        {
                            ServiceTypeName = xmlNodeList[i].SelectSingleNode("ServiceTypeName").FirstChild.Value,
                            Address = xmlNodeList[i].SelectSingleNode("Address").FirstChild.Value,
                            ModelName = xmlNodeList[i].SelectSingleNode("ModelName").FirstChild.Value,
                            BindingName = xmlNodeList[i].SelectSingleNode("BindingName").FirstChild.Value,
                            ServiceInterfaceTypeName = xmlNodeList[i].SelectSingleNode("ServiceInterfaceTypeName").FirstChild.Value
                        };

                        WcfConfigs.Add(wcfConfigInfo);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Core.ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Rebuilds WcfConfigs from WcfConfig.xml with every Address passed through
        /// IPManageHelper.ProccessAddress, and writes the new addresses back into the file.
        /// ChannelFactoryCreator's cache is only added to, so factories already built for a model
        /// and contract keep their old address.
        /// </summary>
        public static void SetIP()
        {
            try
            {
                // The list is replaced before the file is read. If reading fails, lookups see an
                // empty or partial list until the next successful load.
                WcfConfigs = new List<WcfConfigInfo>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WcfConfig.xml"));
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/WcfConfig/Services/Service");

                if (xmlNodeList != null && xmlNodeList.Count > 0)
                {
                    for (int i = 0; i < xmlNodeList.Count; i++)
                    {
                        string address = xmlNodeList[i].SelectSingleNode("Address").FirstChild.Value;
                        address = IPManageHelper.ProccessAddress(address);
                        // Setting InnerXml replaces the old text with the new address, and Save
                        // below persists that change.
                        XmlElement nodeAddress = (XmlElement)xmlNodeList[i].SelectSingleNode("Address");
                        nodeAddress.InnerXml = address;
                        WcfConfigInfo wcfConfigInfo = new WcfConfigInfo()
                        {
                            ServiceTypeName = xmlNodeList[i].SelectSingleNode("ServiceTypeName").FirstChild.Value,
                            Address = address,
                            ModelName = xmlNodeList[i].SelectSingleNode("ModelName").FirstChild.Value,
                            BindingName = xmlNodeList[i].SelectSingleNode("BindingName").FirstChild.Value,
                            ServiceInterfaceTypeName = xmlNodeList[i].SelectSingleNode("ServiceInterfaceTypeName").FirstChild.Value
                        };

                        WcfConfigs.Add(wcfConfigInfo);
                    }
                    // The file is saved only after every Service element has been processed, so a
                    // failure partway leaves the file on disk unchanged.
                    xmlDoc.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WcfConfig.xml"));
                }
            }
            catch (System.Exception ex)
            {
                Core.ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Rewrites encrypted values in ServiceSettings.xml. For each qualifying element, the third
        /// attribute is DES-decrypted with SecretUtility, passed through
        /// IPManageHelper.ProccessAddress, re-encrypted and stored back. The file is then saved.
        /// WcfConfigs is not touched, and errors are only logged.
        /// </summary>
        public static void SetXMLIP()
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceSettings.xml");
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);
                XmlElement root = xmlDoc.DocumentElement;

                // A relative SelectNodes on the document matches the root element only when it is
                // named ServiceSettings. The inner query then takes that root's child elements of
                // the same name.
                XmlNodeList nodeList = xmlDoc.SelectNodes("ServiceSettings");

                foreach (XmlNode node in nodeList)
                {
                    XmlNodeList childTable = node.SelectNodes("ServiceSettings");

                    foreach (XmlNode tableNode in childTable)
                    {

                        XmlAttributeCollection attrList = tableNode.Attributes;

                        // Attributes are read by position, not by name. An element whose second
                        // attribute is exactly "False" is skipped. Any other element needs at
                        // least three attributes, or it throws and aborts the whole rewrite before
                        // Save.
                        if (attrList.Item(1).Value == "False")
                        {
                            //链接不是数据库
                            continue;
                        }
                        string sConnectionString = attrList.Item(2).Value;
                        string deString = SecretUtility.DesDecrypt(sConnectionString);

                        string replacedStr = IPManageHelper.ProccessAddress(deString);
                        string es = SecretUtility.DesEncrypt(replacedStr);
                        Logger.Write(
                            "原加密地址" + sConnectionString + "加密后地址" + es);
                        attrList.Item(2).Value = es;
                    }
                }
                // The file is saved once, after all elements, so any exception above leaves it
                // unchanged.
                xmlDoc.Save(path);
            }
            catch (System.Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// Does the same rebuild and save as SetIP, except that each Address goes through
        /// IPManageHelper.ProccessIPAddress.
        /// </summary>
        public static void SetYM()
        {
            try
            {
                WcfConfigs = new List<WcfConfigInfo>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WcfConfig.xml"));
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/WcfConfig/Services/Service");

                if (xmlNodeList != null && xmlNodeList.Count > 0)
                {
                    for (int i = 0; i < xmlNodeList.Count; i++)
                    {
                        string address = xmlNodeList[i].SelectSingleNode("Address").FirstChild.Value;
                        address = IPManageHelper.ProccessIPAddress(address);
                        XmlElement nodeAddress = (XmlElement)xmlNodeList[i].SelectSingleNode("Address");
                        nodeAddress.InnerXml = address;
                        WcfConfigInfo wcfConfigInfo = new WcfConfigInfo()
                        {
                            ServiceTypeName = xmlNodeList[i].SelectSingleNode("ServiceTypeName").FirstChild.Value,
                            Address = address,
                            ModelName = xmlNodeList[i].SelectSingleNode("ModelName").FirstChild.Value,
                            BindingName = xmlNodeList[i].SelectSingleNode("BindingName").FirstChild.Value,
                            ServiceInterfaceTypeName = xmlNodeList[i].SelectSingleNode("ServiceInterfaceTypeName").FirstChild.Value
                        };

                        WcfConfigs.Add(wcfConfigInfo);
                    }
                    xmlDoc.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WcfConfig.xml"));
                }
            }
            catch (System.Exception ex)
            {
                Core.ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Does the same ServiceSettings.xml rewrite as SetXMLIP, using
        /// IPManageHelper.ProccessIPAddress and without logging each replacement.
        /// </summary>
        public static void SetXMLYM()
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceSettings.xml");
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);
                XmlElement root = xmlDoc.DocumentElement;

                XmlNodeList nodeList = xmlDoc.SelectNodes("ServiceSettings");

                foreach (XmlNode node in nodeList)
                {
                    XmlNodeList childTable = node.SelectNodes("ServiceSettings");

                    foreach (XmlNode tableNode in childTable)
                    {

                        XmlAttributeCollection attrList = tableNode.Attributes;

                        if (attrList.Item(1).Value == "False")
                        {
                            //链接不是数据库
                            continue;
                        }
                        string sConnectionString = attrList.Item(2).Value;
                        string deString = SecretUtility.DesDecrypt(sConnectionString);

                        string replacedStr = IPManageHelper.ProccessIPAddress(deString);
                        string es = SecretUtility.DesEncrypt(replacedStr);
                        attrList.Item(2).Value = es;
                    }
                }
                xmlDoc.Save(path);
            }
            catch (System.Exception ex)
            {
                Logger.Write(ex);
            }
        }

        #region Wcf配置
        /// <summary>
        /// 获得服务端绑定信息
        /// </summary>
        /// <param name="serviceTypeName"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public static Binding GetServiceBinding(string serviceTypeName, string address)
        {
            // The service host factories call this with the implementing type's full name and the
            // base address string. The loop never breaks, so when several entries match, the last
            // one's BindingName wins. With no match the name stays "Default", which CreateBinding
            // maps to the custom TCP binding.
            string bindingName = "Default";
            foreach (var item in WcfConfigs)
            {
                if (serviceTypeName == item.ServiceTypeName && address == item.Address)
                {
                    bindingName = item.BindingName;
                }
            }

            return CreateBinding(bindingName);
        }
        /// <summary>
        /// 根据修改后服务身上地址获取Http绑定
        /// </summary>
        /// <param name="serviceTypeName"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public static Binding GetServiceHttpBinding(string serviceTypeName, string address)
        {
            // Matching works as in GetServiceBinding, but the name is passed to CreateHttpBinding,
            // where every case returns the same basic HTTP binding.
            string bindingName = "Default";
            foreach (var item in WcfConfigs)
            {
                if (serviceTypeName == item.ServiceTypeName && address == item.Address)
                {
                    bindingName = item.BindingName;
                }
            }

            return CreateHttpBinding(bindingName);
        }
        /// <summary>
        /// 获得客户端绑定信息
        /// </summary>
        /// <param name="serviceInterfaceTypeName"></param>
        /// <returns></returns>
        public static Binding GetClientBinding(string serviceInterfaceTypeName, string modelName)
        {
            // This is the client-side lookup, by contract full name and model name. As in the
            // service lookups, the last matching entry wins.
            string bindingName = "Default";
            foreach (var item in WcfConfigs)
            {
                if (serviceInterfaceTypeName == item.ServiceInterfaceTypeName && modelName == item.ModelName)
                {
                    bindingName = item.BindingName;
                }
            }

            //http或者net.tcp
            if (!string.IsNullOrEmpty(bindingName) && bindingName.ToUpper().Contains("HTTP"))
            {
                return CreateHttpBinding(bindingName);
            }
            else
                return CreateBinding(bindingName);
        }

        /// <summary>
        /// 创建bingding
        /// </summary>
        /// <param name="bindingName"></param>
        /// <returns></returns>
        public static Binding CreateBinding(string bindingName)
        {
            // "Default" and the one named TCP case both build CustomerBindingFactory's TCP
            // binding. Any other name, including a configured name not listed here, gets a stock
            // NetTcpBinding with security mode None.
            switch (bindingName)
            {
                case "netTcpBinding_10240000":
                    return CustomerBindingFactory.CreateCustomerTcpBinding();
                case "Default":
                    return CustomerBindingFactory.CreateCustomerTcpBinding();

                default:
                    return new NetTcpBinding(SecurityMode.None);
            }
        }

        /// <summary>
        /// 创建bingding Http
        /// </summary>
        /// <param name="bindingName"></param>
        /// <returns></returns>
        public static Binding CreateHttpBinding(string bindingName)
        {
            // Every name, listed or not, returns CustomerBindingFactory.CreateBasicHttpBinding.
            switch (bindingName)
            {
                case "httpBinding_10240000":
                    return CustomerBindingFactory.CreateBasicHttpBinding();

                default:
                    return CustomerBindingFactory.CreateBasicHttpBinding();
            }
        }

        public static Uri GetClientAddress(string serviceTypeName, string modelName)
        {
            // Unlike the binding lookups, this returns the first matching entry. It compares
            // serviceTypeName against ServiceInterfaceTypeName, not ServiceTypeName. new Uri
            // throws UriFormatException for an Address that is not an absolute URI.
            foreach (var item in WcfConfigs)
            {
                if (serviceTypeName == item.ServiceInterfaceTypeName && modelName == item.ModelName)
                {
                    return new Uri(item.Address);
                }
            }

            // Reached when no entry matches. ChannelFactoryCreator does not catch this, so the
            // proxy call fails before any channel exists.
            throw new Exception("在配置文件中没有找到对应的服务器地址");
        }
        #endregion

        #region 内部类
        /// <summary>
        /// WCF配置节
        /// </summary>
        public class WcfConfigInfo
        {
            /// <summary>
            /// 服务类型名称
            /// </summary>
            public string ServiceTypeName { get; set; }
            /// <summary>
            /// 服务接口类型名称
            /// </summary>
            public string ServiceInterfaceTypeName { get; set; }
            /// <summary>
            /// 服务器地址
            /// </summary>
            public string Address { get; set; }
            /// <summary>
            /// 服务模块名称
            /// </summary>
            public string ModelName { get; set; }
            /// <summary>
            /// 绑定名称
            /// </summary>
            public string BindingName { get; set; }
        }
        #endregion
    }
}
