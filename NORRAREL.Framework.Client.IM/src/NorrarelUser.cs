/*
 * 一个聊天对象（好友、最近联系人、查询到的用户或网点）：由云信名片或查询结果填写，
 * 在会话列表、聊天窗口和群成员列表中显示。
 */
// The IM screens name the contact list's status enum UserStatus.
global using UserStatus = CCWin.SkinControl.ChatListSubItem.UserStatus;
using System.Drawing;
using Newtonsoft.Json;
using NIM.User;

namespace NORRAREL.Framework.Client.IM
{
    public class NorrarelUser
    {
        public NorrarelUser()
        {
            status = UserStatus.Online;
        }

        /// <summary>
        /// 由云信名片初始化：账号、昵称、签名、头像，扩展资料里的网点和角色
        /// </summary>
        public NorrarelUser(UserNameCard card) : this()
        {
            UserID = card.AccountId;
            NicName = card.AccountId;
            DisplayName = string.IsNullOrEmpty(card.NickName) ? card.AccountId : card.NickName;
            Signature = card.Signature;
            HeadImage = ChatBaseSettings.Singleton.DefaultHeadImage;
            if (!string.IsNullOrEmpty(card.ExpandedData))
            {
                GetStationInfo stationinfo = JsonConvert.DeserializeObject<GetStationInfo>(card.ExpandedData);
                stationName = stationinfo.stationName;
                Role = stationinfo.role;
            }
        }

        public string UserID { get; set; }
        public string NicName { get; set; }
        public string DisplayName { get; set; }
        public string Signature { get; set; }
        public Image HeadImage { get; set; }
        public string stationCode { get; set; }
        public string stationName { get; set; }
        public string Role { get; set; }
        public UserStatus status { get; set; }

        /// <summary>
        /// 与该用户聊天的窗口
        /// </summary>
        public ChatFormMerge form { get; set; }
    }
}
