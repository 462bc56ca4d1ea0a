namespace sylaRix.Telegram;

/// <summary>One alert waiting for its turn: the chat it goes to, its text and the listing's links.</summary>
internal sealed record TelegramQueueEntry(string ChatId, string Text, AlertLinks Links);
