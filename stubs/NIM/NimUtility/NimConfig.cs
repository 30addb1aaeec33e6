// Stand-in for the NIM SDK's NimUtility: the settings the SDK is started with (the app key).
namespace NimUtility
{
    public class NimConfig
    {
        public string AppKey { get; set; }
    }
}
