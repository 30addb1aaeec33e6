/*
 * 聊天的全局设置：本地设置文件（声音、发送快捷键、常用语言），默认头像和图标，主窗体大小位置，
 * IM 服务地址（ServiceSettings.xml 的 IMService）和云信的 AppKey（Properties.Settings）。
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NimUtility;
using NORRAREL.Framework.Client.IM.Properties;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.IM
{
    public class ChatBaseSettings
    {
        /// <summary>
        /// Created once when the type is first used; every caller shares this one instance and its
        /// settable properties.
        /// </summary>
        private static readonly ChatBaseSettings singleton = new ChatBaseSettings();

        public static ChatBaseSettings Singleton
        {
            get { return singleton; }
        }

        private ChatBaseSettings()
        {
            DefaultHeadImage = Resources.DefaultHead;
            DefaultGroupImage = Resources.StationLogo;
            DefaultCustomImage = Resources.DefaultHead;
            // The logo is scaled to 32×32 before it becomes an icon; NoneIcon is built from a
            // blank 32×32 bitmap.
            DefaultIcon = Icon.FromHandle(new Bitmap(Resources.logo, 32, 32).GetHicon());
            NoneIcon = Icon.FromHandle(new Bitmap(32, 32).GetHicon());
            DefaultSendState = SendState.Enter;
            UseLanguage = "";
            SoundChat = "";
            SoundNotify = "";
            // The default size also feeds MainFormLocation, which places the form by this width.
            MainFormSize = new Size(257, 765);
            LocalSettingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IMLocalSettings.ini");
            // The AppKey is read from application settings once, here, so a later change to that
            // setting is not seen by this instance.
            nimConfig = new NimConfig { AppKey = Settings.Default.NimAppKey };
        }

        public Image DefaultHeadImage { get; private set; }
        public Image DefaultGroupImage { get; private set; }
        public Image DefaultCustomImage { get; private set; }
        public Icon DefaultIcon { get; private set; }
        public Icon NoneIcon { get; private set; }

        /// <summary>
        /// 本地设置文件（ini）
        /// </summary>
        public string LocalSettingsPath { get; set; }
        public string SoundChat { get; set; }
        public string SoundNotify { get; set; }
        public SendState DefaultSendState { get; set; }
        public string UseLanguage { get; set; }

        public Size MainFormSize { get; set; }

        /// <summary>
        /// 主窗体显示的位置：屏幕工作区右上
        /// </summary>
        public Point MainFormLocation
        {
            get
            {
                // Example: a working area whose right edge is 1920 and a width of 257 give x =
                // 1663; Math.Max keeps x at 0 when the form is wider than the area.
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                return new Point(Math.Max(0, area.Right - MainFormSize.Width), area.Top);
            }
        }

        /// <summary>
        /// IM 的 HTTP 服务地址（取 token、登出、查询用户网点……）
        /// </summary>
        public string HttpIMAddress
        {
            // The IMService entry is looked up on every read, and trailing slashes are removed so
            // that a path beginning with '/' can be appended without doubling the slash.
            get { return ServiceConfigs.GetServiceElement("IMService").ServiceAddress.TrimEnd('/'); }
        }

        public NimConfig nimConfig { get; private set; }
    }

    /// <summary>
    /// 发送消息的快捷键
    /// </summary>
    public enum SendState
    {
        Enter,
        CtrlEnter
    }
}
