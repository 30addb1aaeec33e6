// Stand-in for CefSharp: sets and deletes cookies.
using System;
using System.Threading.Tasks;

namespace CefSharp
{
    public interface ICookieManager
    {
        Task<bool> SetCookieAsync(string url, Cookie cookie);

        /// <summary>Deletes the cookies of the url (all when empty) with the name (any when empty); the callback gets the count.</summary>
        bool DeleteCookies(string url, string name, Action<int> callback);
    }
}
