// Stand-in for the NIM SDK: the result of a sign-in step.
namespace NIM
{
    public class NIMLoginResult
    {
        public NIMLoginStep LoginStep { get; set; }
        public NIMResCode Code { get; set; }
    }
}
