/*
 * Defines the key names for system control parameters and a Settings subclass that holds their
 * values in one shared instance. The first call to Instance() runs the private constructor. That
 * constructor names the file, attaches the default table, sets the file path and then calls Read,
 * so every later caller gets an object that is already loaded. Every key starts with the default
 * "0". The dialog reads and writes only six keys; IsCheckLocalStation, IsCheckServiceTime and
 * SystemBack4 to SystemBack12 are not touched there.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    /// <summary>
    /// 系统控制参数KEY值定义
    /// </summary>
    public 	class SystemControlSettingsKeys
    {
        /// <summary>是否下载客户数据</summary>
        public const string IsDownCustomer = "IsDownCustomer";

        /// <summary>是否下载mdm数据</summary>
        public const string IsDownMdmData = "IsDownMdmData";

        /// <summary>是否下载crm数据</summary>
        public const string IsDownCrmData = "IsDownCrmData";

        /// <summary>本部检查</summary>
        public const string IsCheckLocalStation = "IsCheckLocalStation";

        /// <summary> 
        /// 本部时效检查
        /// </summary>
        public const string IsCheckServiceTime = "IsCheckServiceTime";

        /// <summary>备用1</summary>
        public const string SystemBack1 = "SystemBack1";

        /// <summary>备用2</summary>
        public const string SystemBack2 = "SystemBack2";

        /// <summary>备用3</summary>
        public const string SystemBack3 = "SystemBack3";

        /// <summary>备用4</summary>
        public const string SystemBack4 = "SystemBack4";

        /// <summary>备用5</summary>
        public const string SystemBack5 = "SystemBack5";

        /// <summary>备用6</summary>
        public const string SystemBack6 = "SystemBack6";

        /// <summary>备用7</summary>
        public const string SystemBack7 = "SystemBack7";

        /// <summary>备用8</summary>
        public const string SystemBack8 = "SystemBack8";

        /// <summary>备用9</summary>
        public const string SystemBack9 = "SystemBack9";

        /// <summary>备用10</summary>
        public const string SystemBack10 = "SystemBack10";

        /// <summary>备用11</summary>
        public const string SystemBack11 = "SystemBack11";

        /// <summary>备用12</summary>
        public const string SystemBack12 = "SystemBack12";
    }

    /// <summary>
    /// Because the constructor is private, the only way to get an instance is through Instance().
    /// </summary>
    public class SystemControlSettings : Settings
    {

        /// <summary>
        /// 单例对象
        /// </summary>
        private static volatile SystemControlSettings _instance = null;
        /// <summary>
        /// 锁定帮助对象
        /// </summary>
        private static readonly object lockHelper = new object();

        /// <summary>
        /// 构造函数
        /// </summary>
        private SystemControlSettings()
        {
            //配置文件名
            ConfigName = "SystemControlSettings.bin";
            //默认配置值
            this.m_defaultValues = SystemControlSettingsDefaults.Values;
            //文件保存路径
            this.m_filePath = GetFilePath();
            //读设置
            Read();
        }

        /// <summary>
        /// 系统控制参数实例
        /// </summary>
        /// <returns></returns>
        public static SystemControlSettings Instance()
        {
            // Once the instance exists, this unlocked check returns it without taking the lock.
            // Marking the field volatile makes the finished object visible to other threads.
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    // A second check is needed because two threads can both pass the first one.
                    // Without it, the thread that gets the lock second would build another
                    // instance and call Read again.
                    if (_instance == null)
                    {
                        // The constructor, including Read, runs while the lock is held. If it
                        // throws, _instance stays null and the next call tries again.
                        _instance = new SystemControlSettings();
                    }
                }
            }

            return _instance;
        }

        /// <summary>
        /// 系统控制参数默认值
        /// </summary>
        protected sealed class SystemControlSettingsDefaults
        {
            /// <summary>
            /// A two-column table with one {key, default} row for each constant in
            /// SystemControlSettingsKeys, seventeen rows, every default "0". The constructor
            /// assigns this same array reference to m_defaultValues. Because the field is public
            /// and not readonly, a change made here would be seen through that reference.
            /// </summary>
            public static string[,] Values =  
			{
                //是否下载客户数据
				{SystemControlSettingsKeys.IsDownCustomer,"0"},

                //是否下载mdm数据
				{SystemControlSettingsKeys.IsDownMdmData,"0"},

                //是否下载crm数据
				{SystemControlSettingsKeys.IsDownCrmData,"0"},

                //是否本部检查
				{SystemControlSettingsKeys.IsCheckLocalStation,"0"},

                //是否本部时效检查
				{SystemControlSettingsKeys.IsCheckServiceTime,"0"},

                //备用1
				{SystemControlSettingsKeys.SystemBack1,"0"},

                //备用2
				{SystemControlSettingsKeys.SystemBack2,"0"},

                //备用3
				{SystemControlSettingsKeys.SystemBack3,"0"},

                 //备用4
				{SystemControlSettingsKeys.SystemBack4,"0"},

                //备用5
				{SystemControlSettingsKeys.SystemBack5,"0"},

                //备用6
				{SystemControlSettingsKeys.SystemBack6,"0"},

                //备用7
				{SystemControlSettingsKeys.SystemBack7,"0"},

                //备用8
				{SystemControlSettingsKeys.SystemBack8,"0"},

                //备用9
				{SystemControlSettingsKeys.SystemBack9,"0"},

                //备用10
				{SystemControlSettingsKeys.SystemBack10,"0"},

                //备用11
				{SystemControlSettingsKeys.SystemBack11,"0"},

                //备用12
				{SystemControlSettingsKeys.SystemBack12,"0"}
			};
        }
    }
}
