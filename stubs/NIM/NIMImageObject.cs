// Stand-in for the NIM SDK: an image message's file as the older message object gives it.
namespace NIM
{
    public class NIMImageObject
    {
        public string FilePath { get; set; }
    }
}
