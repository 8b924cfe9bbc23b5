/*
 * Two helpers for the channel form. ErrorHandler logs a failure. When the message carries one
 * specific browser-client error code and a calling window is given, it also closes that window,
 * marks the channel not ready, warns the user and reloads the page. GetLocalFile downloads a
 * remote file once into the browser folder and records its local path in LstFiles, so a later
 * request for the same URL returns the stored path without downloading again.
 */
using Newtonsoft.Json;
using PriorityQueues;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using Sunny.UI;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using static Module1;

namespace Obsalin
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public partial class FrmTokopediaCom : FrmWithCallBack
    {

        #region ErrorHandler
        /// <summary>
        /// The whole body sits in a try with an empty catch, so a failure while logging, closing or
        /// reloading is never passed back to the caller. frmCaller is dynamic, so its Close call is
        /// bound only at run time.
        /// </summary>
        async public Task ErrorHandler(Exception ex, string msg, dynamic frmCaller = null)
        {
            try
            {
                if (ex.Message.Contains("CefSharp.Web.WebClientException: Code: 8;"))
                {
                    // Line breaks are stripped only in this branch; the other branch logs msg as
                    // given.
                    msg = msg.Replace(Environment.NewLine, "");

                    AddLog(msg, "", true);
                    // Without a caller window only the log entry is made: IsTokopediaComReady
                    // keeps its value and no reload happens.
                    if (frmCaller != null)
                    {
                        frmCaller.Close();
                        IsTokopediaComReady = false;
                        ShowWarningDialog(ToolName, Sunny.UI.BaseConfig<CT>.Current.Disconnected.Replace("Tokopedia.com", ToolCode), UIStyle.Orange, false);
                        await ReloadPage();
                    }
                }
                else
                {
                    AddLog(msg, "", true);
                }
            }
            catch { }
        }
        #endregion

        #region GetLocalFile
        /// <summary>
        /// Returns "" when any step fails, so callers must check for an empty result. Step shows in
        /// the log how far it got: "[3] ..." means the folder was ready but the download failed.
        /// </summary>
        async public Task<string> GetLocalFile(string Url)
        {
            string resFile = "";
            int Step = 0;
            try
            {
                Step = 1;
                // The lookup is a linear scan for an exact URL string, so two spellings of one
                // address are stored and downloaded separately.
                foreach (var item in LstFiles)
                {
                    if (item.Key == Url)
                    {
                        return item.Value;
                    }
                }
                Step = 2;
                string folderDir = Path.GetDirectoryName(RootBrowserFolder + "\\\\");
                if (!Directory.Exists(folderDir)) Directory.CreateDirectory(folderDir);
                Step = 3;
                var ext = Path.GetExtension(Url);
                // The name is a fresh generated id plus the URL's extension. For example, a URL
                // ending in "a.jpg" gives "<id>.jpg".
                var fileName = folderDir + "\\" + IdGenerator2.NextId() + ext;
                using (WebClient client = new WebClient())
                {
                    await client.DownloadFileTaskAsync(new Uri(Url), fileName);
                }
                Step = 4;
                // The path is recorded only after the download succeeds, so a failed URL is tried
                // again on the next call.
                LstFiles.Add(Url, fileName);
                Step = 5;
                resFile = fileName;
            }
            catch(Exception ex)
            {
                AddLog($"[{Step}] {ex.Message}", GetType().Name, true);
            }
            return resFile;            
        }
        #endregion
    }
}
