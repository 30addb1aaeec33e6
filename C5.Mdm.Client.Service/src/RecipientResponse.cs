namespace C5.Mdm.Client.Service {
    public class RecipientResponse {
        ///<summary>
        ///运单号
        ///</summary>
        public string WaybillNo { get; set; }

        ///<summary>
        ///收件人省
        ///</summary>
        public string RecipientProvName { get; set; }

        ///<summary>
        ///收件人市
        ///</summary>
        public string RecipientCityName { get; set; }

        ///<summary>
        ///收件人区/县
        ///</summary>
        public string RecipientCountyName { get; set; }

        ///<summary>
        ///收件人地址
        ///</summary>
        public string RecipientAddress { get; set; }
    }
}
