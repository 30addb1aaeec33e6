using System.Drawing;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 托盘图标（TwinkleNotifyIcon）向主窗体取聊天窗口、名称、图标和提示音
    /// </summary>
    public interface ITwinkleNotifySupporter
    {
        IChatForm GetChatForm(string friendID);
        IChatForm GetExistedChatForm(string friendID);
        IChatGroupForm GetChatGroupForm(string groupID);
        IChatGroupForm GetExistedChatGroupForm(string groupID);
        string GetFriendName(string friendID);
        string GetGroupName(string groupID);
        void PlayAudioAsyn();
        void PlayNotifyAsyn(string musicname);
        Icon GetHeadIcon(string userID);
        Icon GetStatusIcon(UserStatus status);
        Icon GetGroupIcon(string userID);
        Icon Icon64 { get; }
        Icon NoneIcon64 { get; }
    }

    /// <summary>
    /// 待处理消息的来源
    /// </summary>
    public enum UnhandleMessageType
    {
        Friend,
        Group
    }
}
