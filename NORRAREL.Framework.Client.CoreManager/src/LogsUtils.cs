/*
 * Finds a log level entry either by a number lying within an entry's range or by enum value,
 * falling back to InvalidLogLevel.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.CoreManager
{
  public static class LogsUtils
  {
    /// <summary>
    /// Both bounds count: IsInRange(10, 0, 10) is true and IsInRange(11, 0, 10) is false.
    /// </summary>
    public static bool IsInRange(int val, int min, int max)
    {
      if (val >= min)
        return val <= max;
      return false;
    }

    /// <summary>
    /// Returns the first matching entry in table order.
    /// </summary>
    public static LogsLevelInfo GetLogLevelInfo(int level)
    {
      foreach (LogsLevelInfo logLevelInfo in LogsLevels.Instance.LogLevelInfos)
      {
        if (LogsUtils.IsInRange(level, logLevelInfo.RangeMin, logLevelInfo.RangeMax))
          return logLevelInfo;
      }
      return LogsLevels.Instance.InvalidLogLevel;
    }

    public static LogsLevelInfo GetLogLevelInfo(LogsLevel level)
    {
      foreach (LogsLevelInfo logLevelInfo in LogsLevels.Instance.LogLevelInfos)
      {
        if (level == logLevelInfo.Level)
          return logLevelInfo;
      }
      return LogsLevels.Instance.InvalidLogLevel;
    }
  }
}
