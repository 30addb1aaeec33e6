// Stand-in for the NIM SDK: a file message's file as the older message object gives it.
namespace NIM
{
    public class NIMFileObject
    {
        public string FilePath { get; set; }
    }
}
