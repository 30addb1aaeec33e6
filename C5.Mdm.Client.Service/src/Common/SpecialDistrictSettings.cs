/*
 * Holds the settings object named SpecialDistrictSettings as one process-wide instance built on
 * the Settings base class. Instance() creates it lazily with double-checked locking. The private
 * constructor sets the configuration name, default table and file path and then calls Read().
 * After that, SetDefaultsValue sets the Code entry on the new instance.
 */
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.Common
{
    /// <summary>
    /// 特殊乡村镇代理入口信息配置文件
    /// </summary>
    public class SpecialDistrictSettings : Settings
    {
        /// <summary>
        /// volatile, so the unlocked null check in Instance() reads the latest published reference.
        /// </summary>
        private static volatile SpecialDistrictSettings _instance;
        private static readonly object lockHelper = new object();

        /// <summary>
        /// 特殊乡村镇代理入口信息配置文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SpecialDistrictSettings()
        {
            ConfigName = "SpecialDistrictSettings";
            m_defaultValues = SpecialDistrictSettingDefaults.Values;
            m_filePath = GetFilePath();
            // Called last, after the name, default table and path have been assigned.
            Read();
        }

        /// <summary>
        /// 实例化配置文件对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SpecialDistrictSettings Instance()
        {
            // The outer check skips the lock once the instance exists. The inner one stops a
            // thread that waited on the lock from building a second instance.
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                    {
                        _instance = new SpecialDistrictSettings();
                        // Runs inside the lock, once, on the instance that was just created and
                        // read.
                        SetDefaultsValue(_instance);
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// 初试化配置文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static void SetDefaultsValue(SpecialDistrictSettings settings)
        {
            settings.SetValue("Code", "Code");
        }

        #region Nested type: SpecialDistrictSettingDefaults

        /// <summary>
        /// 常量数据
        /// </summary>
        public sealed class SpecialDistrictSettingDefaults
        {
            /// <summary>
            /// 常量数据
            /// </summary>
            public static string[,] Values = {{"Code", "Code"}};
        }

        #endregion
    }
}
