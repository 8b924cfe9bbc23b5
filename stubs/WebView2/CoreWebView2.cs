// Stand-in for Microsoft.Web.WebView2.Core: a script-less browser core over HttpClient, cookies and HtmlAgilityPack.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using HtmlAgilityPack;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly SynchronizationContext context;
        private CancellationTokenSource navigation;

        internal CoreWebView2(SynchronizationContext context)
        {
            this.context = context;
            CookieManager = new CoreWebView2CookieManager();
        }

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        public string Source { get; private set; } = "about:blank";

        public CoreWebView2CookieManager CookieManager { get; }

        internal HtmlDocument Document { get; private set; } = new HtmlDocument();

        internal string Title
        {
            get
            {
                HtmlNode title = Document.DocumentNode.SelectSingleNode("//title");
                return title == null ? null : HtmlEntity.DeEntitize(title.InnerText).Trim();
            }
        }

        public void Navigate(string uri)
        {
            _ = NavigateAsync(new HttpRequestMessage(HttpMethod.Get, uri));
        }

        /// <summary>
        /// Every script resolves to the JSON text null without running, whereas WebView2 runs it in
        /// the page and returns its result as JSON.
        /// </summary>
        public Task<string> ExecuteScriptAsync(string javaScript)
        {
            return Task.FromResult("null");
        }

        public void PostWebMessageFromPage(string webMessageAsJson)
        {
            _ = Raise(() => WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(webMessageAsJson)));
        }

        internal void Stop()
        {
            navigation?.Cancel();
        }

        internal async Task NavigateAsync(HttpRequestMessage request)
        {
            navigation?.Cancel();
            var cancellation = new CancellationTokenSource();
            navigation = cancellation;
            bool success;
            try
            {
                using (HttpResponseMessage response = await CookieManager.Client.SendAsync(request, cancellation.Token).ConfigureAwait(false))
                {
                    string html = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    cancellation.Token.ThrowIfCancellationRequested();
                    var document = new HtmlDocument();
                    document.LoadHtml(html);
                    Document = document;
                    Source = response.RequestMessage.RequestUri.AbsoluteUri;
                    int status = (int)response.StatusCode;
                    success = status >= 200 && status < 400;
                }
            }
            catch (Exception)
            {
                success = false;
            }
            await Raise(() => NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(success))).ConfigureAwait(false);
        }

        private Task Raise(Action raise)
        {
            if (context == null || SynchronizationContext.Current == context)
            {
                raise();
                return Task.CompletedTask;
            }
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            context.Post(state =>
            {
                try
                {
                    raise();
                }
                finally
                {
                    done.SetResult(true);
                }
            }, null);
            return done.Task;
        }
    }

    public class CoreWebView2CookieManager
    {
        private CookieContainer cookies;

        internal CoreWebView2CookieManager()
        {
            DeleteAllCookies();
        }

        internal HttpClient Client { get; private set; }

        public Task<List<CoreWebView2Cookie>> GetCookiesAsync(string uri)
        {
            var result = new List<CoreWebView2Cookie>();
            foreach (Cookie cookie in cookies.GetCookies(new Uri(uri)))
            {
                result.Add(new CoreWebView2Cookie(cookie.Name, cookie.Value));
            }
            return Task.FromResult(result);
        }

        public void DeleteAllCookies()
        {
            cookies = new CookieContainer();
            Client = new HttpClient(new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = true });
        }
    }

    public class CoreWebView2Cookie
    {
        internal CoreWebView2Cookie(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess)
        {
            IsSuccess = isSuccess;
        }

        public bool IsSuccess { get; }
    }

    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        internal CoreWebView2WebMessageReceivedEventArgs(string webMessageAsJson)
        {
            WebMessageAsJson = webMessageAsJson;
        }

        public string WebMessageAsJson { get; }
    }
}
