// Stand-in for the NIM SDK: how far an upload or download has come, in bytes.
namespace NIM.Nos
{
    public class ProgressData
    {
        public long TotalSize { get; set; }
        public long CurrentSize { get; set; }
    }
}
