/*
 * Holds lookup filters for message types: an id, a message type, a ticket source id and a delete
 * tag, each a string wrapped by a plain property that stores and returns the value unchanged and
 * is null until set.
 */
namespace C5.ET.Service.ElectronicTicket.Contract.Criterion
{
    /// <summary>
    /// 短信类型查询条件
    /// </summary>
    public class TicketMsgCriterion
    {
        private string id;
        private string msgType;
        private string ticketSourceId;
        private string deleteTag;

        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string MsgType
        {
            get { return this.msgType; }
            set { this.msgType = value; }
        }

        public string TicketSourceId
        {
            get { return this.ticketSourceId; }
            set { this.ticketSourceId = value; }
        }

        public string DeleteTag
        {
            get { return this.deleteTag; }
            set { this.deleteTag = value; }
        }

    }
}
