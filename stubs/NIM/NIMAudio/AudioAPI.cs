// Stand-in for the NIM SDK's audio module: a sound device, so a plain stand-in that keeps the file it is
// asked to play; nothing is played.
namespace NIMAudio
{
    public static class AudioAPI
    {
        private static string playing;

        public static bool InitModule(string userDataDir)
        {
            return true;
        }

        public static bool PlayAudio(string filePath, string callId, string resId, NIMAudioType audioFormat)
        {
            playing = filePath;
            return System.IO.File.Exists(filePath);
        }
    }
}
