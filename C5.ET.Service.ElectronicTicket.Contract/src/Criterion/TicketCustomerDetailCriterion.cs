/*
 * Collects optional filters for a customer ticket-detail lookup, mixing exact values such as
 * customer, station, waybill and province with start/end pairs for confirmation and creation
 * times, plus status fields and a row number. Most properties wrap a private field,
 * StartCreateTime and EndCreateTime are auto-properties, and both kinds store values as given and
 * return them unchanged. Nullable types let each date, the complaint type and the row number stay
 * null when the caller leaves them unset.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Criterion
{
    public class TicketCustomerDetailCriterion
    {
        private string id;
        private string customerName;
        private string customerMobilePhone;
        private string rewardStationCode;
        private string rewardStationName;
        private string rewardWaybillNo;
        /// <summary>
        /// ComplaintType is a nullable int rather than an enum type, so any integer is accepted and
        /// null means it was not set.
        /// </summary>
        private int? complaintType;
        private string customerProvince;
        private string ticketSourceId;
        /// <summary>
        /// ConfirmDate is a single point kept alongside the ConfirmStartDate/ConfirmEndDate range;
        /// both can be set at once and nothing in this class decides which one applies.
        /// </summary>
        private DateTime? confirmDate;
        private DateTime? confirmStartDate;
        private DateTime? confirmEndDate;
        /// <summary>
        /// CreateTime has range counterparts StartCreateTime and EndCreateTime, which are
        /// auto-properties with no field here; none of the three is required and the order of the
        /// range ends is not checked.
        /// </summary>
        private DateTime? createTime;
        
        /// <summary>
        /// 主键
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
        /// 受理网点编码
        /// </summary>
        public string RewardStationCode
        {
            get { return rewardStationCode; }
            set { rewardStationCode = value; }
        }


        /// <summary>
        /// 网点名称
        /// </summary>
        public string RewardStationName
        {
            get { return rewardStationName; }
            set { rewardStationName = value; }
        }


        /// <summary>
        /// 受理单号
        /// </summary>
        public string RewardWaybillNo
        {
            get { return rewardWaybillNo; }
            set { rewardWaybillNo = value; }
        }


        /// <summary>
        /// 投诉类型（枚举：投诉纠纷/快递员投诉/中心问题件反馈）
        /// </summary>
        public int? ComplaintType
        {
            get { return complaintType; }
            set { complaintType = value; }
        }


        /// <summary>
        /// 客户省份
        /// </summary>
        public string CustomerProvince
        {
            get { return customerProvince; }
            set { customerProvince = value; }
        }
        /// <summary>
        /// 短信类型
        /// </summary>
        public string TicketSourceId
        {
            get { return ticketSourceId; }
            set { ticketSourceId = value; }
        }


        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime? ConfirmDate
        {
            get { return confirmDate; }
            set { confirmDate = value; }
        }

        /// <summary>
        /// 接收时间_开始
        /// </summary>
        public DateTime? ConfirmStartDate
        {
            get { return confirmStartDate; }
            set { confirmStartDate = value; }
        }

        /// <summary>
        /// 接收时间_结束
        /// </summary>
        public DateTime? ConfirmEndDate
        {
            get { return confirmEndDate; }
            set { confirmEndDate = value; }
        }

        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime? CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        /// <summary>
        /// 开始
        /// </summary>
        public DateTime? StartCreateTime { get; set; }

        /// <summary>
        ///结束
        /// </summary>
        public DateTime? EndCreateTime { get; set; }


        /// <summary>
        /// 接收网点
        /// </summary>
        private string status;

        /// <summary>
        /// 接收网点
        /// </summary>
        public string Status
        {
            // Status, like JobStatus below, is a free-form string; this class enforces no list of
            // allowed values.
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// 处理时效 
        /// </summary>
        private DateTime? processTime;

        /// <summary>
        /// 处理时效 
        /// </summary>
        public DateTime? ProcessTime
        {
            get { return processTime; }
            set { processTime = value; }
        }

        /// <summary>
        /// 受理状态
        /// </summary>
        private string jobStatus;

        /// <summary>
        /// 受理状态
        /// </summary>
        public string JobStatus
        {
            get { return jobStatus; }
            set { jobStatus = value; }
        }

        /// <summary>
        /// rowNum is a nullable int; zero or negative values are stored as given because the setter
        /// does no range check.
        /// </summary>
        private int? rowNum;

        /// <summary>
        /// 行数
        /// </summary>
        public int? RowNum
        {
            get { return rowNum; }
            set { rowNum = value; }
        }
    }
}
