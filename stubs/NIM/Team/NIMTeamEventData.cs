// Stand-in for the NIM SDK: a team event with the account that caused it.
using Newtonsoft.Json;

namespace NIM.Team
{
    public class NIMTeamEventData
    {
        public NIMTeamEventData(NIMTeamEvent teamEvent)
        {
            TeamEvent = teamEvent;
        }

        public NIMTeamEvent TeamEvent { get; private set; }

        /// <summary>The account whose operation it was.</summary>
        [JsonIgnore]
        public string AccountId
        {
            get { return TeamEvent.OperatorId; }
        }
    }
}
