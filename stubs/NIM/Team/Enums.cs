// Stand-in for the NIM SDK: the small enums of the team API (team kinds, team notification kinds).
namespace NIM.Team
{
    public enum NIMTeamType
    {
        Normal = 0,
        Advanced = 1
    }

    public enum NIMNotificationType
    {
        kNIMNotificationIdInviteTeam = 0,
        kNIMNotificationIdKickTeam = 1,
        kNIMNotificationIdLeaveTeam = 2,
        kNIMNotificationIdUpdateTeam = 3,
        kNIMNotificationIdDismissTeam = 4,
        kNIMNotificationIdJoinTeam = 5,
        kNIMNotificationIdAcceptInvitation = 9
    }
}
