namespace C5.Mdm.Client.Service {
    public class SenderResponse {
        ///<summary>
        ///运单号
        ///</summary>
        public string WaybillNo { get; set; }

        ///<summary>
        ///寄件人省
        ///</summary>
        public string SenderProvName { get; set; }

        ///<summary>
        ///寄件人市
        ///</summary>
        public string SenderCityName { get; set; }

        ///<summary>
        ///寄件人区/县
        ///</summary>
        public string SenderCountyName { get; set; }

        ///<summary>
        ///寄件人地址
        ///</summary>
        public string SenderAddress { get; set; }
    }
}
