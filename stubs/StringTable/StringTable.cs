// Stand-in for the obfuscator's string table StringTable (global namespace; not in the first commit):
// the text of a number is hidden and is not decoded here, so it is empty.
public static class StringTable
{
    public static string Get(int id)
    {
        return string.Empty;
    }
}
