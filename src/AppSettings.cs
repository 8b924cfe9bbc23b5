/*
 * Groups one account's login credentials, polling intervals and login-flow limits as plain public
 * get/set properties, and the constructor assigns every one of them so a new instance starts from
 * known defaults.
 */
using Newtonsoft.Json.Linq;
using System.Net;

namespace Obsalin
{
    public class AppSettings
    {
        /// <summary>
        /// Authorization timeout in milliseconds (default 20s)
        /// </summary>
        public int authTimeoutMs { get; set; }

        /// <summary>
        /// QR refresh interval in milliseconds (default 20s)
        /// </summary>
        public int qrRefreshIntervalMs { get; set; }

        /// <summary>
        /// QR timeout in milliseconds (default 20s)
        /// </summary>
        public int qrTimeoutMs { get; set; }

        /// <summary>
        /// Maximum QR retry attempts (default 0)
        /// </summary>
        public int qrMaxRetries { get; set; }

        /// <summary>
        /// Restart when authorization fails (default false)
        /// </summary>
        public bool restartOnAuthFail { get; set; }

        /// <summary>
        /// Takeover when conflict occurs (default false)
        /// </summary>
        public bool takeoverOnConflict { get; set; }

        /// <summary>
        /// Takeover timeout in milliseconds (default 0)
        /// </summary>
        public int takeoverTimeoutMs { get; set; }

        /// <summary>
        /// Bypass Content Security Policy that might block script execution (default false)
        /// </summary>
        public bool bypassCSP { get; set; }

        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Each polling mode is a Min/Max pair: idle 30–60, normal 15–30, fast 10–30, so fast and
        /// normal share the upper bound 30 and differ only in their lower bound.
        /// </summary>
        public int IntervalIdleMin { get; set; }
        public int IntervalIdleMax { get; set; }
        public int IntervalNormalMin { get; set; }
        public int IntervalNormalMax { get; set; }
        public int IntervalFastMin { get; set; }
        public int IntervalFastMax { get; set; }
        public bool IsLoadImage { get; set; }
        /// <summary>
        /// The outbox worker's intervals in seconds: between two entries, and after the countdown.
        /// </summary>
        public int OutboxMinInterval { get; set; }
        public int OutboxMaxInterval { get; set; }
        public int NextProcessMin { get; set; }
        public int NextProcessMax { get; set; }

        /// <summary>
        /// Setting every property here, even those whose default equals the type's zero value,
        /// keeps all defaults visible in one place.
        /// </summary>
        public AppSettings()
        {
            IntervalIdleMin = 30;
            IntervalIdleMax = 60;
            IntervalNormalMin = 15;
            IntervalNormalMax = 30;
            IntervalFastMin = 10;
            IntervalFastMax = 30;
            OutboxMinInterval = 10;
            OutboxMaxInterval = 30;
            NextProcessMin = 10;
            NextProcessMax = 30;
            // 20_000 ms is 20 seconds, which matches the defaults stated in the property summaries
            // above.
            authTimeoutMs = 20_000;
            qrRefreshIntervalMs = 20_000;
            qrTimeoutMs = 20_000;
            qrMaxRetries = 0;
            restartOnAuthFail = false;
            takeoverOnConflict = false;
            takeoverTimeoutMs = 0;
            bypassCSP = false;
            // Credentials start as empty strings, so reading them never yields null.
            Username = "";
            Password = "";
            // Images stay off unless a caller sets this to true.
            IsLoadImage = false;
        }
    }
}
