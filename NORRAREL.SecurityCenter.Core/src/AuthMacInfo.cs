namespace NORRAREL.SecurityCenter.Core
{
    public class AuthMacInfo
    {
        /// <summary>
        /// 登陆工号
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 机构编码
        /// </summary>
        public string StationCode { get; set; }

        /// <summary>
        /// Mac
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// 机器名称
        /// </summary>
        public string PcName { get; set; }
        /// <summary>
        /// 系统产品码
        /// </summary>
        public string Mac { get; set; }
        /// <summary>
        /// 内网IP
        /// </summary>
        public string IPAddressIn { get; set; }
        /// <summary>
        /// 外网IP
        /// </summary>
        public string IPAddressOut { get; set; }
    }
}
