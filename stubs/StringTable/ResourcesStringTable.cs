// Stand-in for the obfuscator's string table Resources.StringTable that 016 reads (not in the first commit):
// the text of a number is hidden and is not decoded here, so it is empty.
namespace NORRAREL.Framework.Client.BaseConfig.Resources
{
    public static class StringTable
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }
}
