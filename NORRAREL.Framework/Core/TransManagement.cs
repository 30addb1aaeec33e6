/*
 * Owns the background tasks keyed by number and starts or stops them together, with one minute
 * (60000 ms) between runs of each.
 */
using System.Collections.Generic;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 管理全部后台线程任务，键为任务编号
    /// </summary>
    public class TransManagement
    {
        /// <summary>两次执行之间的间隔（毫秒）</summary>
        public const int Interval = 60000;

        public TransManagement()
        {
            TransThreads = new Dictionary<int, TransThread>();
        }

        public Dictionary<int, TransThread> TransThreads { get; set; }

        public void Start()
        {
            foreach (var item in TransThreads)
            {
                // Each task gets a back-reference to this manager before starting, and its
                // dictionary key becomes the evt number passed to DoSomeThing.
                item.Value.TransManagement = this;
                item.Value.Start(item.Key, Interval);
            }
        }

        public void Stop()
        {
            foreach (var thread in TransThreads.Values)
            {
                thread.Stop();
            }
        }
    }
}
