/*
 * The window's visible texts, one member a text, each holding its own plain name.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>
    /// Each text defaults to its own property name through nameof, so an unset Search shows
    /// "Search". Other files read these texts through BaseConfig&lt;CT&gt;.Current.
    /// </summary>
    public class CT : BaseConfig<CT>
    {
        public string Id { get; set; } = nameof(Id);
        public string To { get; set; } = nameof(To);
        public string Name { get; set; } = nameof(Name);
        public string Urgent { get; set; } = nameof(Urgent);
        public string Priority { get; set; } = nameof(Priority);
        public string MessageCount { get; set; } = nameof(MessageCount);
        public string FirstMessage { get; set; } = nameof(FirstMessage);
        public string Actions { get; set; } = nameof(Actions);
        public string Search { get; set; } = nameof(Search);
        public string Worker { get; set; } = nameof(Worker);
        public string Outbox { get; set; } = nameof(Outbox);
        public string NextProcess { get; set; } = nameof(NextProcess);
        public string Paging { get; set; } = nameof(Paging);
        /// <summary>
        /// Shown as a tip only when clearing the cache returns a non-empty address to reopen.
        /// </summary>
        public string Successfully { get; set; } = nameof(Successfully);
        /// <summary>
        /// ErrorHandler replaces "Tokopedia.com" in this text with the tool code. A text without
        /// that exact phrase is shown unchanged.
        /// </summary>
        public string Disconnected { get; set; } = nameof(Disconnected);
        /// <summary>
        /// ReloadPage logs this text at the start of every reload.
        /// </summary>
        public string ReloadWait { get; set; } = nameof(ReloadWait);
        public string Process { get; set; } = nameof(Process);
        public string Inbox { get; set; } = nameof(Inbox);
        public string Logs { get; set; } = nameof(Logs);
        public string Tools { get; set; } = nameof(Tools);
        public string Test { get; set; } = nameof(Test);
        public string Browser { get; set; } = nameof(Browser);
        public string Setting { get; set; } = nameof(Setting);
        public string Debug { get; set; } = nameof(Debug);
        public string Reload { get; set; } = nameof(Reload);
        public string ClearCache { get; set; } = nameof(ClearCache);
    }
}
