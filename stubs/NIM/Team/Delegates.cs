// Stand-in for the NIM SDK: the callback delegates of the team API.
namespace NIM.Team
{
    public delegate void TeamChangedNotificationDelegate(NIMTeamEventData data);
    public delegate void QueryTeamMembersInfoResultDelegate(string tid, int memberCount, bool includeUserInfo, NIMTeamMemberInfo[] infoList);
}
