using System.Diagnostics;
using System.Globalization;

namespace sylaRix.Telegram;

/// <summary>
/// Paces Telegram sends against the Bot API rate limits.
///
/// A private chat is limited to one message per second and a group chat to twenty per minute. A burst
/// of a few messages may go out at once; beyond that, sends are spaced by a token bucket and by a
/// one-minute window of what was actually sent.
///
/// A rate limit answered by Telegram pauses every send until its wait has run out (see <see cref="Pause"/>).
///
/// <para>
/// Holds no lock of its own; the caller serialises access.
/// </para>
///
/// <para>
/// Time is read through the injected <see cref="TimeProvider"/>, so tests drive the clock instead of
/// sleeping.
/// </para>
/// </summary>
internal sealed class TelegramSendPacer
{
    internal static readonly TimeSpan Window = TimeSpan.FromMinutes(1);

    /// <summary>
    /// How long a sent message keeps counting against <see cref="Window"/> beyond the window itself:
    /// a message's timestamp is taken here, while Telegram counts from its own clock.
    /// </summary>
    internal static readonly TimeSpan WindowMargin = TimeSpan.FromSeconds(1);

    private static readonly TimeSpan CountedFor = Window + WindowMargin;

    /// <summary>
    /// The wait assumed when a rate limit carries no retry_after.
    /// </summary>
    internal static readonly TimeSpan PauseWithoutRetryAfter = TimeSpan.FromSeconds(30);

    /// <summary>A pause is never shorter than this.</summary>
    internal static readonly TimeSpan ShortestPause = TimeSpan.FromSeconds(1);

    internal static readonly TimeSpan LongestPause = TimeSpan.FromHours(1);

    /// <summary>
    /// The most messages a chat may send at once.
    /// </summary>
    internal const int Burst = 3;

    internal const double PrivateChatMessagesPerSecond = 1;

    internal const int GroupChatMessagesPerMinute = 20;

    private readonly TimeProvider _clock;

    private readonly TokenBucket _bucket;

    /// <summary>
    /// The grants that have not yet left the window, in chronological order: the entry at its head is
    /// the oldest of them. See <see cref="TimeUntilTheWindowHasRoom"/>.
    /// </summary>
    private readonly Queue<Grant> _sent = new Queue<Grant>();

    /// <summary>The messages <see cref="_sent"/> holds, so the window is not totalled on every send.</summary>
    private int _sentInWindow;

    /// <summary>
    /// The grant <see cref="TryAcquire"/> last made, until <see cref="Settle"/> resolves it.
    /// </summary>
    private Grant _latestGrant;

    private long _pausedUntil;
    private long _pausedFrom;

    /// <summary>
    /// Whether sends must wait: a rate limit was answered and its pause has not yet run out.
    /// </summary>
    public bool IsPaused => _clock.GetTimestamp() < _pausedUntil;

    public TelegramSendPacer(TimeProvider clock)
    {
        _clock = clock;
        _bucket = new TokenBucket(Burst, PrivateChatMessagesPerSecond, clock);
    }

    /// <summary>
    /// Reserves the tokens <paramref name="messages"/> will cost. Returns <c>false</c> when a pause is in
    /// force, the window has no room or the tokens are not there; <paramref name="wait"/> is then how long
    /// the caller should wait before asking again, or <c>null</c> when the tokens will never be there.
    /// </summary>
    /// <remarks>
    /// The grant is the caller's until <see cref="Settle"/> resolves it.
    /// </remarks>
    public bool TryAcquire(string chatId, int maxMessagesPerMinute, int messages, out TimeSpan? wait)
    {
        // Cleared first, so a refused call leaves Settle with nothing to resolve rather than an
        // older grant.
        _latestGrant = null;

        var now = _clock.GetTimestamp();
        if (now < _pausedUntil)
        {
            wait = _clock.GetElapsedTime(now, _pausedUntil);
            return false;
        }

        var (capacity, refillPerSecond) = BudgetFor(chatId, maxMessagesPerMinute);
        // One bucket is shared by all chats, so each call reshapes it to this chat's budget; the
        // tokens already banked carry over, clipped to the new capacity.
        _bucket.Reconfigure(capacity, refillPerSecond);

        // The per-minute limit is worked out afresh on every call, since one pacer serves every
        // chat and the window counts all of their sends together.
        var window = TimeUntilTheWindowHasRoom(now, messages, PerMinuteLimit(chatId, maxMessagesPerMinute));
        if (window == TimeSpan.Zero && _bucket.TryConsume(messages))
        {
            // The same object goes into the window and into _latestGrant, so that Settle can
            // resize it and restamp it in place.
            _latestGrant = new Grant(now, messages);
            _sent.Enqueue(_latestGrant);
            _sentInWindow += messages;

            wait = TimeSpan.Zero;
            return true;
        }

        // The caller must wait for whichever of the two is later, the tokens or the window; a null
        // from the bucket wins, because no amount of waiting will help.
        wait = _bucket.TimeUntilAvailable(messages) is { } fromTokens
            ? (fromTokens > window ? fromTokens : window)
            : null;
        return false;
    }

