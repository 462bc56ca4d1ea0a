// The stand-ins' process: serves every stand-in on http://127.0.0.1:PORT/ (5080 unless given)
// until it is stopped.
using System;
using System.IO;
using System.Threading;

namespace StandIns
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var catalogue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.xml");
            using (new StandInServer(port, catalogue))
            {
                Console.WriteLine("stand-ins listening on http://127.0.0.1:" + port + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
