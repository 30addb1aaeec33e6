// Stand-in for the NIM SDK: a page of a session's message log, newest first.
namespace NIM.Messagelog
{
    public class MsglogQueryResult
    {
        public NIMIMMessage[] MsglogCollection { get; set; }
    }
}
