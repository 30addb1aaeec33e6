// Stand-in for the obfuscator's string table Protection.StringTable (not in the first commit):
// the text of a number is hidden and is not decoded here, so it is empty.
namespace Protection
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}
