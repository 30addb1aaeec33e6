/*
 * Carries details of a document tied to a liability case: waybill, sender name and phone, delivery
 * sign-off date, liable business station, arbitrator name, a reward flag, a province code and an
 * apply type. Because the class is marked [Serializable], runtime serialization writes every
 * instance field, including the backing store of the private m_applyType property.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    /// <summary>
    /// 相关单据信息
    /// </summary>
    [Serializable()]
    public class LiabilitysInfo
    {
        #region Model

        private string m_waybillno; //运单号
        private string m_sendername; //发件人
        private string m_senderphone; //发件人联系电话
        /// <summary>
        /// Nullable, so a waybill not yet signed for can carry no confirm date at all.
        /// </summary>
        private DateTime? m_confirmdate; //投递签收日期
        private String m_liabilityStationId;
        private String m_liabilityStationName;
        private String m_arbitrageUserName;
        /// <summary>
        /// Held as String, not bool, so the flag accepts any text, and callers must agree on the
        /// values they compare against.
        /// </summary>
        private String m_isReward;
        private String m_provCode;

        /// <summary>
        /// 运单号
        /// </summary>
        public string WaybillNo
        {
            set { m_waybillno = value; }
            get { return m_waybillno; }
        }
        /// <summary>
        /// 发件人
        /// </summary>
        public string SenderName
        {
            set { m_sendername = value; }
            get { return m_sendername; }
        }
        /// <summary>
        /// 发件人联系电话
        /// </summary>
        public string SenderPhone
        {
            set { m_senderphone = value; }
            get { return m_senderphone; }
        }
        /// <summary>
        /// 投递签收日期
        /// </summary>
        public DateTime? ConfirmDate
        {
            set { m_confirmdate = value; }
            get { return m_confirmdate; }
        }

       /// <summary>
       /// ApplyType reads and writes through this private auto-property. Because it is a
       /// non-nullable int, an unset ApplyType reads as 0, which is neither of the two documented
       /// values.
       /// </summary>
       private int m_applyType { get; set; }

        /// <summary>
       /// 应用类型(1：投诉模块；2：时效理赔模块)
        /// </summary>
        public int ApplyType
        {
            set { m_applyType = value; }
            get { return m_applyType; }
        }

        /// <summary>
        /// 业务部门地点ID
        /// </summary>
        public String LiabilityStationId
        {
            get { return m_liabilityStationId; }
            set { m_liabilityStationId = value; }
        }

        /// <summary>
        /// 业务部门地点
        /// </summary>
        public String LiabilityStationName
        {
            get { return m_liabilityStationName; }
            set { m_liabilityStationName = value; }
        }

        /// <summary>
        /// 仲裁人姓名
        /// </summary>
        public String ArbitrageUserName
        {
            get { return m_arbitrageUserName; }
            set { m_arbitrageUserName = value; }
        }

        /// <summary>
        /// 是否已赔付
        /// </summary>
        public String IsReward
        {
            get { return m_isReward; }
            set { m_isReward = value; }
        }
        /// <summary>
        /// 省
        /// </summary>
        public String ProvCode
        {
            get { return m_provCode; }
            set { m_provCode = value; }
        }

        #endregion Model
    }
}
