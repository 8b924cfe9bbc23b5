/*
 * The data that the channel moves around: the RabbitMQ message with its campaign, result and
 * contact, the outbox entry, and the small records the form and the session keep.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// One queue message: a command with its sender and recipient, and for campaign work the
    /// Campaign in Data, the per-contact CampaignResult in Detail and the CampaignContact.
    /// </summary>
    public class RabbitMsg
    {
        public long Id { get; set; }
        public long TenantId { get; set; }
        public string Secret { get; set; }
        public string Cmd { get; set; }
        public string Source { get; set; }
        public string SenderId { get; set; }
        public string SenderName { get; set; }
        public string ToId { get; set; }
        public string ToName { get; set; }
        public Campaign Data { get; set; }
        public CampaignResult Detail { get; set; }
        public DateTime Created { get; set; }
        public CampaignContact Contact { get; set; }
    }

    public class Campaign
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public int Status { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int ChannelId { get; set; }
        public string ChannelNm { get; set; }
        public string AccountIds { get; set; }
        public string ListIds { get; set; }
        public string Tags { get; set; }
        public string Subject { get; set; }
        public int ShortLink { get; set; }
        public int BodyType { get; set; }
        public string Body { get; set; }
        public string BodyText { get; set; }
        public string BodyHtml { get; set; }
        public string Attachment { get; set; }
        public string DataExcel { get; set; }
        public string DataLookupBy { get; set; }
        public string ColumnExcel { get; set; }
    }

    public class CampaignResult
    {
        public long Id { get; set; }
        public long CampaignId { get; set; }
        public long ContactId { get; set; }
        public string Subject { get; set; }
        public int BodyType { get; set; }
        public string Body { get; set; }
        public int Status { get; set; }
        public string Tags { get; set; }
        public int IsRead { get; set; }
        public DateTime? ReadDate { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Sent { get; set; }
        public DateTime Up { get; set; }
        public long ProcessBy { get; set; }
        public string Note { get; set; }
    }

    public class CampaignContact
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string ExtId { get; set; }
        public string Username { get; set; }
        public string AccesHash { get; set; }
    }

    /// <summary>
    /// One queued chat for one site user: its messages go out first, then its files.
    /// </summary>
    public class Outbox
    {
        public long Id { get; set; }
        /// <summary>
        /// Passed as the recipient to every sendMessage call for this entry; FilterOutbox matches
        /// it by case-sensitive substring.
        /// </summary>
        public string ToId { get; set; }
        /// <summary>
        /// May be null or empty; FilterOutbox compares it upper-cased, so a search for ani finds
        /// Ani.
        /// </summary>
        public string ToName { get; set; }
        public bool IsUrgent { get; set; }
        /// <summary>
        /// The entry is re-queued with this value. After each per-message send, ProcessMessage sets
        /// it to the incremented NextPriority, and SetTimerNextProcess tests it against 1000000 and
        /// 10000000.
        /// </summary>
        public int Priority { get; set; }
        /// <summary>
        /// Recomputed as Messages plus Files after sends, so 2 messages and 1 file left give 3.
        /// </summary>
        public int MessageCount { get; set; }
        /// <summary>
        /// When true, ProcessMessage sends only FirstMessage in each turn and re-queues the entry;
        /// when false, it sends all Messages in one turn, 2 seconds apart.
        /// </summary>
        public bool IsSendPerMessage { get; set; }
        /// <summary>
        /// The next message in per-message mode. After it is sent, ProcessMessage removes it from
        /// Messages and takes the next one, or "" when none is left; an empty value skips the
        /// message step.
        /// </summary>
        public string FirstMessage { get; set; }
        /// <summary>
        /// Files go out only once this list is empty.
        /// </summary>
        public List<string> Messages { get; set; } = new List<string>();
        /// <summary>
        /// Each Filename is handed to sendMessage as the message text, with 2 seconds between
        /// sends.
        /// </summary>
        public List<OutboxFile> Files { get; set; } = new List<OutboxFile>();
        /// <summary>
        /// This field and the two below pass unchanged to every sendMessage call for this entry.
        /// </summary>
        public long CampaigId { get; set; }
        public long CampaignResultId { get; set; }
        public long SenderAccountId { get; set; }
    }

    public class OutboxFile
    {
        public string Filename { get; set; }
    }

    public class IdNama
    {
        public string Id { get; set; }
        public string Nama { get; set; }
    }

    public class Lead
    {
    }

    public class LeadTarget
    {
    }

    public class Log
    {
        public DateTime Created { get; set; }
        public string Source { get; set; }
        public string Category { get; set; }
        public string Message { get; set; }
        public string Note { get; set; }
    }
}
