// Stand-in for CefSharp: the global cookie manager; keeps the cookies by url and name.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CefSharp
{
    internal class CookieManager : ICookieManager
    {
        private readonly Dictionary<string, Dictionary<string, Cookie>> cookies = new Dictionary<string, Dictionary<string, Cookie>>();

        public Task<bool> SetCookieAsync(string url, Cookie cookie)
        {
            if (string.IsNullOrEmpty(url) || cookie == null || string.IsNullOrEmpty(cookie.Name))
            {
                return Task.FromResult(false);
            }
            lock (cookies)
            {
                Dictionary<string, Cookie> byName;
                if (!cookies.TryGetValue(url, out byName))
                {
                    cookies[url] = byName = new Dictionary<string, Cookie>();
                }
                byName[cookie.Name] = cookie;
            }
            return Task.FromResult(true);
        }

        public bool DeleteCookies(string url, string name, Action<int> callback)
        {
            int deleted = 0;
            lock (cookies)
            {
                foreach (string key in new List<string>(cookies.Keys))
                {
                    // Only the identical url string matches here; CefSharp deletes the cookies
                    // whose host matches the url, so cookies kept under another url of that host
                    // stay in this stub.
                    if (!string.IsNullOrEmpty(url) && key != url)
                    {
                        continue;
                    }
                    Dictionary<string, Cookie> byName = cookies[key];
                    foreach (string cookieName in new List<string>(byName.Keys))
                    {
                        if (string.IsNullOrEmpty(name) || cookieName == name)
                        {
                            byName.Remove(cookieName);
                            deleted++;
                        }
                    }
                }
            }
            callback?.Invoke(deleted);
            return true;
        }
    }
}
