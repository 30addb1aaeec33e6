// Stand-in for the NIM SDK: a received message as the older message sender hands it on.
namespace NIM.SDKInterface
{
    public class NIMIMMessageArgs
    {
        public NIMIMMessage Message { get; set; }
        public bool IsOfflineMsg { get; set; }
    }
}
