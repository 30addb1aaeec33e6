/*
 * Lists SMS send states, each with a display text and a description number equal to its value.
 */
using NORRAREL.Framework.Utility;

namespace C5.ET.Client.ElectronicTicket.BaseData
{
    /// <summary>
    /// 短信发送状态
    /// </summary>
    public enum SendMessageStatus
    {
        [EnumDescription("未发送", 0)]
        UnSend = 0,
        [EnumDescription("已发送", 1)]
        Sended = 1,
        [EnumDescription("发送失败", 2)]
        SendFail = 2
    }
}
