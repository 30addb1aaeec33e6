// Stand-in for the NIM SDK: a system notice the server sends to an account.
namespace NIM.SysMessage
{
    public class NIMSysMessage
    {
        public NIMSysMessageContent Content { get; set; }
    }
}
