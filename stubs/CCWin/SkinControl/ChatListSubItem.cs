// Stand-in for CCWin: ChatListSubItem, one contact or group of a ChatListBox item (UserStatus.OffLine is Offline
// under another name).
using System;
using System.Drawing;

namespace CCWin.SkinControl
{
    public class ChatListSubItem
    {
        public enum UserStatus
        {
            Online,
            Away,
            Busy,
            Offline,
            Group,
            OffLine = Offline
        }

        private string displayName;

        /// <summary>The shown name; a change shows in the owning list box.</summary>
        public string DisplayName
        {
            get { return displayName; }
            set
            {
                displayName = value;
                if (OwnerListItem != null)
                {
                    OwnerListItem.Refresh();
                }
            }
        }

        public uint ID { get; set; }
        public string NicName { get; set; }
        public string PersonalMsg { get; set; }
        public UserStatus Status { get; set; }
        public Image HeadImage { get; set; }
        public Rectangle HeadRect { get; set; }
        public Rectangle Bounds { get; set; }
        public ChatListItem OwnerListItem { get; set; }
        public string IpAddress { get; set; }
        public int TcpPort { get; set; }
        public int UpdPort { get; set; }
        public bool IsTwinkle { get; set; }
        public bool IsTwinkleHide { get; set; }
        public bool IsVip { get; set; }
        public PlatformType PlatformTypes { get; set; }
        public Image QQShow { get; set; }
        public DateTime TimeInfo { get; set; }
        public object Tag { get; set; }
    }
}
