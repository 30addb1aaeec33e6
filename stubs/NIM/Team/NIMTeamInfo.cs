// Stand-in for the NIM SDK: a team (group chat): its id, name, icon, introduction, announcement, owner and
// member count. TeamID, Creator, MemberCount and Memo are TeamId, OwnerId, MembersCount and Announcement
// under the older names.
using Newtonsoft.Json;

namespace NIM.Team
{
    public class NIMTeamInfo
    {
        public string TeamId { get; set; }
        public string Name { get; set; }
        public NIMTeamType TeamType { get; set; }
        public string TeamIcon { get; set; }
        public string Introduce { get; set; }
        public string Announcement { get; set; }
        public string OwnerId { get; set; }
        public int MembersCount { get; set; }
        public long CreateTime { get; set; }
        public int ManageType { get; set; }
        public int MemberNotify { get; set; }

        [JsonIgnore]
        public string TeamID
        {
            get { return TeamId; }
            set { TeamId = value; }
        }

        [JsonIgnore]
        public string Creator
        {
            get { return OwnerId; }
            set { OwnerId = value; }
        }

        [JsonIgnore]
        public int MemberCount
        {
            get { return MembersCount; }
            set { MembersCount = value; }
        }

        [JsonIgnore]
        public string Memo
        {
            get { return Announcement; }
            set { Announcement = value; }
        }
    }
}
