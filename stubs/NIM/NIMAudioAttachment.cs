// Stand-in for the NIM SDK: the file of a voice message, with its length in milliseconds.
namespace NIM
{
    public class NIMAudioAttachment : NIMMessageAttachment
    {
        public int Duration { get; set; }
    }
}
