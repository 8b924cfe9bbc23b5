/*
 * Drives the main Obsalin form and checks how it handles the browser: signing in and reading the
 * user id from the cookie, refusing a wrong password, reloading, clearing the cache, downloading a
 * page to a local file, and reacting to errors. Each test waits through Ui.Until for a condition
 * on the form's log or state. Where an action opens a dialog, the test arranges Ui.Answer before
 * that action.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin;
using Xunit;

namespace Tests
{
    public class BrowserTests
    {
        [Fact]
        public Task SignsInAndReadsTheUserFromTheCookie() => Ui.Run(true, async form =>
        {
            Assert.Equal("42", form.currentUserId);
            Assert.Contains("tkpd_account=42;", form.currentCookies);
            Assert.True(Ui.Logged(form, "AutoLogin : seller@example.com"));
            Assert.True(Ui.Logged(form, "GetUser : 42"));
            Assert.True(form.ImgIndikator.On);
        });

        [Fact]
        public Task AWrongPasswordIsRefusedAndTheWindowStaysNotReady() => Ui.Run(async () =>
        {
            // Rewrites the settings file before the form opens, so the stored value, written as an
            // escaped JSON string, reads wrong instead of secret.
            var form = Ui.OpenForm(settings => File.WriteAllText(settings, File.ReadAllText(settings).Replace("\\\"secret\\\"", "\\\"wrong\\\"")));
            try
            {
                form.Start();
                await Ui.Until(() => Ui.Logged(form, "AutoLogin : refused"));
                Assert.False(form.IsTokopediaComReady);
                Assert.False(form.ImgIndikator.On);
                Assert.Equal("", form.currentUserId);
            }
            finally
            {
                form.Close();
            }
        });

        [Fact]
        public Task ReloadBringsTheSignedInPageBackSigningInAgainWhenAsked() => Ui.Run(true, async form =>
        {
            // With the cookies deleted, the reload finds itself signed out, so a second sign-in
            // and a second user lookup are expected.
            form.Browser.WebView.CoreWebView2.CookieManager.DeleteAllCookies();
            Ui.ClickMenu(form, "Reload");
            await Ui.Until(() => form.DataLog.Count(l => l.Message.StartsWith("GetUser : 42")) == 2);
            Assert.EndsWith("/inbox2", form.Browser.WebView.CoreWebView2.Source);
            Assert.Equal(2, form.DataLog.Count(l => l.Message.StartsWith("AutoLogin : seller")));
            Assert.True(Ui.Logged(form, "ReloadWait"));
        });

        [Fact]
        public Task ClearingTheCacheAsksThenSignsInAgain() => Ui.Run(true, async form =>
        {
            // The answer is arranged before the click because the dialog waits until it is closed.
            // Declining must leave the cookies in place.
            var declined = Ui.Answer(dialog => dialog.CancelButton.PerformClick());
            Ui.ClickMenu(form, "ClearCache");
            await declined;
            Assert.NotEmpty(await form.Browser.WebView.CoreWebView2.CookieManager.GetCookiesAsync(form.UrlUtama));

            // Accepting clears the cookies, so the form signs in and reads the user a second time.
            var accepted = Ui.Answer(dialog => dialog.AcceptButton.PerformClick());
            Ui.ClickMenu(form, "ClearCache");
            await accepted;
            await Ui.Until(() => form.DataLog.Count(l => l.Message.StartsWith("AutoLogin : seller")) == 2);
            await Ui.Until(() => form.DataLog.Count(l => l.Message.StartsWith("GetUser : 42")) == 2);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Successfully");
        });

        [Fact]
        public Task GetLocalFileDownloadsOnceThenAnswersFromItsList() => Ui.Run(false, async form =>
        {
            // A fresh GUID in the query makes the address new to this run, so the first call has
            // to download the page.
            var url = form.UrlUtama + "/inbox2?file=" + Guid.NewGuid();
            var file = await form.GetLocalFile(url);
            Assert.StartsWith(form.RootBrowserFolder, file.Replace('\\', Path.DirectorySeparatorChar));
            Assert.Contains("password", File.ReadAllText(file));

            // After the file is deleted, the same address still yields the same path, and the file
            // stays missing, so nothing was fetched again.
            File.Delete(file);
            Assert.Equal(file, await form.GetLocalFile(url));
            Assert.False(File.Exists(file));
        });

        [Fact]
        public Task ErrorHandlerReloadsOnTheDisconnectErrorAndOnlyLogsOthers() => Ui.Run(true, async form =>
        {
            var caller = new Form();
            caller.Show();
            // An exception without the disconnect text is only logged, and the calling form stays
            // open.
            await form.ErrorHandler(new Exception("boom"), "other error", caller);
            Assert.True(Ui.Logged(form, "other error"));
            Assert.False(caller.IsDisposed);

            var warning = Ui.Answer(dialog => dialog.AcceptButton.PerformClick());
            // A message containing this code brings up a warning, closes the caller and reloads
            // the inbox with a random query. A fresh user lookup follows.
            var handled = form.ErrorHandler(new Exception("CefSharp.Web.WebClientException: Code: 8; lost"), "disconnected", caller);
            Assert.Equal("Disconnected", await warning);
            Assert.True(caller.IsDisposed);
            await handled;
            Assert.Contains("/inbox2?random=", form.Browser.WebView.CoreWebView2.Source);
            await Ui.Until(() => form.DataLog.Count(l => l.Message.StartsWith("GetUser : 42")) == 2);
            Assert.True(form.IsTokopediaComReady);
        });
    }
}