    /// <summary>
    /// Drops the grants <see cref="CountedFor"/> has expired, then reports how long until a send of
    /// <paramref name="messages"/> keeps the window within <paramref name="limit"/> -- zero when it
    /// already does.
    /// </summary>
    /// <remarks>
    /// Walks the window from its oldest grant until enough messages are covered to make room, and waits
    /// until the last of those grants has aged out.
    /// </remarks>
    private TimeSpan TimeUntilTheWindowHasRoom(long now, int messages, int limit)
    {
        // Expiry is measured against CountedFor, which is Window plus the margin, so a message
        // counts for 61 seconds and not 60.
        while (_sent.TryPeek(out var oldest) && _clock.GetElapsedTime(oldest.At, now) >= CountedFor)
        {
            _sent.Dequeue();
            _sentInWindow -= oldest.Messages;
        }

        var overBy = (long)_sentInWindow + messages - limit;
        // Returns zero when the window is empty, even if this one send exceeds the limit;
        // otherwise a request larger than the limit would wait for ever.
        if (overBy <= 0 || _sentInWindow == 0) return TimeSpan.Zero;

        var covered = 0;
        var freed = now;

        foreach (var grant in _sent)
        {
            // A grant settled to zero messages frees no room, so its timestamp must not become the
            // point the wait is measured from.
            if (grant.Messages == 0) continue;

            covered += grant.Messages;
            freed = grant.At;

            if (covered >= overBy) break;
        }

        // Example: the limit is 20, 20 are in the window and 2 are asked for, so overBy is 2. If
        // the oldest grant of 2 was sent 40 s ago, the wait is 61 − 40 = 21 s.
        return CountedFor - _clock.GetElapsedTime(freed, now);
    }

    /// <summary>
    /// Brings the latest grant to the number of messages actually posted, refunding or charging the
    /// bucket for the difference.
    /// </summary>
    /// <remarks>
    /// The grant is stamped afresh, so it counts against the window from when the send finished.
    /// </remarks>
    public void Settle(int posted)
    {
        var grant = _latestGrant;
        if (grant == null) return;
        _latestGrant = null;

        // A negative posted counts as zero. Example: 3 granted and 1 posted gives a delta of −2,
        // so 2 tokens are refunded and the window drops by 2.
        var delta = Math.Max(0, posted) - grant.Messages;
        grant.Messages += delta;
        _sentInWindow += delta;

        Debug.Assert(
            grant == _sent.LastOrDefault(),
            "Settle's grant must be the newest in the window");

        // The restamp keeps the queue in chronological order only because this grant is the
        // newest, which the assertion above checks.
        grant.At = _clock.GetTimestamp();

        if (delta < 0) _bucket.Refund(-delta);
        else _bucket.Charge(delta);
    }

