/*
 * Shared constants: the application base directory, a server path for looking up a user or station
 * by code, a station-code marker, and the chat font name. The font name is read from settings
 * once, when the type is first used.
 */
using System;

namespace NORRAREL.Framework.Client.IM
{
    public static class Constant
    {
        /// <summary>
        /// 更新程序（Launcher）所在的目录
        /// </summary>
        public static readonly string UPDATE_FILE = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 按关键字查询用户和网点
        /// </summary>
        public const string URL_USERSTATION = "/userStationInfo/getSingleUserOrStationByCode";
    }

    public static class ImConstDefine
    {
        public const string Empty = "";

        /// <summary>
        /// 聊天内容的字体
        /// </summary>
        public static readonly string FontName = Properties.Settings.Default.DefaultFontName;
    }

    public static class ConstHelper
    {
        /// <summary>
        /// 自由行用户所属站点编号中的标记
        /// </summary>
        public const string Const_Station_qTransit = "qTransit";
    }
}
