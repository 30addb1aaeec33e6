namespace C5.Mdm.Client.Service {
    /// <summary>
    /// 对应SSO平台接口的共享机构部分字段
    /// </summary>
    public class ShareOrgInfo {
        /// <summary>
        /// 归属集散地
        /// </summary>
        public string centralizedCode { get; set; }
        /// <summary>
        /// 机构代码
        /// </summary>
        public string stationCode { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string stationName { get; set; }
        /// <summary>
        /// 权限 00-总部 41-北京台部 43-华北营业部 44-华中营业部 D-菜鸟网络 46-华东营业部 47-华南营业部 48-东北营业部 E-信息中心
        /// </summary>
        public string permissions { get; set; }
    }
}
