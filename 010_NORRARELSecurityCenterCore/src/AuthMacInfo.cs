namespace NORRAREL.SecurityCenter.Core
{
    public class AuthMacInfo
    {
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
        public string Mac { get; set; }
        public string IPAddressIn { get; set; }
        public string IPAddressOut { get; set; }
    }
}
