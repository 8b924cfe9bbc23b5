/*
 * Tests the outbox panel: its priority queue of entries, the on/off switch and countdown, sending
 * through the form, the search grid and the session file. Entry puts items straight into
 * LstOutbox. Sends are checked against the chats that the in-process Site reports, matched on a
 * Guid-based recipient id so chats left by other tests cannot match. Intervals shortens both
 * interval pairs so that timer-driven tests end within Ui.Until's limits.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace Tests
{
    public class OutboxTests
    {
        /// <summary>
        /// NextPriority is pre-incremented, so each entry gets a higher priority than the one
        /// before and also uses it as its queue key. messages needs at least one element because of
        /// messages[0].
        /// </summary>
        private static Outbox Entry(TokopediaComOutbox panel, string toId, string toName, bool perMessage, params string[] messages)
        {
            var outbox = new Outbox { ToId = toId, ToName = toName, IsSendPerMessage = perMessage, Priority = ++panel.NextPriority, FirstMessage = messages[0], MessageCount = messages.Length };
            outbox.Messages.AddRange(messages);
            panel.LstOutbox.Enqueue(outbox, outbox.Priority);
            return outbox;
        }

        private static void Intervals(AppSettings cfg, int seconds)
        {
            // Both pairs get min = seconds and max = seconds + 1; for example, 2 gives a range of
            // 2 to 3.
            cfg.OutboxMinInterval = cfg.NextProcessMin = seconds;
            cfg.OutboxMaxInterval = cfg.NextProcessMax = seconds + 1;
        }

        /// <summary>
        /// OnKeyDown is protected, so it is invoked by reflection to reach the Enter-key search
        /// path without a real keystroke.
        /// </summary>
        private static void PressEnter(TextBox box) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });

        [Fact]
        public Task PerMessageEntriesSendOneMessageATurnAndGoBackInTheQueue() => Ui.Run(true, async form =>
        {
            var panel = form.Outbox;
            Intervals(panel.Cfg, 1);
            var toId = "pm" + Guid.NewGuid().ToString("N");
            // A per-message entry sends one message per turn. After the first turn, "second"
            // becomes FirstMessage and the same entry stays at the head of the queue.
            var entry = Entry(panel, toId, "Per Message", true, "first", "second");
            Ui.Get<UISwitch>(panel, "CmdOnOff").Active = true;

            await Ui.Until(() => entry.Messages.Count == 1);
            Assert.Equal("second", entry.FirstMessage);
            Assert.Same(entry, panel.LstOutbox.Peek);
            await Ui.Until(() => panel.LstOutbox.Count == 0);
            await Ui.Until(() => (Ui.SentChats().Result).Contains("second"));
            // Both messages must show up in the sent list next to each other and in order.
            Assert.Contains($"{{\"to\":\"{toId}\",\"message\":\"first\"}},{{\"to\":\"{toId}\",\"message\":\"second\"}}", await Ui.SentChats());
        });

        [Fact]
        public Task AMessageOrFileTheSiteDidNotTakeStaysQueuedForTheNextTurn() => Ui.Run(true, async form =>
        {
            var panel = form.Outbox;
            var cookies = form.currentCookies;
            // With no cookies the site refuses sends. The saved value is restored later to show
            // that the queued entries then go out.
            form.currentCookies = "";
            var toId = "fs" + Guid.NewGuid().ToString("N");
            var entry = Entry(panel, toId, "Failed Message", true, "kept");
            // ProcessMessage is awaited directly, so this is a single turn without the switch or
            // timer.
            await panel.ProcessMessage();
            Assert.Same(entry, panel.LstOutbox.Peek);
            Assert.Equal(new[] { "kept" }, entry.Messages);

            panel.LstOutbox.Clear();
            // This entry holds only a file, with an empty message; its failed upload must also
            // keep it queued and send nothing to this recipient.
            var files = Entry(panel, toId, "Failed File", false, "");
            files.Files.Add(new OutboxFile { Filename = "kept.png" });
            await panel.ProcessMessage();
            Assert.Same(files, panel.LstOutbox.Peek);
            Assert.DoesNotContain(toId, await Ui.SentChats());

            form.currentCookies = cookies;
            // Once cookies are back, a single turn sends the file entry, which is reported under
            // its file name, and empties the queue.
            await panel.ProcessMessage();
            Assert.Equal(0, panel.LstOutbox.Count);
            Assert.Contains($"{{\"to\":\"{toId}\",\"message\":\"kept.png\"}}", await Ui.SentChats());
        });

        [Fact]
        public Task TheSwitchCountsDownThenSendsAllMessagesThenFilesAndStopsWhenOff() => Ui.Run(true, async form =>
        {
            var panel = form.Outbox;
            Intervals(panel.Cfg, 2);
            var toId = "all" + Guid.NewGuid().ToString("N");
            var entry = Entry(panel, toId, "All At Once", false, "m1", "m2");
            entry.Files.Add(new OutboxFile { Filename = "photo.png" });
            var onOff = Ui.Get<UISwitch>(panel, "CmdOnOff");
            onOff.Active = true;
            Assert.True(form.ImgIndikator.Blink);

            // The LED shows the countdown as minutes:seconds, so reaching "0:1" shows the timer is
            // counting toward the first turn.
            await Ui.Until(() => Ui.Get<UILedDisplay>(panel, "LedNextProcess").Text == "0:1");
            await Ui.Until(() => panel.LstOutbox.Count == 0 && entry.Messages.Count == 0, 30);
            await Ui.Until(() => Ui.SentChats().Result.Contains("photo.png"));
            // An entry that is not per-message sends all of its messages in order, then its files,
            // in one turn.
            Assert.Contains($"{{\"to\":\"{toId}\",\"message\":\"m1\"}},{{\"to\":\"{toId}\",\"message\":\"m2\"}},{{\"to\":\"{toId}\",\"message\":\"photo.png\"}}", await Ui.SentChats());

            // Switching off stops the panel and its timer at once and stops the indicator
            // blinking.
            onOff.Active = false;
            Assert.True(panel.IsStopped);
            Assert.False(Ui.Get<Timer>(panel, "TimerNextProcess").Enabled);
            Assert.False(form.ImgIndikator.Blink);
        });

        [Fact]
        public Task TheGridPagesSearchesAndDeletesAllMessages() => Ui.Run(false, async form =>
        {
            var panel = form.Outbox;
            // This creates 60 entries with ids "100" to "1059". Even ones are named, odd ones have
            // a null name, which search must tolerate.
            for (int i = 0; i < 60; i++)
                Entry(panel, "10" + i, i % 2 == 0 ? "Budi Santoso" : null, false, "hello");
            var search = Ui.Get<UISymbolButton>(panel, "CmdCari");
            var text = Ui.Get<UITextBox>(panel, "TxtCari");
            var grid = Ui.Get<UIDataGridView>(panel, "Grid1");
            var count = Ui.Get<UILedDisplay>(panel, "JmlOutbox");

            search.PerformClick();
            Assert.Equal("60", count.Text);
            // A page holds 50 rows, so page 2 shows the remaining 10.
            Assert.Equal(50, grid.Rows.Count);
            Ui.Get<UIPagination>(panel, "Paging1").ActivePage = 2;
            Assert.Equal(10, grid.Rows.Count);

            // "105" matches id 105 and ids 1050 to 1059, which makes 11.
            text.Text = "105";
            search.PerformClick();
            Assert.Equal("11", count.Text);
            // Name matching ignores case: "sAnTo" finds the 30 even-numbered entries.
            text.Text = "sAnTo";
            PressEnter(text);
            Assert.Equal("30", count.Text);
            text.Text = "";
            PressEnter(text);
            Assert.Equal("60", count.Text);

            Ui.Get<UISymbolButton>(panel, "CmdAction").PerformClick();
            Assert.True(Ui.Get<UIContextMenuStrip>(panel, "MnActions").Visible);
            // Deleting all entries clears the queue, the counter and the grid, and writes an empty
            // JSON array to the session file.
            Ui.Get<ToolStripMenuItem>(panel, "CmdDeleteAllMsg").PerformClick();
            Assert.Equal(0, panel.LstOutbox.Count);
            Assert.Equal("0", count.Text);
            Assert.Null(grid.DataSource);
            Assert.Equal("[]", File.ReadAllText(panel.SessionFile));
        });

        [Fact]
        public Task TheQueueIsReadBackFromTheSessionFile() => Ui.Run(false, async form =>
        {
            var panel = form.Outbox;
            Entry(panel, "201", "First", true, "a", "b");
            Entry(panel, "202", "Second", false, "c");
            panel.SaveOutboxToSessionFile();

            // A new panel built on the same form reads the saved file back. It restores the order
            // by priority, the messages, the per-message flag and NextPriority.
            var restarted = new TokopediaComOutbox(form);
            Assert.Equal(new[] { "201", "202" }, restarted.LstOutbox.ToList().Select(o => o.ToId));
            Assert.Equal(new[] { "a", "b" }, restarted.LstOutbox.Peek.Messages);
            Assert.True(restarted.LstOutbox.Peek.IsSendPerMessage);
            Assert.Equal(panel.NextPriority, restarted.NextPriority);
        });

        [Fact]
        public Task TheNextIntervalComesFromTheSettingsAndShortensALongerWait() => Ui.Run(false, async form =>
        {
            var panel = form.Outbox;
            Intervals(panel.Cfg, 5);
            panel.NextPriority = 9;
            // With an empty queue, SetTimerNextProcess resets NextPriority to 0 and sets the
            // countdown to the minimum of 5.
            panel.SetTimerNextProcess();
            Assert.Equal(0, panel.NextPriority);
            Assert.Equal(5, panel.CounterNextProcess);

            Entry(panel, "301", "One", false, "x");
            Entry(panel, "302", "Two", false, "y");
            // With entries queued, a wait of 100 is cut to 5 while a wait of 3 is kept, so the new
            // interval only replaces a longer wait.
            panel.CounterNextProcess = 100;
            panel.SetTimerNextProcess();
            Assert.Equal(5, panel.CounterNextProcess);
            panel.CounterNextProcess = 3;
            panel.SetTimerNextProcess();
            Assert.Equal(3, panel.CounterNextProcess);
        });
    }
}
