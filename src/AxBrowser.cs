/*
 * The browser pane: holds the WebView2 control, opens the start page, and after each page load
 * hands the page's DevTools context to the form through its callback.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public class AxBrowser : UserControl
    {
        private readonly string startUrl;
        private readonly Action driverInitiated;
        /// <summary>
        /// Replaced on each NavigateAndWaitAsync. The completion handler resolves only the current
        /// one, so only the most recent wait ends early.
        /// </summary>
        private TaskCompletionSource<bool> navigation;

        public AxBrowser(string startUrl, Action driverInitiated)
        {
            this.startUrl = startUrl;
            this.driverInitiated = driverInitiated;
            Controls.Add(WebView);
        }

        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };
        public WebView2DevToolsContext Ct { get; private set; }

        /// <summary>
        /// Must complete before any NavigateToAsync call, because CoreWebView2 is available only
        /// after EnsureCoreWebView2Async. The handler is attached before the first navigation so
        /// that its completion is seen.
        /// </summary>
        public async Task InitBrowser()
        {
            await WebView.EnsureCoreWebView2Async();
            WebView.CoreWebView2.NavigationCompleted += OnNavigationCompleted;
            await NavigateToAsync(startUrl);
        }

        /// <summary>
        /// On success, Ct is replaced before the waiting task is released and before
        /// driverInitiated runs, so the callback sees the new page's context. On failure Ct keeps
        /// its previous value and the callback is skipped.
        /// </summary>
        private async void OnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (e.IsSuccess)
                Ct = await WebView.CoreWebView2.CreateDevToolsContextAsync();
            navigation?.TrySetResult(e.IsSuccess);
            if (e.IsSuccess)
                driverInitiated();
        }

        public Task NavigateToAsync(string url) => NavigateAndWaitAsync(url, 30000);

        public async Task NavigateAndWaitAsync(string url, int timeout)
        {
            navigation = new TaskCompletionSource<bool>();
            WebView.CoreWebView2.Navigate(url);
            // Returns at completion or timeout, whichever comes first. A timeout neither throws
            // nor reports failure.
            await Task.WhenAny(navigation.Task, Task.Delay(timeout));
        }

        public void DisposeBrowser()
        {
            WebView.Dispose();
        }
    }
}
