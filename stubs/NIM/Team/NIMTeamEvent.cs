// Stand-in for the NIM SDK: a team operation's result or notice: its kind, the team, the accounts it
// concerns (IdCollection) and their name cards. Id, EventType and State give the same under the older names.
using System.Collections.Generic;
using Newtonsoft.Json;
using NIM.User;

namespace NIM.Team
{
    public class NIMTeamEvent
    {
        public ResponseCode ResponseCode { get; set; }
        public NIMNotificationType NotificationType { get; set; }
        public string TeamId { get; set; }
        public string OperatorId { get; set; }
        public NIMTeamInfo TeamInfo { get; set; }
        public List<string> IdCollection { get; set; } = new List<string>();
        public List<UserNameCard> OperatorNameCards { get; set; } = new List<UserNameCard>();

        /// <summary>The accounts asked for that don't exist, so were not added.</summary>
        public List<string> InvalidIDList { get; set; } = new List<string>();

        [JsonIgnore]
        public string Id
        {
            get { return TeamId; }
        }

        [JsonIgnore]
        public NIMTeamEventType EventType
        {
            get
            {
                switch (NotificationType)
                {
                    case NIMNotificationType.kNIMNotificationIdUpdateTeam:
                        return NIMTeamEventType.Update;
                    case NIMNotificationType.kNIMNotificationIdLeaveTeam:
                        return NIMTeamEventType.Leave;
                    case NIMNotificationType.kNIMNotificationIdKickTeam:
                    case NIMNotificationType.kNIMNotificationIdDismissTeam:
                        return NIMTeamEventType.Remove;
                    case NIMNotificationType.kNIMNotificationIdInviteTeam:
                    case NIMNotificationType.kNIMNotificationIdJoinTeam:
                        return NIMTeamEventType.MemberAdd;
                    default:
                        return NIMTeamEventType.Add;
                }
            }
        }

        /// <summary>The member kind of the accounts concerned, as a number.</summary>
        public uint State { get; set; }
    }
}
