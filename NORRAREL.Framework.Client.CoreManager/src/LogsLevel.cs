/*
 * The log levels of the log viewer plumbing (LogsLevels, LogsUtils, the receivers): a level, its
 * name and colour, its number and the range of numbers it takes in; and the interfaces of the log
 * receivers and of what they notify.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogsLevel
    {
        None = -1,
        Trace = 0,
        Info = 1,
        Warn = 2,
        Error = 3
    }

    /// <summary>
    /// 日志级别信息
    /// </summary>
    public class LogsLevelInfo
    {
        public LogsLevel Level;
        public string Name;
        public Color Color;
        public int Value;
        public int RangeMin;
        public int RangeMax;

        public LogsLevelInfo(LogsLevel level, Color color)
            : this(level, level.ToString(), color, -1, -1, -1)
        {
        }

        public LogsLevelInfo(LogsLevel level, string name, Color color, int value, int rangeMin, int rangeMax)
        {
            Level = level;
            Name = name;
            Color = color;
            Value = value;
            RangeMin = rangeMin;
            RangeMax = rangeMax;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 日志显示的默认颜色
    /// </summary>
    public static class UserSettings
    {
        public static readonly Color DefaultTraceLevelColor = Color.Gray;
        public static readonly Color DefaultInfoLevelColor = Color.Black;
        public static readonly Color DefaultWarnLevelColor = Color.Orange;
        public static readonly Color DefaultErrorLevelColor = Color.Red;
    }

    /// <summary>
    /// 接收日志消息的一方
    /// </summary>
    public interface ILogsMessageNotifiable
    {
        void Notify(string message, LogsLevelInfo level);
    }

    /// <summary>
    /// 日志接收器
    /// </summary>
    public interface IReceiver
    {
        string SampleClientConfig { get; }
        string DisplayName { get; }
        void Attach(ILogsMessageNotifiable notifiable);
        void Detach();
        void Initialize();
        void Terminate();
    }

    /// <summary>
    /// 接收器类型的说明
    /// </summary>
    public static class ReceiverUtils
    {
        /// <summary>
        /// 类型的Description特性，没有时为类型名
        /// </summary>
        public static string GetTypeDescription(Type type)
        {
            DescriptionAttribute attr = Attribute.GetCustomAttribute(type, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attr != null ? attr.Description : type.Name;
        }
    }
}
