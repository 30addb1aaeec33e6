/*
 * Holds an organization's contact details, collection-on-delivery and pay-on-delivery limits,
 * settlement references, balance, credit and balance-alarm settings as one object that extends
 * MdmBaseInfo. Each public property is a plain pass-through to one private field declared here.
 * There is no validation, conversion or cross-field check, so values are stored and returned
 * exactly as callers assign them.
 */
using System.ServiceModel;
using C5.Mdm.Service.Contract;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client;
using Newtonsoft.Json;


namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 机构新增或修改类
    /// </summary>
    public class OrgAddInfo : MdmBaseInfo
    {
        /// <summary>
        /// Backing store for OrgId; it is null until assigned, since no constructor here sets any
        /// field.
        /// </summary>
        private string orgId;
        private string address;
        private string postalCode;
        private string fax;
        private string managerName;
        private string managerPhone;
        private string otherContactInfo;
        /// <summary>
        /// The flag is kept as a string, not a bool, so any text is accepted; its display text
        /// lives separately in canAgencyFundName, and neither setter updates the other.
        /// </summary>
        private string canAgencyFund;
        private string canAgencyFundName;
        /// <summary>
        /// Upper limit as a double; an unset value reads as 0 rather than null, so callers cannot
        /// tell a missing limit from a limit of zero.
        /// </summary>
        private double agencyFundUpper;
        /// <summary>
        /// Organization reference held as a raw id string; nothing here checks that it matches any
        /// organization.
        /// </summary>
        private string agencyFundOrgId;
        /// <summary>
        /// Same code-and-name pattern as the agency-fund flag, paired with canPostPayName and set
        /// independently of it.
        /// </summary>
        private string canPostPay;
        private string canPostPayName;
        /// <summary>
        /// Defaults to 0, like every double field in this class.
        /// </summary>
        private double postPayUpper;
        private string postPayOrgId;
        /// <summary>
        /// Balance and creditUpper are independent values; the class computes no available amount
        /// from them.
        /// </summary>
        private double balance;
        private double creditUpper;
        /// <summary>
        /// A code whose display text sits in moneyTypeName; the two are assigned separately and can
        /// disagree.
        /// </summary>
        private string moneyType;
        private string moneyTypeName;
        /// <summary>
        /// Settlement references are stored as plain id strings, alongside settlementCenterId.
        /// </summary>
        private string settlementOrgId;
        private string settlementCenterId;
        /// <summary>
        /// Website and warehouse id are free text with no format checks.
        /// </summary>
        private string orgWebsite;
        private string warehouseId;
        /// <summary>
        /// Two alarm thresholds; no order between first and second is enforced, so either may be
        /// the larger.
        /// </summary>
        private double firstAlarmAmount;
        private double secondAlarmAmount;
        /// <summary>
        /// A control code, paired with balanceAlarmControlName in the same code-and-name pattern.
        /// </summary>
        private string balanceAlarmControl;
        private string balanceAlarmControlName;
        /// <summary>
        /// The date is kept as unparsed text, so its format is whatever the caller supplies.
        /// </summary>
        private string alarmDate;

        #region 公用属性
        /// <summary>
        /// 机构编码
        /// </summary>
        public string OrgId { get { return orgId; } set { orgId = value; } }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get { return address; } set { address = value; } }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostalCode { get { return postalCode; } set { postalCode = value; } }

        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get { return fax; } set { fax = value; } }

        /// <summary>
        /// 负责人姓名
        /// </summary>
        public string ManagerName { get { return managerName; } set { managerName = value; } }

        /// <summary>
        /// 负责人电话
        /// </summary>
        public string ManagerPhone { get { return managerPhone; } set { managerPhone = value; } }

        /// <summary>
        /// 其他联系方式
        /// </summary>
        public string OtherContactInfo { get { return otherContactInfo; } set { otherContactInfo = value; } }

        /// <summary>
        /// 可否代收货款
        /// </summary>
        public string CanAgencyFund { get { return canAgencyFund; } set { canAgencyFund = value; } }

        /// <summary>
        /// 可否代收货款名称
        /// </summary>
        public string CanAgencyFundName { get { return canAgencyFundName; } set { canAgencyFundName = value; } }

        /// <summary>
        /// 代收货款金额上限
        /// </summary>
        public double AgencyFundUpper { get { return agencyFundUpper; } set { agencyFundUpper = value; } }

        /// <summary>
        /// 代收货款结算网点
        /// </summary>
        public string AgencyFundOrgId { get { return agencyFundOrgId; } set { agencyFundOrgId = value; } }

        /// <summary>
        /// 可否支付到付款
        /// </summary>
        public string CanPostPay { get { return canPostPay; } set { canPostPay = value; } }

        /// <summary>
        /// 可否支付到付款名称
        /// </summary>
        public string CanPostPayName { get { return canPostPayName; } set { canPostPayName = value; } }

        /// <summary>
        /// 到付款金额上限
        /// </summary>
        public double PostPayUpper { get { return postPayUpper; } set { postPayUpper = value; } }

        /// <summary>
        /// 到付款结算网点
        /// </summary>
        public string PostPayOrgId { get { return postPayOrgId; } set { postPayOrgId = value; } }

        /// <summary>
        /// 余额
        /// </summary>
        public double Balance { get { return balance; } set { balance = value; } }

        /// <summary>
        /// 赊账额度
        /// </summary>
        public double CreditUpper { get { return creditUpper; } set { creditUpper = value; } }

        /// <summary>
        /// 金额类型
        /// </summary>
        public string MoneyType { get { return moneyType; } set { moneyType = value; } }

        /// <summary>
        /// 金额类型名称
        /// </summary>
        public string MoneyTypeName { get { return moneyTypeName; } set { moneyTypeName = value; } }

        /// <summary>
        /// 结算网点
        /// </summary>
        public string SettlementOrgId { get { return settlementOrgId; } set { settlementOrgId = value; } }

        /// <summary>
        /// 结算中心
        /// </summary>
        public string SettlementCenterId { get { return settlementCenterId; } set { settlementCenterId = value; } }

        /// <summary>
        /// 机构网址
        /// </summary>
        public string OrgWebsite { get { return orgWebsite; } set { orgWebsite = value; } }

        /// <summary>
        /// 仓库编码
        /// </summary>
        public string WarehouseId { get { return warehouseId; } set { warehouseId = value; } }

        /// <summary>
        /// 一级报警金额
        /// </summary>
        public double FirstAlarmAmount { get { return firstAlarmAmount; } set { firstAlarmAmount = value; } }

        /// <summary>
        /// 二级报警金额
        /// </summary>
        public double SecondAlarmAmount { get { return secondAlarmAmount; } set { secondAlarmAmount = value; } }

        /// <summary>
        /// 余额报警控制
        /// </summary>
        public string BalanceAlarmControl { get { return balanceAlarmControl; } set { balanceAlarmControl = value; } }

        /// <summary>
        /// 余额报警控制名称
        /// </summary>
        public string BalanceAlarmControlName { get { return balanceAlarmControlName; } set { balanceAlarmControlName = value; } }

        /// <summary>
        /// 报警日期
        /// </summary>
        public string AlarmDate { get { return alarmDate; } set { alarmDate = value; } }
        #endregion 公用属性
    }
}
