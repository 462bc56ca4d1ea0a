using System.Diagnostics.CodeAnalysis;

namespace sylaRix.Telegram;

/// <summary>
/// The rows (<see cref="TelegramQueueEntry"/>) waiting for their turn onto Telegram, in the order they
/// arrived.
///
/// <para>Kept beside <see cref="TelegramSendPacer"/> (which measures the room rather than queueing for it)
/// so the first-in, first-out rule can be tested on its own.</para>
/// </summary>
/// <remarks>
/// Every member takes the queue's own lock.
/// </remarks>
internal sealed class TelegramSendQueue
{
    private readonly object _lock = new();

    /// <summary>Every item waiting to be sent, oldest first. Only ever touched with the lock above held.</summary>
    private readonly LinkedList<TelegramQueueEntry> _entries = new();

    /// <summary>
    /// How many times the queue has been emptied. Handed out with every item taken, so one that was already
    /// mid-post when the clear happened is not put back afterwards and sent.
    /// </summary>
    private int _clears;

    /// <summary>How many are waiting.</summary>
    public int Count
    {
        get
        {
            lock (_lock)
            {
                return _entries.Count;
            }
        }
    }
    
    public bool IsEmpty => Count == 0;

    /// <summary>Appends an entry to the tail of the queue.</summary>
    public void Enqueue(TelegramQueueEntry entry)
    {
        lock (_lock)
        {
            _entries.AddLast(entry);
        }
    }

    /// <summary>Takes the oldest entry and its ticket.</summary>
    public bool TryTake([MaybeNullWhen(false)] out TelegramQueueEntry entry, out int ticket)
    {
        lock (_lock)
        {
            // The ticket is read inside the lock, together with the take, so a Clear cannot land
            // between the two unnoticed.
            ticket = _clears;

            var first = _entries.First;
            if (first == null)
            {
                entry = null!;
                return false;
            }

            _entries.RemoveFirst();
            entry = first.Value;
            return true;
        }
    }

    /// <summary>
    /// Puts an item back at the head of the queue, so that it is retried before anything waiting behind it.
    /// </summary>
    /// <remarks>
    /// Returns <c>false</c> when <paramref name="ticket"/> is no longer current -- the queue was cleared
    /// while the item was being sent -- in which case the caller must drop it rather than resend.
    /// </remarks>
    public bool TryPutBack(TelegramQueueEntry entry, int ticket)
    {
        lock (_lock)
        {
            // Any Clear since the take has bumped _clears, so an item that was taken before the
            // clear can never come back.
            if (ticket != _clears) return false;

            // Added at the head and not the tail, so a retried item keeps its place ahead of later
            // arrivals and the order stays first-in, first-out.
            _entries.AddFirst(entry);
            return true;
        }
    }

    /// <summary>Empties the queue in one step.</summary>
    /// <returns>Everything that was waiting, oldest first.</returns>
    public IReadOnlyList<TelegramQueueEntry> Clear()
    {
        lock (_lock)
        {
            // Bumped before the entries are copied, under the same lock, so every ticket handed
            // out before this call goes stale.
            _clears++;

            // The entries are copied before the list is emptied, so the caller gets what was
            // dropped, oldest first.
            var cleared = _entries.ToList();
            _entries.Clear();
            return cleared;
        }
    }
}
