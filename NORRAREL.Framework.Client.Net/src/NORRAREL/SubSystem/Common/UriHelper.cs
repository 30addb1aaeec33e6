/*
 * Parses a URL query string into a case-insensitive name/value collection. Names and values are
 * percent-decoded, either with the given encoding or, when none is given, with UTF-8 or GB2312
 * chosen by a round-trip test. The single-key overload parses the whole string and then looks up
 * one trimmed key, returning null when that key is absent.
 */
using System;
using System.Text;
using System.Web;
using System.Collections.Specialized;

namespace NORRAREL.SubSystem.Common
{
    public class UriHelper
    {
        public static string GetQueryString(string queryStr, string keyStr, Encoding encoding)
        {
            return GetQueryString(queryStr, encoding).Get(keyStr.Trim());
        }

        public static NameValueCollection GetQueryString(string queryString, Encoding encoding, bool isEncoded = true)
        {
            // Every '?' is removed, not only a leading one, so "?a=1" and "a=1" parse the same.
            queryString = queryString.Replace("?", "");
            NameValueCollection result = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            if (!string.IsNullOrEmpty(queryString))
            {
                int count = queryString.Length;
                // Each pass scans one pair up to the next '&' or the end, and the for loop's own
                // i++ then steps over that '&'. The first '=' splits name from value, so
                // "a=1&b&c=x=y" gives a="1", b=null and c="x=y".
                for (int i = 0; i < count; i++)
                {
                    int startIndex = i;
                    int equalsIndex = -1;
                    while (i < count)
                    {
                        char ch = queryString[i];
                        if (ch == '=')
                        {
                            if (equalsIndex < 0)
                            {
                                equalsIndex = i;
                            }
                        }
                        else if (ch == '&')
                        {
                            break;
                        }
                        i++;
                    }
                    string name = null;
                    string value = null;
                    if (equalsIndex >= 0)
                    {
                        name = queryString.Substring(startIndex, equalsIndex - startIndex);
                        value = queryString.Substring(equalsIndex + 1, (i - equalsIndex) - 1);
                    }
                    else
                    {
                        name = queryString.Substring(startIndex, i - startIndex);
                    }
                    if (isEncoded)
                    {
                        // Assigning through the indexer replaces any earlier value, so with the
                        // case-insensitive comparer "a=1&A=2" keeps only a="2".
                        result[MyUrlDeCode(name, encoding)] = MyUrlDeCode(value, encoding);
                    }
                    else
                    {
                        result[name] = value;
                    }
                    if ((i == (count - 1)) && (queryString[i] == '&'))
                    {
                        result[null] = string.Empty;
                    }
                }
            }
            return result;
        }

        public static string MyUrlDeCode(string str, Encoding encoding)
        {
            if (encoding == null && str != null)
            {
                Encoding utf8 = Encoding.UTF8;
                // Decodes as UTF-8 and encodes again, upper-casing the result because HttpUtility
                // emits lower-case hex. The result is compared with str as given, so "%E4%B8%AD"
                // selects UTF-8, while any lower-case letter or hex digit in str selects GB2312.
                string tmpStr = HttpUtility.UrlEncode(HttpUtility.UrlDecode(str.ToUpper(), utf8), utf8).ToUpper();
                if (str == tmpStr)
                {
                    encoding = Encoding.UTF8;
                }
                else
                {
                    encoding = Encoding.GetEncoding("gb2312");
                }
            }
            return HttpUtility.UrlDecode(str, encoding);
        }
    }
}
