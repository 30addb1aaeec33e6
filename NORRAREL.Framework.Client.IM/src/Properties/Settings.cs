/*
 * IM 的设置：聊天记录字体、云信 AppKey，可在程序的 .config 中改写。
 */
using System.Configuration;

namespace NORRAREL.Framework.Client.IM.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("微软雅黑")]
        public string DefaultFontName
        {
            get { return (string)this["DefaultFontName"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("c5client")]
        public string NimAppKey
        {
            get { return (string)this["NimAppKey"]; }
        }
    }
}
