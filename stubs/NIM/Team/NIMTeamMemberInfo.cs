// Stand-in for the NIM SDK: a member of a team.
namespace NIM.Team
{
    public class NIMTeamMemberInfo
    {
        public string AccountId { get; set; }
    }
}
