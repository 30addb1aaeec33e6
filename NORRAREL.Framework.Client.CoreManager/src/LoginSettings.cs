/*
 * Login settings stored in LoginSettings.config and exposed through one lazily created instance;
 * UserName and PWD are the keys kept there. The private constructor sets the file name and the
 * default table, then resolves the path and reads the file.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public class LoginSettings : Settings
    {
        #region field

        private static object locker = new object();

        private static LoginSettings _instance = null;

        #endregion field

        #region contructor

        private LoginSettings()
        {
            ConfigName = "LoginSettings.config";
            m_defaultValues = DefaultLoginSettings.Values;
            m_filePath = GetFilePath();
            Read();
        }

        #endregion contructor

        #region method

        /// <summary>
        /// 获取一个ConfigSetting实例
        /// </summary>
        /// <returns>返回当前实例</returns>
        public static LoginSettings Settings
        {
            get
            {
                //双锁定
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new LoginSettings();
                        }
                    }
                }
                return _instance;
            }
        }

        #endregion method

        /// <summary>
        /// 用户名
        /// </summary>
        public const string UserName = "UserName";
        /// <summary>
        /// 密码
        /// </summary>
        public const string PWD = "PWD";

    }
}
