// Stand-in for the NIM SDK: why this login was ended by the server (another login of the account).
namespace NIM
{
    public class NIMKickoutResult
    {
        public int KickReason { get; set; }
    }
}
