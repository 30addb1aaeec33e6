/*
 * Lists processing states of pending customer details. The value 2 marks a duplicate that was not
 * sent.
 */
using NORRAREL.Framework.Utility;

namespace C5.ET.Client.ElectronicTicket.Common
{
    /// <summary>
    /// 待发客户明细的处理状态
    /// </summary>
    public enum TicketSourceStatusEnum
    {
        [EnumDescription("未处理", 0)]
        NotLeadOut = 0,
        [EnumDescription("已处理", 1)]
        HadLeadOut = 1,
        [EnumDescription("重复未发送", 2)]
        ScreenOut = 2
    }
}
