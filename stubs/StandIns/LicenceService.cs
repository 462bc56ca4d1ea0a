// Stand-in for the licence service: it refuses every request, naming the method it refused.
using System;

namespace StandIns
{
    public sealed class LicenceService
    {
        public const string RefusalCode = "403";

        public Reply Handle(string method)
        {
            Console.WriteLine("licence: refused " + method);
            return new Reply(200, "text/xml", "<rsp stat=\"fail\"><err code=\"" + RefusalCode +
                "\" msg=\"The licence service stand-in refuses every request (" + System.Security.SecurityElement.Escape(method) + ")\"/></rsp>");
        }
    }
}
