/*
 * Publishes outgoing chat messages to RabbitMQ and reloads the browser page. RabbitContact fills a
 * campaign, a campaign result and a contact from its arguments, the current user and the account.
 * It wraps them in a RabbitMsg and publishes it as UTF-8 JSON over one static connection and
 * channel. ReloadPage clears the last message and selection, stops the outbox worker and the
 * current load, navigates to the inbox with a random query value, and then calls AutoLogin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using RabbitMQ.Client;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmTokopediaCom : FrmWithCallBack
    {
		#region Transmitter
		/// <summary>
		/// Nothing inside is awaited, so the method runs to completion before returning its task.
		/// Failures are logged with the last position reached and are never thrown.
		/// </summary>
		public async Task RabbitContact(string from, string to, string message, Account account, string partnerName, string ContactImg, string tipePesan)
        {
                var position = 0;
                try
                {
                    position = 1;
                    var factory = new ConnectionFactory()
                    {
                        HostName = App.Cfg.Rabbit_HostName,
                        Port = App.Rabbit_Port,
                        UserName = App.Rabbit_UserName,
                        Password = App.Rabbit_Password,
                        VirtualHost = "뢒",
                        AutomaticRecoveryEnabled = true
                    };
                    
                    position = 2;
                    // The static connection is shared by every call and every form. It is created
                    // only when none exists or the last one is no longer open.
                    if (FrmTokopediaCom._connection == null || !FrmTokopediaCom._connection.IsOpen)
                        FrmTokopediaCom._connection = factory.CreateConnection();
                    position = 3;
                    // The channel is reused the same way and recreated only when missing or
                    // closed.
                    if (FrmTokopediaCom._channel == null || FrmTokopediaCom._channel.IsClosed)
                        FrmTokopediaCom._channel = FrmTokopediaCom._connection.CreateModel();
                    position = 4;
                    var arguments = new Dictionary<string, object>();
                    arguments.Add("", App.RabbitExpired);
                    // The queue is declared on every call with the same flags and arguments.
                    // Declaring a queue that already exists with different settings makes the
                    // broker close the channel with an error.
                    FrmTokopediaCom._channel.QueueDeclare(queue: App.Queue_Web + "恎" + App.Cfg.Rabbit_Domain,
					durable: true, exclusive: false, autoDelete: false, arguments: arguments);
                    position = 5;
                    var rabbitMsg = new RabbitMsg();
                    var campaign = new Campaign();
                    var campaignResult = new CampaignResult();
                    var campaignContact = new CampaignContact();
                    // If filling the message fails, the error is logged and the partly filled
                    // rabbitMsg is still published below.
                    try
                    {
                        position = 6;
                        campaign.Id = 0;
                        campaign.Name = null;
                        campaign.Desc = "";
                        campaign.Status = 0;
                        campaign.Start = DateTime.Now.ToUniversalTime();
                        campaign.End = DateTime.Now.ToUniversalTime();
                        campaign.ChannelId = ToolId;
                        campaign.ChannelNm = "";
                        campaign.AccountIds = "⃑";
                        campaign.ListIds = "덡";
                        campaign.Tags = "";
                        campaign.Subject = "";
                        campaign.ShortLink = 0;
                        campaign.BodyType = 0;
                        campaign.Body = "";
                        campaign.BodyText = "";
                        campaign.BodyHtml = "";
                        campaign.Attachment = "ﱳﱵ";
                        campaign.DataExcel = null;
                        campaign.DataLookupBy = null;
                        campaign.ColumnExcel = "";
                        position = 7;
                        campaignResult.Id = 0;
                        campaignResult.CampaignId = 0;
                        campaignResult.ContactId = 0;
                        campaignResult.Subject = ContactImg;
                        // An empty tipePesan gives 3, the one special value gives 11, and anything
                        // else gives 1. Only type 11 also copies the message into
                        // campaign.BodyHtml.
                        campaignResult.BodyType = tipePesan == "" ? 3 :
                            tipePesan == "ꨨꨪ\uAA37\uAA3Cꨭꨳ" ? 11 : 1;
                        if (campaignResult.BodyType == 11)
                        { campaign.BodyHtml = message; }
                        campaignResult.Body = message;
                        campaignResult.Status = 1;
                        campaignResult.Tags = "";
                        campaignResult.IsRead = 0;
                        campaignResult.ReadDate = null;
                        campaignResult.Created = DateTime.Now.ToUniversalTime();
                        campaignResult.Sent = null;
                        campaignResult.Up = DateTime.Now.ToUniversalTime();
                        campaignResult.ProcessBy = account.Id.ToLong(0);
                        campaignResult.Note = null;
                        position = 8;
                        campaignContact.Id = 0;
                        campaignContact.Name = partnerName;
                        campaignContact.Phone = null;
                        campaignContact.Email = null;
                        campaignContact.ExtId = null;
                        campaignContact.Username = null;
                        campaignContact.AccesHash = null;
                        position = 9;
                        rabbitMsg.Id = IdGenerator2.NextId();
                        // A null App.CurrentUser throws here. The inner catch logs it, and
                        // publishing still goes ahead.
                        rabbitMsg.TenantId = App.CurrentUser.TenantId;
                        rabbitMsg.Secret = App.CurrentUser.Secret;
                        rabbitMsg.Cmd = "";
                        rabbitMsg.Source = "";
                        rabbitMsg.SenderId = from;
                        rabbitMsg.SenderName = null;
                        rabbitMsg.ToId = to;
                        rabbitMsg.ToName = "";
                        rabbitMsg.Data = campaign;
                        rabbitMsg.Detail = campaignResult;
                        rabbitMsg.Created = DateTime.Now.ToUniversalTime();
                        rabbitMsg.Contact = campaignContact;

                    }

                    catch (Exception ex)
                    {
                        AddLog(string.Format("[RABBIT {0}]: {1}", position, ex.Message), "안앯앧앮", true);
                    }
                    position = 99;
                    // The empty exchange name is RabbitMQ's default exchange, which routes by
                    // queue name. The body is the JSON of rabbitMsg, encoded as UTF-8, with no
                    // message properties.
                    FrmTokopediaCom._channel.BasicPublish("", App.Queue_Web + "髓" + App.Cfg.Rabbit_Domain, null, body: Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(rabbitMsg)));


				}
                catch(Exception ex)
                {
					AddLog(string.Format("[RABBIT {0}]: {1}", position, ex.Message), "奭蔳鵥蒷奭", true);

				}

        }
        #endregion

        #region Browser
        /// <summary>
        /// Selection and last-message state are cleared, and the outbox worker is stopped, before
        /// the page changes, so nothing acts on the old page.
        /// </summary>
        public async Task ReloadPage()
        {
                LastMessage = null;
                SelectedIds = new List<IdNama>();


                AddLog(Sunny.UI.BaseConfig<CT>.Current.ReloadWait, "蛘蛿蛷蛾", true);

                // Outbox must already exist, which SetupForm ensures.
                Outbox.StopWorker();
                Browser.WebView.Stop();
				// The random number from 10012 to 1237812 (for example "?random=54321") makes each
				// reload address different.
				var uri = UrlUtama + "/inbox2?random=" + new RandomGenerator().RandomNumber(10012, 1237812).ToString();
				// The wait ends at completion or after 30000 ms without throwing. After a further
				// 1000 ms pause, AutoLogin runs even if the page did not finish loading.
				await Browser.NavigateAndWaitAsync(uri, 30000);
				await Task.Delay(1000);

                AutoLogin();
        }
		#endregion




	}

}
