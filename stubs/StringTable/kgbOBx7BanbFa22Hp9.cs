// Stand-in for the obfuscator's string table btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9 (not in the first commit):
// the text of a number is hidden and is not decoded here, so it is empty.
namespace btFy13pd5uf4WC4h18
{
    public static class kgbOBx7BanbFa22Hp9
    {
        public static string ol99ukmDA(int id)
        {
            return string.Empty;
        }
    }
}
