/*
 * Runs registered startup tasks one at a time in insertion order and forwards each task's messages
 * through its own Message event. A message with stop set to true, or a Stop call, halts the loop
 * before the next task and suppresses Complete, which is raised only after every task has run. A
 * task that throws ends the run too, reported as a stop message with the exception's text.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 描述任务服务类信息
    /// </summary>
    public class TaskManager
    {
        private List<InitTaskBase> _tasks = new List<InitTaskBase>();

        /// <summary>
        /// 任务列表。
        /// </summary>
        public List<InitTaskBase> Tasks
        {
            get { return _tasks; }
            // Tasks assigned through this setter are not subscribed to OnMessage, so their stop
            // requests have no effect; AddJob is what wires a task up.
            set { _tasks = value; }
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="task"></param>
        public void AddJob(InitTaskBase task)
        {
            task.Message += new Action<string, bool>(OnMessage);
            _tasks.Add(task);
        }

        private bool _stop;

        /// <summary>
        /// 发生消息时执行。
        /// </summary>
        public event Action<string, bool> Message;

        private void OnMessage(string msg, bool stop)
        {
            if (stop)
            {
                _stop = true;
            }
            Message?.Invoke(msg, stop);
        }

        /// <summary>
        /// 所有任务正常完成后执行。
        /// </summary>
        public event Action Complete;

        /// <summary>
        /// 停止任务的执行。
        /// </summary>
        public void Stop()
        {
            _stop = true;
        }

        /// <summary>
        /// 执行任务
        /// </summary>
        public void Excute()
        {
            try
            {
                // Reset at the start, so a Stop issued before Excute does not prevent the run.
                _stop = false;
                foreach (InitTaskBase task in _tasks)
                {
                    if (!_stop)
                        task.Do();
                    else
                        return;
                }
                if (!_stop && Complete != null)
                {
                    Complete();
                }
            }
            catch (Exception ex)
            {

                // Any exception from a task is logged and ends the run without raising Complete;
                // it is handed on as a stop message, so the caller shows it and unlocks its form,
                // unless the form aborted the run's thread because the user is quitting.
                Framework.Core.Logger.Write("InitTaskManager Do Exception :" + ex);
                if (!(ex is System.Threading.ThreadAbortException))
                    OnMessage(ex.Message, true);
            }
        }
    }
}
