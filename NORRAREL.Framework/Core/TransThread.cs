/*
 * Runs DoSomeThing on its own background thread in a loop until stopped, carrying the status and a
 * tag object from one run to the next.
 */
using System;
using System.Threading;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 后台线程任务：TransManagement 启动后按间隔反复调用 DoSomeThing
    /// </summary>
    public abstract class TransThread
    {
        private Thread _thread;
        private volatile bool _running;

        protected TransThread()
        {
            Status = TransStatus.NoTransed;
        }

        protected TransThread(TransManagement transManagement) : this()
        {
            TransManagement = transManagement;
        }

        public TransManagement TransManagement { get; internal set; }

        /// <summary>最近一次执行的结果</summary>
        public TransStatus Status { get; private set; }

        /// <summary>
        /// 执行一次任务
        /// </summary>
        /// <param name="evt">任务编号</param>
        /// <param name="transStatus">执行结果</param>
        /// <param name="tag">两次执行之间保留的数据</param>
        public abstract void DoSomeThing(int evt, ref TransStatus transStatus, ref object tag);

        internal void Start(int evt, int interval)
        {
            // A second Start while running is ignored, so one instance never gets two loops.
            if (_running) return;
            _running = true;
            _thread = new Thread(() =>
            {
                object tag = null;
                while (_running)
                {
                    // The previous run's status is passed in by ref, and tag is kept across runs
                    // within this thread only.
                    TransStatus status = Status;
                    try
                    {
                        DoSomeThing(evt, ref status, ref tag);
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("后台线程任务" + GetType().Name + "出错：" + ex);
                        // A throwing run is logged and counts as NoTransed; the loop keeps going.
                        status = TransStatus.NoTransed;
                    }
                    Status = status;
                    // Waiting in 200 ms steps lets Stop take effect within about 200 ms instead of
                    // the full interval: 60000 ms is 300 steps.
                    for (int waited = 0; _running && waited < interval; waited += 200)
                    {
                        Thread.Sleep(200);
                    }
                }
            }) { IsBackground = true, Name = GetType().Name };
            _thread.Start();
        }

        internal void Stop()
        {
            // Stop only clears the flag; a run in progress finishes, and the thread is not waited
            // for.
            _running = false;
        }
    }
}
