// Stand-in for the NIM SDK's NimUtility: the folder name the SDK keeps its client data under.
namespace NimUtility
{
    public static class Constants
    {
        public const string DOMAIN_CLIENT = "NIM_CLIENT";
    }
}
