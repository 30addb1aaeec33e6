/*
 * How a screen is opened; the main window opens the mail plug-in's page for reading (Query).
 */
namespace NORRAREL.Framework.Client.Common
{
    /// <summary>
    /// 操作模式
    /// </summary>
    public enum OperateMode
    {
        /// <summary>
        /// 查询
        /// </summary>
        Query
    }
}
