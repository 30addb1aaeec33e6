using System.Collections.Generic;

namespace C5.Mdm.Client.Service {
    public class POrderInfoResponse {
        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 收件人电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 收件人地址集合
        /// </summary>
        public IList<POrderInfoAddressResponse> OrderInfoAddressResponseList { get; set; }
    }
}
