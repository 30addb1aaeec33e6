/*
 * Names two kinds of configuration file, web and application.
 */
namespace C5.Framework.Client.Updater.Service
{
    public enum ConfigFileType
    {
        /// <summary>
        /// With no explicit values, WebConfig is 0 and AppConfig is 1.
        /// </summary>
        WebConfig,
        AppConfig
    }
}
