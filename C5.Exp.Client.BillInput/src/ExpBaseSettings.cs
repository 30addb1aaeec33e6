/*
 * Keeps one settings object for the bill-input client, created on the first call to Instance and
 * returned unchanged by every later call. The private constructor names the configuration
 * "ExpLocalSettings", attaches the default table below, sets the file path and then calls Read.
 * The order is set in the constructor: Read runs last, after the name, defaults and path it may
 * rely on are in place.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 基础权限debug
    /// </summary>
    public class ExpBaseSettings : Settings
    {
        #region "---Singleton实现---"
        /// <summary>
        /// 静态变量用来保存类的唯一实例 
        /// </summary>
        private volatile static ExpBaseSettings _instance = null;
        /// <summary>
        /// 表示辅助对象
        /// </summary>
        private static readonly object lockHelper = new object();
        /// <summary>
        /// 私有构造函数
        /// </summary>
        private ExpBaseSettings()
        {
            ConfigName = "ExpLocalSettings";
            this.m_defaultValues = BaseSettingsDefaults.Values;
            this.m_filePath = GetFilePath();
            Read();
        }
        /// <summary>
        /// 创建唯一的实例
        /// </summary>
        /// <returns></returns>
        public static ExpBaseSettings Instance()
        {
            // The unlocked check skips the lock once the instance exists. The second check inside
            // the lock stops two threads that both saw null from each building an instance. The
            // volatile field makes the stored reference visible across threads.
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                        _instance = new ExpBaseSettings();
                }
            }
            return _instance;
        }
        #endregion

        #region "---静态变量---"
        /// <summary>
        /// ISVcfgBaseSettings默认值类
        /// </summary>
        protected sealed class BaseSettingsDefaults
        {
            /// <summary>
            /// Each row pairs a setting key with its default value. An empty second entry means
            /// that key starts out blank.
            /// </summary>
            public static String[,] Values = new string[,] {
                {"WEBPATH","http://192.168.131.80/"}
                , {"UPDATEVERSION",""}
                , {"CLIENTPATH","c:\\C5_ShenYangYunYingZhongXin\\"}
                , {"UPDATEPATH","updatedown\\"}
                , {"POSTID",""}
                , { "POSTNAME",""}
                , {"PASSWORD",""}
                , {"PROVINCE",""}
                , {"CITY",""}
                , {"HEADERPATH",""}
            };
        }
        #endregion
    }
}
