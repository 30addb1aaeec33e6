// Stand-in for CefSharp: reads a request's character set and a post data element's text.
using System.Text;

namespace CefSharp
{
    public static class PostDataExtensions
    {
        /// <summary>The charset named by the request's Content-Type header, or null.</summary>
        public static string GetCharSet(this IRequest request)
        {
            string contentType = request.Headers == null ? null : request.Headers["Content-Type"];
            if (string.IsNullOrEmpty(contentType))
            {
                return null;
            }
            foreach (string part in contentType.Split(';'))
            {
                string[] pair = part.Trim().Split('=');
                if (pair.Length == 2 && pair[0].Trim().ToLowerInvariant() == "charset")
                {
                    return pair[1].Trim().Trim('"');
                }
            }
            return null;
        }

        /// <summary>The element's bytes as text in the given charset.</summary>
        public static string GetBody(this IPostDataElement element, string charSet = null)
        {
            byte[] bytes = element.Bytes;
            if (bytes == null)
            {
                return null;
            }
            Encoding encoding = string.IsNullOrEmpty(charSet) ? Encoding.UTF8 : Encoding.GetEncoding(charSet);
            return encoding.GetString(bytes);
        }
    }
}
