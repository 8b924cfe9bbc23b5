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
        private async void SetupForm(Account account, object frmMenu)
        {
            var idAwait = 0;
            try
            {
                idAwait = 1;
                Account = account;
                FrmMenu = frmMenu;
                idAwait = 2;
                ToolName = $"{ToolCode}-{Account.Name}";
                Text = ToolName;
                Icon = App.FrmMain.Icon;

                TabAtas.TabVisible = false;
                tabProses.BackColor = BackColor;
                TabOutbox.BackColor = BackColor;
                TabInbox.BackColor = BackColor;
                TabLogs.BackColor = BackColor;
                LblProgres.BackColor = Aside.BackColor;

                idAwait = 3;
                var kode = $"{Account.Code}-{Account.Id}";
                var pluginsetting = App.Pluginsettings.Where(o => o.Code == kode).FirstOrDefault();
                Cfg = pluginsetting == null ? new AppSettings() : JsonConvert.DeserializeObject<AppSettings>(pluginsetting.Isi);

                idAwait = 4;
                CreateMenus();
                idAwait = 5;
                SetupBrowser();
                idAwait = 6;
                Log = new AxLog(this, DataLog) { Visible = true, Dock = DockStyle.Fill };
                TabLogs.Controls.Add(Log);

                Outbox = new TokopediaComOutbox(this) { Visible = true, Dock = DockStyle.Fill, Cfg = Cfg };
                TabOutbox.Controls.Add(Outbox);

                Inbox = new AxInbox(this) { Visible = true, Dock = DockStyle.Fill, Cfg = Cfg };
                TabInbox.Controls.Add(Inbox);


                TimerAntrian.Elapsed += OnTimerAntrian;
                isDone = true;
                TimerSendMessage.Elapsed += OnTimerSendMessage;

                idAwait = 7;
                App.TranslateForms.Add(this);
                App.LstFormBrowser.Add(this);

                idAwait = 8;
                TranslateForm();
            }
            catch (Exception ex)
            {
                AddLog($"{account.Name} > {idAwait}, {ex.Message}", "SetupForm", true);
            }
        }

        public async void SocketJS()
        {
            var idAwait = 0;
            try
            {
                idAwait = 1;
                await Browser.WebView.CoreWebView2.ExecuteScriptAsync(JSsocket ?? "");
                Browser.WebView.CoreWebView2.WebMessageReceived -= OnWebMessageReceived;
                Browser.WebView.CoreWebView2.WebMessageReceived += OnWebMessageReceived;
            }
            catch (Exception ex)
            {
                AddLog($"{idAwait}, {ex.Message}", "SocketJS", true);
            }
        }

        public async void Start()
        {
            var idAwait = 0;
            try
            {
                idAwait = 1;
                MainContainer.SelectedTab = MainContainer.TabPages[""];
                idAwait = 2;
                if (IsDebug)
                    SetTreeviewTooltipByTag(ToolCode, "");

                StartQueue();
                idAwait = 3;
                int interval = 10000, i = 0;
                for (; i < interval / 100; i++)
                {
                    if (Browser != null)
                        break;
                    await Task.Delay(100);
                }

                idAwait = 4;
                await Browser.InitBrowser();
            }
            catch (Exception ex)
            {
                Log.AddData($"{idAwait}, {ex.Message}", "", "", true);
            }
        }
    }
}