    /// <summary>
    /// Answers a rate limit: every chat waits out <paramref name="retryAfterSeconds"/> before Telegram is
    /// asked again. Extends any pause already in force, never shortens it.
    /// </summary>
    /// <remarks>Returns how long the pause lasts, for logging.</remarks>
    public TimeSpan Pause(int? retryAfterSeconds)
    {
        var now = _clock.GetTimestamp();
        var until = Later(_clock, now, PauseFor(retryAfterSeconds));

        // A new pause starts counting from now only once the old one has run out; while one is
        // still running, _pausedFrom stays put, so WasPausedAt still covers its whole span.
        if (now >= _pausedUntil) _pausedFrom = now;
        if (until > _pausedUntil) _pausedUntil = until;

        return _clock.GetElapsedTime(now, _pausedUntil);
    }

    /// <summary>Whether <paramref name="timestamp"/> falls inside the current pause.</summary>
    public bool WasPausedAt(long timestamp) => timestamp >= _pausedFrom && timestamp < _pausedUntil;

    /// <summary>
    /// How long a pause lasts after a rate limit: the wait Telegram asks for, clamped between
    /// <see cref="ShortestPause"/> and <see cref="LongestPause"/>.
    /// </summary>
    internal static TimeSpan PauseFor(int? retryAfterSeconds)
    {
        // A null retry_after falls back to 30 s; any value, zero or negative included, is then
        // clamped to between 1 s and 1 h.
        if (retryAfterSeconds is not { } seconds) return PauseWithoutRetryAfter;

        var wait = TimeSpan.FromSeconds(seconds);

        return wait < ShortestPause
            ? ShortestPause
            : wait > LongestPause ? LongestPause : wait;
    }

    /// <summary>
    /// The budget one chat's messages are rationed against: its burst, and how fast it refills.
    /// </summary>
    /// <remarks>
    /// A group refills at the per-minute limit less the burst, so a burst plus a minute's refill stays
    /// within the limit.
    /// </remarks>
    internal static (double Capacity, double RefillPerSecond) BudgetFor(string chatId, int maxMessagesPerMinute)
    {
        // A cap of zero or below means no budget at all; TryAcquire then gets a null wait, because
        // the tokens never come.
        if (maxMessagesPerMinute <= 0)
        {
            return (0, 0);
        }

        var refillPerSecond = IsGroupChat(chatId)
            ? (GroupChatMessagesPerMinute - Burst) / 60.0
            : PrivateChatMessagesPerSecond;

        // Example: a group chat with a cap of 60 gets (20 − 3)/60 ≈ 0.283 tokens a second and a
        // capacity of 3; a private chat with a cap of 30 gets min(1, 0.5) = 0.5 a second.
        return (Math.Min(Burst, maxMessagesPerMinute), Math.Min(refillPerSecond, maxMessagesPerMinute / 60.0));
    }

    /// <summary>The most a chat gets in <see cref="Window"/>: its own per-minute cap, further held to the group limit.</summary>
    internal static int PerMinuteLimit(string chatId, int maxMessagesPerMinute)
        => Math.Min(
            IsGroupChat(chatId) ? GroupChatMessagesPerMinute : int.MaxValue,
            Math.Max(0, maxMessagesPerMinute));

    /// <summary>
    /// Only a positive numeric id is a private chat; negative ids, zero and anything unparseable
    /// (such as an "@channel" username) are held to the stricter group limit.
    /// </summary>
    private static bool IsGroupChat(string chatId)
        => !long.TryParse(chatId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) || id <= 0;

    /// <summary>The timestamp <paramref name="span"/> after <paramref name="timestamp"/>.</summary>
    /// <remarks>
    /// Rounds up, so the end is never early.
    /// </remarks>
    internal static long Later(TimeProvider clock, long timestamp, TimeSpan span)
        => timestamp + (long)Math.Ceiling(span.Ticks * (clock.TimestampFrequency / (double)TimeSpan.TicksPerSecond));

    /// <summary>
    /// One send, as the pacer records it: when, and how many messages it was.
    /// </summary>
    private sealed class Grant(long at, int messages)
    {
        /// <summary>When the messages were sent, on the clock's own timebase.</summary>
        public long At { get; set; } = at;

        /// <summary>
        /// Mutable, because Settle changes it after the grant has been queued; _sentInWindow has to
        /// be adjusted by the same amount.
        /// </summary>
        public int Messages { get; set; } = messages;
    }
}
