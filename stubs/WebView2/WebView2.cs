// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2: a control hosting the script-less CoreWebView2 stand-in.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>
        /// Completes at once, whereas WebView2 starts its browser runtime asynchronously at this
        /// point and can fail if the runtime is missing.
        /// </summary>
        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(SynchronizationContext.Current);
                CoreWebView2.NavigationCompleted += (sender, e) =>
                {
                    if (IsHandleCreated)
                    {
                        BeginInvoke((Action)Invalidate);
                    }
                };
            }
            return Task.CompletedTask;
        }

        public void Stop()
        {
            CoreWebView2?.Stop();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = CoreWebView2 == null ? "" : CoreWebView2.Title ?? CoreWebView2.Source;
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
