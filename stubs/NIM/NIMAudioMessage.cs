// Stand-in for the NIM SDK: a voice message; its LocalFilePath is uploaded when it is sent.
namespace NIM
{
    public class NIMAudioMessage : NIMIMMessage
    {
        public NIMAudioMessage()
        {
            MessageType = NIMMessageType.kNIMMessageTypeAudio;
        }

        public NIMAudioAttachment AudioAttachment { get; set; }

        internal override NIMMessageAttachment FileAttachmentOf()
        {
            return AudioAttachment ?? (AudioAttachment = new NIMAudioAttachment());
        }
    }
}
