using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmTokopediaCom : FrmWithCallBack
    {
        public const int ToolId = 1505;
        public string ToolCode => "TokopediaCom";

        // The page script that forwards each chat the site's socket delivers to the program.
        public const string JSsocket = "(function(){if(window.__chatHooked)return;window.__chatHooked=true;var S=window.WebSocket;" +
            "window.WebSocket=function(u,p){var ws=p?new S(u,p):new S(u);ws.addEventListener('message',function(ev){try{var d=JSON.parse(ev.data);" +
            "if(d&&d.message)window.chrome.webview.postMessage({from:d.from,to:d.to,name:d.name,message:d.message,img:d.img||'',type:d.type||''});}catch(e){}});return ws;};" +
            "window.WebSocket.prototype=S.prototype;})();";

        private static IConnection _connection;
        private static IModel _channel;

        private System.ComponentModel.IContainer components = null;
        private readonly ConcurrentQueue<RabbitMsg> RabbitQueue = new ConcurrentQueue<RabbitMsg>();
        private IConnection consumerConnection;
        private bool isDone;

        public string ToolName;
        public Account Account;
        public object FrmMenu;
        public AppSettings Cfg;
        public AxBrowser Browser;
        public WebView2DevToolsContext Driver;
        public AxLog Log;
        public AxInbox Inbox;
        public TokopediaComOutbox Outbox;
        public List<Log> DataLog = new List<Log>();
        public bool IsTokopediaComReady;
        public bool IsDebug;
        public bool IsStopped;
        public string currentCookies = "";
        public string currentUserId = "";
        public string LastMessage;
        public List<IdNama> SelectedIds = new List<IdNama>();
        public Dictionary<string, string> LstFiles = new Dictionary<string, string>();
        public readonly System.Timers.Timer TimerAntrian = new System.Timers.Timer(1000) { AutoReset = false };
        public readonly System.Timers.Timer TimerSendMessage = new System.Timers.Timer(1000);

        public FrmTokopediaCom(Account account, object frmMenu)
        {
            InitializeComponent();
            SetupForm(account, frmMenu);
            FormClosed += (s, e) => Stop();
        }

        public string UrlUtama => App.UrlUtama;

        // Ends with a separator, so that the folder is its own directory name.
        public string RootBrowserFolder => Path.Combine(Application.StartupPath, "Browser", $"{Account.Code}-{Account.Id}") + Path.DirectorySeparatorChar;

        public string Rec(string text) => text;

        public void AddLog(string message, string source, bool isShow, string note = "")
        {
            if (Log == null)
                App.Debug(message);
            else
                Log.AddData(message, source, "", isShow, note);
        }

        public void SetIndikator(bool isWorking)
        {
            ImgIndikator.Blink = isWorking;
        }

        private void CreateMenus()
        {
            var tools = Aside.CreateNode(CT.Current.Tools, 0, 120);
            tools.Tag = ToolCode;
            Aside.CreateChildNode(tools, CT.Current.Test, 1, 121);
            var browser = Aside.CreateNode(CT.Current.Browser, 2, 140);
            Aside.CreateChildNode(browser, CT.Current.Setting, 3, 141);
            Aside.CreateChildNode(browser, CT.Current.Debug, 1, 142);
            Aside.CreateChildNode(browser, CT.Current.Reload, 2, 143);
            Aside.CreateChildNode(browser, CT.Current.ClearCache, 2, 144);
            Aside.ExpandAll();
        }

        private void SetupBrowser()
        {
            Browser = new AxBrowser(UrlUtama + "/inbox2", OnDriverInitiated) { Dock = DockStyle.Fill };
            tabProses.Controls.Add(Browser);
        }

        public void SetTreeviewTooltipByTag(string tag, string text)
        {
            foreach (var node in Aside.Nodes.Cast<TreeNode>())
            {
                if (Equals(node.Tag, tag))
                    Aside.SetNodeTipsText(node, text);
            }
        }

        private void LblProgres_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(LblProgres.Text);
        }

        public void TranslateForm()
        {
            var translate = CT.Current;
            tabProses.Text = translate.Process;
            TabOutbox.Text = translate.Outbox;
            TabInbox.Text = translate.Inbox;
            TabLogs.Text = translate.Logs;
            Outbox.Translate();
        }

        public void OpenSetting()
        {
            var edited = JsonConvert.DeserializeObject<AppSettings>(JsonConvert.SerializeObject(Cfg));
            using (var dialog = new Form { Text = CT.Current.Setting, Size = new Size(480, 560), StartPosition = FormStartPosition.CenterParent })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                dialog.Controls.Add(new PropertyGrid { SelectedObject = edited, Dock = DockStyle.Fill });
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            var isi = JsonConvert.SerializeObject(edited);
            JsonConvert.PopulateObject(isi, Cfg);
            var kode = $"{Account.Code}-{Account.Id}";
            var pluginsetting = App.Pluginsettings.FirstOrDefault(o => o.Code == kode);
            if (pluginsetting == null)
                App.Pluginsettings.Add(pluginsetting = new PluginSetting { Code = kode });
            pluginsetting.Isi = isi;
            App.Save();
        }

        /// <summary>
        /// Signs in through the login form when the page shows one; on the signed-in page (the one
        /// with the ws-user-id meta) reads the user and makes the window ready.
        /// </summary>
        public async void AutoLogin()
        {
            try
            {
                Driver = Browser.Ct;
                var password = await Driver.XPathAsync("//input[@name=\"password\"]");
                if (password.Length > 0)
                {
                    AddLog("AutoLogin : " + Cfg.Username, "", true);
                    await (await Driver.XPathAsync("//input[@name=\"username\"]"))[0].TypeAsync(Cfg.Username);
                    await password[0].TypeAsync(Cfg.Password);
                    await (await Driver.XPathAsync("//form//button"))[0].ClickAsync();
                }
                if ((await Driver.XPathAsync("//meta[@name=\"ws-user-id\"]")).Length == 0)
                {
                    AddLog("AutoLogin : refused", "", true);
                    return;
                }
                await GetUser();
                IsTokopediaComReady = true;
                ImgIndikator.On = true;
                SocketJS();
            }
            catch (Exception ex)
            {
                AddLog("AutoLogin error : " + ex.Message, "", true);
            }
        }

        /// <summary>
        /// Delivers one chat to a site user through the site's chat endpoint, signed in with the
        /// session's cookies; a chat the site did not take fails the task.
        /// </summary>
        public async Task sendMessage(string toId, string message, string type, long campaignId, long campaignResultId, long senderAccountId)
        {
            try
            {
                using (var client = new HttpClient(new HttpClientHandler { UseCookies = false }))
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, UrlUtama + "/chat/send")
                    {
                        Content = new FormUrlEncodedContent(new Dictionary<string, string> { ["to"] = toId, ["message"] = message })
                    };
                    request.Headers.Add("Cookie", currentCookies);
                    var response = await client.SendAsync(request);
                    AddLog($"sendMessage [{toId}] {campaignId}/{campaignResultId} : {(int)response.StatusCode}", "sendMessage", true);
                    response.EnsureSuccessStatusCode();
                }
            }
            catch (Exception ex)
            {
                AddLog($"sendMessage [{toId}] : {ex.Message}", "sendMessage", true);
                throw;
            }
        }

        private async void OnWebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                var chat = JObject.Parse(e.WebMessageAsJson);
                await RabbitContact((string)chat["from"], (string)chat["to"] ?? currentUserId, (string)chat["message"], Account, (string)chat["name"], (string)chat["img"] ?? "", (string)chat["type"] ?? "");
            }
            catch (Exception ex)
            {
                AddLog(ex.Message, "OnWebMessageReceived", true);
            }
        }

        /// <summary>
        /// Connects the consumer of the channel's queue, whose messages wait in RabbitQueue until
        /// TimerSendMessage moves them into the outbox.
        /// </summary>
        private void StartQueue()
        {
            try
            {
                var factory = new ConnectionFactory
                {
                    HostName = App.Cfg.Rabbit_HostName,
                    Port = App.Rabbit_Port,
                    UserName = App.Rabbit_UserName,
                    Password = App.Rabbit_Password,
                    VirtualHost = "뢒",
                    AutomaticRecoveryEnabled = true
                };
                consumerConnection = factory.CreateConnection();
                var channel = consumerConnection.CreateModel();
                channel.QueueDeclare(App.Queue_Outbox, true, false, false, null);
                var consumer = new EventingBasicConsumer(channel);
                consumer.Received += (s, e) => RabbitQueue.Enqueue(JsonConvert.DeserializeObject<RabbitMsg>(Encoding.UTF8.GetString(e.Body.ToArray())));
                channel.BasicConsume(App.Queue_Outbox, true, consumer);
            }
            catch (Exception ex)
            {
                AddLog(ex.Message, "StartQueue", true);
            }
            TimerAntrian.Start();
            TimerSendMessage.Start();
        }

        private void OnTimerSendMessage(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!isDone)
                return;
            isDone = false;
            try
            {
                while (RabbitQueue.TryDequeue(out var msg))
                {
                    if (IsForThisAccount(msg))
                        Invoke(new Action(() => Outbox.AddMessage(msg)));
                }
            }
            catch (Exception ex)
            {
                AddLog(ex.Message, "OnTimerSendMessage", true);
            }
            isDone = true;
        }
    }
}
