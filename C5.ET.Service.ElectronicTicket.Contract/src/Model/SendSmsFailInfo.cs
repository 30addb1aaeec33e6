/*
 * Records one failed SMS send for a ticket code, with how many times it was sent and when the
 * failure happened.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    public class SendSmsFailInfo
    {
        #region Model
        private string id;
        private string ticketCode;
        /// <summary>
        /// The send count is a string, so incrementing or comparing it needs parsing first, for
        /// example "2" to 2.
        /// </summary>
        private string sendTimes;
        private DateTime? sendFailTime;
        public string Id
        {
            set { id = value; }
            get { return id; }
        }
        public string TicketCode
        {
            set { ticketCode = value; }
            get { return ticketCode; }
        }
        public string SendTimes
        {
            set { sendTimes = value; }
            get { return sendTimes; }
        }
        public DateTime? SendFailTime
        {
            set { sendFailTime = value; }
            get { return sendFailTime; }
        }
        #endregion Model

    }
}
