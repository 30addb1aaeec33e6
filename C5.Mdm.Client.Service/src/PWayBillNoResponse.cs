using System.Collections.Generic;

namespace C5.Mdm.Client.Service {
    public class PWayBillNoResponse {
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 寄件人信息
        /// </summary>
        public IList<SenderResponse> SenderList{ get; set; }
        /// <summary>
        /// 收件人信息
        /// </summary>
        public IList<RecipientResponse> RecipientList { get; set; }
    }
}
