/*
 * Holds a ticket result: code, phone, times, face-value ID, message and an int statusCode that
 * reads 0 until set.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    public class SelmelinTicketResponsInfo
    {
        public String ticketCode{ get; set; }
        public String mobilePhone{ get; set; }
        public DateTime? expireTime{ get; set; }
        public DateTime? createTime{ get; set; }
        public String message{ get; set; }
        public String amountId{ get; set; } // 面值ID
        public int statusCode { get; set; }
    }
}
