/*
 * A user control that keeps one account's outgoing entries in a priority queue, stores them in a
 * JSON session file, and shows them in a paged, searchable grid. Entries loaded at construction or
 * added through AddMessage get increasing priority numbers and are saved right away. Each change
 * sets AdaPerubahan, and a one-second timer refreshes the grid when it sees the flag. The on/off
 * switch starts a second one-second timer that drives the next-process countdown. The parent form
 * must be passed in, because SessionFile is built from its account.
 */
using Newtonsoft.Json;
using PriorityQueues;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class TokopediaComOutbox : UserControl
    {
        private Sunny.UI.UIDataGridView Grid1;
        private DataGridViewTextBoxColumn cId;
        private DataGridViewTextBoxColumn cToId;
        private DataGridViewTextBoxColumn cToName;
        private DataGridViewCheckBoxColumn cIsUrgent;
        private DataGridViewTextBoxColumn cPriority;
        private DataGridViewTextBoxColumn cMessageCount;
        private DataGridViewCheckBoxColumn cIsSendPerMessage;
        private DataGridViewTextBoxColumn cFirstMessage;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UILabel LblPaging;
        private Sunny.UI.UILabel LblSearch;
        private Sunny.UI.UISymbolButton CmdCari;
        private Sunny.UI.UITextBox TxtCari;
        private Sunny.UI.UIPagination Paging1;
        private Sunny.UI.UILabel LblActions;
        private Sunny.UI.UILabel LblNextProcess;
        private Sunny.UI.UILabel LblOutbox;
        private Sunny.UI.UILabel LblWorker;
        private Sunny.UI.UILedDisplay LedNextProcess;
        private Sunny.UI.UILedDisplay JmlOutbox;
        private Sunny.UI.UISwitch CmdOnOff;
        private Sunny.UI.UIContextMenuStrip MnActions;
        private ToolStripMenuItem CmdDeleteAllMsg;
        private Sunny.UI.UISymbolButton CmdAction;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Checks once per second and refreshes the grid only when AdaPerubahan is set, so several
        /// changes within a second cause a single refresh.
        /// </summary>
        private readonly Timer TimerShowData = new Timer { Interval = 1000 };
        /// <summary>
        /// Runs only while the worker switch is on, and each tick calls CountdownNextProcess.
        /// </summary>
        private readonly Timer TimerNextProcess = new Timer { Interval = 1000 };

        public FrmTokopediaCom FrmInduk;
        public AppSettings Cfg;
        public PriorityQueue<Outbox, int> LstOutbox = new PriorityQueue<Outbox, int>();
        /// <summary>
        /// Holds the last priority number handed out. On load it becomes the highest stored
        /// priority, so numbering carries on: with stored priorities 3 and 7 it becomes 7 and the
        /// next message gets 8. An empty list gives 0.
        /// </summary>
        public int NextPriority;
        public int CounterNextProcess;
        public bool IsStopped = true;
        public bool AdaPerubahan;

        /// <summary>
        /// The call to this() runs the parameterless constructor first. SessionFile needs FrmInduk,
        /// so the field is set before the file is read.
        /// </summary>
        public TokopediaComOutbox(FrmTokopediaCom frmInduk) : this()
        {
            FrmInduk = frmInduk;
            TimerNextProcess.Tick += (s, e) => CountdownNextProcess();
            TimerShowData.Tick += (s, e) =>
            {
                if (AdaPerubahan)
                {
                    // The flag is cleared before filtering, so a change made during the refresh is
                    // picked up on the next tick.
                    AdaPerubahan = false;
                    FilterOutbox(s, e);
                }
            };
            if (File.Exists(SessionFile))
            {
                foreach (var outbox in JsonConvert.DeserializeObject<List<Outbox>>(File.ReadAllText(SessionFile)))
                    LstOutbox.Enqueue(outbox, outbox.Priority);
                NextPriority = LstOutbox.Select(o => o.Priority).DefaultIfEmpty().Max();
            }
            // Sets the flag so the first tick fills the grid even when no session file exists.
            AdaPerubahan = true;
            TimerShowData.Start();
        }

        // The queued entries of this account, kept across runs.
        public string SessionFile => Path.Combine(Application.StartupPath, "Sessions", $"{FrmInduk.Account.Code}-{FrmInduk.Account.Id}.json");

        public void SaveOutboxToSessionFile()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
            // Each save rewrites the whole queue, not just the change.
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(LstOutbox.ToList()));
        }

        /// <summary>
        /// Queues a campaign message from the backend as an entry for its recipient.
        /// </summary>
        public void AddMessage(RabbitMsg msg)
        {
            var outbox = new Outbox
            {
                Id = msg.Id,
                ToId = msg.ToId,
                ToName = msg.Contact?.Name ?? msg.ToName,
                Priority = ++NextPriority,
                FirstMessage = msg.Detail.Body,
                Messages = { msg.Detail.Body },
                Files = (msg.Data.Attachment ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => new OutboxFile { Filename = f }).ToList(),
                CampaigId = msg.Data.Id,
                CampaignResultId = msg.Detail.Id,
                SenderAccountId = msg.Detail.ProcessBy
            };
            // Counts the body plus each attachment. The attachment text "a.jpg,,b.pdf" splits into
            // 2 files because empty entries are dropped, so the count is 3.
            outbox.MessageCount = outbox.Messages.Count + outbox.Files.Count;
            LstOutbox.Enqueue(outbox, outbox.Priority);
            AdaPerubahan = true;
            // Saving after every message keeps the queue intact if the app closes.
            SaveOutboxToSessionFile();
        }

        private void CmdCari_Click(object sender, EventArgs e)
        {
            FilterOutbox(sender, e);
        }

        private void TxtCari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                FilterOutbox(sender, e);
        }

        private void Paging1_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            // Binds the grid to the slice of rows that the pager passes for the chosen page.
            Grid1.DataSource = pagingSource;
        }

        private void CmdOnOff_ValueChanged(object sender, bool value)
        {
            if (!value)
            {
                DoStopWorker();
                return;
            }
            // Marks the worker as running and lights the parent's indicator before the countdown
            // is set and its timer started.
            IsStopped = false;
            FrmInduk.SetIndikator(true);
            SetTimerNextProcess();
            TimerNextProcess.Start();
        }

        private void CmdAction_Click(object sender, EventArgs e)
        {
            // Opens the menu just below the button.
            MnActions.Show(CmdAction, 0, CmdAction.Height);
        }

        private void CmdDeleteAllMsg_Click(object sender, EventArgs e)
        {
            LstOutbox.Clear();
            SaveOutboxToSessionFile();
            // Refreshes the grid at once instead of waiting for the timer flag, so the emptied
            // list shows immediately.
            FilterOutbox(sender, e);
        }
    }
}
