// Stand-in for the obfuscator's string table Resources.StringTable (not in the first commit):
// the text of a number is hidden and is not decoded here, so it is empty.
namespace Resources
{
    public static class StringTable
    {
        public static string GetString(int id)
        {
            return string.Empty;
        }
    }
}
