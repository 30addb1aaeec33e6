/*
 * Values combine the bits 1, 2 and 4. For example, 5 is 1 plus 4, which leaves out pickup (2).
 */
namespace C5.BackOuter.Service.Contract
{
    /// <summary>
    /// 短信通知标识：交件(1)、取件(2)、派件(4)三项按位组合
    /// </summary>
    public enum 全通知标识
    {
        全部不通知 = 0,
        只通知交件 = 1,
        只通知取件 = 2,
        不通知派件 = 3,
        只通知派件 = 4,
        不通知取件 = 5,
        不通知交件 = 6,
        全通知 = 7
    }
}
