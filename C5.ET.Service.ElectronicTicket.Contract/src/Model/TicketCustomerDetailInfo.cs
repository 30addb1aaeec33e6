/*
 * Holds one customer waiting to receive a ticket: their name and mobile number, the complaint
 * waybill and its station, the customer's province, and the ticket type and face value to send,
 * plus processing state. Status and JobStatus are separate free-text fields, with times kept in
 * CreateTime and ProcessTime. Apart from the Amount auto-property, each property is a plain
 * get/set pair over a private field, and none is validated.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    /// <summary>
    /// 优惠券发送详细数据实体类
    /// </summary>  
    public class TicketCustomerDetailInfo
    {
        private string id;
        private string customerName;
        /// <summary>
        /// The mobile number is free text with no format check, so spaces or a country prefix are
        /// kept as entered.
        /// </summary>
        private string customerMobilePhone;
        private string rewardStationCode;
        private string rewardStationName;
        /// <summary>
        /// The reward station and waybill fields identify the complaint waybill this entry is tied
        /// to. The station code and name are independent, and either may be null.
        /// </summary>
        private string rewardWaybillNo;
        /// <summary>
        /// Nullable int, so an unrecorded complaint state (null) stays distinct from an explicit 0.
        /// </summary>
        private int? complaintType;
        private string customerProvince;
        /// <summary>
        /// The backing field is spelled customerProvincename while its property is
        /// CustomerProvinceName, so reflection over fields and over properties yields different
        /// names.
        /// </summary>
        private string customerProvincename;
        /// <summary>
        /// Ticket type to issue, kept as a string. Nothing here checks it against a defined type.
        /// </summary>
        private string ticketSourceId;
        private DateTime? confirmDate;
        private DateTime? createTime;
        /// <summary>
        /// status and jobStatus are separate strings: setting one does not change the other, and
        /// processTime is not set automatically when either changes.
        /// </summary>
        private string status;
        private DateTime? processTime;
        private string jobStatus;
        /// <summary>
        /// Three untyped extension slots with no fixed meaning in this class.
        /// </summary>
        private string extend1;
        private string extend2;
        private string extend3;


        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }
        /// <summary>
        /// 客户手机
        /// </summary>
        public string CustomerMobilePhone
        {
            get { return customerMobilePhone; }
            set { customerMobilePhone = value; }
        }
        /// <summary>
        /// 投诉运单网点代码
        /// </summary>
        public string RewardStationCode
        {
            get { return rewardStationCode; }
            set { rewardStationCode = value; }
        }
        /// <summary>
        /// 投诉运单网点名称
        /// </summary>
        public string RewardStationName
        {
            get { return rewardStationName; }
            set { rewardStationName = value; }
        }
        /// <summary>
        /// 投诉运单编号
        /// </summary>
        public string RewardWaybillNo
        {
            get { return rewardWaybillNo; }
            set { rewardWaybillNo = value; }
        }
        /// <summary>
        /// 投诉运单状态
        /// </summary>
        public int? ComplaintType
        {
            get { return complaintType; }
            set { complaintType = value; }
        }
        /// <summary>
        /// 客户所在省编码
        /// </summary>
        public string CustomerProvince
        {
            get { return customerProvince; }
            set { customerProvince = value; }
        }
        /// <summary>
        /// 客户所在省名称
        /// </summary>
        public string CustomerProvinceName
        {
            get { return customerProvincename; }
            set { customerProvincename = value; }
        }
        /// <summary>
        /// 优惠券类型ID
        /// </summary>
        public string TicketSourceId
        {
            get { return ticketSourceId; }
            set { ticketSourceId = value; }
        }
        /// <summary>
        /// 结案日期
        /// </summary>
        public DateTime? ConfirmDate
        {
            get { return confirmDate; }
            set { confirmDate = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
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
        /// 处理时间
        /// </summary>
        public DateTime? ProcessTime
        {
            get { return processTime; }
            set { processTime = value; }
        }
        /// <summary>
        /// 优惠券状态标记
        /// </summary>
        public string JobStatus
        {
            get { return jobStatus; }
            set { jobStatus = value; }
        }
        /// <summary>
        /// 扩展字段
        /// </summary>
        public string Extend1
        {
            get { return extend1; }
            set { extend1 = value; }
        }
        /// <summary>
        /// 扩展字段
        /// </summary>
        public string Extend2
        {
            get { return extend2; }
            set { extend2 = value; }
        }
        /// <summary>
        /// 扩展字段
        /// </summary>
        public string Extend3
        {
            get { return extend3; }
            set { extend3 = value; }
        }

        /// <summary>
        /// 待发送优惠券明细面额
        /// </summary>
        public double? Amount { get; set; }
    }
}
