/*
 * Weighs a string as 1 per ASCII character and 3 per other character.
 */
using System.Text;

namespace C5.Exp.Client.BillInput
{
    public class StringGetLength
    {
        public static int GetLength(string str)
        {
            if (str.Length == 0)
                return 0;
            ASCIIEncoding ascii = new ASCIIEncoding();
            int tempLen = 0;
            byte[] s = ascii.GetBytes(str);
            foreach (char c in str)
            {
                // Each non-ASCII character counts 3, so 'ab中' gives 1+1+3
                // = 5. A surrogate pair counts once, and null throws at the Length check.
                if (c > 127)
                {
                    if (!char.IsLowSurrogate(c))
                        tempLen += 3;
                }
                else
                {
                    tempLen += 1;
                }
            }
            return tempLen;
        }
    }
}
