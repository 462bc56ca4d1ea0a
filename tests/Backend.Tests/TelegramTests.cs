using sylaRix.Filters;
using sylaRix.Grid;
using sylaRix.Intl;
using sylaRix.Item;
using sylaRix.Search;
using sylaRix.Telegram;
using Xunit;

namespace Backend.Tests;

[Collection("stand-ins")]
public class TelegramTests(StandInsFixture fixture)
{
    private sealed class ManualClock : TimeProvider
    {
        public long Now;

        public override long TimestampFrequency => TimeSpan.TicksPerSecond;

        public override long GetTimestamp() => Now;

        public void Advance(TimeSpan span) => Now += span.Ticks;
    }

    [Fact]
    public async Task EachNewListingReachesTheChatOnceWithItsButtonsAtTelegramsPace()
    {
        var chat = new Random().Next(100000, 999999).ToString();
        using var sender = new TelegramSender("123456:TEST-token", StandInsFixture.Url, 20);
        CacheManager.ClearCache();
        var search = new ListingSearch(StandInsFixture.FindingClient, ResultsGrid.CreateTable(), new List<(XFilterClass, IFilterAction)>(), sender, chat, CountryProvider.GetEbaySite("United Kingdom"));

        // Five at once: more than the burst of three, and faster than the chat's one a second.
        Assert.Equal((5, 5), await search.RunAsync("lens"));
        Assert.Equal((5, 0), await search.RunAsync("lens"));
        for (var i = 0; i < 300 && fixture.Server.Telegram.Messages(chat).Count < 5; i++) await Task.Delay(100);
        await Task.Delay(1500);

        var messages = fixture.Server.Telegram.Messages(chat);
        Assert.Equal(5, messages.Count);
        Assert.Equal(5, messages.Select(m => m.Text).Distinct().Count());
        Assert.StartsWith("Canon EF 50mm f/1.8 STM Lens\n89.99 USD", messages[0].Text);
        Assert.Equal(new[]
        {
            "View=https://www.ebay.co.uk/itm/110000000001",
            "Check out=https://pay.ebay.co.uk/rxo?action=create&item=110000000001&quantity=1",
            "Contact seller=https://contact.ebay.co.uk/ws/eBayISAPI.dll?ShowSellerFAQ&iid=110000000001&requested=lens_corner",
        }, messages[0].Buttons);
    }

    [Fact]
    public void AGroupChatGetsItsBurstThenWaitsForItsRefill()
    {
        var clock = new ManualClock();
        var pacer = new TelegramSendPacer(clock);

        for (var i = 0; i < 3; i++)
        {
            Assert.True(pacer.TryAcquire("-100", 60, 1, out _));
            pacer.Settle(1);
        }

        Assert.False(pacer.TryAcquire("-100", 60, 1, out var wait));
        // A group refills (20 - 3) / 60 tokens a second.
        Assert.Equal(60.0 / 17, wait.Value.TotalSeconds, 3);
        clock.Advance(wait.Value);
        Assert.True(pacer.TryAcquire("-100", 60, 1, out _));

        Assert.False(pacer.TryAcquire("42", 0, 1, out var never));
        Assert.Null(never);
    }

    [Fact]
    public void ARateLimitPausesEveryChatForItsRetryAfter()
    {
        var clock = new ManualClock();
        var pacer = new TelegramSendPacer(clock);

        Assert.Equal(TimeSpan.FromSeconds(5), pacer.Pause(5));
        Assert.Equal(TimeSpan.FromSeconds(5), pacer.Pause(2));
        Assert.False(pacer.TryAcquire("42", 20, 1, out var wait));
        Assert.Equal(TimeSpan.FromSeconds(5), wait);

        clock.Advance(TimeSpan.FromSeconds(5));
        Assert.True(pacer.TryAcquire("42", 20, 1, out _));
        Assert.Equal(TimeSpan.FromSeconds(30), TelegramSendPacer.PauseFor(null));
        Assert.Equal(TimeSpan.FromHours(1), TelegramSendPacer.PauseFor(86400));
    }

    [Fact]
    public void AnEntryTakenBeforeAClearIsNotPutBack()
    {
        var queue = new TelegramSendQueue();
        var links = new AlertLinks("v", "c", "s");
        queue.Enqueue(new TelegramQueueEntry("1", "first", links));
        queue.Enqueue(new TelegramQueueEntry("1", "second", links));

        Assert.True(queue.TryTake(out var first, out var ticket));
        Assert.True(queue.TryPutBack(first, ticket));
        Assert.True(queue.TryTake(out var again, out ticket));
        Assert.Equal("first", again.Text);

        Assert.Single(queue.Clear());
        Assert.False(queue.TryPutBack(again, ticket));
        Assert.True(queue.IsEmpty);
    }
}
