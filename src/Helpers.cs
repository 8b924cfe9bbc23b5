/*
 * Small helpers the channel uses: random intervals, unique ids, number parsing, the browser's
 * cache clearing, and the base of the channel windows.
 */
using System;
using System.Threading.Tasks;
using Sunny.UI;

namespace Obsalin
{
    public class RandomGenerator
    {
        private static readonly Random random = new Random();

        public int Next(int min, int max)
        {
            lock (random)
                return random.Next(min, max);
        }

        public int RandomNumber(int min, int max) => Next(min, max);
    }

    public static class IdGenerator2
    {
        private static readonly object gate = new object();
        private static long lastId;

        /// <summary>
        /// Ids grow with the clock and never repeat within a run.
        /// </summary>
        public static long NextId()
        {
            lock (gate)
                return lastId = Math.Max(lastId + 1, DateTime.UtcNow.Ticks);
        }
    }

    public static class Extensions
    {
        public static long ToLong(this string value, long defaultValue) => long.TryParse(value, out var result) ? result : defaultValue;
    }

    public static class WebView2Helper
    {
        /// <summary>
        /// Drops the browser's cookies and answers the address it was on, for the caller to go back to.
        /// </summary>
        public static Task<string> ClearCache(Microsoft.Web.WebView2.WinForms.WebView2 webView)
        {
            webView.CoreWebView2.CookieManager.DeleteAllCookies();
            return Task.FromResult(webView.CoreWebView2.Source);
        }
    }

    public class FrmWithCallBack : UIForm
    {
    }
}
