// Stands in for the SMTP mail server the program sends through (smtp.gmail.com:587): starts SmtpPickupServer.
// Usage: SmtpPickup.exe [host:port] [pickup folder]; without them appSettings Listen and PickupFolder
// (default 127.0.0.1:2525 and /tmp/DaldaDexMail).
using System;
using System.Configuration;
using System.Net;
using System.Threading;

namespace SmtpPickup
{
    static class Program
    {
        static int Main(string[] args)
        {
            string xListen = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Listen"] ?? "127.0.0.1:2525";
            string xFolder = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["PickupFolder"] ?? "/tmp/DaldaDexMail";
            string[] xParts = xListen.Split(':');
            SmtpPickupServer xServer = new SmtpPickupServer(IPAddress.Parse(xParts[0]), xParts.Length > 1 ? int.Parse(xParts[1]) : 2525, xFolder);
            xServer.Start();
            Console.WriteLine("SMTP pickup stand-in on " + xParts[0] + ":" + xServer.Port + ", mails to " + xFolder);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
