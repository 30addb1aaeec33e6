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
            foreach (byte b in s)
            {
                // ASCIIEncoding turns each non-ASCII character into '?' (63), so 'ab中' gives 1+1+3
                // = 5. A literal '?' also counts 3, and null throws at the Length check.
                if (b == 63)
                {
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
