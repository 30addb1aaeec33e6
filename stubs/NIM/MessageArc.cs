// Stand-in for the NIM SDK: the server's answer to a sent message.
namespace NIM
{
    public class MessageArc
    {
        public ResponseCode Response { get; set; }
        public string TalkId { get; set; }
    }
}
