namespace sylaRix.Telegram;

/// <summary>The links an alert offers for a listing: view it, check it out, contact the seller.</summary>
internal readonly record struct AlertLinks(string View, string Checkout, string Contact);
