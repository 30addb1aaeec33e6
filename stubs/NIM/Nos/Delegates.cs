// Stand-in for the NIM SDK: the callback delegates of the file store (NOS) API.
namespace NIM.Nos
{
    public delegate void UploadResultHandler(int rescode, string url);
    public delegate void DownloadResultHandler(int rescode, string filePath, string callId, string resId);
    public delegate void ProgressResultHandler(ProgressData prgData);
}
