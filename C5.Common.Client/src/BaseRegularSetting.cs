/*
 * Defines the key names for service addresses, partner codes and query settings, plus a single
 * settings object for the whole process that loads them. BaseRegularSettingKeys supplies the
 * names. BaseRegularSettingsDefaults pairs each name with a default value in a two-column table.
 * BaseRegularSettings can only be obtained through Instance(), because its constructor is private.
 * That constructor gives the config name, the default table and the file path to the Settings base
 * class, then calls Read.
 */
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;


namespace C5.Common.Client
{
    /// <summary>
    /// 配置变更键
    /// </summary>
    public class BaseRegularSettingKeys
    {
        /// <summary>
        /// 数据获取服务地址
        /// </summary>
        public const string MdmBasicDataService = "MdmBasicDataService";

        /// <summary>
        /// 揽件服务
        /// </summary>
        public const string ExpDataService = "ExpDataService";

        /// <summary>
        /// 上报到总部服务
        /// </summary>
        public const string OrderUploadService = "OrderUploadService";

        /// <summary>
        /// 合作商编码
        /// </summary>
        public const string OrderUploadParternId = "OrderUploadParternId";

        /// <summary>
        /// 合作商编码
        /// </summary>
        public const string VPOrderUploadParternId = "VPOrderUploadParternId";

        /// <summary>
        /// 地图轨迹查询服务地址
        /// </summary>
        public const string GisServiceAddress = "GisServiceAddress";

        /// <summary>
        /// 地图轨迹查询服务密钥
        /// </summary>
        public const string GisServiceKey = "GisServiceKey";

        /// <summary>
        /// 地图轨迹查询服务标识
        /// </summary>
        public const string GisServiceSid = "GisServiceSid";

        /// <summary>
        /// 下载管理器地址
        /// </summary>
        public const string DownAddress = "DownAddress";

        /// <summary>
        /// 查询方式
        /// </summary>
        public const string QueryStyle = "QueryStyle";

        /// <summary>
        /// http上报集团
        /// </summary>
        public const string HttpTelService = "HttpTelService";

        /// <summary>
        /// http上报总部
        /// </summary>
        public const string HttpServiceAddress = "HttpServiceAddress";

        /// <summary>
        /// http上报集团
        /// </summary>
        public const string HttpReceiveService = "HttpReceiveService";

        /// <summary>
        /// http上报总部下发服务
        /// </summary>
        public const string HttpIssueServiceAddress = "HttpIssueServiceAddress";

        /// <summary>
        /// http即时通讯服务
        /// </summary>
        public const string HttpIMAddress = "HttpIMAddress";

        /// <summary>
        /// 基础资料发布服务(MdmPublishService)地址
        /// </summary>
        public const string AUTH_SERVICE_URL = "AUTH_SERVICE_URL";

        /// <summary>
        /// 平台接口配置的三个地址(UcMdmBasicDataConfig)
        /// </summary>
        public const string MdmServiceAddress = "MdmServiceAddress";
        public const string JGExpressAddress = "JGExpressAddress";
        public const string JGOrderAddress = "JGOrderAddress";
    }

    /// <summary>
    /// 协议类：基础资料服务地址
    /// </summary>
    public class BaseRegularSettings : Settings
    {
        /// <summary>
        /// Because it is protected, this default table is reachable only from BaseRegularSettings
        /// and classes derived from it.
        /// </summary>
        protected sealed class BaseRegularSettingsDefaults
        {
            /// <summary>
            /// Each row is {key, default}: column 0 holds a BaseRegularSettingKeys name and column
            /// 1 holds its default. A new setting needs both a key constant and a row here. Some
            /// keys share a default, for example HttpServiceAddress and HttpIMAddress.
            /// </summary>
            public static string[,] Values = new string[,] 
            {  
                {BaseRegularSettingKeys.MdmBasicDataService,"http://dlocalhost/WcfMdmBasicDataService/Service1.svc"},
                {BaseRegularSettingKeys.ExpDataService,"http://dlocalhost/WcfExpDataService/Service1.svc"},
                {BaseRegularSettingKeys.OrderUploadService,"http://hlocalhost/WCFWayBill/Service1.svc"},     
                {BaseRegularSettingKeys.OrderUploadParternId,"YOUR_PARTNER_ID"},  
                {BaseRegularSettingKeys.VPOrderUploadParternId,"YOUR_VP_PARTNER_ID"},  
                                                
                {BaseRegularSettingKeys.GisServiceAddress,"http://localhost:8099/CoreService.svc"},     
                {BaseRegularSettingKeys.GisServiceKey,"YOUR_GIS_SERVICE_KEY"},     
                {BaseRegularSettingKeys.GisServiceSid,"YOUR_GIS_SERVICE_SID"}, 

                {BaseRegularSettingKeys.DownAddress,"http://localhost:8077/ParcelOperationRecord.asmx"},     
                {BaseRegularSettingKeys.QueryStyle,"WebService"},

                {BaseRegularSettingKeys.HttpTelService,"http://telocalhost/ReceiveQueryHttpService.svc/"},     
                {BaseRegularSettingKeys.HttpServiceAddress,"http://localhost:5555/W_FrontQueryService.svc/"}, 
                {BaseRegularSettingKeys.HttpReceiveService,"http://receivelocalhost/ReceiveQueryHttpService.svc/"}, 
                {BaseRegularSettingKeys.HttpIssueServiceAddress,"http://localhost:4444/W_FrontQueryService.svc/"}, 
                {BaseRegularSettingKeys.HttpIMAddress,"http://localhost:5555/W_FrontQueryService.svc/"},
                {BaseRegularSettingKeys.AUTH_SERVICE_URL,"http://127.0.0.1:8090/"},
                {BaseRegularSettingKeys.MdmServiceAddress,""},
                {BaseRegularSettingKeys.JGExpressAddress,""},
                {BaseRegularSettingKeys.JGOrderAddress,""}
            };
        }
        /// <summary>
        /// This field is volatile so that a thread which sees a non-null _instance also sees
        /// everything the constructor wrote. The unlocked first check in Instance depends on this.
        /// </summary>
        private static volatile BaseRegularSettings _instance = null;

        private static readonly object lockHelper = new object();

        /// <summary>
        /// This is double-checked locking. The outer check skips the lock once the object exists.
        /// The inner check, made under the lock, stops two threads that both saw null from each
        /// creating an object. If the constructor throws, _instance stays null and the next call
        /// tries again.
        /// </summary>
        public static BaseRegularSettings Instance()
        {
            if (BaseRegularSettings._instance == null)
            {
                lock (BaseRegularSettings.lockHelper)
                {
                    if (BaseRegularSettings._instance == null)
                    {
                        BaseRegularSettings._instance = new BaseRegularSettings();
                    }
                }
            }
            return BaseRegularSettings._instance;
        }

        /// <summary>
        /// This constructor runs only through Instance(). All three fields are assigned before
        /// base.Read() is called, and GetFilePath is called only after ConfigName has been set.
        /// </summary>
        private BaseRegularSettings()
        {
            base.ConfigName = "BaseRegularSettings";
            m_defaultValues = BaseRegularSettings.BaseRegularSettingsDefaults.Values;
            m_filePath = base.GetFilePath();
            base.Read();
        }
    }
}//Class Define End.
