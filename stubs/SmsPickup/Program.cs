// Stands in for the SMS gateway the program sends through (Users.xSendSMS): starts SmsPickupServer.
// Usage: SmsPickup.exe [host:port] [pickup folder]; without them appSettings Listen and PickupFolder
// (default 127.0.0.1:2527 and /tmp/DaldaDexSms).
using System;
using System.Configuration;
using System.Net;
using System.Threading;

namespace SmsPickup
{
    static class Program
    {
        static int Main(string[] args)
        {
            string xListen = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Listen"] ?? "127.0.0.1:2527";
            string xFolder = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["PickupFolder"] ?? "/tmp/DaldaDexSms";
            string[] xParts = xListen.Split(':');
            SmsPickupServer xServer = new SmsPickupServer(IPAddress.Parse(xParts[0]), xParts.Length > 1 ? int.Parse(xParts[1]) : 2527, xFolder);
            xServer.Start();
            Console.WriteLine("SMS gateway stand-in on http://" + xListen + "/, messages to " + xFolder);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
