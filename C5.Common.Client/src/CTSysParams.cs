namespace C5.Common.Client
{
    #region 系统参数表(CTSysParams)
    /// <summary>
    /// 系统参数表
    /// </summary>
    public class CTSysParams
    {
        /// <summary>
        /// Id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 参数键
        /// </summary>
        public string parKey { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        public string parValue { get; set; }
        /// <summary>
        /// 是否用户维护
        /// </summary>
        public int isUser { get; set; }
        /// <summary>
        /// 用户维护可选值
        /// </summary>
        public string userRange { get; set; }
        /// <summary>
        /// APPID
        /// </summary>
        public string appid { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 第[]位:
        ///    m:必选字段(下发到站点系统)
        ///    o:可选字段
        ///f表示由A8系统配置
        ///a表示由集装箱系统配置
        ///w表示由无人站系统配置
        ///x表示由扫描PDA系统配置
        ///d表示由快件无人站系统配置
        /// </summary>
        public string stationId { get; set; }
        /// <summary>
        /// 试点
        /// </summary>
        public bool pilot { get; set; }
    }
    #endregion

}
