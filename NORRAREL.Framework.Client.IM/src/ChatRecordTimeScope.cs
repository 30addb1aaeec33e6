/*
 * Time ranges for record queries; ChatRecordForm always passes All.
 */
namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 查询聊天记录的时间范围
    /// </summary>
    public enum ChatRecordTimeScope
    {
        All,
        RecentWeek,
        RecentMonth,
        Recent3Month
    }
}
