/*
 * Defines the keys used in the local configuration file and one shared settings object that reads
 * that file. The keys cover three sets of database connection details (main, Arhat and Arhat
 * backups), plus input type, last login user, station code and saved password data. BaseSettings
 * pairs each key with a default in a two-column table. Its private constructors set the
 * configuration name, the defaults and the file path, and then read the file. Callers reach it
 * only through Instance, whose two overloads share one cached object, so whichever overload is
 * called first decides the file path used.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.BaseConfig
{
    /// <summary>
    /// 配置文件中Key值定义
    /// </summary>
    public class BaseSettingKeys
    {
        /// <summary>
        /// 数据库提供者类型
        /// </summary>
        public const string DatabaseProviderType = "DatabaseProviderType";

        /// <summary>
        /// 数据库名称
        /// </summary>
        public const string DatabaseName = "DatabaseName";

        /// <summary>
        /// 数据库地址
        /// </summary>
        public const string DatabaseAddress = "DatabaseAddress";

        /// <summary>
        /// 数据库类型
        /// </summary>
        public const string DatabaseType = "DatabaseType";

        /// <summary>
        /// 数据库用户名
        /// </summary>
        public const string DatabaseUser = "DatabaseUser";

        /// <summary>
        /// 数据库密码
        /// </summary>
        public const string DatabasePassword = "DatabasePassword";

        /// <summary>
        /// 数据库实例名
        /// </summary>
        public const string DatabaseInstanceName = "DatabaseInstanceName";

        /// <summary>
        /// 数据库提供者类型
        /// </summary>
        public const string ArhatDbProviderType = "ArhatDbProviderType";

        /// <summary>
        /// 数据库名称
        /// </summary>
        public const string ArhatDbName = "ArhatDbName";

        /// <summary>
        /// 数据库地址
        /// </summary>
        public const string ArhatDbAddress = "ArhatDbAddress";

        /// <summary>
        /// 数据库类型
        /// </summary>
        public const string ArhatDbType = "ArhatDbType";

        /// <summary>
        /// 数据库用户名
        /// </summary>
        public const string ArhatDbUser = "ArhatDbUser";

        /// <summary>
        /// 数据库密码
        /// </summary>
        public const string ArhatDbPassword = "ArhatDbPassword";

        /// <summary>
        /// 数据库实例名
        /// </summary>
        public const string ArhatDbInstanceName = "ArhatDbInstanceName";

        /// <summary>
        /// 数据库提供者类型
        /// </summary>
        public const string ArhatDbBackupsProviderType = "ArhatDbBackupsProviderType";

        /// <summary>
        /// 数据库名称
        /// </summary>
        public const string ArhatDbBackupsName = "ArhatDbBackupsName";

        /// <summary>
        /// 数据库地址
        /// </summary>
        public const string ArhatDbBackupsAddress = "ArhatDbBackupsAddress";

        /// <summary>
        /// 数据库类型
        /// </summary>
        public const string ArhatDbBackupsType = "ArhatDbBackupsType";

        /// <summary>
        /// 数据库用户名
        /// </summary>
        public const string ArhatDbBackupsUser = "ArhatDbBackupsUser";

        /// <summary>
        /// 数据库密码
        /// </summary>
        public const string ArhatDbBackupsPassword = "ArhatDbBackupsPassword";

        /// <summary>
        /// 数据库实例名
        /// </summary>
        public const string ArhatDbBackupsInstanceName = "ArhatDbBackupsInstanceName";

        /// <summary>
        /// 录入方式类型
        /// </summary>
        public const string InputType = "InputType";

        /// <summary>
        ///最后一次登录名
        /// </summary>
        public const string LastLoginUser = "LastLoginUser";

        /// <summary>
        ///所属站点的编码
        /// </summary>
        public const string StationCode = "StationCode";

        /// <summary>
        ///用户登录保留的密码
        /// </summary>
        public const string UserPassword = "UserPassword";

        /// <summary>
        ///密码保留时间
        /// </summary>
        public const string SavePasswordTime = "SavePasswordTime";
    }

    /// <summary>
    /// Settings object for the base configuration. Both constructors are private, so the class can
    /// only be created through Instance.
    /// </summary>
    public class BaseSettings : Settings
    {
        protected sealed class BaseSettingsDefaults
        {
            /// <summary>
            /// Two-column table with one row per key, 26 rows in all: column 0 holds a
            /// BaseSettingKeys name and column 1 holds its default. For example, Values[2,0] is the
            /// DatabaseAddress key and Values[2,1] is its default address. Login-related keys
            /// default to empty strings. The array is handed to each instance by reference, so
            /// changing an element changes the defaults every instance sees.
            /// </summary>
            public static string[,] Values = new string[,]
                                                 {
                {BaseSettingKeys.DatabaseProviderType, "MySqlConnection"},
                {BaseSettingKeys.DatabaseName, "NORRAREL.Platform"},
                {BaseSettingKeys.DatabaseAddress, "127.0.0.1:3306"},
                {BaseSettingKeys.DatabaseType, "MySqlConnection"},
                {BaseSettingKeys.DatabaseUser, "root"},
                {BaseSettingKeys.DatabasePassword, "111111"},
                {BaseSettingKeys.DatabaseInstanceName, ""},
                {BaseSettingKeys.ArhatDbProviderType, "MySqlConnection"},
                {BaseSettingKeys.ArhatDbName, "NORRAREL.Platform"},
                {BaseSettingKeys.ArhatDbAddress, "127.0.0.1:3306"},
                {BaseSettingKeys.ArhatDbType, "MySqlConnection"},
                {BaseSettingKeys.ArhatDbUser, "root"},
                {BaseSettingKeys.ArhatDbPassword, "111111"},
                {BaseSettingKeys.ArhatDbInstanceName, ""},
                {BaseSettingKeys.ArhatDbBackupsProviderType, "MySqlConnection"},
                {BaseSettingKeys.ArhatDbBackupsName, "NORRAREL.Platform.Backups"},
                {BaseSettingKeys.ArhatDbBackupsAddress, "127.0.0.1:3306"},
                {BaseSettingKeys.ArhatDbBackupsType, "MySqlConnection"},
                {BaseSettingKeys.ArhatDbBackupsUser, "root"},
                {BaseSettingKeys.ArhatDbBackupsPassword, "111111"},
                {BaseSettingKeys.ArhatDbBackupsInstanceName, ""},
                {
                    BaseSettingKeys.InputType, ""
                },
                {BaseSettingKeys.LastLoginUser, ""},
                {BaseSettingKeys.StationCode, ""},
                {BaseSettingKeys.UserPassword, ""},
                {BaseSettingKeys.SavePasswordTime, ""}
                                                 };
        }

        /// <summary>
        /// Used by the parameterless Instance. The file path comes from the base class's
        /// GetFilePath.
        /// </summary>
        private BaseSettings()
        {
            ConfigName = BaseProductParameter.BaseConfigurationName;
            m_defaultValues = BaseSettingsDefaults.Values;
            m_filePath = GetFilePath();
            // Read is called last, so the name, the defaults and the path are already assigned
            // when it runs.
            Read();
        }

        /// <summary>
        /// Same as the parameterless constructor, except that it reads from the given path instead
        /// of the computed one.
        /// </summary>
        private BaseSettings(string url)
        {
            ConfigName = BaseProductParameter.BaseConfigurationName;
            m_defaultValues = BaseSettingsDefaults.Values;
            m_filePath = url;
            Read();
        }

        /// <summary>
        /// The single shared instance. Because the field is volatile, the unlocked null check in
        /// Instance sees the reference only after another thread has published it.
        /// </summary>
        private static volatile BaseSettings _instance;

        /// <summary>
        /// padLock guards both Instance overloads, so only one instance is ever created.
        /// </summary>
        private static readonly object padLock = new object();
        private static readonly object realLock = new object();

        /// <summary>
        /// 单例模式
        /// 双重锁定
        /// </summary>
        public static BaseSettings Instance()
        {
            // Fast path: once the object exists, it is returned without taking the lock.
            if (_instance != null) return _instance;

            lock (padLock)
            {
                // Checked again inside the lock, because another thread may have created the
                // instance while this one was waiting.
                if (_instance == null)
                {
                    _instance = new BaseSettings();
                }
            }

            return _instance;
        }

        public static BaseSettings Instance(string url)
        {
            // If an instance already exists, url is ignored and the existing object is returned,
            // along with whatever path it was built from.
            if (_instance != null) return _instance;
            lock (padLock)
            {
                if (_instance == null)
                {
                    _instance = new BaseSettings(url);
                }
            }

            return _instance;
        }
    }
}
