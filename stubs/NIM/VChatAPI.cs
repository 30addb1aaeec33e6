// Stand-in for the NIM SDK: the audio/video chat module; no calls are made here, so there is nothing to clean up.
namespace NIM
{
    public static class VChatAPI
    {
        public static void Cleanup()
        {
        }
    }
}
