// Stand-in for the NIM SDK: a text message.
namespace NIM
{
    public class NIMTextMessage : NIMIMMessage
    {
        public NIMTextMessage()
        {
            MessageType = NIMMessageType.kNIMMessageTypeText;
        }

        public string TextContent { get; set; }
    }
}
