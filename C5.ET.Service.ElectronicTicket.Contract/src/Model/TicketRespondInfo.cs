/*
 * Response to a ticket request: phone, code, face-value ID, status, three timestamps, a message
 * and an int statusCode that reads 0 until set.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    public class TicketRespondInfo
    {
        public String mobilePhone{ get; set; }
        public String ticketCode{ get; set; }
        public String amountId{ get; set; } // 面值ID
        public String ticketStatus{ get; set; } // 券状态，正常：99，不正常：98
        public DateTime? respondTime{ get; set; }
        public DateTime? expireTime{ get; set; }
        public DateTime? createTime{ get; set; }
        public int statusCode{ get; set; }
        public String message{ get; set; }
    }
}
