// Stand-in for the NIM SDK: raised for a team notice the server relays to this login.
using System;

namespace NIM.Team
{
    public class NIMTeamEventArgs : EventArgs
    {
        public NIMTeamEventArgs(NIMTeamEventData data)
        {
            Data = data;
        }

        public NIMTeamEventData Data { get; private set; }
    }
}
