/*
 * Holds one waybill's input as a flat, mutable record: the sender and receiver parties with their
 * region codes and names, the goods, the sizes and weight, the money amounts, the service codes
 * and the upload metadata. Each private field sits behind a property whose getter returns it and
 * whose setter stores the value unchanged, so no field is computed, checked or kept in step with
 * another. The constructor is the only place with logic. It creates the increment-service list and
 * sets the type, device, version, IP and GIS-flag defaults, leaving every other string null and
 * every number zero. Properties can be set in any order, since no member reads another.
 */
using System.Collections.Generic;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// Derives from BaseUploadInfo and adds only fields, pass-through properties and one
    /// constructor. No member here reads two fields together, so any agreement between related
    /// values, such as a code and its name or parts of an amount, must be kept by the caller.
    /// </summary>
    public class WaybillInputInfo : BaseUploadInfo
    {
        // 运单编号（电子面单号）
        private string waybillNo;

        // 单据类型
        private string billType;

        // 操作点编码
        private string sourceOrgCode;

        // 揽件时间
        private string sendTime;

        // 揽件员代码
        private string takingEmpCode;

        // 揽件员名
        private string takingEmpName;

        // 寄件客户编码
        private string senderCustomerCode;

        // 寄件客户名称
        private string senderCustomerName;

        // 寄件人姓名
        private string senderName;

        // 寄件公司名称
        private string senderCorp;

        // 寄件省
        private string senderProv;
        // 寄件省名称
        private string senderProvName;
        // 寄件市
        private string senderCity;
        // 寄件市名称
        private string senderCityName;
        // 寄件区县
        private string senderTown;
        // 寄件区县名称
        private string senderTownName;
        // 寄件地址
        private string senderApp;
        // 寄件人手机
        private string senderMobilePhone;
        // 寄件人座机
        private string senderTel;
        // 物品信息
        // 物品名称
        private string goods;
        // 物品数量
        private int goodsNumber;

        // 收件信息
        // 收件客户编码
        private string receiverCustomerCode;

        // 收件人姓名
        private string receiverName;

        // 收件公司名称信息，要根据电子面单模板里面把企业名称放到我们的电子运单的什么字段，这个收件公司的属性。
        // 收件公司名称
        private string receiverCorp;

        // 收件省
        private string receiverProv;
        // 收件省名称
        private string receiverProvName;
        // 收件市
        private string receiverCity;
        // 收件市名称
        private string receiverCityName;
        // 收件区县
        private string receiverTown;
        // 收件区县名称
        private string receiverTownName;
        // 收件地址
        private string receiverApp;
        // 收件人手机
        private string receiverMobilePhone;
        // 收件人座机
        private string receiverTel;

        // 运单信息
        // 目的站编码
        private string desOrgCode;

        // 业务种类编码
        private string businessTypeCode;

        // 快件内容编码
        private string expressContentCode;

        // 有效类型编码
        private string effectiveTypeCode;

        // 业务域编码
        private string businessDomainCode;

        // 付款类型
        private string payType;

        // 计费重量
        private double inputWeight;

        // 物品长
        private double pkgLength;
        // 物品宽
        private double pkgWidth;
        // 物品高
        private double pkgHeight;
        // 物品体积
        private double volume;

        // 短信标识
        private string smsFlag;

        // 保险信息
        // 保价金额
        private double goodsValue;

        // 运单金额信息
        // 总金额
        private double toatalAmt;

        // 资费金额
        private double transAmt;

        // 增值金额
        private double incrementAmt;

        // 签收人
        private string receiverSignoff;
        // 签收人证件号码
        private string receiverIdNo;

        // 备注
        private string remark;

        // 状态
        private string status;

        // 操作码
        private int opCode;

        // 辅助操作码
        private string auxOpCode;
        //新加字段
        // 订单号
        private string orderNo;

        // 附加服务
        private string accessorialService;

        // 增值服务列表
        private List<ExpIncrementServiceInfo> expIncrementServices;

        // 单运默认为NORM=普通
        private string expType;

        // 设备类型
        private string deviceType;

        // 版本号
        private string versionNo;

        // IP地址
        private string ipAddress;

        // 资费金额
        private double toTransAmt;

        // 服务费金额
        private double serviceAmt;

        // 代收金额
        private double collectionAmt;

        // 是否隔离成功（Gis隔离细单了的标志）
        private string isGisSuccess;

        // 寄件人国家
        private string senderNation;
        // 寄件人国家名称
        private string senderNationName;
        // 收件人国家
        private string receiverNation;
        // 收件人国家名称
        private string receiverNationName;
        // 寄件人省邮编
        private string senderZipCode;
        // 客户统一编号
        private string customerUnifyNumber;
        // 收件人省邮编
        private string receiverZipCode;
        // 来单方式 （API、PDA等等）
        private string dataSources;
        // 收件人证件类型
        private string receiverCertificateType;
        // 收件人证件有限期限
        private string receiverCertificateTime;
        // 收件人邮箱
        private string receiverMailNo;
        // 买家ID
        private string buyerID;
        // 事业骑士编码
        private string businessID;
        // 邮包类型
        private string postTypePackage;

        #region 属性与方法

        /// <summary>
        /// 运单编号（电子面单号）
        /// </summary>
        public string WaybillNo
        {
            // Returns the waybill number as last stored. The constructor does not touch it, so it
            // stays null until assigned, and the setter accepts null, empty or duplicate numbers
            // without complaint.
            get { return waybillNo; }
            set { waybillNo = value; }
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string BillType
        {
            // Bill type is a free string with no list of allowed values checked here, and it is
            // null on a new instance.
            get { return billType; }
            set { billType = value; }
        }

        /// <summary>
        /// 操作点编码
        /// </summary>
        public string SourceOrgCode
        {
            // The operating-point code is held as plain text, and nothing here looks it up or
            // confirms it exists.
            get { return sourceOrgCode; }
            set { sourceOrgCode = value; }
        }

        /// <summary>
        /// 揽件时间
        /// </summary>
        public string SendTime
        {
            // Collection time is kept as a string, not a DateTime, so no parsing, time-zone
            // handling or format check happens here. Whatever text was stored is returned as is.
            get { return sendTime; }
            set { sendTime = value; }
        }

        /// <summary>
        /// 揽件员代码
        /// </summary>
        public string TakingEmpCode
        {
            // The collector code and the collector name below are separate fields. Setting the
            // code does not fill or change the name, so the two can disagree if only one is
            // assigned.
            get { return takingEmpCode; }
            set { takingEmpCode = value; }
        }

        /// <summary>
        /// 揽件员名
        /// </summary>
        public string TakingEmpName
        {
            get { return takingEmpName; }
            set { takingEmpName = value; }
        }

        /// <summary>
        /// 寄件客户编码
        /// </summary>
        public string SenderCustomerCode
        {
            // The sender customer code is independent of SenderCustomerName, and neither setter
            // updates the other.
            get { return senderCustomerCode; }
            set { senderCustomerCode = value; }
        }

        /// <summary>
        /// 寄件客户名称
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
            // The sender's personal name is distinct from SenderCorp and SenderCustomerName, and
            // each is stored on its own.
            get { return senderName; }
            set { senderName = value; }
        }

        /// <summary>
        /// 寄件公司名称
        /// </summary>
        public string SenderCorp
        {
            get { return senderCorp; }
            set { senderCorp = value; }
        }

        /// <summary>
        /// 寄件省
        /// </summary>
        public string SenderProv
        {
            // Holds the province code only. The matching display name lives in SenderProvName, and
            // changing one leaves the other untouched.
            get { return senderProv; }
            set { senderProv = value; }
        }

        /// <summary>
        /// 寄件市
        /// </summary>
        public string SenderCity
        {
            // The city code pairs with SenderCityName in the same way as the province pair: two
            // independent fields with no lookup between them.
            get { return senderCity; }
            set { senderCity = value; }
        }

        /// <summary>
        /// 寄件区县
        /// </summary>
        public string SenderTown
        {
            get { return senderTown; }
            set { senderTown = value; }
        }

        /// <summary>
        /// 寄件地址（详细地址）
        /// </summary>
        public string SenderApp
        {
            // Holds the detailed street address. Province, city and district are kept in their own
            // fields and are not merged into this string.
            get { return senderApp; }
            set { senderApp = value; }
        }

        /// <summary>
        /// 寄件人手机
        /// </summary>
        public string SenderMobilePhone
        {
            // Phone numbers are strings, so leading zeros and separators survive. No length or
            // digit check is done on set.
            get { return senderMobilePhone; }
            set { senderMobilePhone = value; }
        }

        /// <summary>
        /// 寄件人座机
        /// </summary>
        public string SenderTel
        {
            get { return senderTel; }
            set { senderTel = value; }
        }

        /// <summary>
        /// 物品名称
        /// </summary>
        public string Goods
        {
            // The goods name is free text, and its count is kept separately as an int in
            // GoodsNumber.
            get { return goods; }
            set { goods = value; }
        }

        /// <summary>
        /// 物品数量
        /// </summary>
        public int GoodsNumber
        {
            // Defaults to 0 on a new instance. The setter accepts zero or negative counts, since
            // no range is enforced.
            get { return goodsNumber; }
            set { goodsNumber = value; }
        }

        /// <summary>
        /// 收件客户编码
        /// </summary>
        public string ReceiverCustomerCode
        {
            // The receiver customer code is stored without lookup, and ReceiverName and
            // ReceiverCorp are not derived from it.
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
        /// 收件公司名称
        /// </summary>
        public string ReceiverCorp
        {
            // The receiver company name is stored verbatim, and nothing here decides which
            // template field it came from.
            get { return receiverCorp; }
            set { receiverCorp = value; }
        }

        /// <summary>
        /// 收件省
        /// </summary>
        public string ReceiverProv
        {
            // The receiver province code has its display name kept apart in ReceiverProvName,
            // mirroring the sender side.
            get { return receiverProv; }
            set { receiverProv = value; }
        }

        /// <summary>
        /// 收件市
        /// </summary>
        public string ReceiverCity
        {
            get { return receiverCity; }
            set { receiverCity = value; }
        }

        /// <summary>
        /// 收件区县
        /// </summary>
        public string ReceiverTown
        {
            get { return receiverTown; }
            set { receiverTown = value; }
        }

        /// <summary>
        /// 收件地址
        /// </summary>
        public string ReceiverApp
        {
            // The detailed receiver address is kept apart from the province, city and district
            // codes and names.
            get { return receiverApp; }
            set { receiverApp = value; }
        }

        /// <summary>
        /// 收件人手机
        /// </summary>
        public string ReceiverMobilePhone
        {
            get { return receiverMobilePhone; }
            set { receiverMobilePhone = value; }
        }

        /// <summary>
        /// 收件人座机
        /// </summary>
        public string ReceiverTel
        {
            get { return receiverTel; }
            set { receiverTel = value; }
        }

        /// <summary>
        /// 目的站编码
        /// </summary>
        public string DesOrgCode
        {
            // The destination station code is plain text, and no routing or validation uses it
            // inside this class.
            get { return desOrgCode; }
            set { desOrgCode = value; }
        }

        /// <summary>
        /// 业务种类编码
        /// </summary>
        public string BusinessTypeCode
        {
            // The business type, content, effective type and domain codes are four unrelated
            // strings, and setting one never fills another.
            get { return businessTypeCode; }
            set { businessTypeCode = value; }
        }

        /// <summary>
        /// 快件内容编码, 是否进入发货系统 = 否
        /// </summary>
        public string ExpressContentCode
        {
            get { return expressContentCode; }
            set { expressContentCode = value; }
        }

        /// <summary>
        /// 有效类型编码, 是否进入发货系统 = 否
        /// </summary>
        public string EffectiveTypeCode
        {
            get { return effectiveTypeCode; }
            set { effectiveTypeCode = value; }
        }

        /// <summary>
        /// 业务域编码, 是否进入发货系统 = 否
        /// </summary>
        public string BusinessDomainCode
        {
            get { return businessDomainCode; }
            set { businessDomainCode = value; }
        }

        /// <summary>
        /// 付款类型
        /// </summary>
        public string PayType
        {
            // Payment type is a free string, and no set of permitted values is checked here.
            get { return payType; }
            set { payType = value; }
        }

        /// <summary>
        /// 计费重量
        /// </summary>
        public double InputWeight
        {
            // The charge weight is a double that defaults to 0. It is stored without rounding or
            // unit conversion, and negative values are accepted.
            get { return inputWeight; }
            set { inputWeight = value; }
        }

        /// <summary>
        /// 物品长
        /// </summary>
        public double PkgLength
        {
            // Length, width and height are stored one by one. For example, setting 10, 20 and 30
            // leaves Volume at 0, because nothing multiplies them.
            get { return pkgLength; }
            set { pkgLength = value; }
        }

        /// <summary>
        /// 物品宽
        /// </summary>
        public double PkgWidth
        {
            get { return pkgWidth; }
            set { pkgWidth = value; }
        }

        /// <summary>
        /// 物品高
        /// </summary>
        public double PkgHeight
        {
            get { return pkgHeight; }
            set { pkgHeight = value; }
        }

        /// <summary>
        /// 物品体积
        /// </summary>
        public double Volume
        {
            // Volume is never derived from PkgLength, PkgWidth and PkgHeight. It holds only what a
            // caller assigns, and is 0 otherwise.
            get { return volume; }
            set { volume = value; }
        }

        /// <summary>
        /// 短信标识
        /// </summary>
        public string SmsFlag
        {
            // The SMS flag is kept as a string, so any text, not just a yes or no marker, is
            // accepted.
            get { return smsFlag; }
            set { smsFlag = value; }
        }

        /// <summary>
        /// 保价金额
        /// </summary>
        public double GoodsValue
        {
            // The declared insured value defaults to 0, and as a double it carries binary
            // rounding. For example, 0.1 plus 0.2 does not equal 0.3 exactly.
            get { return goodsValue; }
            set { goodsValue = value; }
        }

        /// <summary>
        /// 总金额
        /// </summary>
        public double ToatalAmt
        {
            // ToatalAmt is not summed from other amounts. With TransAmt set to 12.5 and
            // IncrementAmt set to 3, it still reads 0 until assigned, so callers must keep the
            // total consistent themselves.
            get { return toatalAmt; }
            set { toatalAmt = value; }
        }

        /// <summary>
        /// 资费金额
        /// </summary>
        public double TransAmt
        {
            // TransAmt and ToTransAmt share the same description but are separate doubles. Writing
            // one never changes the other.
            get { return transAmt; }
            set { transAmt = value; }
        }

        /// <summary>
        /// 增值金额
        /// </summary>
        public double IncrementAmt
        {
            // The increment amount is independent of the ExpIncrementServices list, and adding
            // services does not raise this value.
            get { return incrementAmt; }
            set { incrementAmt = value; }
        }

        /// <summary>
        /// 签收人
        /// </summary>
        public string ReceiverSignoff
        {
            // The signer name and the signer ID number are separate strings, both null until set.
            get { return receiverSignoff; }
            set { receiverSignoff = value; }
        }

        /// <summary>
        /// 签收人证件号码
        /// </summary>
        public string ReceiverIdNo
        {
            get { return receiverIdNo; }
            set { receiverIdNo = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            // Remark is free text with no length limit applied here.
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            // Status is a string with no defined set of states checked by this class.
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// 操作码
        /// </summary>
        public int OpCode
        {
            // The operation code is an int defaulting to 0, while AuxOpCode is a separate string.
            // Neither is checked against the other.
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
        /// 附加服务
        /// </summary>
        public string AccessorialService
        {
            // The accessorial service is a single string, unrelated to the ExpIncrementServices
            // list, and neither updates the other.
            get { return accessorialService; }
            set { accessorialService = value; }
        }

        /// <summary>
        /// 增值服务列表
        /// </summary>
        public List<ExpIncrementServiceInfo> ExpIncrementServices
        {
            // The getter hands out the same list instance, so adding to it changes this object's
            // data. The setter replaces the reference, and assigning null makes later reads return
            // null, which undoes the constructor's empty list.
            get { return expIncrementServices; }
            set { expIncrementServices = value; }
        }

        /// <summary>
        /// Sets defaults before any property is used. Fields not named here keep the language
        /// defaults: null for strings and 0 for int and double.
        /// </summary>
        public WaybillInputInfo()
        {
            // An empty list lets callers add services right away without a null check, unless the
            // setter later replaces it.
            this.expIncrementServices = new List<ExpIncrementServiceInfo>();
            // The express type starts from a shared constant rather than null, so a record that
            // never sets ExpType still carries a value.
            this.expType = BaseFbiReaderInfo.EXP_TYPE_NORM;
            // The device type defaults to the PC constant. Callers from other devices must
            // overwrite it through DeviceType.
            this.deviceType =BaseFbiReaderInfo.Device_Type_PC;
            // Version and IP start as empty strings rather than null, so readers of a fresh
            // instance get text, not a null reference.
            this.versionNo = "";
            this.ipAddress = "";
            // (0).ToString() yields "0", which is neither of the documented 1 or 3. A new instance
            // therefore records no GIS split outcome until a value is stored.
            this.isGisSuccess = (0).ToString();
        }


        /// <summary>
        /// 设备类型 ApiMgrMethod.Device_Type_PDA
        /// </summary>
        public string DeviceType
        {
            get
            {
                // Returns the device type, which is never null on a new instance because the
                // constructor sets it. The setter does allow null to be stored later.
                return deviceType;
            }
            set
            {
                deviceType = value;
            }
        }

        /// <summary>
        ///IP地址 
        /// </summary>
        public string IpAddress
        {
            get
            {
                // Returns "" until assigned. No IP format check is done on set.
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string VersionNo
        {
            get
            {
                // Returns "" until assigned, and any string, including null, is accepted by the
                // setter.
                return versionNo;
            }
            set
            {
                versionNo = value;
            }
        }

        /// <summary>
        /// 单运默认为NORM=普通 ,SINGLE= 单运
        /// </summary>
        public string ExpType
        {
            get
            {
                // Holds the express type code as set. The summary lists NORM and SINGLE, but the
                // setter does not restrict values to those.
                return expType;
            }
            set
            {
                expType = value;
            }
        }

        /// <summary>
        /// 资费金额
        /// </summary>
        public double ToTransAmt
        {
            get
            {
                // A separate tariff amount that defaults to 0 and is unlinked to TransAmt or
                // ToatalAmt.
                return toTransAmt;
            }
            set
            {
                toTransAmt = value;
            }
        }

        /// <summary>
        /// 服务费金额
        /// </summary>
        public double ServiceAmt
        {
            get
            {
                // The service fee defaults to 0, and it is not folded into any total by this
                // class.
                return serviceAmt;
            }
            set
            {
                serviceAmt = value;
            }
        }

        /// <summary>
        /// 代收金额
        /// </summary>
        public double CollectionAmt
        {
            get
            {
                // The collection-on-delivery amount defaults to 0, and negative values are not
                // rejected.
                return collectionAmt;
            }
            set
            {
                collectionAmt = value;
            }
        }

        /// <summary>
        /// 是否隔离成功（Gis隔离细单了的标志 1 = 成功，3 = 没成功）
        /// </summary>
        public string IsGisSuccess
        {
            get
            {
                // Returns the GIS flag string, "0" from the constructor until replaced. Any text
                // can be stored, not only the documented values.
                return isGisSuccess;
            }
            set
            {
                isGisSuccess = value;
            }
        }

        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNo
        {
            get
            {
                // The order number is independent of WaybillNo. One order number is not checked
                // against or tied to any particular waybill here.
                return orderNo;
            }
            set
            {
                orderNo = value;
            }
        }

        //增加字段与C5里面的电子单前处理保持一样,增加的字段意义和以前期初的字段意义相同
        /// <summary>
        /// 寄件人国家
        /// </summary>
        public string SenderNation
        {
            // The sender country code has its name kept in SenderNationName, and neither is filled
            // from the other.
            get { return senderNation; }
            set { senderNation = value; }
        }

        /// <summary>
        /// 寄件人国家名称
        /// </summary>
        public string SenderNationName
        {
            get { return senderNationName; }
            set { senderNationName = value; }
        }

        /// <summary>
        /// 收件人国家
        /// </summary>
        public string ReceiverNation
        {
            // The receiver country code pairs with ReceiverNationName, and both are null until
            // set.
            get { return receiverNation; }
            set { receiverNation = value; }
        }

        /// <summary>
        /// 收件人国家名称
        /// </summary>
        public string ReceiverNationName
        {
            get { return receiverNationName; }
            set { receiverNationName = value; }
        }

        /// <summary>
        /// 寄件人邮编
        /// </summary>
        public string SenderZipCode
        {
            // The postcode is kept as a string so leading zeros are preserved, and no pattern
            // check is applied.
            get { return senderZipCode; }
            set { senderZipCode = value; }
        }

        /// <summary>
        /// 客户统一编号
        /// </summary>
        public string CustomerUnifyNumber
        {
            // The unified customer number is stored as given, with no link to SenderCustomerCode.
            get { return customerUnifyNumber; }
            set { customerUnifyNumber = value; }
        }

        /// <summary>
        /// 收件人邮编
        /// </summary>
        public string ReceiverZipCode
        {
            get { return receiverZipCode; }
            set { receiverZipCode = value; }
        }

        /// <summary>
        /// 来单方式
        /// </summary>
        public string DataSources
        {
            // The order source, such as API or PDA per the field note, is a free string that is
            // not limited to those.
            get { return dataSources; }
            set { dataSources = value; }
        }

        /// <summary>
        /// 寄件人省名称
        /// </summary>
        public string SenderProvName
        {
            // The province display name is independent of the SenderProv code and may be set
            // without it.
            get { return senderProvName; }
            set { senderProvName = value; }
        }

        /// <summary>
        /// 寄件人市区县名称
        /// </summary>
        public string SenderCityName
        {
            get { return senderCityName; }
            set { senderCityName = value; }
        }

        /// <summary>
        /// 寄件人区名称
        /// </summary>
        public string SenderTownName
        {
            get { return senderTownName; }
            set { senderTownName = value; }
        }

        /// <summary>
        /// 收件人省名称
        /// </summary>
        public string ReceiverProvName
        {
            get { return receiverProvName; }
            set { receiverProvName = value; }
        }

        /// <summary>
        /// 收件人市区县名称
        /// </summary>
        public string ReceiverCityName
        {
            // The receiver city name is stored apart from the ReceiverCity code, mirroring the
            // sender pair.
            get { return receiverCityName; }
            set { receiverCityName = value; }
        }

        /// <summary>
        /// 收件人区名称
        /// </summary>
        public string ReceiverTownName
        {
            get { return receiverTownName; }
            set { receiverTownName = value; }
        }

        /// <summary>
        /// 收件人证件类型
        /// </summary>
        public string ReceiverCertificateType
        {
            // The certificate type and the certificate validity are both strings, so the validity
            // period is not parsed as a date.
            get { return receiverCertificateType; }
            set { receiverCertificateType = value; }
        }

        /// <summary>
        /// 收件人证件有限期限
        /// </summary>
        public string ReceiverCertificateTime
        {
            get { return receiverCertificateTime; }
            set { receiverCertificateTime = value; }
        }

        /// <summary>
        /// 收件人邮箱
        /// </summary>
        public string ReceiverMailNo
        {
            // The receiver email is stored without any format check.
            get { return receiverMailNo; }
            set { receiverMailNo = value; }
        }

        /// <summary>
        /// 买家ID
        /// </summary>
        public string BuyerID
        {
            // The buyer ID and BusinessID are separate strings, both null on a new instance.
            get { return buyerID; }
            set { buyerID = value; }
        }

        /// <summary>
        /// 事业骑士编码
        /// </summary>
        public string BusinessID
        {
            get { return businessID; }
            set { businessID = value; }
        }

        /// <summary>
        /// 邮包类型
        /// </summary>
        public string PostTypePackage
        {
            // The postal package type is free text. DesCountryCode and PosCode that follow are
            // auto-properties with no backing field above, so they are null until set.
            get { return postTypePackage; }
            set { postTypePackage = value; }
        }
        #endregion

        /// <summary>
        /// 目的国家代码
        /// </summary>
        public string DesCountryCode { get; set; }

        /// <summary>
        /// 大包裹代收的原邮政编码
        /// </summary>
        public string PosCode { get; set; }
    }
}
