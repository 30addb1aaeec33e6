/*
 * Gathers the filters for a ticket-detail lookup: identifiers and an encrypted ticket code,
 * creator and pickup user and station details, status and source fields, numeric counts and an
 * amount, several time ranges, a remark and five spare extension strings. The members up to
 * TicketExpireTime and from Remark on wrap explicit private fields, while those in between are
 * auto-properties; both kinds store and return values unchanged with no validation. Because the
 * class is [Serializable], a field-based serializer copies its private fields and the values
 * behind the auto-properties, so renaming or retyping a field changes what such a serializer reads
 * and writes.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Criterion
{
    /// <summary>
    /// 短信详细查询条件
    /// </summary>
    [Serializable]
    public class TicketDetailCriterion
    {
        private string id;
        private string customerId;
        private string ticketCode;
        /// <summary>
        /// TicketCodeEncrypt is a separate string from TicketCode; no conversion between them
        /// happens in this class, so setting one leaves the other untouched.
        /// </summary>
        private string ticketCodeEncrypt;
        private string ticketCreateUserCode;
        private string ticketCreateUserName;
        private string ticketCreateStationCode;
        /// <summary>
        /// ticketCreateStationnName backs the TicketCreateStationName property; callers see only
        /// the property name.
        /// </summary>
        private string ticketCreateStationnName;
        /// <summary>
        /// ticketStartCreateTime and ticketEndCreateTime bound ticket creation time; each is
        /// independent and may be null, and no check keeps start before end.
        /// </summary>
        private DateTime? ticketStartCreateTime;
        private DateTime? ticketEndCreateTime;
        private DateTime? ticketSendSmsTime;
        private string messageStatus;
        private string orderNo;
        private string takingWaybillNo;
        private string takingStationCode;
        private string takingStationName;
        private string takingUserCode;
        private string takingUserName;
        private string countStationCode;
        private string countStationName;
        private string customername;
        private string jobStatus;
        /// <summary>
        /// Counts are held as nullable decimal, so fractional values can be stored and null means
        /// the value was not set.
        /// </summary>
        private decimal? ticketUseTimes;
        private string interfaceSource;
        private decimal? msgSendTimes;
        private string ticketStatus;
        private string customerMobilePhone;
        private DateTime? ticketExpireTime;
        private string remark;
        private string extend1;
        private string extend2;
        private string extend3;
        private string extend4;
        private string extend5;
        private string ticketamountid;
        private string ticketSmstype;
        private string ticketsourceid;

        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string CustomerId
        {
            get { return this.customerId; }
            set { this.customerId = value; }
        }
        public string TicketCode
        {
            get { return this.ticketCode; }
            set { this.ticketCode = value; }
        }

        public string TicketCodeEncrypt
        {
            get { return this.ticketCodeEncrypt; }
            set { this.ticketCodeEncrypt = value; }
        }

        public string TicketCreateUserCode
        {
            get { return this.ticketCreateUserCode; }
            set { this.ticketCreateUserCode = value; }
        }

        public string TicketCreateUserName
        {
            get { return this.ticketCreateUserName; }
            set { this.ticketCreateUserName = value; }
        }
        public string TicketCreateStationCode
        {
            get { return this.ticketCreateStationCode; }
            set { this.ticketCreateStationCode = value; }
        }

        public string TicketCreateStationName
        {
            get { return this.ticketCreateStationnName; }
            set { this.ticketCreateStationnName = value; }
        }
        public DateTime? TicketStartCreateTime
        {
            get { return this.ticketStartCreateTime; }
            set { this.ticketStartCreateTime = value; }
        }

        public DateTime? TicketEndCreateTime
        {
            get { return this.ticketEndCreateTime; }
            set { this.ticketEndCreateTime = value; }
        }

        public DateTime? TicketSendSmsTime
        {
            get { return this.ticketSendSmsTime; }
            set { this.ticketSendSmsTime = value; }
        }

        public string MessageStatus
        {
            get { return this.messageStatus; }
            set { this.messageStatus = value; }
        }


        public string OrderNo
        {
            get { return this.orderNo; }
            set { this.orderNo = value; }
        }
        public string TakingWaybillNo
        {
            get { return this.takingWaybillNo; }
            set { this.takingWaybillNo = value; }
        }

        public string TakingStationCode
        {
            get { return this.takingStationCode; }
            set { this.takingStationCode = value; }
        }

        public string TakingStationName
        {
            get { return this.takingStationName; }
            set { this.takingStationName = value; }
        }
        public string TakingUserCode
        {
            get { return this.takingUserCode; }
            set { this.takingUserCode = value; }
        }

        public string TakingUserName
        {
            get { return this.takingUserName; }
            set { this.takingUserName = value; }
        }
        public string CountStationCode
        {
            get { return this.countStationCode; }
            set { this.countStationCode = value; }
        }

        public string CountStationName
        {
            get { return this.countStationName; }
            set { this.countStationName = value; }
        }

        public string CustomerName
        {
            get { return this.customername; }
            set { this.customername = value; }
        }

        public string JobStatus
        {
            get { return this.jobStatus; }
            set { this.jobStatus = value; }
        }

        public decimal? TicketUseTimes
        {
            get { return this.ticketUseTimes; }
            set { this.ticketUseTimes = value; }
        }

        public string InterfaceSource
        {
            get { return this.interfaceSource; }
            set { this.interfaceSource = value; }
        }

        public decimal? MsgSendTimes
        {
            get { return this.msgSendTimes; }
            set { this.msgSendTimes = value; }
        }

        public string TicketStatus
        {
            get { return this.ticketStatus; }
            set { this.ticketStatus = value; }
        }

        public string CustomerMobilePhone
        {
            get { return this.customerMobilePhone; }
            set { this.customerMobilePhone = value; }
        }
        public DateTime? TicketExpireTime
        {
            get { return this.ticketExpireTime; }
            set { this.ticketExpireTime = value; }
        }
        /// <summary>
        /// The auto-properties from here through TakingProvCode have no explicit fields but behave
        /// like the wrapped ones: plain storage, null until assigned.
        /// </summary>
        public string RewardWaybill { get; set; }
        public string RewardStationName { get; set; }
        public string CustomerProv { get; set; }
        /// <summary>
        /// TicketAmount is a nullable double, a different numeric type from the decimal counts
        /// above, so code mixing them needs an explicit conversion.
        /// </summary>
        public double? TicketAmount { get; set; }
        /// <summary>
        /// TicketUseTime, TakingTime and CancleBillTime are single points in time, separate from
        /// the ranges below; setting a range does not fill them.
        /// </summary>
        public DateTime? TicketUseTime { get; set; }
        public DateTime? TakingTime { get; set; }
        public DateTime? CancleBillTime { get; set; }
        /// <summary>
        /// Several start/end pairs follow for send-SMS, use, confirm and pickup times; as with the
        /// creation range, each end is optional and their order is not checked.
        /// </summary>
        public DateTime? SendSmsStartTime { get; set; }
        public DateTime? SendSmsEndTime { get; set; }
        public DateTime? TicketUseEndTime { get; set; }
        public DateTime? TicketUseStartTime { get; set; }
        public DateTime? ConfirmStartDate { get; set; }
        public DateTime? ConfirmEndDate { get; set; }
        /// <summary>
        /// CustomerProvCode, CustomerProv and TakingProvCode are independent strings; the class
        /// does not keep them consistent with one another.
        /// </summary>
        public string CustomerProvCode { get; set; }
        public DateTime? StartTakingTime { get; set; }
        public DateTime? EndTakingTime { get; set; }
        public string TakingProvCode { get; set; }
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }
        /// <summary>
        /// Extend1 to Extend5 are untyped spare strings; nothing in this class gives them a meaning
        /// or constrains their content.
        /// </summary>
        public string Extend1
        {
            get { return this.extend1; }
            set { this.extend1 = value; }
        }
        public string Extend2
        {
            get { return this.extend2; }
            set { this.extend2 = value; }
        }
        public string Extend3
        {
            get { return this.extend3; }
            set { this.extend3 = value; }
        }
        public string Extend4
        {
            get { return this.extend4; }
            set { this.extend4 = value; }
        }
        public string Extend5
        {
            get { return this.extend5; }
            set { this.extend5 = value; }
        }
        /// <summary>
        /// TicketAmountId, TicketSmsType and TicketSourceID wrap lower-case fields; TicketSourceID
        /// ends in a capital D, unlike TicketSourceId in the other criterion classes, which matters
        /// to anything that binds by exact property name.
        /// </summary>
        public string TicketAmountId
        {
            get { return this.ticketamountid; }
            set { this.ticketamountid = value; }
        }
        public string TicketSmsType
        {
            get { return this.ticketSmstype; }
            set { this.ticketSmstype = value; }
        }
        public string TicketSourceID
        {
            get { return this.ticketsourceid; }
            set { this.ticketsourceid = value; }
        }
    }

}
