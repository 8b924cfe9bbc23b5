/*
 * The Logs tab: lists the entries that the channel writes, kept in the list that the form hands
 * in, and echoes each to the console.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
    public class AxLog : UserControl
    {
        private readonly BindingList<Log> logs;
        private bool isStopped;

        public AxLog(Form owner, List<Log> data)
        {
            logs = new BindingList<Log>(data);
            Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = logs, ReadOnly = true, RowHeadersVisible = false, AllowUserToAddRows = false });
        }

        public void AddData(string message, string source, string category, bool isShow, string note = "")
        {
            App.Debug($"[{source}] {message}");
            if (!isShow || isStopped)
                return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => AddData(message, source, category, isShow, note)));
                return;
            }
            logs.Add(new Log { Created = DateTime.Now, Source = source, Category = category, Message = message, Note = note });
        }

        public void Stop()
        {
            isStopped = true;
        }
    }
}
