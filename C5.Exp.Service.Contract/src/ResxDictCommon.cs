namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 运单录入用到的系统参数名（SystemData）
    /// </summary>
    public class ResxDictCommon
    {
        /// <summary>运单录入超时</summary>
        public static string CustomSetting = "CustomSetting";
        /// <summary>是否显示全部发件短信</summary>
        public static string StatAllSendMsg = "StatAllSendMsg";
        /// <summary>是否显示全部收件短信</summary>
        public static string StatAllReceiveMsg = "StatAllReceiveMsg";
        /// <summary>是否用地址匹配目的网点</summary>
        public static string GisPostGisService = "GisPostGisService";
    }
}
