namespace sylaRix.Telegram;

/// <summary>
/// A token bucket: a burst of up to <see cref="Capacity"/> sends, refilled at <see cref="RefillPerSecond"/>.
///
/// The bucket starts full, so the first burst of messages goes out immediately while a sustained stream
/// is held to the refill rate. The burst is bounded, so a long idle spell cannot bank an arbitrarily
/// large allowance.
///
/// <para>
/// Every member takes the bucket's lock, so it may be shared between threads. The refill is lazy --
/// time is credited when the next call asks -- so no timer thread is needed.
/// </para>
///
/// <para>
/// The bucket never refuses a send outright: <see cref="TimeUntilAvailable"/> says how long the caller
/// should wait, so a backlog is spaced out rather than dropped.
/// </para>
///
/// <para>
/// Time is read through the injected <see cref="TimeProvider"/>, so tests drive the clock instead of
/// sleeping.
/// </para>
/// </summary>
public sealed class TokenBucket
{
    /// <summary>
    /// Slack for floating-point error in the refill arithmetic, so it does not tip the bucket into
    /// asking for a wait it does not need.
    /// </summary>
    private const double Tolerance = 1e-9;

    private readonly TimeProvider _clock;
    private readonly object _lock = new();

    private double _capacity;
    private double _refillPerSecond;
    private double _tokens;
    private long _refilledAt;

    public TokenBucket(double capacity, double refillPerSecond, TimeProvider clock)
    {
        _clock = clock;
        _capacity = Math.Max(0, capacity);
        _refillPerSecond = Math.Max(0, refillPerSecond);
        _tokens = _capacity;
        _refilledAt = clock.GetTimestamp();
    }

    /// <summary>The most tokens the bucket will ever hold, i.e. the largest burst it grants.</summary>
    public double Capacity
    {
        get
        {
            lock (_lock) return _capacity;
        }
    }

    /// <summary>Tokens credited per second; zero means the bucket only ever drains.</summary>
    public double RefillPerSecond
    {
        get
        {
            lock (_lock) return _refillPerSecond;
        }
    }

    /// <summary>Tokens currently available, after crediting any refill that has accrued.</summary>
    public double AvailableTokens
    {
        get
        {
            lock (_lock)
            {
                Refill();
                return _tokens;
            }
        }
    }

    /// <summary>
    /// Takes <paramref name="amount"/> tokens when available; otherwise takes nothing and returns
    /// <c>false</c>. Never blocks.
    /// </summary>
    public bool TryConsume(int amount)
    {
        lock (_lock)
        {
            Refill();

            // Needed clips the request to capacity, so asking for more than the bucket holds
            // succeeds once it is full, and still takes the whole amount; the balance may then go
            // negative.
            if (_capacity <= 0 || _tokens + Tolerance < Needed(amount))
            {
                return false;
            }

            _tokens -= amount;
            return true;
        }
    }

    /// <summary>
    /// Hands tokens back, for sends that were charged but did not go out. Never overfills.
    /// </summary>
    public void Refund(int amount)
    {
        if (amount <= 0) return;

        lock (_lock)
        {
            Refill();
            // Clipped to capacity, so a refund never lets the next burst grow beyond the bucket's
            // size.
            _tokens = Math.Min(_capacity, _tokens + amount);
        }
    }

    /// <summary>
    /// Takes <paramref name="amount"/> tokens unconditionally -- what <see cref="TelegramSendPacer.Settle"/>
    /// charges when more messages were sent than were granted. The balance may run negative.
    /// </summary>
    public void Charge(int amount)
    {
        if (amount <= 0) return;

        lock (_lock)
        {
            Refill();
            // No clamp here, so a negative balance holds back later sends until the refill makes
            // up the debt.
            _tokens -= amount;
        }
    }

    /// <summary>
    /// How long until <paramref name="amount"/> tokens will be available, or <c>null</c> when they never
    /// will (no capacity or no refill configured).
    /// </summary>
    public TimeSpan? TimeUntilAvailable(int amount)
    {
        lock (_lock)
        {
            Refill();

            if (_capacity <= 0)
            {
                return null;
            }

            // Measured against the clipped amount, so a request larger than capacity waits only
            // until the bucket is full and not for ever.
            var deficit = Needed(amount) - _tokens;
            if (deficit <= Tolerance) return TimeSpan.Zero;

            if (_refillPerSecond <= 0)
            {
                return null;
            }

            // Rounded up to a whole tick, so a caller that wakes after this wait finds the tokens
            // there.
            return TimeSpan.FromTicks((long)Math.Ceiling(deficit / _refillPerSecond * TimeSpan.TicksPerSecond));
        }
    }

    /// <summary>
    /// Changes the budget in place, without losing the tokens already banked: crediting what the old rate
    /// earned first, then holding the balance to the new capacity.
    /// </summary>
    public void Reconfigure(double capacity, double refillPerSecond)
    {
        lock (_lock)
        {
            // The refill at the old rate is credited first, so the time that has passed is not
            // repriced at the new rate.
            Refill();
            _capacity = Math.Max(0, capacity);
            _refillPerSecond = Math.Max(0, refillPerSecond);
            _tokens = Math.Min(_tokens, _capacity);
        }
    }

    /// <summary>
    /// What to ask for: <paramref name="amount"/>, held to the bucket's own capacity so a request it can
    /// never meet waits for the most tokens it will ever have.
    /// </summary>
    private double Needed(int amount) => Math.Min(amount, _capacity);

    private void Refill()
    {
        var now = _clock.GetTimestamp();
        var earned = _clock.GetElapsedTime(_refilledAt, now);

        // The clock always advances, so time spent at capacity is not banked.
        _refilledAt = now;
        // Example: 0.5 tokens after 2 s at 1 a second with a capacity of 3 gives 2.5 tokens.
        _tokens = Math.Min(_capacity, _tokens + earned.TotalSeconds * _refillPerSecond);
    }
}
