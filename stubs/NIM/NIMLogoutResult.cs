// Stand-in for the NIM SDK: the result of a sign-out.
namespace NIM
{
    public class NIMLogoutResult
    {
        public ResponseCode Code { get; set; }
    }
}
