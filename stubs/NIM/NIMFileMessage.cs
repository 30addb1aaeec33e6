// Stand-in for the NIM SDK: a file message; its LocalFilePath is uploaded when it is sent.
namespace NIM
{
    public class NIMFileMessage : NIMIMMessage
    {
        public NIMFileMessage()
        {
            MessageType = NIMMessageType.kNIMMessageTypeFile;
        }

        public NIMMessageAttachment FileAttachment { get; set; }

        internal override NIMMessageAttachment FileAttachmentOf()
        {
            return FileAttachment ?? (FileAttachment = new NIMMessageAttachment());
        }
    }
}
