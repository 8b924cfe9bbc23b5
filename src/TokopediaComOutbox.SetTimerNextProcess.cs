/*
 * Chooses how many countdown steps wait before the outbox worker's next turn and stores the number
 * in CounterNextProcess, which CountdownNextProcess counts down. With an empty queue it resets
 * NextPriority and draws a fresh wait. With one entry it draws a fresh wait. With more entries it
 * only ever lowers the running count.
 */
using Newtonsoft.Json;
using PriorityQueues;
using System;
using System.Net.Http;

namespace Obsalin
{
    public partial class TokopediaComOutbox
    {

        public void SetTimerNextProcess()
        {
            int check_line = 0;
            try
            {
                check_line = 1;
                if (LstOutbox.Count == 0)
                {
                    // Starting again from 0 makes the next re-queued entries take priorities from
                    // 1 upward.
                    this.NextPriority = 0;

                    // Random.Next excludes the upper bound, so a minimum of 30 and a maximum of 60
                    // give 30 to 59.
                    this.CounterNextProcess = new RandomGenerator().Next(Cfg.OutboxMinInterval, Cfg.OutboxMaxInterval);
                    return;
                }
                check_line = 2;
                int MinInterval = new RandomGenerator().Next(Cfg.OutboxMinInterval, Cfg.OutboxMaxInterval);
                check_line = 3;
                Outbox outbox = LstOutbox.Peek;
                if (outbox != null)
                {
                    check_line = 5;
                    App.Debug($"--> [{outbox.ToId}] [{outbox.ToName}] ⭬⭡⭬ [{outbox.FirstMessage}]");
                    check_line = 6;
                    if (outbox.Priority < 1000000)
                    {
                        MinInterval = new RandomGenerator().Next(Cfg.OutboxMinInterval, Cfg.OutboxMaxInterval);
                    }
                    else
                    {
                        if (outbox.Priority > 1000000 && outbox.Priority < 10000000)
                        {
                            MinInterval = new RandomGenerator().Next(Cfg.OutboxMinInterval, Cfg.OutboxMaxInterval);
                        }
                    }
                }
                check_line = 7;
                if (LstOutbox.Count == 1)
                {
                    this.CounterNextProcess = new RandomGenerator().Next(Cfg.OutboxMinInterval, Cfg.OutboxMaxInterval);
                }
                else
                {
                    check_line = 8;
                    // A counter at 90 with a draw of 40 drops to 40, while a counter at 30 stays
                    // at 30.
                    if (CounterNextProcess > MinInterval) CounterNextProcess = MinInterval;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with check_line and not rethrown, so CounterNextProcess keeps
                // its earlier value.
                App.Debug($"❌SetTimerNextProcess({check_line}) [{ex.Message}]");
            }
        }
    }
}
