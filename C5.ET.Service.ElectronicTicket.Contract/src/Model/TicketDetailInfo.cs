/*
 * Describes one issued ticket in full: its plain and encrypted codes, who created it and where,
 * its SMS state, the order and pickup it relates to, use and message counters, status, expiry,
 * five extension slots, and original order and waybill numbers. The first block of properties
 * wraps private fields, and the later ones are auto-properties for values such as face amount, use
 * time, pickup time and complaint waybill. Seven properties carry ExprotField with a caption and
 * an Order from 1 to 7, each number used once, giving the sequence TicketCode, TicketSourceID,
 * TicketAmountId, TicketCreateTime, TicketStatus, OldOrderNo, OldWaybillNo.
 */
using System;
using C5.ET.Client.ElectronicTicket.Common;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    /// <summary>
    /// 优惠券明细实体类
    /// </summary>  
    public class TicketDetailInfo
    {
        /// <summary>
        /// Id and CustomerId are both free strings, and this class does not link CustomerId to any
        /// other model.
        /// </summary>
        private string id;
        private string customerId;
        /// <summary>
        /// ticketCode and ticketCodeEncrypt are stored separately. Assigning one never updates the
        /// other, so both must be set together to stay consistent.
        /// </summary>
        private string ticketCode;
        private string ticketCodeEncrypt;
        private string ticketCreateUserCode;
        private string ticketCreateUserName;
        private string ticketCreateStationCode;
        /// <summary>
        /// Backs TicketCreateStationName despite the spelling; search by this field name when
        /// tracing writes.
        /// </summary>
        private string ticketCreateStationnName;
        private DateTime? ticketCreateTime;
        /// <summary>
        /// ticketSendSmsTime, messageStatus and msgSendTimes describe the SMS side and are each set
        /// on their own. Nothing here updates the count when the time changes.
        /// </summary>
        private DateTime? ticketSendSmsTime;
        private string messageStatus;
        /// <summary>
        /// orderNo is distinct from OldOrderNo, and takingWaybillNo is distinct from OldWaybillNo.
        /// The Old pair carries ExprotField, while these do not.
        /// </summary>
        private string orderNo;
        /// <summary>
        /// The taking fields hold the pickup waybill, station and employee, separate from orderNo,
        /// and none is derived from another.
        /// </summary>
        private string takingWaybillNo;
        private string takingStationCode;
        private string takingStationName;
        private string takingUserCode;
        private string takingUserName;
        /// <summary>
        /// The count station pair is stored independently of both the create stations and the
        /// taking stations.
        /// </summary>
        private string countStationCode;
        private string countStationName;
        private string customername;
        private string jobStatus;
        /// <summary>
        /// Counts are decimal? rather than int, so a fractional value is accepted, and null means
        /// no count was recorded.
        /// </summary>
        private decimal? ticketUseTimes;
        /// <summary>
        /// interfaceSource is free text, and no check ties it to a defined interface source.
        /// </summary>
        private string interfaceSource;
        private decimal? msgSendTimes;
        private string ticketStatus;
        /// <summary>
        /// customerMobilePhone is stored as entered, with no format or length check.
        /// </summary>
        private string customerMobilePhone;
        /// <summary>
        /// Expiry is nullable, and no comparison with ticketCreateTime is made here, so an expiry
        /// before creation is accepted.
        /// </summary>
        private DateTime? ticketExpireTime;
        /// <summary>
        /// remark and the five extension slots are free text with no fixed meaning in this class.
        /// </summary>
        private string remark;
        private string extend1;
        private string extend2;
        private string extend3;
        private string extend4;
        private string extend5;
        private string ticketamountid;
        /// <summary>
        /// ticketSmstype backs TicketSmsType. Like the other status strings, it has no fixed set of
        /// values here.
        /// </summary>
        private string ticketSmstype;
        /// <summary>
        /// Backs TicketSourceID, spelled with a capital ID where other models in this namespace use
        /// TicketSourceId, so any mapping that matches property names case-sensitively will not
        /// pair them.
        /// </summary>
        private string ticketsourceid;

        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 客户ID
        /// </summary>
        public string CustomerId
        {
            get { return customerId; }
            set { customerId = value; }
        }
        /// <summary>
        /// 优惠券编码
        /// </summary>
        [ExprotField("券号",Order =1)]
        public string TicketCode
        {
            // Carries Order 1, the lowest of the seven ExprotField orders.
            get { return ticketCode; }
            set { ticketCode = value; }
        }
        /// <summary>
        /// 加密的优惠券编码
        /// </summary>
        public string TicketCodeEncrypt
        {
            get { return ticketCodeEncrypt; }
            set { ticketCodeEncrypt = value; }
        }
        /// <summary>
        /// 优惠券创建人代码
        /// </summary>
        public string TicketCreateUserCode
        {
            get { return ticketCreateUserCode; }
            set { ticketCreateUserCode = value; }
        }
        /// <summary>
        /// 优惠券创建人名称
        /// </summary>
        public string TicketCreateUserName
        {
            get { return ticketCreateUserName; }
            set { ticketCreateUserName = value; }
        }
        /// <summary>
        /// 优惠券创建网点代码
        /// </summary>
        public string TicketCreateStationCode
        {
            get { return ticketCreateStationCode; }
            set { ticketCreateStationCode = value; }
        }
        /// <summary>
        /// 优惠券创建网点名称
        /// </summary>
        public string TicketCreateStationName
        {
            get { return ticketCreateStationnName; }
            set { ticketCreateStationnName = value; }
        }
        /// <summary>
        /// 优惠券创建时间
        /// </summary>
        [ExprotField("创建时间", Order =4)]
        public DateTime? TicketCreateTime
        {
            get { return ticketCreateTime; }
            set { ticketCreateTime = value; }
        }
        /// <summary>
        /// 优惠券短信发送时间
        /// </summary>
        public DateTime? TicketSendSmsTime
        {
            get { return ticketSendSmsTime; }
            set { ticketSendSmsTime = value; }
        }
        /// <summary>
        /// 短信发送状态
        /// </summary>
        public string MessageStatus
        {
            get { return messageStatus; }
            set { messageStatus = value; }
        }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }
        /// <summary>
        /// 运单编号
        /// </summary>
        public string TakingWaybillNo
        {
            get { return takingWaybillNo; }
            set { takingWaybillNo = value; }
        }
        /// <summary>
        /// 取件网点代码
        /// </summary>
        public string TakingStationCode
        {
            // Station codes and names are independent strings, so setting TakingStationCode leaves
            // TakingStationName unchanged.
            get { return takingStationCode; }
            set { takingStationCode = value; }
        }
        /// <summary>
        /// 取件网点名称
        /// </summary>
        public string TakingStationName
        {
            get { return takingStationName; }
            set { takingStationName = value; }
        }
        /// <summary>
        /// 取件员工代码
        /// </summary>
        public string TakingUserCode
        {
            get { return takingUserCode; }
            set { takingUserCode = value; }
        }
        /// <summary>
        /// 取件员工姓名
        /// </summary>
        public string TakingUserName
        {
            get { return takingUserName; }
            set { takingUserName = value; }
        }
        /// <summary>
        /// 统计地代码
        /// </summary>
        public string CountStationCode
        {
            get { return countStationCode; }
            set { countStationCode = value; }
        }
        /// <summary>
        /// 统计地名称
        /// </summary>
        public string CountStationName
        {
            get { return countStationName; }
            set { countStationName = value; }
        }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName
        {
            get { return customername; }
            set { customername = value; }
        }
        /// <summary>
        /// 优惠券状态
        /// </summary>
        public string JobStatus
        {
            get { return jobStatus; }
            set { jobStatus = value; }
        }
        /// <summary>
        /// 优惠券使用次数
        /// </summary>
        public decimal? TicketUseTimes
        {
            // Use is tracked three ways that are set independently: TicketUseTimes as a decimal?
            // count, the int Num that reads 0 until set, and the TicketUseTime timestamp.
            get { return ticketUseTimes; }
            set { ticketUseTimes = value; }
        }
        /// <summary>
        /// 优惠券接口来源
        /// </summary>
        public string InterfaceSource
        {
            get { return interfaceSource; }
            set { interfaceSource = value; }
        }
        /// <summary>
        /// 短信发送次数
        /// </summary>
        public decimal? MsgSendTimes
        {
            get { return msgSendTimes; }
            set { msgSendTimes = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        [ExprotField("抵用券状态", Order = 5)]
        public string TicketStatus
        {
            // TicketStatus is separate from JobStatus and MessageStatus. The three are independent
            // strings, and no property keeps them in step.
            get { return ticketStatus; }
            set { ticketStatus = value; }
        }
        /// <summary>
        /// 手机号
        /// </summary>
        public string CustomerMobilePhone
        {
            get { return customerMobilePhone; }
            set { customerMobilePhone = value; }
        }
        /// <summary>
        /// 优惠券过期时间
        /// </summary>
        public DateTime? TicketExpireTime
        {
            get { return ticketExpireTime; }
            set { ticketExpireTime = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string Extend1
        {
            get { return extend1; }
            set { extend1 = value; }
        }
        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string Extend2
        {
            get { return extend2; }
            set { extend2 = value; }
        }
        /// <summary>
        /// 扩展字段3
        /// </summary>
        public string Extend3
        {
            get { return extend3; }
            set { extend3 = value; }
        }
        /// <summary>
        /// 扩展字段4
        /// </summary>
        public string Extend4
        {
            get { return extend4; }
            set { extend4 = value; }
        }
        /// <summary>
        /// 扩展字段5
        /// </summary>
        public string Extend5
        {
            get { return extend5; }
            set { extend5 = value; }
        }
        /// <summary>
        /// 面值ID
        /// </summary>
        [ExprotField("金额ID", Order = 3)]
        public string TicketAmountId
        {
            // TicketAmountId holds the face-value id, while the face value sits in the
            // TicketAmount auto-property and a further value in Amount. All three are set
            // independently.
            get { return ticketamountid; }
            set { ticketamountid = value; }
        }
        /// <summary>
        /// 优惠券短信类型(类别)
        /// </summary>
        public string TicketSmsType
        {
            get { return ticketSmstype; }
            set { ticketSmstype = value; }
        }
        /// <summary>
        /// 优惠券类型ID
        /// </summary>
        [ExprotField("来源ID", Order = 2)]
        public string TicketSourceID
        {
            get { return ticketsourceid; }
            set { ticketsourceid = value; }
        }
        /// <summary>
        /// 投诉运单编号
        /// </summary>
        public string RewardWaybill { get; set; }
        /// <summary>
        /// 投诉网点名称
        /// </summary>
        public string RewardStationName { get; set; }
        /// <summary>
        /// 省编码
        /// </summary>
        public string CustomerProv { get; set; }
        /// <summary>
        /// 面值
        /// </summary>
        public double? TicketAmount{ get; set; }
        /// <summary>
        /// 使用抵用券时间
        /// </summary>
        public DateTime? TicketUseTime { get; set; }
        /// <summary>
        /// 取件时间
        /// </summary>
        public DateTime? TakingTime { get; set; }
        /// <summary>
        /// 售单时间
        /// </summary>
        public DateTime? CancleBillTime { get; set; }
        /// <summary>
        /// 取件方式名称
        /// </summary>
        public string TakingProvName { get; set; }
        /// <summary>
        /// 取件方式
        /// </summary>
        public string TakingProvCode { get; set; }
        /// <summary>
        /// 使用金额
        /// </summary>
        public double? Amount{ set; get; }
        /// <summary>
        /// 使用次数
        /// </summary>
        public int Num { set; get; }
        /// <summary>
        /// 原始订单号
        /// </summary>
        [ExprotField("原始订单信息", Order = 6)]
        public string OldOrderNo { get; set; }
        /// <summary>
        /// 原始运单号
        /// </summary>
        [ExprotField("原始运单信息", Order = 7)]
        public string OldWaybillNo { get; set; }
    }
}
