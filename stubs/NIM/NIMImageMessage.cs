// Stand-in for the NIM SDK: an image message; its LocalFilePath is uploaded when it is sent.
namespace NIM
{
    public class NIMImageMessage : NIMIMMessage
    {
        public NIMImageMessage()
        {
            MessageType = NIMMessageType.kNIMMessageTypeImage;
        }

        public NIMImageAttachment ImageAttachment { get; set; }

        internal override NIMMessageAttachment FileAttachmentOf()
        {
            return ImageAttachment ?? (ImageAttachment = new NIMImageAttachment());
        }
    }
}
