// Stand-in for the NIM SDK: an event of a subscribed account; type 1 is the online state, whose value is
// 1 when the account signed in and 2 when it signed out.
namespace NIM
{
    public class NIMEventInfo
    {
        public int Type { get; set; }
        public int Value { get; set; }
        public string PublisherID { get; set; }
    }
}
