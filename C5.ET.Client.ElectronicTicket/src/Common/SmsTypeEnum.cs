/*
 * Declares one SMS type, ticket issuing, whose value is 1.
 */
using NORRAREL.Framework.Utility;

namespace C5.ET.Client.ElectronicTicket.Common
{
    /// <summary>
    /// 短信类型
    /// </summary>
    public enum SmsTypeEnum
    {
        [EnumDescription("抵用券发放", 1)]
        SendTicket = 1
    }
}
