using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class TokopediaComOutbox : UserControl
    {
        public async void OnTimerNextProcess(Object source, EventArgs e)
        {
            try
            {
                await ProcessMessage();
            }
            catch (Exception ex)
            {
#if DEBUG
                Debugger.Break();
#endif
                MessageBox.Show(ex.Message, "");
            }
        }

        public async Task ProcessMessage()
        {
            int step = 0;
            Outbox outbox = null;

            try
            {
                step = 1;

                if (LstOutbox.Count > 0)
                {
                    step = 2;

                    outbox = LstOutbox.Dequeue();

                    AdaPerubahan = true;

                    step = 3;

                    if (outbox != null)
                    {
                        step = 4;

                        var msg = outbox.FirstMessage;

                        if (msg == "")
                        {
                            outbox.Messages.Remove(outbox.FirstMessage);
                        }

                        step = 7;

                        if (!string.IsNullOrEmpty(msg))
                        {
                            if (outbox.IsSendPerMessage)
                            {
                                step = 8;

                                await (Task)Invoke(new Func<Task>(() => FrmInduk.sendMessage(outbox.ToId, msg, "", outbox.CampaigId, outbox.CampaignResultId, outbox.SenderAccountId)));

                                SaveOutboxToSessionFile();

                                step = 9;

                                NextPriority++;
                                outbox.Priority = NextPriority;
                                outbox.Messages.Remove(outbox.FirstMessage);
                                outbox.MessageCount = outbox.Messages.Count() + outbox.Files.Count();

                                step = 10;

                                if (outbox.Messages.Count() > 0)
                                {
                                    outbox.FirstMessage = outbox.Messages.FirstOrDefault();

                                    LstOutbox.Enqueue(outbox, outbox.Priority);

                                    AdaPerubahan = true;
                                }
                                else
                                {
                                    outbox.FirstMessage = "";
                                }
                            }
                            else
                            {
                                step = 11;

                                foreach (var s in outbox.Messages)
                                {
                                    await (Task)Invoke(new Func<Task>(() => FrmInduk.sendMessage(outbox.ToId, s, "", outbox.CampaigId, outbox.CampaignResultId, outbox.SenderAccountId)));

                                    SaveOutboxToSessionFile();
                                    Application.DoEvents();

                                    await Task.Delay(1000 * 2);
                                }

                                step = 12;

                                outbox.Messages.Clear();
                                outbox.MessageCount = outbox.Messages.Count() + outbox.Files.Count();
                            }
                        }

                        step = 12;

                        if (outbox.Files.Count() > 0 && outbox.Messages.Count() == 0)
                        {
                            step = 13;

                            foreach (var file in outbox.Files)
                            {
                                step = 16;

                                await (Task)Invoke(new Func<Task>(() => FrmInduk.sendMessage(outbox.ToId, file.Filename, "", outbox.CampaigId, outbox.CampaignResultId, outbox.SenderAccountId)));

                                SaveOutboxToSessionFile();
                                Application.DoEvents();

                                await Task.Delay(1000 * 2);
                            }
                        }

                        SaveOutboxToSessionFile();
                        Application.DoEvents();

                        await Task.Delay(1000 * 2);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug($"{step} - {ex.Message}");

                // A send that failed leaves its entry queued for the next turn.
                if (outbox != null)
                    LstOutbox.EnqueueWithoutDuplicates(outbox, outbox.Priority);
            }

            if (!IsStopped)
            {
                SetTimerNextProcess();
                TimerNextProcess.Start();
            }
        }
    }
}
