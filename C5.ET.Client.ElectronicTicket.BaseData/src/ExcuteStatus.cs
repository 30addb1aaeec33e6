/*
 * Lists processing states with display texts. Each description number equals the enum value, from
 * 0 to 2.
 */
using NORRAREL.Framework.Utility;

namespace C5.ET.Client.ElectronicTicket.BaseData
{
    /// <summary>
    /// 处理状态（待发客户明细的状态，抵用券发放时的券状态）
    /// </summary>
    public enum ExcuteStatus
    {
        [EnumDescription("未处理", 0)]
        Waitting = 0,
        [EnumDescription("已处理", 1)]
        Completed = 1,
        [EnumDescription("重复未发送", 2)]
        Filter = 2
    }
}
