/*
 * A timer that raises OnExecute every Interval milliseconds on a pool thread, from Start until
 * Stop; the main window samples the user's idle time with it.
 */
using System;
using System.Threading;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 定时器
    /// </summary>
    public class TimerHelper
    {
        private Timer _timer;

        /// <summary>
        /// 间隔（毫秒）
        /// </summary>
        public int Interval { get; set; } = 1000;

        /// <summary>
        /// 每次到时执行
        /// </summary>
        public event Action OnExecute;

        public void Start()
        {
            Stop();
            _timer = new Timer(state => OnExecute?.Invoke(), null, Interval, Interval);
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
