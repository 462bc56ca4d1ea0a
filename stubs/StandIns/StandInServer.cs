// The stand-ins' HTTP server on 127.0.0.1: routes each request to the stand-in whose path it names.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace StandIns
{
    public sealed class StandInServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public StandInServer(int port, string cataloguePath)
        {
            Finding = new FindingService(cataloguePath);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task.Run(Serve);
        }

        public FindingService Finding { get; }
        public LicenceService Licence { get; } = new LicenceService();
        public OAuthService OAuth { get; } = new OAuthService();
        public TelegramService Telegram { get; } = new TelegramService();

        public void Dispose() => listener.Close();

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();

            Reply reply;
            try
            {
                if (path.StartsWith("/services/search/FindingService")) reply = Finding.Handle(body, request.Headers["SOAPAction"]);
                else if (path.StartsWith("/Api/")) reply = Licence.Handle(request.QueryString["method"]);
                else if (path.StartsWith("/oauth/")) reply = OAuth.Handle(path.Substring(7), request, body);
                else if (path.StartsWith("/bot")) reply = Telegram.Handle(path, body);
                else reply = new Reply(404, "text/plain", "Not found");
            }
            catch (Exception ex)
            {
                Console.WriteLine("stand-ins: " + path + " failed: " + ex);
                reply = new Reply(500, "text/plain", ex.Message);
            }

            var bytes = Encoding.UTF8.GetBytes(reply.Body);
            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.ContentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    public sealed class Reply
    {
        public Reply(int status, string contentType, string body)
        {
            Status = status;
            ContentType = contentType;
            Body = body;
        }

        public int Status { get; }
        public string ContentType { get; }
        public string Body { get; }
    }
}
