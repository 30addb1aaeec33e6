namespace NORRAREL.Framework.Client.BaseConfig
{
    /// <summary>
    /// 基础配置的产品参数
    /// </summary>
    public static class BaseProductParameter
    {
        /// <summary>
        /// 基础配置文件名称（config 目录下）
        /// </summary>
        public const string BaseConfigurationName = "BaseSetting.config";

        /// <summary>
        /// 配置与维护窗体（左侧菜单）的配置文件名称，与程序集同目录
        /// </summary>
        public const string ConfigXmlFile = "InConfig.xml";

        /// <summary>
        /// 配置窗体（页签）的配置文件名称，与程序集同目录
        /// </summary>
        public const string OutConfigXmlFile = "OutConfig.xml";
    }
}
