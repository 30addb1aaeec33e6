// Stand-in for the NIM SDK: the older client object; its config names the signed-in account.
namespace NIM
{
    public static class NIMClient
    {
        public static readonly Config config = new Config();

        public class Config
        {
            public string accountID
            {
                get { return NimLink.AccountId; }
            }
        }
    }
}
