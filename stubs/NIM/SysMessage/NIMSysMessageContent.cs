// Stand-in for the NIM SDK: the content of a system notice: its attachment (the app's own JSON).
namespace NIM.SysMessage
{
    public class NIMSysMessageContent
    {
        public string Attachment { get; set; }
    }
}
