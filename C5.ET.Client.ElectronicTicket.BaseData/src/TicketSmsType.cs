/*
 * Declares the single SMS type, ticket issuing, with the value 1.
 */
using NORRAREL.Framework.Utility;

namespace C5.ET.Client.ElectronicTicket.BaseData
{
    /// <summary>
    /// 抵用券短信类型
    /// </summary>
    public enum TicketSmsType
    {
        [EnumDescription("抵用券发放", 1)]
        TicketIssued = 1
    }
}
