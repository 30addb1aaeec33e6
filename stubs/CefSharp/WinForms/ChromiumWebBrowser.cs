// Stand-in for CefSharp.WinForms: ChromiumWebBrowser. A plain Control that renders nothing: it keeps the
// address and its history, fetches the page source over HTTP (or from a file) when it loads, raises the
// initialized, title and frame-load events as the browser would (from a worker thread, as Chromium does),
// and holds the objects registered for page script so that their bridge methods can be called.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly Dictionary<string, object> boundObjects = new Dictionary<string, object>();
        private readonly List<string> history = new List<string>();
        private readonly StandInBrowser browser;
        private Task<Page> loading = Task.FromResult(new Page("", 0));

        public event EventHandler<IsBrowserInitializedChangedEventArgs> IsBrowserInitializedChanged;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        public event EventHandler<TitleChangedEventArgs> TitleChanged;

        public ChromiumWebBrowser(string address)
        {
            browser = new StandInBrowser(this);
            Address = address;
            if (!string.IsNullOrEmpty(address))
            {
                history.Add(address);
            }
        }

        public string Address { get; private set; }
        public bool IsBrowserInitialized { get; private set; }
        public IRequestHandler RequestHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }

        /// <summary>The objects registered for page script, by the name script sees them under.</summary>
        public IDictionary<string, object> BoundObjects
        {
            get { return boundObjects; }
        }

        public void RegisterJsObject(string name, object objectToBind, BindingOptions options = null)
        {
            boundObjects[name] = objectToBind;
        }

        public void RegisterAsyncJsObject(string name, object objectToBind, BindingOptions options = null)
        {
            boundObjects[name] = objectToBind;
        }

        public IBrowser GetBrowser()
        {
            return browser;
        }

        /// <summary>Goes to the address and loads it.</summary>
        public void Load(string url)
        {
            Address = url;
            history.Add(url);
            Invalidate();
            if (IsBrowserInitialized)
            {
                StartLoad();
            }
        }

        public void Reload()
        {
            Reload(false);
        }

        public void Reload(bool ignoreCache)
        {
            if (IsBrowserInitialized)
            {
                StartLoad();
            }
        }

        /// <summary>The source of the page last loaded (empty when it couldn't be fetched).</summary>
        public Task<string> GetSourceAsync()
        {
            return loading.ContinueWith(task => task.Result.Source);
        }

        /// <summary>No page script runs in the stand-in, so the script isn't run.</summary>
        public void ExecuteScriptAsync(string script)
        {
        }

        /// <summary>No page script runs in the stand-in, so the function isn't called.</summary>
        public void ExecuteScriptAsync(string methodName, params object[] args)
        {
        }

        /// <summary>There are no developer tools without Chromium.</summary>
        public void ShowDevTools()
        {
        }

        public void CloseDevTools()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (IsBrowserInitialized)
            {
                return;
            }
            IsBrowserInitialized = true;
            var initialized = IsBrowserInitializedChanged;
            if (initialized != null)
            {
                initialized(this, new IsBrowserInitializedChangedEventArgs(true));
            }
            if (!string.IsNullOrEmpty(Address))
            {
                StartLoad();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Address ?? "", Font, ClientRectangle, SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        private void StartLoad()
        {
            string url = Address;
            loading = Task.Factory.StartNew(() => Fetch(url));
            loading.ContinueWith(task => Loaded(url, task.Result));
        }

        private static Page Fetch(string url)
        {
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    return new Page(client.DownloadString(url), 200);
                }
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                return new Page("", response == null ? 0 : (int)response.StatusCode);
            }
            catch (Exception)
            {
                return new Page("", 0);
            }
        }

        private void Loaded(string url, Page page)
        {
            if (IsDisposed || url != Address)
            {
                return;
            }
            Match title = Regex.Match(page.Source, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var titleChanged = TitleChanged;
            if (titleChanged != null)
            {
                titleChanged(this, new TitleChangedEventArgs(title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : url));
            }
            var frameLoadEnd = FrameLoadEnd;
            if (frameLoadEnd != null)
            {
                frameLoadEnd(this, new FrameLoadEndEventArgs(browser, new MainFrame(url), page.Status));
            }
        }

        private class Page
        {
            public Page(string source, int status)
            {
                Source = source;
                Status = status;
            }

            public string Source { get; private set; }
            public int Status { get; private set; }
        }

        /// <summary>The browser behind the control: closes with it and goes back through its addresses.</summary>
        private class StandInBrowser : IBrowser
        {
            private readonly ChromiumWebBrowser owner;
            private bool closed;

            public StandInBrowser(ChromiumWebBrowser owner)
            {
                this.owner = owner;
            }

            public bool IsDisposed
            {
                get { return closed || owner.IsDisposed; }
            }

            public void CloseBrowser(bool forceClose)
            {
                closed = true;
            }

            public void GoBack()
            {
                if (owner.history.Count < 2)
                {
                    return;
                }
                owner.history.RemoveAt(owner.history.Count - 1);
                string previous = owner.history[owner.history.Count - 1];
                owner.history.RemoveAt(owner.history.Count - 1);
                owner.Load(previous);
            }

            /// <summary>Nothing is rendered, so there is nothing to find in.</summary>
            public void Find(int identifier, string searchText, bool forward, bool matchCase, bool findNext)
            {
            }

            public void StopFinding(bool clearSelection)
            {
            }
        }

        private class MainFrame : IFrame
        {
            public MainFrame(string url)
            {
                Url = url;
            }

            public bool IsMain
            {
                get { return true; }
            }

            public string Url { get; private set; }
        }
    }
}
