/*
 * Base of the start-up tasks that the login forms hand to the task manager (TaskManager, which the
 * forms name InitTaskManager). Do does the work; OnMessage reports progress and OnStop reports a
 * failure that halts the run.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 初始化任务基类
    /// </summary>
    public abstract class InitTaskBase
    {
        /// <summary>
        /// 主窗口，登录窗体在加入任务前设置
        /// </summary>
        public FrmMainBase FrmMainBase { get; set; }

        /// <summary>
        /// 消息：文本，是否停止
        /// </summary>
        public event Action<string, bool> Message;

        /// <summary>
        /// 执行任务
        /// </summary>
        public abstract void Do();

        /// <summary>
        /// 报告进度
        /// </summary>
        protected void OnMessage(string message)
        {
            Message?.Invoke(message, false);
        }

        /// <summary>
        /// 报告失败并停止后续任务
        /// </summary>
        protected void OnStop(string message)
        {
            Message?.Invoke(message, true);
        }
    }

}
