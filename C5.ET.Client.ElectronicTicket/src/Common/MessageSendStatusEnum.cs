/*
 * Lists SMS send states with display texts and description numbers that match the values 0 to 2.
 */
using NORRAREL.Framework.Utility;

namespace C5.ET.Client.ElectronicTicket.Common
{
    /// <summary>
    /// 短信发送状态
    /// </summary>
    public enum MessageSendStatusEnum
    {
        [EnumDescription("未发送", 0)]
        NeverSend = 0,
        [EnumDescription("已发送", 1)]
        Sended = 1,
        [EnumDescription("发送失败", 2)]
        SendFail = 2
    }
}
