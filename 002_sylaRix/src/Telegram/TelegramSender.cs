using global::Telegram.Bot;
using global::Telegram.Bot.Exceptions;
using global::Telegram.Bot.Types.ReplyMarkups;

namespace sylaRix.Telegram;

/// <summary>
/// Sends the queued alerts one at a time, at the pace <see cref="TelegramSendPacer"/> allows: an
/// entry the pacer refuses goes back to the head of the queue until the wait it names has passed,
/// and a rate limit answered by Telegram pauses every send for its retry_after.
/// </summary>
internal sealed class TelegramSender : IDisposable
{
    private readonly TelegramSendQueue _queue = new();
    private readonly TelegramSendPacer _pacer = new(TimeProvider.System);
    private readonly ITelegramBotClient _bot;
    private readonly int _maxMessagesPerMinute;
    private readonly SemaphoreSlim _arrived = new(0);
    private readonly CancellationTokenSource _closing = new();

    public TelegramSender(string botToken, string apiUrl, int maxMessagesPerMinute)
    {
        // The client retries no rate limit itself: the pacer answers them, for every chat.
        _bot = new TelegramBotClient(new TelegramBotClientOptions(botToken, apiUrl) { RetryCount = 0 });
        _maxMessagesPerMinute = maxMessagesPerMinute;
        Task.Run(RunAsync);
    }

    public void Enqueue(TelegramQueueEntry entry)
    {
        _queue.Enqueue(entry);
        _arrived.Release();
    }

    /// <summary>Drops what is waiting and stops sending.</summary>
    public void Dispose()
    {
        _queue.Clear();
        _closing.Cancel();
    }

    private async Task RunAsync()
    {
        try
        {
            while (!_closing.IsCancellationRequested)
            {
                if (!_queue.TryTake(out var entry, out var ticket))
                {
                    await _arrived.WaitAsync(_closing.Token);
                    continue;
                }

                if (!_pacer.TryAcquire(entry.ChatId, _maxMessagesPerMinute, 1, out var wait))
                {
                    if (wait is not { } delay)
                    {
                        Form1.Log.Warn("Telegram alert dropped, chat {0} has no sending budget: {1}", entry.ChatId, entry.Text);
                        continue;
                    }

                    _queue.TryPutBack(entry, ticket);
                    await Task.Delay(delay, _closing.Token);
                    continue;
                }

                await SendAsync(entry, ticket);
            }
        }
        catch (OperationCanceledException)
        {
        }
    }

    private async Task SendAsync(TelegramQueueEntry entry, int ticket)
    {
        try
        {
            await _bot.SendMessage(entry.ChatId, entry.Text, replyMarkup: new InlineKeyboardMarkup(new[]
            {
                InlineKeyboardButton.WithUrl("View", entry.Links.View),
                InlineKeyboardButton.WithUrl("Check out", entry.Links.Checkout),
                InlineKeyboardButton.WithUrl("Contact seller", entry.Links.Contact),
            }), cancellationToken: _closing.Token);
            _pacer.Settle(1);
        }
        catch (ApiRequestException ex) when (ex.ErrorCode == 429)
        {
            _pacer.Settle(0);
            var pause = _pacer.Pause(ex.Parameters?.RetryAfter);
            Form1.Log.Warn("Telegram rate limit: sends paused for {0}", pause);
            if (!_queue.TryPutBack(entry, ticket)) Form1.Log.Info("Telegram alert dropped, the queue was cleared: {0}", entry.Text);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _pacer.Settle(0);
            Form1.Log.Error(ex, "Telegram alert dropped: {0}", entry.Text);
        }
    }
}
