/*
 * Provides one process-wide settings object backed by the BaseSetting.config file and built lazily
 * on first request through one of two Instance overloads. The overload with a path reads from that
 * path, and the other one takes its path from GetFilePath. BaseSettingKeys names the keys used to
 * look settings up, and BaseSettingsDefaults supplies starting values for three of them.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public class BaseSettingKeys
    {
        // 标示键盘录入快递时，标准件录入类型
        public const string InputType = "InputType";
        public const string LastLoginUser = "LastLoginUser";
        public const string StationCode = "StationCode";
        public const string PopUPIM = "PopUPIM";
    }

    public class StorageSettings : Settings
    {
        /// <summary>
        /// Marked volatile so that the unlocked null check in each Instance overload sees a fully
        /// published object rather than a partly constructed one.
        /// </summary>
        static volatile StorageSettings _instance;
        static readonly object lockHelper = new object();
        static readonly object lockHelper1 = new object();

        StorageSettings()
        {
            ConfigName = "BaseSetting.config";
            m_defaultValues = BaseSettingsDefaults.Values;

            m_filePath = GetFilePath();
            Read();
        }

        StorageSettings(string url)
        {
            ConfigName = "BaseSetting.config";
            m_defaultValues = BaseSettingsDefaults.Values;

            m_filePath = url;
            Read();
        }

        /// <summary>
        /// Only the first call that finds no instance builds the object. Once it exists, url is
        /// ignored, and every later call through either overload returns that same instance.
        /// </summary>
        public static StorageSettings Instance(string url)
        {
            if (_instance == null)
            {
                lock (lockHelper1)
                {
                    if (_instance == null)
                        _instance = new StorageSettings(url);
                }
            }
            return _instance;
        }

        public static StorageSettings Instance()
        {
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                        _instance = new StorageSettings();
                }
            }
            return _instance;
        }

        protected sealed class BaseSettingsDefaults
        {
            /// <summary>
            /// Each row is a key and its default value.
            /// </summary>
            public static string[,] Values = new[,]
                                             {
                                                 // InputType  Pda，Fds，PdaFds
                                                 {BaseSettingKeys.InputType, ""},
                                                 {BaseSettingKeys.LastLoginUser, ""},
                                                 {BaseSettingKeys.StationCode, ""}
                                             };
        }
    }
}
