// Stand-in for the NIM SDK: the file of an image message, with its size in pixels.
namespace NIM
{
    public class NIMImageAttachment : NIMMessageAttachment
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
