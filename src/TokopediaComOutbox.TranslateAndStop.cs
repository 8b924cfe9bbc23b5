/*
 * Fills the panel's column headers and labels from the current translation, offers no context
 * menu, and halts work in two ways. Stop flags the panel as stopped and stops both timers, while
 * StopWorker runs the worker shutdown on the control's UI thread.
 */
using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using Sunny.UI;
using System;
using System.Timers;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class TokopediaComOutbox : UserControl
    {
        /// <summary>
        /// Returns null, so callers get no context menu for this panel.
        /// </summary>
        public UIContextMenuStrip GetContextMenuStrip()
        {
            return null;
        }

        public void Translate()
        {
            var translate = CT.Current;
            cId.HeaderText = translate.Id;
            cToId.HeaderText = translate.To;
            cToName.HeaderText = translate.Name;
            cIsUrgent.HeaderText = translate.Urgent;
            cPriority.HeaderText = translate.Priority;
            cMessageCount.HeaderText = translate.MessageCount;
            cFirstMessage.HeaderText = translate.FirstMessage;

            LblActions.Text = translate.Actions;
            LblSearch.Text = translate.Search;
            LblWorker.Text = translate.Worker;
            LblOutbox.Text = translate.Outbox;
            LblNextProcess.Text = translate.NextProcess;
            LblPaging.Text = translate.Paging;
            // The action button reuses the same Actions string as its label.
            CmdAction.Text = translate.Actions;
        }

        public void Stop()
        {
            // Only the flag and the two timers change here; the worker is halted separately
            // through StopWorker.
            IsStopped = true;
            TimerShowData.Stop();
            TimerNextProcess.Stop();
        }

        public void StopWorker()
        {
            // Invoke runs DoStopWorker synchronously on the control's owning thread, blocking the
            // caller until it finishes, and needs the control's handle to exist.
            Invoke(new Action(DoStopWorker));
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when designer components were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
