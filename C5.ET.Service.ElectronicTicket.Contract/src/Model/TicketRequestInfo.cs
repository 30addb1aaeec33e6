/*
 * Request for a ticket. Json.NET writes most properties under their own names and the last three
 * under explicit lower-camel names.
 */
using System;
using Newtonsoft.Json;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    public class TicketRequestInfo
    {
        public String mobilePhone{ get; set; }
        public String amountId{ get; set; } // 面值ID
        public DateTime? requestTime{ get; set; }
        public String ticketSourceId{ get; set; }

        public int expireDays { get; set; }
        /// <summary>
        /// Has no JsonProperty, so its key is "WinningType"; expireDays reads 0 when unset.
        /// </summary>
        public int? WinningType { get; set; }

        [JsonProperty("ticketCode")]
        public string TicketCode { get; set; }

        [JsonProperty("oldOrderNo")]
        public string OldOrderNo { get; set; }

        [JsonProperty("oldWaybillNo")]
        public string OldWaybillNo { get; set; }
    }
}
