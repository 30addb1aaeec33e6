/*
 * The login forms name the task manager InitTaskManager; it is the manager of TaskManager.cs.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 初始化任务管理器
    /// </summary>
    public class InitTaskManager : TaskManager
    {
    }
}
