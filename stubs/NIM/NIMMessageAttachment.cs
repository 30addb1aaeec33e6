// Stand-in for the NIM SDK: the file of a message: its name, extension and the address it was uploaded to.
namespace NIM
{
    public class NIMMessageAttachment
    {
        public string DisplayName { get; set; }
        public string FileExtension { get; set; }
        public string RemoteUrl { get; set; }
    }
}
