/*
 * Carries the data of one bill-input record or query as a flat set of settable properties: a
 * waybill number, origin and destination codes, the pickup employee, sender and receiver customer,
 * contact and location fields, type codes, a status code, and two optional time windows. Each
 * property is a plain get/set over its own private field with no validation, trimming or
 * cross-check, so values come back exactly as assigned. Codes, phone numbers and the status are
 * all held as strings. The constructor presets AuxOpCode and UploadScope to "1"; every other
 * string and both time windows start null.
 */
using System;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// Only adds members of its own; nothing here overrides or reads anything from BaseUploadInfo,
    /// so whatever the base declares is set and read separately.
    /// </summary>
    public class BillInputCriterion : BaseUploadInfo
    {
        private string waybillNo;
        /// <summary>
        ///     运单号
        /// </summary>
        public string WaybillNo
        {
            get { return waybillNo; }
            set { waybillNo = value; }
        }

        /// <summary>
        /// The origin code and the destination code further down are separate strings with no link
        /// to the sender or receiver province, city and town codes, so changing one set never
        /// updates the other.
        /// </summary>
        private string sourceOrgCode;
        /// <summary>
        ///     原寄地代码
        /// </summary>
        public string SourceOrgCode
        {
            get { return sourceOrgCode; }
            set { sourceOrgCode = value; }
        }
        private string takingEmpCode;
        /// <summary>
        ///     揽件员编号
        /// </summary>
        public string TakingEmpCode
        {
            get { return takingEmpCode; }
            set { takingEmpCode = value; }
        }

        private string takingEmpName;
        /// <summary>
        ///     揽件员姓名
        /// </summary>
        public string TakingEmpName
        {
            get { return takingEmpName; }
            set { takingEmpName = value; }
        }

        /// <summary>
        /// Sender customer code and name are independent; setting the code does not look up or
        /// clear the name, so the two can disagree.
        /// </summary>
        private string senderCustomerCode;
        /// <summary>
        ///     寄件方客户编码
        /// </summary>
        public string SenderCustomerCode
        {
            get { return senderCustomerCode; }
            set { senderCustomerCode = value; }
        }

        private string senderCustomerName;
        /// <summary>
        ///     寄件方客户名
        /// </summary>
        public string SenderCustomerName
        {
            get { return senderCustomerName; }
            set { senderCustomerName = value; }
        }

        private string senderName;
        /// <summary>
        ///     寄件方姓名
        /// </summary>
        public string SenderName
        {
            get { return senderName; }
            set { senderName = value; }
        }

        private string senderCorp;
        /// <summary>
        ///     寄件方公司
        /// </summary>
        public string SenderCorp
        {
            get { return senderCorp; }
            set { senderCorp = value; }
        }

        /// <summary>
        /// Sender location is split into province, city and town codes, each stored alone; setting
        /// the city neither checks nor resets the province or town.
        /// </summary>
        private string senderProv;
        /// <summary>
        ///     寄方件省编码
        /// </summary>
        public string SenderProv
        {
            get { return senderProv; }
            set { senderProv = value; }
        }

        private string senderCity;
        /// <summary>
        ///     寄件方城市编码
        /// </summary>
        public string SenderCity
        {
            get { return senderCity; }
            set { senderCity = value; }
        }

        private string senderTown;
        /// <summary>
        ///     寄件方地区编码
        /// </summary>
        public string SenderTown
        {
            get { return senderTown; }
            set { senderTown = value; }
        }

        private string senderApp;
        /// <summary>
        ///     寄件方地址
        /// </summary>
        public string SenderApp
        {
            get { return senderApp; }
            set { senderApp = value; }
        }

        /// <summary>
        /// Mobile and landline numbers are kept in separate strings with no format check, and
        /// either may be null while the other is set.
        /// </summary>
        private string senderMobilePhone;
        /// <summary>
        ///     寄件方手机
        /// </summary>
        public string SenderMobilePhone
        {
            get { return senderMobilePhone; }
            set { senderMobilePhone = value; }
        }

        private string senderTel;
        /// <summary>
        ///     寄件方电话
        /// </summary>
        public string SenderTel
        {
            get { return senderTel; }
            set { senderTel = value; }
        }

        private string receiverCustomerCode;
        /// <summary>
        ///     收件方客户编码
        /// </summary>
        public string ReceiverCustomerCode
        {
            get { return receiverCustomerCode; }
            set { receiverCustomerCode = value; }
        }

        private string receiverName;
        /// <summary>
        ///     收件方名称
        /// </summary>
        public string ReceiverName
        {
            get { return receiverName; }
            set { receiverName = value; }
        }

        private string receiverCorp;
        /// <summary>
        ///     收件方公司
        /// </summary>
        public string ReceiverCorp
        {
            get { return receiverCorp; }
            set { receiverCorp = value; }
        }

        private string receiverProv;
        /// <summary>
        ///     收件方省编码
        /// </summary>
        public string ReceiverProv
        {
            get { return receiverProv; }
            set { receiverProv = value; }
        }

        private string receiverCity;
        /// <summary>
        ///     收件方城市编码
        /// </summary>
        public string ReceiverCity
        {
            get { return receiverCity; }
            set { receiverCity = value; }
        }

        private string receiverTown;
        /// <summary>
        ///     收件方地区编码
        /// </summary>
        public string ReceiverTown
        {
            get { return receiverTown; }
            set { receiverTown = value; }
        }

        private string receiverApp;
        /// <summary>
        ///     收件方地址
        /// </summary>
        public string ReceiverApp
        {
            get { return receiverApp; }
            set { receiverApp = value; }
        }

        private string receiverMobilePhone;
        /// <summary>
        ///     收件方手机
        /// </summary>
        public string ReceiverMobilePhone
        {
            get { return receiverMobilePhone; }
            set { receiverMobilePhone = value; }
        }

        private string receiverTel;
        /// <summary>
        ///     收件方电话
        /// </summary>
        public string ReceiverTel
        {
            get { return receiverTel; }
            set { receiverTel = value; }
        }

        private string desOrgCode;
        /// <summary>
        ///     目的地代码
        /// </summary>
        public string DesOrgCode
        {
            get { return desOrgCode; }
            set { desOrgCode = value; }
        }

        /// <summary>
        /// Business type, content type and effective type are codes held as text, so a leading zero
        /// such as "01" stays distinct from "1".
        /// </summary>
        private string businessTypeCode;
        /// <summary>
        ///     运单类型编码
        /// </summary>
        public string BusinessTypeCode
        {
            get { return businessTypeCode; }
            set { businessTypeCode = value; }
        }

        private string expressContentCode;
        /// <summary>
        ///     物品类型编码
        /// </summary>
        public string ExpressContentCode
        {
            get { return expressContentCode; }
            set { expressContentCode = value; }
        }

        private string effectiveTypeCode;
        /// <summary>
        ///     时效产品编码
        /// </summary>
        public string EffectiveTypeCode
        {
            get { return effectiveTypeCode; }
            set { effectiveTypeCode = value; }
        }

        /// <summary>
        /// Status is a string, so its codes compare as text: "11" and "1" are different values, and
        /// a numeric 11 must be converted before it can be assigned.
        /// </summary>
        private string status;
        /// <summary>
        ///     揽取状态：11：已取消  2：待揽件 3：已揽收 4：已上传快递（到件扫描） 5：快件安检异常 6:揽件异常
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Starts as "1" from the constructor rather than null, so a criterion built without
        /// setting AuxOpCode still carries that code; assign another value or null to override it.
        /// </summary>
        private string auxOpCode;

        /// <summary>
        /// 1转单、2补录、3集团客户
        /// </summary>
        public string AuxOpCode
        {
            get { return auxOpCode; }
            set { auxOpCode = value; }
        }
        /// <summary>
        ///     班次开始时间
        /// </summary>
        private DateTime? sendBeginTime;

        /// <summary>
        ///     班次开始时间
        /// </summary>
        public DateTime? SendBeginTime
        {
            // Both ends of the shift window are nullable and independent: either may be null while
            // the other is set, and nothing checks that the begin is before the end, so a begin of
            // 18:00 with an end of 08:00 is stored as given.
            get { return sendBeginTime; }
            set { sendBeginTime = value; }
        }
        /// <summary>
        ///     班次结束时间
        /// </summary>
        private DateTime? sendEndTime;

        /// <summary>
        ///     班次结束时间
        /// </summary>
        public DateTime? SendEndTime
        {
            get { return sendEndTime; }
            set { sendEndTime = value; }
        }
        /// <summary>
        ///     录单开始时间
        /// </summary>
        private DateTime? billInputBeginTime;

        /// <summary>
        ///     录单开始时间
        /// </summary>
        public DateTime? BillInputBeginTime
        {
            // The bill-input window is a second, separate pair of nullable times; setting it
            // leaves the shift window untouched, and the same lack of ordering checks applies.
            get { return billInputBeginTime; }
            set { billInputBeginTime = value; }
        }
        /// <summary>
        ///     录单结束时间
        /// </summary>
        private DateTime? billInputEndTime;

        /// <summary>
        ///     录单结束时间
        /// </summary>
        public DateTime? BillInputEndTime
        {
            get { return billInputEndTime; }
            set { billInputEndTime = value; }
        }

        /// <summary>
        /// Has no documented meaning in this class; like AuxOpCode it is preset to "1" by the
        /// constructor instead of starting null.
        /// </summary>
        private string uploadScope;

        public string UploadScope
        {
            get { return uploadScope; }
            set { uploadScope = value; }
        }

        /// <summary>
        /// The constructor runs before any object initializer, so new BillInputCriterion {
        /// AuxOpCode = "2" } ends with AuxOpCode "2" and UploadScope still "1".
        /// </summary>
        public BillInputCriterion()
        {
            // Only these two fields get a starting value; all other strings and nullable times
            // keep their default null.
            auxOpCode = "1";
            uploadScope = "1";
        }
    }
}
