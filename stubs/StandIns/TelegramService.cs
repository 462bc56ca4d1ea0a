// Stand-in for the Telegram Bot API: sendMessage delivers to a chat, keeps each chat's messages and
// prints them; past Telegram's limits (one a second in a private chat, twenty a minute in a group)
// it answers 429 with retry_after.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace StandIns
{
    public sealed class TelegramService
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, List<DeliveredMessage>> chats = new Dictionary<string, List<DeliveredMessage>>();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private int nextMessageId;

        /// <summary>The messages delivered to a chat, oldest first.</summary>
        public IReadOnlyList<DeliveredMessage> Messages(string chatId)
        {
            lock (sync) return chats.TryGetValue(chatId, out var list) ? list.ToList() : new List<DeliveredMessage>();
        }

        public Reply Handle(string path, string body)
        {
            if (!path.EndsWith("/sendMessage"))
                return Answer(404, "{\"ok\":false,\"error_code\":404,\"description\":\"Not Found\"}");

            var request = json.Deserialize<Dictionary<string, object>>(body);
            var chatId = Convert.ToString(request["chat_id"]);
            var text = Convert.ToString(request["text"]);
            var buttons = new List<string>();
            if (request.TryGetValue("reply_markup", out var markup) && markup is Dictionary<string, object> keyboard)
            {
                foreach (IEnumerable row in (IEnumerable)keyboard["inline_keyboard"])
                    foreach (Dictionary<string, object> button in row)
                        buttons.Add(button["text"] + "=" + button["url"]);
            }

            var isPrivate = long.TryParse(chatId, out var id) && id > 0;
            var now = DateTime.UtcNow;
            lock (sync)
            {
                if (!chats.TryGetValue(chatId, out var sent)) chats[chatId] = sent = new List<DeliveredMessage>();

                var wait = isPrivate
                    ? (sent.Count == 0 ? TimeSpan.Zero : sent[sent.Count - 1].At.AddSeconds(1) - now)
                    : (sent.Count(m => m.At > now.AddMinutes(-1)) < 20 ? TimeSpan.Zero : sent[sent.Count - 20].At.AddMinutes(1) - now);
                if (wait > TimeSpan.Zero)
                {
                    var retryAfter = (int)Math.Ceiling(wait.TotalSeconds);
                    Console.WriteLine("telegram: chat " + chatId + " too many requests, retry after " + retryAfter);
                    return Answer(429, "{\"ok\":false,\"error_code\":429,\"description\":\"Too Many Requests: retry after " + retryAfter + "\",\"parameters\":{\"retry_after\":" + retryAfter + "}}");
                }

                var message = new DeliveredMessage(++nextMessageId, now, text, buttons);
                sent.Add(message);
                Console.WriteLine("telegram: chat " + chatId + " <- " + text.Replace("\n", " | ") + " [" + string.Join(", ", buttons) + "]");
                return Answer(200, json.Serialize(new Dictionary<string, object>
                {
                    ["ok"] = true,
                    ["result"] = new Dictionary<string, object>
                    {
                        ["message_id"] = message.MessageId,
                        ["date"] = (long)(now - new DateTime(1970, 1, 1)).TotalSeconds,
                        ["chat"] = new Dictionary<string, object> { ["id"] = id, ["type"] = isPrivate ? "private" : "group" },
                        ["text"] = text,
                    },
                }));
            }
        }

        private static Reply Answer(int status, string body) => new Reply(status, "application/json", body);
    }

    public sealed class DeliveredMessage
    {
        public DeliveredMessage(int messageId, DateTime at, string text, IReadOnlyList<string> buttons)
        {
            MessageId = messageId;
            At = at;
            Text = text;
            Buttons = buttons;
        }

        public int MessageId { get; }
        public DateTime At { get; }
        public string Text { get; }

        /// <summary>Each button as "caption=url".</summary>
        public IReadOnlyList<string> Buttons { get; }
    }
}
