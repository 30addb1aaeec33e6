// Stand-in for the NIM SDK: whether messages are also pushed to the account's phone.
namespace NIM
{
    public class ConfigMultiportPushParam
    {
        public bool Enabled { get; set; }
    }
}
