namespace C5.Common
{
    /// <summary>
    /// 数据库对应连接别名
    /// </summary>
    public class DataBaseName
    {
        /// <summary>
        /// CRM 数据库
        ///  </summary>
        public static string CRM = "CRM";
        /// <summary>
        /// 寄件企信数据库
        /// </summary>
        public  static string WebSqlServer = "WebSqlServer";

        /// <summary>
        /// 寄递库
        /// </summary>
        public static string JG = "JG";

        public static string JGMdm = "JGMdm";
        
        /// <summary>
        /// 邦购库
        /// </summary>
        public static string BO = "BO";
        /// <summary>
        /// 鸟盟本地库
        /// </summary>
        public static string LH = "default";

        public static string YTODB = "ytodb";
    }
}
