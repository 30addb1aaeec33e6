/*
 * Lists the voucher lifecycle states from 0 to 6 with no gaps. Each has a display text and a
 * description number equal to its value.
 */
using NORRAREL.Framework.Utility;

namespace C5.ET.Client.ElectronicTicket.Common
{
    /// <summary>
    /// 抵用券状态
    /// </summary>
    public enum TicketStatusEnum
    {
        [EnumDescription("未激活", 0)]
        NotActive = 0,
        [EnumDescription("未使用", 1)]
        NeverUsed = 1,
        [EnumDescription("已使用", 2)]
        Used = 2,
        [EnumDescription("已过期", 3)]
        Expired = 3,
        [EnumDescription("已撤销", 4)]
        Revoked = 4,
        [EnumDescription("已揽收", 5)]
        Taken = 5,
        [EnumDescription("作废", 6)]
        Invalid = 6
    }
}
