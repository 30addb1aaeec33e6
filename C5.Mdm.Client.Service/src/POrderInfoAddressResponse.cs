namespace C5.Mdm.Client.Service
{
    #region 根据下单地址获取省市区详细信息
    /// <summary>
    /// * 根据下单地址获取省市区详细信息
    /// </summary>
    public class POrderInfoAddressResponse
    {
        /// <summary>
        /// 省                                                 
        /// </summary>
        public string ProvName { get; set; }
        /// <summary>
        /// 省编码                                             
        /// </summary>
        public string ProvCode { get; set; }
        /// <summary>
        /// 市                                                  
        /// </summary>
        public string CityName { get; set; }
        /// <summary>
        /// 市编码                                              
        /// </summary>
        public string CityCode { get; set; }
        /// <summary>
        /// 区                                                  
        /// </summary>
        public string CountyName { get; set; }
        /// <summary>
        /// 区编码                                              
        /// </summary>
        public string CountyCode { get; set; }
        /// <summary>
        /// 详细地址（省，市，区）    
        /// </summary>
        public string Address { get; set; }
    }
    #endregion
}
