// Stand-in for the NIM SDK's audio module: how a voice message is decoded.
namespace NIMAudio
{
    public enum NIMAudioType
    {
        NIM_AUDIO_AAC = 0,
        NIM_AUDIO_AMR = 1,
        NIM_AUDIO_DECODE_ONLY_SDK = 2
    }
}
