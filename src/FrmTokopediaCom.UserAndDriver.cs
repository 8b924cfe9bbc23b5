/*
 * Reads the signed-in account from the embedded WebView2 browser and reacts once the page's DOM
 * driver is ready. OnDriverInitiated looks for login inputs and either calls AutoLogin or runs a
 * script on the page. GetUser copies the browser's cookies for the current address into
 * currentCookies and takes currentUserId from the tkpd_account cookie. Both methods keep a step
 * number so that their log line shows how far they got before a failure. OnTimerAntrian keeps
 * TimerAntrian going until IsStopped is set.
 */
using System;
using System.Linq;
using System.Net.Http;
using WebView2.DevTools.Dom;
using Newtonsoft.Json.Linq;
using Microsoft.Web.WebView2.Core;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net.Http.Headers;

namespace Obsalin
{
    public partial class FrmTokopediaCom : FrmWithCallBack
    {
        public async Task GetUser()
        {
            int step = 0;
            try
            {
                step = 2;
                string cookie = await Browser.WebView.CoreWebView2.ExecuteScriptAsync("document.cookie");
                // ExecuteScriptAsync answers in JSON, so a string comes back wrapped in quotes;
                // dropping the first and last character leaves the bare text, while escapes inside
                // it stay as they are.
                cookie = string.Concat(cookie.Skip(1).Take(cookie.Length - 2));
                step = 3;
                string page = await Browser.WebView.CoreWebView2.ExecuteScriptAsync("");
                page = string.Concat(page.Skip(1).Take(page.Length - 2));
                step = 4;
                HttpClientHandler handler = null;
                HttpClient client = null;
                try
                {
                    CookieContainer cookies = new CookieContainer();
                    handler = new HttpClientHandler
                    {
                        CookieContainer = cookies
                    };
                    try
                    {
                        client = new HttpClient(handler);
                        var cks = await Browser.WebView.CoreWebView2.CookieManager.GetCookiesAsync(Browser.WebView.CoreWebView2.Source);
                        foreach (var ck in cks)
                        {
                            // This appends to whatever currentCookies already holds and does not
                            // reset it: cookies a=1 and tkpd_account=42 add a=1;tkpd_account=42;
                            // and set currentUserId to 42.
                            currentCookies = currentCookies + ck.Name +"=" + ck.Value + ";";
                            if (ck.Name == "tkpd_account")
                            {
                                currentUserId = ck.Value;
                            }
                        }
                    }
                    finally
                    {
                        if (client != null)
                            client.Dispose();
                    }
                }
                finally
                {
                    if (handler != null)
                        handler.Dispose();
                }
                step = 8;
                AddLog("GetUser : " + currentUserId, "", true, "");
            }
            catch (Exception ex)
            {
                // The step shows where it stopped: 2 means reading document.cookie failed, and 4
                // means the handler, the client or the cookie loop failed.
                AddLog(string.Format("GetUser error : {0} >> {1}", step, ex.Message), "", true, "");
            }
        }

        async void OnDriverInitiated()
        {
            int step = 0;
            try
            {
                step = 1;
                Driver = Browser.Ct;
                step = 2;
                // Matches any input that has a type attribute, or whose name is password; one
                // match is enough to start AutoLogin.
                var xp = await Driver.XPathAsync("//input[@type or @name=\"password\"]");
                if (xp.Length > 0)
                {
                    AutoLogin();
                }
                else
                {
                    // The script is started without await, so this method neither waits for it nor
                    // reads its result.
                    Browser.WebView.CoreWebView2.ExecuteScriptAsync("document.title+'::'+document.getElementsByName('ws-user-id')[0].getAttribute('content')");
                }
            }
            catch (Exception ex)
            {
                Log.AddData(string.Format("TokopediaCom_DocumentCompleted : {0} >> {1}", step, ex.Message), "", "\uE26A\uE24D\uE245\uE24C", true, "");
            }
        }

        /// <summary>
        /// Only restarts TimerAntrian, and only while IsStopped is false; nothing here is awaited.
        /// </summary>
        public async void OnTimerAntrian(object source, EventArgs e)
        {
            if(IsStopped == false) TimerAntrian.Start();
        }
    }
}
