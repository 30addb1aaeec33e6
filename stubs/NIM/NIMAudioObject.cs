// Stand-in for the NIM SDK: a voice message's file and length as the older message object gives them.
namespace NIM
{
    public class NIMAudioObject
    {
        public string FilePath { get; set; }
        public int Duration { get; set; }
    }
}
