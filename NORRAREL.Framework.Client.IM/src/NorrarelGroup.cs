/*
 * 一个群（讨论组）：由云信群资料填写，在会话列表和群聊窗口中显示。
 */
using System.Drawing;
using NIM.Team;

namespace NORRAREL.Framework.Client.IM
{
    public class NorrarelGroup
    {
        public NorrarelGroup()
        {
        }

        public NorrarelGroup(string groupID)
        {
            GroupID = groupID;
            NicName = groupID;
        }

        public string GroupID { get; set; }
        public string NicName { get; set; }
        public string DisplayName { get; set; }
        public string Signature { get; set; }
        public Image HeadImage { get; set; }
        public string CreateUserID { get; set; }
        public string Creator
        {
            get { return CreateUserID; }
            set { CreateUserID = value; }
        }
        public long CreateTime { get; set; }
        public int ManageType { get; set; }
        public int MemberNotify { get; set; }
        public NIMTeamType TeamType { get; set; }
        public int UserCount { get; set; }

        /// <summary>
        /// 该群的聊天窗口
        /// </summary>
        public ChatFormMerge form { get; set; }
    }
}
