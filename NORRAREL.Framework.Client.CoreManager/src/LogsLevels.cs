/*
 * Holds one table of log levels, looked up by array position, enum value or case-insensitive name.
 * Any failed lookup returns the shared InvalidLogLevel entry instead of null, so callers can
 * always read the result.
 */
using System.Drawing;

namespace NORRAREL.Framework.Client.CoreManager
{
  public sealed class LogsLevels
  {
    private static LogsLevels _instance;

    public readonly LogsLevelInfo InvalidLogLevel;
    public readonly LogsLevelInfo[] LogLevelInfos;

    /// <summary>
    /// Built on first read and then reused; the private constructor allows no other instance.
    /// </summary>
    internal static LogsLevels Instance
    {
      get
      {
        return LogsLevels._instance ?? (LogsLevels._instance = new LogsLevels());
      }
    }

    /// <summary>
    /// Looks up by array position: this[2] gives the Warn entry, while -1 or 4 gives
    /// InvalidLogLevel.
    /// </summary>
    internal LogsLevelInfo this[int level]
    {
      get
      {
        if (level < 0 || level >= this.LogLevelInfos.Length)
          return this.InvalidLogLevel;
        return this.LogLevelInfos[level];
      }
    }

    /// <summary>
    /// Uses the enum's int value as the array position, so it finds the right entry only while the
    /// enum values follow the constructor's array order.
    /// </summary>
    internal LogsLevelInfo this[LogsLevel logLevel]
    {
      get
      {
        int index = (int) logLevel;
        if (index < 0 || index >= this.LogLevelInfos.Length)
          return this.InvalidLogLevel;
        return this.LogLevelInfos[index];
      }
    }

    internal LogsLevelInfo this[string level]
    {
      get
      {
        foreach (LogsLevelInfo levelInfo in this.LogLevelInfos)
        {
          if (levelInfo.Name.Equals(level, System.StringComparison.InvariantCultureIgnoreCase))
            return levelInfo;
        }
        return this.InvalidLogLevel;
      }
    }

    private LogsLevels()
    {
      this.InvalidLogLevel = new LogsLevelInfo(LogsLevel.None, Color.IndianRed);
      this.LogLevelInfos = new LogsLevelInfo[4]
      {
        new LogsLevelInfo(LogsLevel.Trace, "Trace", UserSettings.DefaultTraceLevelColor, 10000, 0, 10000),
        new LogsLevelInfo(LogsLevel.Info, "Info", UserSettings.DefaultInfoLevelColor, 40000, 30001, 40000),
        new LogsLevelInfo(LogsLevel.Warn, "Warn", UserSettings.DefaultWarnLevelColor, 60000, 40001, 60000),
        new LogsLevelInfo(LogsLevel.Error, "Error", UserSettings.DefaultErrorLevelColor, 70000, 60001, 70000)
      };
    }
  }
}
