/*
 * Covers the channel window's side menu, settings dialog, log tab, translation, shutdown and the
 * session data holder. Menu items are clicked through Ui.ClickMenu. Modal dialogs are answered by
 * Ui.Answer, which is started before the click because a modal dialog keeps the click from
 * returning until it closes. Tests that open the form themselves close it in a finally block, so a
 * failed assertion leaves no window behind for the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin;
using RabbitMQ.Client;
using Xunit;

namespace Tests
{
    public class MenuTests
    {
        [Fact]
        public Task AGuardedItemBeforeSignInOnlyWarns() => Ui.Run(false, async form =>
        {
            // Without sign-in, the guarded Test item only raises a warning. The warning is matched
            // by the start of its label text, and neither debug mode nor the RESIPROKAL log line
            // may appear.
            var warning = Ui.Answer(dialog => dialog.AcceptButton.PerformClick());
            Ui.ClickMenu(form, "Test");
            Assert.StartsWith("TokopediaCom", await warning);
            Assert.False(form.IsDebug);
            Assert.False(Ui.Logged(form, "RESIPROKAL"));
        });

        [Fact]
        public Task DebugMarksItsNodeAndASecondClickClearsIt() => Ui.Run(false, async form =>
        {
            // The node is captured before the clicks so its tooltip can be checked after each
            // toggle, since debug mode shows as a non-empty tooltip.
            var node = form.Aside.Nodes[1].Nodes[1];
            Ui.ClickMenu(form, "Debug");
            Assert.True(form.IsDebug);
            Assert.NotEmpty(node.ToolTipText);
            Ui.ClickMenu(form, "Debug");
            Assert.False(form.IsDebug);
            Assert.Empty(node.ToolTipText);
        });

        [Fact]
        public Task SettingsEditTheSharedSettingsAndKeepThemInTheSettingsFile() => Ui.Run(async () =>
        {
            var form = Ui.OpenForm();
            try
            {
                // The dialog edits its own settings object: 99 is set there, but closing without
                // accepting must leave form.Cfg at the shipped 10.
                var cancelled = Ui.Answer(dialog =>
                {
                    ((AppSettings)dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject).OutboxMinInterval = 99;
                    dialog.Close();
                });
                Ui.ClickMenu(form, "Setting");
                await cancelled;
                Assert.Equal(10, form.Cfg.OutboxMinInterval);

                var accepted = Ui.Answer(dialog =>
                {
                    var edited = (AppSettings)dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    edited.OutboxMinInterval = 3;
                    edited.OutboxMaxInterval = 4;
                    dialog.AcceptButton.PerformClick();
                });
                Ui.ClickMenu(form, "Setting");
                await accepted;
                // The outbox panel must hold the very same settings object as the form, so the
                // accepted minimum of 3 reaches its countdown, which here comes out at 3.
                Assert.Same(form.Cfg, form.Outbox.Cfg);
                form.Outbox.SetTimerNextProcess();
                Assert.Equal(3, form.Outbox.CounterNextProcess);
            }
            finally
            {
                form.Close();
            }
            // Reopening from App.SettingsFile checks that the accepted values were written to disk
            // and that the username from the shipped file survived the save.
            var restarted = Program.Open(App.SettingsFile);
            Assert.Equal((3, 4, "seller@example.com"), (restarted.Cfg.OutboxMinInterval, restarted.Cfg.OutboxMaxInterval, restarted.Cfg.Username));
            restarted.Dispose();
        });

        [Fact]
        public Task LogEntriesAppearInTheLogsTabAndDebugWritesToTheConsole() => Ui.Run(async () =>
        {
            var form = Ui.OpenForm();
            var console = Console.Out;
            try
            {
                var output = new StringWriter();
                // Console output is captured here and restored in finally, so later tests write to
                // the real console again.
                Console.SetOut(output);
                // With the third argument true, the entry also goes to the console as "[Job]
                // message". App.Debug output is checked on the console only.
                form.AddLog("written by a job", "Job", true);
                App.Debug("only on the console");
                Assert.Equal("written by a job", form.DataLog.Last().Message);
                Assert.Contains(form.Log.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>(), r => r.Cells["Message"].Value as string == "written by a job");
                Assert.Contains("[Job] written by a job", output.ToString());
                Assert.Contains("only on the console", output.ToString());
                await Task.Yield();
            }
            finally
            {
                Console.SetOut(console);
                form.Close();
            }
        });

        [Fact]
        public Task TranslateFormFillsTheTextsFromCT() => Ui.Run(async () =>
        {
            var form = Ui.OpenForm();
            try
            {
                // CT.Current is shared static state, so both texts are put back in finally for the
                // tests that follow.
                CT.Current.Outbox = "Kotak Keluar";
                CT.Current.Search = "Cari";
                form.TranslateForm();
                Assert.Equal("Kotak Keluar", form.Controls.Find("TabOutbox", true).Single().Text);
                Assert.Equal("Cari", Ui.Get<Label>(form.Outbox, "LblSearch").Text);
                await Task.Yield();
            }
            finally
            {
                CT.Current.Outbox = "Outbox";
                CT.Current.Search = "Search";
                form.Close();
            }
        });

        [Fact]
        public Task ClosingTheWindowEndsTimersBrowserAndQueueConnection() => Ui.Run(async () =>
        {
            // A signed-in form is needed so that a consumer connection exists; it is read by
            // reflection because the field is private.
            var form = await Ui.SignedInForm();
            var connection = Ui.Get<IConnection>(form, "consumerConnection");
            Assert.True(connection.IsOpen);
            // Everything is asserted straight after Close with no waiting, so shutdown must finish
            // synchronously.
            form.Close();
            Assert.True(form.IsStopped);
            Assert.False(form.TimerSendMessage.Enabled || form.TimerAntrian.Enabled);
            Assert.True(form.Browser.WebView.IsDisposed);
            Assert.False(connection.IsOpen);
            Assert.True(form.Outbox.IsStopped);
            Assert.False(Ui.Get<Timer>(form.Outbox, "TimerShowData").Enabled);
        });

        [Fact]
        public void SetDataSwapsTheListsInAndStampsTheTime()
        {
            // Runs outside Ui.Run because no control is involved.
            var session = new AppSession("TokopediaCom", "seller", new AppSettings());
            var before = session.LastUpdate;
            var results = new List<Lead> { new Lead() };
            var logs = new List<Log> { new Log { Message = "done" } };
            // The pause makes the time stamped by SetData strictly later than the one set at
            // construction, even with a coarse clock.
            System.Threading.Thread.Sleep(20);
            session.SetData(results, logs);
            // SetData keeps the given lists by reference rather than copying them.
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.True(session.LastUpdate > before);
        }
    }
}
