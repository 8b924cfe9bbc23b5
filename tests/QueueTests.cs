/*
 * Tests the program's RabbitMQ paths. Backend messages are filtered by channel and sender account
 * before they enter the outbox. sendMessage posts chats to the Site with the session cookies.
 * Chats reported by the page are published to the web queue. Each test opens its own connection
 * with the app's configured host and credentials, and uses Guid-based recipient ids so leftovers
 * from earlier runs do not count.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Obsalin;
using RabbitMQ.Client;
using Sunny.UI;
using Xunit;

namespace Tests
{
    public class QueueTests
    {
        private static IConnection Connect() => new ConnectionFactory { HostName = App.Cfg.Rabbit_HostName, Port = App.Rabbit_Port, UserName = App.Rabbit_UserName, Password = App.Rabbit_Password, VirtualHost = "뢒" }.CreateConnection();

        private static void Publish(IModel channel, int channelId, long processBy, string toId, string body)
        {
            // Builds a message with campaign 7 and result 8, then publishes its JSON as UTF-8 on
            // the default exchange, which routes it to the queue named App.Queue_Outbox.
            var msg = new RabbitMsg
            {
                ToId = toId,
                ToName = "",
                Data = new Campaign { Id = 7, ChannelId = channelId },
                Detail = new CampaignResult { Id = 8, ProcessBy = processBy, Body = body },
                Contact = new CampaignContact { Name = "Buyer " + toId }
            };
            channel.BasicPublish("", App.Queue_Outbox, null, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(msg)));
        }

        [Fact]
        public Task OnlyMessagesForThisChannelAndAccountReachTheOutboxAndTheSite() => Ui.Run(true, async form =>
        {
            using (var connection = Connect())
            using (var channel = connection.CreateModel())
            {
                var toId = "rb" + Guid.NewGuid().ToString("N");
                // Three messages go out: one for another account (43), one for another channel
                // (ToolId + 1), and one that matches. 42 is the account id the Site is started
                // with in Ui.
                Publish(channel, FrmTokopediaCom.ToolId, 43, toId + "-other-account", "not for us");
                Publish(channel, FrmTokopediaCom.ToolId + 1, 42, toId + "-other-channel", "not for us");
                Publish(channel, FrmTokopediaCom.ToolId, 42, toId, "from the backend");

                await Ui.Until(() => form.Outbox.LstOutbox.Any(o => o.ToId == toId));
                // The two unwanted messages were published first, so by the time the matching
                // entry arrives they must have been dropped.
                Assert.DoesNotContain(form.Outbox.LstOutbox, o => o.ToId.StartsWith(toId + "-"));
                var entry = form.Outbox.LstOutbox.Single(o => o.ToId == toId);
                // Contact name becomes ToName, body becomes FirstMessage, campaign id 7 becomes
                // CampaigId, result id 8 becomes CampaignResultId, and ProcessBy 42 becomes
                // SenderAccountId.
                Assert.Equal(("Buyer " + toId, "from the backend", 1, 7L, 8L, 42L), (entry.ToName, entry.FirstMessage, entry.MessageCount, entry.CampaigId, entry.CampaignResultId, entry.SenderAccountId));

                form.Outbox.Cfg.OutboxMinInterval = form.Outbox.Cfg.NextProcessMin = 1;
                form.Outbox.Cfg.OutboxMaxInterval = form.Outbox.Cfg.NextProcessMax = 2;
                Ui.Get<UISwitch>(form.Outbox, "CmdOnOff").Active = true;
                await Ui.Until(() => Ui.SentChats().Result.Contains($"{{\"to\":\"{toId}\",\"message\":\"from the backend\"}}"));
                Assert.DoesNotContain(toId + "-", await Ui.SentChats());
            }
        });

        [Fact]
        public Task SendMessagePostsTheChatWithTheSessionCookies() => Ui.Run(true, async form =>
        {
            var toId = "sm" + Guid.NewGuid().ToString("N");
            await form.sendMessage(toId, "hello there", "", 1, 2, 42);
            Assert.Contains($"{{\"to\":\"{toId}\",\"message\":\"hello there\"}}", await Ui.SentChats());
            // The 1 and 2 passed in appear in the log as "1/2", followed by the HTTP status.
            Assert.True(Ui.Logged(form, $"sendMessage [{toId}] 1/2 : 200"));

            form.currentCookies = "";
            // Without cookies the Site answers 401. sendMessage logs the status, throws
            // HttpRequestException and sends nothing.
            await Assert.ThrowsAsync<HttpRequestException>(() => form.sendMessage(toId, "signed out", "", 1, 2, 42));
            Assert.True(Ui.Logged(form, $"sendMessage [{toId}] 1/2 : 401"));
            Assert.DoesNotContain("signed out", await Ui.SentChats());
        });

        [Fact]
        public Task AChatThePageReportsIsPublishedToTheWebQueue() => Ui.Run(true, async form =>
        {
            using (var connection = Connect())
            using (var channel = connection.CreateModel())
            {
                var queue = App.Queue_Web + "髓" + App.Cfg.Rabbit_Domain;
                // The queue is declared durable so it can be read even before the program declares
                // it, and purged so that only this test's message is received.
                channel.QueueDeclare(queue, true, false, false, null);
                channel.QueuePurge(queue);
                form.Browser.WebView.CoreWebView2.PostWebMessageFromPage("{\"from\":\"77\",\"name\":\"Buyer\",\"message\":\"is it ready?\"}");

                BasicGetResult got = null;
                // BasicGet with auto-ack removes the message it returns; the loop polls until one
                // is there.
                await Ui.Until(() => (got = channel.BasicGet(queue, true)) != null);
                var msg = JsonConvert.DeserializeObject<RabbitMsg>(Encoding.UTF8.GetString(got.Body.ToArray()));
                // "from" becomes SenderId and the account 42 becomes ToId; the body type is 3 and
                // the tenant is 1.
                Assert.Equal(("77", "42", "is it ready?", "Buyer", FrmTokopediaCom.ToolId, 42L, 3, 1L), (msg.SenderId, msg.ToId, msg.Detail.Body, msg.Contact.Name, msg.Data.ChannelId, msg.Detail.ProcessBy, msg.Detail.BodyType, msg.TenantId));

                // The next chat goes out on the same connection.
                var first = Ui.Get<IConnection>(form, "_connection");
                form.Browser.WebView.CoreWebView2.PostWebMessageFromPage("{\"from\":\"78\",\"name\":\"Buyer\",\"message\":\"and now?\"}");
                await Ui.Until(() => channel.BasicGet(queue, true) != null);
                // The publishing connection must be reused rather than opened again for each chat.
                Assert.Same(first, Ui.Get<IConnection>(form, "_connection"));
            }
        });

        [Fact]
        public Task TheTestMenuRunsTheDebugCommand() => Ui.Run(true, async form =>
        {
            Ui.ClickMenu(form, "Test");
            // Once signed in, the Test item runs the debug command: it logs the RESIPROKAL line
            // and switches debug mode on.
            await Ui.Until(() => Ui.Logged(form, "RESIPROKAL "));
            Assert.True(form.IsDebug);
        });
    }
}
