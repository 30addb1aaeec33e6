/*
 * Keeps an in-process clock that starts from a time the caller supplies and advances it by one
 * second every second on a thread-pool timer. Start must run first; later calls to Start are
 * ignored once the timer exists, so CheckTime is the way to resync. Each tick raises SystemTimer
 * on the timer's thread, not the UI thread, so handlers that touch controls need marshalling.
 */
using System;
using System.Threading;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 核心时间
    /// </summary>
    public class CoreTime
    {
        private static DateTime _systemTime;

        /// <summary>
        /// Held in a static field so the timer stays reachable and Start can tell it already ran.
        /// </summary>
        private static Timer _timer;

        private static readonly object _timeLock = new object();

        /// <summary>
        /// 服务器时间
        /// </summary>
        public static DateTime SystemTime => _systemTime;

        /// <summary>
        /// 时间格式化
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string FormatTime(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 日期格式化
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string FormatDate(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 格式化为yyyy-MM-dd格式
        /// </summary>
        public static string GetSystemDate => SystemTime.ToString("yyyy-MM-dd");

        /// <summary>
        /// 格式化为yyyy-MM-dd HH:mm:ss格式
        /// </summary>
        public static string GetSystemTime => SystemTime.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// 格式化为yyyy-MM-dd 00:00:00
        /// </summary>
        public static string GetSystemNowMinTime => SystemTime.ToString("yyyy-MM-dd 00:00:00");

        /// <summary>
        /// 格式化为yyyy-MM-dd 23:59:59
        /// </summary>
        public static string GetSystemNowMaxTime => SystemTime.ToString("yyyy-MM-dd 23:59:59");

        /// <summary>
        /// 时间管理器启动
        /// </summary>
        public static void Start(DateTime dateTime)
        {
            if (_timer == null)
            {
                _systemTime = dateTime;
                // Due time 0 makes the first tick fire at once, so right after starting the clock
                // already reads one second past dateTime.
                _timer = new Timer(Thread_Timer_Method, null, 0, 1000);
            }
        }
        /// <summary>
        /// 检查时间
        /// </summary>
        /// <param name="dateTime"></param>
        public static void CheckTime(DateTime dateTime)
        {
            // Overwrites the running clock with the given value; the timer keeps ticking from the
            // new value.
            lock (_timeLock)
            {
                if (_systemTime != dateTime)
                {
                    _systemTime = dateTime;
                }
            }
        }

        /// <summary>
        /// 时间改变委托
        /// </summary>
        public static event Action SystemTimer;

        /// <summary>
        /// 时间委托
        /// </summary>
        /// <param name="o"></param>
        private static void Thread_Timer_Method(object o)
        {
            //秒
            lock (_timeLock)
            {
                _systemTime = _systemTime.AddSeconds(1);
            }
            // Raised on a thread-pool thread after the clock moved; with no subscribers nothing
            // happens.
            SystemTimer?.Invoke();
        }
    }
}
