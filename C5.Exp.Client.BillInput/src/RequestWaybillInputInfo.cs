/*
 * Holds the data of one waybill entry as a mutable object. Each private field backs one public
 * property: the getter returns the field and the setter stores the incoming value unchanged, with
 * no validation, trimming or conversion. Callers may set and read properties in any order, because
 * no member reads or updates another. Fields with an initializer start with a set value: the
 * increment service list starts empty, ExpType starts as "0", DeviceType as "1" and IsGisSuccess
 * as "0". All other strings start as null and all numbers start at zero, and values such as Volume
 * and the amounts are stored as given rather than computed.
 */
using System.Collections.Generic;
namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// Inherits from BaseCreateInfo, so an instance also carries whatever that base type declares;
    /// nothing in this class overrides or calls any base member.
    /// </summary>
    public class RequestWaybillInputInfo : BaseCreateInfo
    {
        #region Base

        #region 运单
        /// <summary>
        /// These waybill header fields have no initializer, so they read as null until a caller
        /// sets the matching property; readers must handle null for any field that was never filled
        /// in.
        /// </summary>
        private string waybillNo;
        private string billType;
        private string sourceOrgCode;
        /// <summary>
        /// sendTime is kept as a string, so its text format is whatever the caller supplies; no
        /// parsing or date check happens in this class.
        /// </summary>
        private string sendTime;
        private string takingEmpCode;
        private string takingEmpName;

        /// <summary>
        /// The sender fields back the sender properties one to one and also start as null; none of
        /// them is required or cross-checked against another.
        /// </summary>
        private string senderCustomerCode;
        private string senderCustomerName;
        private string senderName;
        private string senderCorp;
        private string senderProv;
        private string senderCity;
        private string senderTown;
        private string senderApp;
        private string senderMobilePhone;
        private string senderTel;

        private string goods;
        /// <summary>
        /// goodsNumber starts at 0, the int default, so an unset count cannot be told apart from an
        /// explicitly entered zero.
        /// </summary>
        private int goodsNumber;

        /// <summary>
        /// The receiver fields mirror the sender group, each starting as null and backing exactly
        /// one receiver property.
        /// </summary>
        private string receiverCustomerCode;
        private string receiverName;
        private string receiverCorp;
        private string receiverProv;
        private string receiverCity;
        private string receiverTown;
        private string receiverApp;
        private string receiverMobilePhone;
        private string receiverTel;

        private string desOrgCode;

        private string businessTypeCode;
        private string expressContentCode;
        private string effectiveTypeCode;
        private string businessDomainCode;

        /// <summary>
        /// payType starts as null, while the double fields start at 0.0 and accept any value,
        /// including negative ones, because the setters perform no range checks.
        /// </summary>
        private string payType;
        private double inputWeight;
        private double pkgLength;
        private double pkgWidth;
        private double pkgHeight;
        private double volume;

        /// <summary>
        /// smsFlag, receiverSignoff and status are text flags, so checks against them must compare
        /// strings rather than numbers.
        /// </summary>
        private string smsFlag;
        private double goodsValue;
        private double toatalAmt;
        private double transAmt;
        private double incrementAmt;
        private string receiverSignoff;
        private string receiverIdNo;

        private string remark;
        private string status;
        private string auxOpCode;
        /// <summary>
        /// opCode is an int that starts at 0, while auxOpCode is a string that starts as null, so
        /// the two codes have different unset values.
        /// </summary>
        private int opCode;

        //增值服务
        private List<ExpIncrementServiceInfo> expIncrementServices = new List<ExpIncrementServiceInfo>();
        /// <summary>
        /// 业务类型 默认0速递，1空运
        /// </summary>
        private string expType = "0";

        /// <summary>
        /// deviceType starts as "1", so a caller that never sets DeviceType still reads "1" rather
        /// than null.
        /// </summary>
        private string deviceType = "1";

        /// <summary>
        /// versionNo and ipAddress have no initializer and stay null until the client assigns them.
        /// </summary>
        private string versionNo;

        private string ipAddress;

        public List<ExpIncrementServiceInfo> ExpIncrementServices
        {
            // Returns the stored list reference itself, so adding or removing items on the
            // returned list changes this object's services directly.
            get
            {
                return expIncrementServices;
            }

            // Replaces the reference without copying the list. Assigning null makes the getter
            // return null afterwards, so code that enumerates the services would then need a null
            // check.
            set
            {
                expIncrementServices = value;
            }
        }
        /// <summary>
		/// 运单编号
		/// </summary>
        public string WaybillNo
        {
            // Plain pass-through: the value read back is exactly the value last set, null
            // included; the other simple properties below behave the same way.
            get { return waybillNo; }
            set { waybillNo = value; }
        }
        /// <summary>
		/// 票据类型
		/// </summary>
        public string BillType
        {
            get { return billType; }
            set { billType = value; }
        }
        /// <summary>
		/// 录入人所在网点
		/// </summary>
        public string SourceOrgCode
        {
            get { return sourceOrgCode; }
            set { sourceOrgCode = value; }
        }
        /// <summary>
		/// 寄件时间
		/// </summary>
        public string SendTime
        {
            get { return sendTime; }
            set { sendTime = value; }
        }
        /// <summary>
		/// 揽件员工编码
		/// </summary>
        public string TakingEmpCode
        {
            get { return takingEmpCode; }
            set { takingEmpCode = value; }
        }

        /// <summary>
		/// 揽件员工姓名
		/// </summary>
        public string TakingEmpName
        {
            get { return takingEmpName; }
            set { takingEmpName = value; }
        }

        #endregion

        #region 发网寄件人信

        /// <summary>
		/// 寄件人客户编码
		/// </summary>
        public string SenderCustomerCode
        {
            get { return senderCustomerCode; }
            set { senderCustomerCode = value; }
        }

        /// <summary>
		/// 寄件人客户姓名
		/// </summary>
        public string SenderCustomerName
        {
            get { return senderCustomerName; }
            set { senderCustomerName = value; }
        }

        /// <summary>
        /// 寄件人姓名
        /// </summary>
        public string SenderName
        {
            get { return senderName; }
            set { senderName = value; }
        }



        /// <summary>
        /// 寄件人公司或机构名
        /// </summary>
        public string SenderCorp
        {
            get { return senderCorp; }
            set { senderCorp = value; }
        }
        /// <summary>
        /// 寄件人邮编或区号
        /// </summary>
        public string SenderProv
        {
            get { return senderProv; }
            set { senderProv = value; }
        }
        /// <summary>
        /// 寄件人城市
        /// </summary>
        public string SenderCity
        {
            get { return senderCity; }
            set { senderCity = value; }
        }
        /// <summary>
        /// 寄件人街道
        /// </summary>
        public string SenderTown
        {
            get { return senderTown; }
            set { senderTown = value; }
        }
        /// <summary>
        /// 寄件人地址
        /// </summary>
        public string SenderApp
        {
            get { return senderApp; }
            set { senderApp = value; }
        }
        /// <summary>
        /// 寄件人移动电话
        /// </summary>
        public string SenderMobilePhone
        {
            get { return senderMobilePhone; }
            set { senderMobilePhone = value; }
        }
        /// <summary>
        /// 寄件人固定电话
        /// </summary>
        public string SenderTel
        {
            get { return senderTel; }
            set { senderTel = value; }
        }

        #endregion

        #region 物品信息

        /// <summary>
        /// 物品名称
        /// </summary>
        public string Goods
        {
            get { return goods; }
            set { goods = value; }
        }
        /// <summary>
        /// 物品数量
        /// </summary>
        public int GoodsNumber
        {
            // No lower bound is enforced, so a negative count set here is returned unchanged.
            get { return goodsNumber; }
            set { goodsNumber = value; }
        }
        #endregion

        #region 收件人信息

        /// <summary>
        /// 收件人客户编码
        /// </summary>
        public string ReceiverCustomerCode
        {
            get { return receiverCustomerCode; }
            set { receiverCustomerCode = value; }
        }
        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string ReceiverName
        {
            get { return receiverName; }
            set { receiverName = value; }
        }
        /// <summary>
        /// 收件人公司或机构名
        /// </summary>
        public string ReceiverCorp
        {
            get { return receiverCorp; }
            set { receiverCorp = value; }
        }
        /// <summary>
        /// 收件人邮编或区号
        /// </summary>
        public string ReceiverProv
        {
            get { return receiverProv; }
            set { receiverProv = value; }
        }
        /// <summary>
        /// 收件人城市
        /// </summary>
        public string ReceiverCity
        {
            get { return receiverCity; }
            set { receiverCity = value; }
        }
        /// <summary>
        /// 收件人街道
        /// </summary>
        public string ReceiverTown
        {
            get { return receiverTown; }
            set { receiverTown = value; }
        }
        /// <summary>
        /// 收件人地址
        /// </summary>
        public string ReceiverApp
        {
            get { return receiverApp; }
            set { receiverApp = value; }
        }
        /// <summary>
        /// 收件人移动电话
        /// </summary>
        public string ReceiverMobilePhone
        {
            get { return receiverMobilePhone; }
            set { receiverMobilePhone = value; }
        }
        /// <summary>
        /// 收件人固定电话
        /// </summary>
        public string ReceiverTel
        {
            get { return receiverTel; }
            set { receiverTel = value; }
        }

        #endregion

        #region 派费信息

        /// <summary>
        /// 目的地网点编码
        /// </summary>
        public string DesOrgCode
        {
            get { return desOrgCode; }
            set { desOrgCode = value; }
        }

        #endregion

        #region 增值服务相关

        /// <summary>
        /// 业务类型编码
        /// </summary>
        public string BusinessTypeCode
        {
            get { return businessTypeCode; }
            set { businessTypeCode = value; }
        }
        /// <summary>
        /// 快件内品编码
        /// </summary>
        public string ExpressContentCode
        {
            get { return expressContentCode; }
            set { expressContentCode = value; }
        }
        /// <summary>
        /// 时效类型编码
        /// </summary>
        public string EffectiveTypeCode
        {
            get { return effectiveTypeCode; }
            set { effectiveTypeCode = value; }
        }
        /// <summary>
        /// 业务范围编码
        /// </summary>
        public string BusinessDomainCode
        {
            get { return businessDomainCode; }
            set { businessDomainCode = value; }
        }
        /// <summary>
        /// 支付方式编码
        /// </summary>
        public string PayType
        {
            get { return payType; }
            set { payType = value; }
        }
        /// <summary>
        /// 设置重量
        /// </summary>
        public double InputWeight
        {
            // The weight is stored as given. For example, setting 0 or -1 keeps that value, since
            // no range check is made.
            get { return inputWeight; }
            set { inputWeight = value; }
        }
        /// <summary>
        /// 长度
        /// </summary>
        public double PkgLength
        {
            get { return pkgLength; }
            set { pkgLength = value; }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        public double PkgWidth
        {
            get { return pkgWidth; }
            set { pkgWidth = value; }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public double PkgHeight
        {
            get { return pkgHeight; }
            set { pkgHeight = value; }
        }
        /// <summary>
        /// 计算体积
        /// </summary>
        public double Volume
        {
            // Returns only the stored value. Setting PkgLength to 10, PkgWidth to 20 and PkgHeight
            // to 30 leaves Volume at 0.0 until a caller assigns it.
            get { return volume; }
            set { volume = value; }
        }
        /// <summary>
        /// 是否续费短信
        /// </summary>
        public string SmsFlag
        {
            get { return smsFlag; }
            set { smsFlag = value; }
        }
        /// <summary>
        /// 保价金额
        /// </summary>
        public double GoodsValue
        {
            get { return goodsValue; }
            set { goodsValue = value; }
        }
        /// <summary>
        /// 运单总金额
        /// </summary>
        public double ToatalAmt
        {
            // The total is independent of the parts. Setting TransAmt to 12.5 and IncrementAmt to
            // 2 leaves ToatalAmt at whatever was last assigned, 0.0 on a new instance.
            get { return toatalAmt; }
            set { toatalAmt = value; }
        }
        /// <summary>
        /// 价格金额
        /// </summary>
        public double TransAmt
        {
            get { return transAmt; }
            set { transAmt = value; }
        }
        /// <summary>
        /// 增值服务金额
        /// </summary>
        public double IncrementAmt
        {
            get { return incrementAmt; }
            set { incrementAmt = value; }
        }
        /// <summary>
        /// 签单返还
        /// </summary>
        public string ReceiverSignoff
        {
            get { return receiverSignoff; }
            set { receiverSignoff = value; }
        }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string ReceiverIdNo
        {
            // The value is kept as plain text with no format check, so any string, including an
            // empty one, is accepted.
            get { return receiverIdNo; }
            set { receiverIdNo = value; }
        }

        #endregion

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// 操作码
        /// </summary>
        public int OpCode
        {
            // Reads 0 until set, since int fields default to zero.
            get { return opCode; }
            set { opCode = value; }
        }
        /// <summary>
        /// 辅助操作码
        /// </summary>
        public string AuxOpCode
        {
            get { return auxOpCode; }
            set { auxOpCode = value; }
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        public string DeviceType
        {
            get
            {
                // Returns "1" on a new instance because of the field initializer.
                return deviceType;
            }

            set
            {
                deviceType = value;
            }

        }
        /// <summary>
        /// IP地址
        /// </summary>
        public string IpAddress
        {
            get
            {
                return ipAddress;
            }

            set
            {
                ipAddress = value;
            }
        }
        /// <summary>
        /// 客户端版本
        /// </summary>
        public string VersionNo
        {
            get
            {
                return versionNo;
            }

            set
            {
                versionNo = value;
            }
        }

        public string ExpType
        {
            get
            {
                // Returns "0" on a new instance because of the field initializer. The setter
                // accepts any string, so values other than "0" and "1" are kept as given.
                return expType;
            }

            set
            {
                expType = value;
            }
        }

        public string UploadStatus
        {
            get
            {
                // Backed by uploadStatus, which is declared after this property; C# allows that
                // order, and the field starts as null.
                return uploadStatus;
            }

            set
            {
                uploadStatus = value;
            }
        }

        private string uploadStatus;

        /// <summary>
        /// 发送工单是否已经发信息给GIS系统
        /// 0为发送失败，1为发送成功
        /// </summary>
        private string isGisSuccess = 0.ToString();

        /// <summary>
        /// 发送工单是否已经发信息给GIS系统
        /// 0为发送失败，1为发送成功
        /// </summary>
        public string IsGisSuccess
        {
            get
            {
                // Reads "0" on a new instance, because 0.ToString() in the initializer produces
                // that text. Only an explicit set changes it.
                return isGisSuccess;
            }

            set
            {
                // Any string is stored, not only "0" or "1", and null is accepted too.
                isGisSuccess = value;
            }
        }

        #endregion

    }
}
