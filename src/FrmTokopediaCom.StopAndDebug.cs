/*
 * Shuts the channel window down and runs debug commands. Stop sets IsStopped, halts both timers
 * and the three panels, disposes the driver, the DevTools context and the browser, and closes both
 * RabbitMQ connections. Test turns debug mode on, then either sends a test message or only logs,
 * depending on the command.
 */
using Newtonsoft.Json;
using RabbitMQ.Client;
using System;
using WebView2.DevTools.Dom;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Web;
using PriorityQueues;

namespace Obsalin
{    
    public partial class FrmTokopediaCom : FrmWithCallBack
    {
        /// <summary>
        /// The timers and panels are stopped before the browser is disposed. The null checks let
        /// Stop run on a form whose setup ended early. Because the method is async void, an
        /// exception from a dispose call is not returned to the caller.
        /// </summary>
        public async void Stop()
        {
            IsStopped = true;
            TimerAntrian.Stop();
            TimerSendMessage.Stop();

            Log?.Stop();
            Inbox?.Stop();
            Outbox?.Stop();

            if (Driver != null) await Driver.DisposeAsync();
            if (Browser?.Ct != null) await Browser.Ct.DisposeAsync();
            Browser?.DisposeBrowser();
            consumerConnection?.Close();
            // _connection is the static connection that RabbitContact also uses; RabbitContact
            // opens a new one when it finds this one closed.
            _connection?.Close();
        }

        public async void Test(string Cmd)
        {
            int step = 0;
            try
            {
                step = 1;
                // IsDebug stays true after Test returns, whatever the command was.
                IsDebug = true;
                SetTreeviewTooltipByTag(Rec("⭐⭐⭐⭐⭐"), Rec("⭐"));
                string target = "", content = "";
                if (Cmd == Rec("⭙⭙⭙⭙⭙⭙⭙⭙⭙"))
                {
                    step = 121;
                    AddLog(Cmd+"", Rec("⭙⭙⭙⭙⭙"), IsDebug, "");
                    content = "java/javascript";
                    await sendMessage(target, content, Rec("⭙⭙⭙⭙⭙"), 0, 0, 0);
                }else if (Cmd == "")
                {
                    step = 122;
                    AddLog(Cmd+Rec("⭙⭘⭛⭚⭙⭘⭛"), Rec("⭙⭙⭙⭙⭙"), IsDebug, "");
                    content = "java/javascript";
                    await sendMessage(target, content, Rec("⭙⭙⭙⭙⭙"), 0, 0, 0);
                }
                else
                {
                    // Any other command is only logged, not sent.
                    AddLog("RESIPROKAL "+Cmd+"", Rec("⭙⭙⭙⭙⭙"), IsDebug, "");
                }
            }
            catch (Exception ex)
            {
                AddLog(String.Format(Rec("⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙⭙"), step, ex.Message), Rec("⭙⭙⭙⭙⭙"), IsDebug, "");
            }
        }

    }
}
