// Stand-in for the NIM SDK: the older service object; Disconnect ends this login's link to the server.
namespace NIM.SDKInterface
{
    public static class NIMIMService
    {
        public static void Disconnect()
        {
            NimLink.Logout();
        }
    }
}
