/*
 * Carries the fields of a ticket type definition or search: row id, type id and name, a definition
 * text, a remark and an int status.
 */
namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    /// <summary>
    /// 优惠券来源标准定义实体类
    /// </summary>  
    public class TicketSourceCriterion
    {
        private string m_id;//ID

        private string m_ticketSourceId;//优惠券类型ID

        private string m_ticketSourceName;//优惠券类型名称

        /// <summary>
        /// m_def backs Def and is stored as free text, which the class does not parse.
        /// </summary>
        private string m_def;//定义

        private string m_remark;//备注

        /// <summary>
        /// Status is a non-nullable int, so an unset status reads 0 and cannot be told apart from
        /// an explicit 0. The string fields, by contrast, start null.
        /// </summary>
        private int m_status;//状态

        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// 优惠券类型ID
        /// </summary>
        public string TicketSourceId
        {
            get { return m_ticketSourceId; }
            set { m_ticketSourceId = value; }
        }

        /// <summary>
        /// 优惠券类型名称
        /// </summary>
        public string TicketSourceName
        {
            get { return m_ticketSourceName; }
            set { m_ticketSourceName = value; }
        }

        /// <summary>
        /// 定义
        /// </summary>
        public string Def
        {
            get { return m_def; }
            set { m_def = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return m_remark; }
            set { m_remark = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get { return m_status; }
            set { m_status = value; }
        }
    }
}
