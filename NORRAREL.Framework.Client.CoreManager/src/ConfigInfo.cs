using System.Collections.Generic;
using System.Xml.Serialization;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class ConfigGroupInfo
    {
        /// <summary>
        /// 配置列表
        /// </summary>
        [XmlArray("Menus")]
        [XmlArrayItem("Menu")]
        public List<ConfigMenuInfo> Menus { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 图标地址
        /// </summary>
        public string IconName { get; set; }
    }

    public class ConfigMenuInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 图标地址
        /// </summary>
        public string IconName { get; set; }

        /// <summary>
        /// 程序集
        /// </summary>
        public string AssemblyName { get; set; }

        /// <summary>
        /// dll 中对应控件名
        /// </summary>
        public string UserControlsName { get; set; }
    }

    /// <summary>
    /// 配置根
    /// </summary>
    [XmlRoot("Root")]
    public class ConfigRootInfo
    {
        /// <summary>
        /// 分组列表
        /// </summary>
        [XmlArray("Groups")]
        [XmlArrayItem("Group")]
        public List<ConfigGroupInfo> Groups { get; set; }
    }
}
