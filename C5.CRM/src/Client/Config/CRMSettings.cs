/*
 * CRM client settings on the framework Settings base, named CRMSettings and backed by a table of
 * default values. Instance() creates one shared object lazily with double-checked locking. The
 * constructor sets the name, defaults and file path and then calls Read.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace C5.CRM.Client.Config
{
    /// <summary>
    /// CRM 客户端配置（保存在 config\CRMSettings）
    /// </summary>
    public class CRMSettings : Settings
    {
        /// <summary>
        /// 运单签收摘要中请求列表的显示高度
        /// </summary>
        public const string BILLBASEINFO_REQUSTSHOWHEIGT = "BILLBASEINFO_REQUSTSHOWHEIGT";

        /// <summary>
        /// 运单签收摘要中请求列表展开后的显示高度
        /// </summary>
        public const string BILLBASEINFO_REQUSTALLSHOWHEIGT = "BILLBASEINFO_REQUSTALLSHOWHEIGT";

        protected sealed class CRMSettingsDefaults
        {
            /// <summary>
            /// Each row is one setting: column 0 holds the key and column 1 its default.
            /// CallCenterType defaults to "0" and the others to empty.
            /// </summary>
            public static string[,] Values = new string[,]
            {
                {"CallCenterType", "0"},
                {"AddProblem.101279", ""},
                {CRMConstant.ContractCode, ""},
                {BILLBASEINFO_REQUSTSHOWHEIGT, ""},
                {BILLBASEINFO_REQUSTALLSHOWHEIGT, ""}
            };
        }

        /// <summary>
        /// volatile makes a thread that skips the lock see a fully published instance.
        /// </summary>
        private static volatile CRMSettings _instance = null;

        private static readonly object lockHelper = new object();

        public static CRMSettings Instance()
        {
            if (_instance == null)
            {
                // The second null check inside the lock stops two threads that both saw null from
                // creating two instances.
                lock (lockHelper)
                {
                    if (_instance == null)
                    {
                        _instance = new CRMSettings();
                    }
                }
            }
            return _instance;
        }

        public CRMSettings()
        {
            base.ConfigName = "CRMSettings";
            m_defaultValues = CRMSettingsDefaults.Values;
            m_filePath = base.GetFilePath();
            base.Read();
        }
    }
}
