/*
 * Holds one international label master record as a plain data object exchanged as JSON through
 * Newtonsoft.Json, which by default reads and writes its public properties rather than the private
 * fields behind them. Almost every property simply stores and returns its own backing field with
 * no checks, so a freshly built instance has every value null until set. The three date properties
 * go through ConvertJsonDate whenever they are serialized or deserialized. Status is the one
 * property whose getter can return something other than what was assigned, so serialized output
 * and copies may carry the converted wording instead of the raw state.
 */
using Newtonsoft.Json;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 国际标签主单据
    /// </summary>
    public class ExpIeInvoiceInfo : BaseInfo
    {
        /// <summary>
        /// 状态
        /// </summary>
        private string status;
        /// <summary>
        /// Every backing field is a string or a nullable value type, so a value that was never set
        /// stays null and is not replaced by 0 or a default date; the status field is declared
        /// separately above.
        /// </summary>
        private string backup1;
        private string backup2;
        private string backup3;
        private string backup4;
        private string backup5;
        private string carrierName;
        private string carrierNo;
        private string createOrgCode;
        private string createTerminal;
        /// <summary>
        /// Nullable so a record with no creation time round-trips as null instead of
        /// DateTime.MinValue.
        /// </summary>
        private System.DateTime? createTime;
        private string createUserCode;
        private string createUserName;
        private string customerCode;
        private string customerName;
        private string desOrgCode;
        private string desOrgName;
        private string deviceType;
        private string exchangeWaybillType;
        private System.DateTime? exportDate;
        /// <summary>
        /// The fee, value and amount fields are nullable doubles, so null means "not supplied" and
        /// stays distinct from an actual 0.
        /// </summary>
        private double? fcFee;
        private string goodsName;
        private double? goodsValue;
        private string hsNo;
        private string id;
        private string modifyOrgCode;
        private string modifyTerminal;
        private System.DateTime? modifyTime;
        private string modifyUserCode;
        private string modifyUserName;
        private string orgCode;
        private string orgName;
        private string receiveCompany;
        private string sendCompany;
        private string receiverAddress;
        private string receiverId;
        private string receiverName;
        private string receiverPhone;
        private string refId;
        private string remark;
        private string sendContry;
        private string sendProv;
        private string senderAddress;
        private string senderName;
        private string senderPhone;
        private double? totalAmt;
        /// <summary>
        /// Quantity is a nullable int, so a missing count reads as null rather than as zero items.
        /// </summary>
        private int? totalQty;
        private double? transFee;
        private string transferStatus;
        private string waybillNo;

        /// <summary>
        /// Backup1 to Backup5 are free pass-through slots; nothing in this class reads them or
        /// gives them a meaning.
        /// </summary>
        public string Backup1
        {
            get { return backup1; }
            set { backup1 = value; }
        }

        public string Backup2
        {
            get { return backup2; }
            set { backup2 = value; }
        }

        public string Backup3
        {
            get { return backup3; }
            set { backup3 = value; }
        }

        public string Backup4
        {
            get { return backup4; }
            set { backup4 = value; }
        }

        public string Backup5
        {
            get { return backup5; }
            set { backup5 = value; }
        }

        public string CarrierName
        {
            get { return carrierName; }
            set { carrierName = value; }
        }

        public string CarrierNo
        {
            get { return carrierNo; }
            set { carrierNo = value; }
        }

        public string CreateOrgCode
        {
            get { return createOrgCode; }
            set { createOrgCode = value; }
        }

        public string CreateTerminal
        {
            get { return createTerminal; }
            set { createTerminal = value; }
        }

        /// <summary>
        /// The attribute applies ConvertJsonDate to this property only, replacing Newtonsoft's
        /// default date handling for CreateTime in both directions.
        /// </summary>
        [JsonConverter(typeof(ConvertJsonDate))]

        public System.DateTime? CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public string CreateUserCode
        {
            get { return createUserCode; }
            set { createUserCode = value; }
        }

        public string CreateUserName
        {
            get { return createUserName; }
            set { createUserName = value; }
        }

        public string CustomerCode
        {
            get { return customerCode; }
            set { customerCode = value; }
        }

        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        public string DesOrgCode
        {
            get { return desOrgCode; }
            set { desOrgCode = value; }
        }

        public string DesOrgName
        {
            get { return desOrgName; }
            set { desOrgName = value; }
        }

        public string DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        public string ExchangeWaybillType
        {
            get { return exchangeWaybillType; }
            set { exchangeWaybillType = value; }
        }

        /// <summary>
        /// Same converter as CreateTime, so export dates use the same JSON date format.
        /// </summary>
        [JsonConverter(typeof(ConvertJsonDate))]

        public System.DateTime? ExportDate
        {
            get { return exportDate; }
            set { exportDate = value; }
        }

        public double? FcFee
        {
            get { return fcFee; }
            set { fcFee = value; }
        }

        public string GoodsName
        {
            get { return goodsName; }
            set { goodsName = value; }
        }

        public double? GoodsValue
        {
            get { return goodsValue; }
            set { goodsValue = value; }
        }

        public string HsNo
        {
            get { return hsNo; }
            set { hsNo = value; }
        }

        /// <summary>
        /// Id and RefId are independent strings; nothing in this class links or checks them against
        /// each other.
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string ModifyOrgCode
        {
            get { return modifyOrgCode; }
            set { modifyOrgCode = value; }
        }

        public string ModifyTerminal
        {
            get { return modifyTerminal; }
            set { modifyTerminal = value; }
        }

        /// <summary>
        /// Same converter again, keeping all three timestamps in one JSON date format.
        /// </summary>
        [JsonConverter(typeof(ConvertJsonDate))]

        public System.DateTime? ModifyTime
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }

        public string ModifyUserCode
        {
            get { return modifyUserCode; }
            set { modifyUserCode = value; }
        }

        public string ModifyUserName
        {
            get { return modifyUserName; }
            set { modifyUserName = value; }
        }

        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }

        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }

        public string ReceiveCompany
        {
            get { return receiveCompany; }
            set { receiveCompany = value; }
        }

        public string SendCompany
        {
            get { return sendCompany; }
            set { sendCompany = value; }
        }

        public string ReceiverAddress
        {
            get { return receiverAddress; }
            set { receiverAddress = value; }
        }

        public string ReceiverId
        {
            get { return receiverId; }
            set { receiverId = value; }
        }

        public string ReceiverName
        {
            get { return receiverName; }
            set { receiverName = value; }
        }

        public string ReceiverPhone
        {
            get { return receiverPhone; }
            set { receiverPhone = value; }
        }

        public string RefId
        {
            get { return refId; }
            set { refId = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string SendContry
        {
            get { return sendContry; }
            set { sendContry = value; }
        }

        public string SendProv
        {
            get { return sendProv; }
            set { sendProv = value; }
        }

        public string SenderAddress
        {
            get { return senderAddress; }
            set { senderAddress = value; }
        }

        public string SenderName
        {
            get { return senderName; }
            set { senderName = value; }
        }

        public string SenderPhone
        {
            get { return senderPhone; }
            set { senderPhone = value; }
        }

        /// <summary>
        /// 转换状态对应国际订单的状态
        /// </summary>
        public string Status
        {
            // The getter maps two raw states to order-facing wording. For example, a stored "打印"
            // is read as "已入仓" and a stored "作废" as "已作废", while any other stored value comes back
            // unchanged.
            get
            {

                // Plain string equality is used, so the match is exact and ordinal: surrounding
                // spaces or a different variant of the text skip the mapping, and a null status
                // fails both checks safely.
                if (status == "打印")
                {
                    return "已入仓";
                }
                if (status == "作废")
                {
                    return "已作废";
                }
                // This covers null, the empty string and every state with no mapping, all returned
                // as stored.
                return status;
            }
            // The setter keeps the raw value, so reading does not match writing. If you assign
            // "打印" and read Status back, you get "已入仓". Copying Status to another instance, or
            // serializing and deserializing, therefore stores the converted text and loses the
            // original state, and nothing here maps it back.
            set { status = value; }
        }

        public double? TotalAmt
        {
            get { return totalAmt; }
            set { totalAmt = value; }
        }

        public int? TotalQty
        {
            get { return totalQty; }
            set { totalQty = value; }
        }

        public double? TransFee
        {
            get { return transFee; }
            set { transFee = value; }
        }

        /// <summary>
        /// TransferStatus is a separate value with no conversion, unlike Status.
        /// </summary>
        public string TransferStatus
        {
            get { return transferStatus; }
            set { transferStatus = value; }
        }

        /// <summary>
        /// The waybill number is stored as given; empty, null or duplicate values are not checked
        /// here.
        /// </summary>
        public string WaybillNo
        {
            get { return waybillNo; }
            set { waybillNo = value; }
        }
    }
}
