/*
 * Prepares and starts one channel window. SetupForm binds the account and caller, then names and
 * styles the window. It loads this account's plugin settings, builds the menu, browser, log,
 * outbox and inbox panels, hooks up the timers and registers the form in the shared lists. Start
 * then starts the queue and initializes the browser, and SocketJS runs the socket script in the
 * loaded page and attaches the web-message handler. Each method records a step number, so a logged
 * error shows how far it got.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmTokopediaCom : FrmWithCallBack
    {
        /// <summary>
        /// async void, so errors are caught and logged here and never reach the caller. Any step
        /// that throws leaves every later step undone. For example, a throw in CreateMenus logs
        /// "name &gt; 4", and no panels or timers are set up.
        /// </summary>
        private async void SetupForm(Account account, object frmMenu)
        {
            var step = 0;
            try
            {
                step = 1;
                Account = account;
                FrmMenu = frmMenu;
                step = 2;
                ToolName = $"{ToolCode}-{Account.Name}";
                Text = ToolName;
                // App.FrmMain must already be set, or this line throws during step 2.
                Icon = App.FrmMain.Icon;

                TabAtas.TabVisible = false;
                tabProses.BackColor = BackColor;
                TabOutbox.BackColor = BackColor;
                TabInbox.BackColor = BackColor;
                TabLogs.BackColor = BackColor;
                LblProgres.BackColor = Aside.BackColor;

                step = 3;
                // The key joins code and id with a dash: Code "TP" and Id "7" give "TP-7". The
                // first entry with that code supplies its Isi as JSON. With no match, default
                // settings are used.
                var kode = $"{Account.Code}-{Account.Id}";
                var pluginsetting = App.Pluginsettings.Where(o => o.Code == kode).FirstOrDefault();
                Cfg = pluginsetting == null ? new AppSettings() : JsonConvert.DeserializeObject<AppSettings>(pluginsetting.Isi);

                step = 4;
                CreateMenus();
                step = 5;
                SetupBrowser();
                step = 6;
                Log = new AxLog(this, DataLog) { Visible = true, Dock = DockStyle.Fill };
                TabLogs.Controls.Add(Log);

                // The outbox and inbox panels get the same Cfg object, so settings read by one are
                // the settings read by the other.
                Outbox = new TokopediaComOutbox(this) { Visible = true, Dock = DockStyle.Fill, Cfg = Cfg };
                TabOutbox.Controls.Add(Outbox);

                Inbox = new AxInbox(this) { Visible = true, Dock = DockStyle.Fill, Cfg = Cfg };
                TabInbox.Controls.Add(Inbox);


                TimerAntrian.Elapsed += OnTimerAntrian;
                isDone = true;
                TimerSendMessage.Elapsed += OnTimerSendMessage;

                step = 7;
                App.TranslateForms.Add(this);
                App.LstFormBrowser.Add(this);

                step = 8;
                TranslateForm();
            }
            catch (Exception ex)
            {
                AddLog($"{account.Name} > {step}, {ex.Message}", "SetupForm", true);
            }
        }

        public async void SocketJS()
        {
            var step = 0;
            try
            {
                step = 1;
                await Browser.WebView.CoreWebView2.ExecuteScriptAsync(JSsocket ?? "");
                // Removing the handler before adding it means repeated calls leave exactly one
                // subscription.
                Browser.WebView.CoreWebView2.WebMessageReceived -= OnWebMessageReceived;
                Browser.WebView.CoreWebView2.WebMessageReceived += OnWebMessageReceived;
            }
            catch (Exception ex)
            {
                AddLog($"{step}, {ex.Message}", "SocketJS", true);
            }
        }

        public async void Start()
        {
            var step = 0;
            try
            {
                step = 1;
                MainContainer.SelectedTab = MainContainer.TabPages[""];
                step = 2;
                if (IsDebug)
                    SetTreeviewTooltipByTag(ToolCode, "");

                StartQueue();
                step = 3;
                // Polls up to 10000/100 = 100 times at 100 ms each for Browser. If it is still
                // null after that, step 4 throws and the error is logged.
                int interval = 10000, i = 0;
                for (; i < interval / 100; i++)
                {
                    if (Browser != null)
                        break;
                    await Task.Delay(100);
                }

                step = 4;
                await Browser.InitBrowser();
            }
            catch (Exception ex)
            {
                // Start logs through Log directly, so SetupForm must have created it first.
                Log.AddData($"{step}, {ex.Message}", "", "", true);
            }
        }
    }
}
