// Stands in for the SMTP mail server the program sends its mails through (smtp.gmail.com:587, GVar.Admin.CQEmailSender):
// listens on a loopback address, speaks the SMTP subset System.Net.Mail.SmtpClient uses without TLS (EHLO/HELO,
// AUTH LOGIN accepted, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT) and writes each message as an .eml file into
// a pickup folder, with X-Sender/X-Receiver lines as SmtpClient's own pickup delivery writes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpPickup
{
    /// <summary>
    /// Runs a small SMTP listener on a loopback address: Accept hands each TCP connection to a
    /// thread-pool Session, which keeps one envelope (sender, recipients) per connection. On DATA
    /// it puts X-Sender/X-Receiver lines before the message lines and saves the result under a .tmp
    /// name, then renames it to .eml.
    /// </summary>
    public class SmtpPickupServer
    {
        readonly TcpListener mListener;
        readonly string mFolder;

        public SmtpPickupServer(IPAddress xAddress, int xPort, string xFolder)
        {
            if (!IPAddress.IsLoopback(xAddress)) throw new ArgumentException("The mail stand-in listens on a loopback address only: " + xAddress);
            mListener = new TcpListener(xAddress, xPort);
            mFolder = xFolder;
        }

        /// <summary>The port listened on (the free one picked when 0 was given).</summary>
        public int Port { get { return ((IPEndPoint)mListener.LocalEndpoint).Port; } }

        public void Start()
        {
            Directory.CreateDirectory(mFolder);
            mListener.Start();
            new Thread(Accept) { IsBackground = true, Name = "SmtpPickup" }.Start();
        }

        public void Stop() { mListener.Stop(); }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient xClient = mListener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Session(xClient));
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Session(TcpClient xClient)
        {
            using (xClient)
            using (NetworkStream xStream = xClient.GetStream())
            {
                StreamReader xIn = new StreamReader(xStream, new UTF8Encoding(false));
                StreamWriter xOut = new StreamWriter(xStream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                string xFrom = null;
                List<string> xTo = new List<string>();
                xOut.WriteLine("220 localhost SMTP pickup stand-in ready");
                string xLine;
                while ((xLine = xIn.ReadLine()) != null)
                {
                    string xCmd = xLine.Length >= 4 ? xLine.Substring(0, 4).ToUpperInvariant() : xLine.ToUpperInvariant();
                    string xArg = xLine.Contains(":") ? xLine.Substring(xLine.IndexOf(':') + 1).Trim() : "";
                    if (xCmd == "EHLO") xOut.Write("250-localhost\r\n250-8BITMIME\r\n250 AUTH LOGIN\r\n");
                    else if (xCmd == "HELO" || xCmd == "NOOP") xOut.WriteLine("250 OK");
                    else if (xCmd == "AUTH")
                    {
                        // Any account is accepted: the user name and password are read and not checked.
                        string[] xParts = xLine.Split(' ');
                        // Whatever mechanism AUTH names, the reply is the LOGIN prompts and then
                        // success, unlike a real SMTP server, which rejects a mechanism it did not
                        // advertise with 504. A three-word AUTH line skips the user-name prompt.
                        if (xParts.Length < 3) { xOut.WriteLine("334 VXNlcm5hbWU6"); xIn.ReadLine(); }
                        xOut.WriteLine("334 UGFzc3dvcmQ6"); xIn.ReadLine();
                        xOut.WriteLine("235 Authentication successful");
                    }
                    else if (xCmd == "MAIL") { xFrom = Address(xArg); xTo.Clear(); xOut.WriteLine("250 OK"); }
                    else if (xCmd == "RCPT")
                    {
                        if (xFrom == null) xOut.WriteLine("503 MAIL FROM first");
                        else { xTo.Add(Address(xArg)); xOut.WriteLine("250 OK"); }
                    }
                    else if (xCmd == "DATA")
                    {
                        if (xTo.Count == 0) { xOut.WriteLine("503 RCPT TO first"); continue; }
                        xOut.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder xMsg = new StringBuilder();
                        xMsg.Append("X-Sender: ").Append(xFrom).Append("\r\n");
                        foreach (string xR in xTo) xMsg.Append("X-Receiver: ").Append(xR).Append("\r\n");
                        while ((xLine = xIn.ReadLine()) != null && xLine != ".")
                            xMsg.Append(xLine.StartsWith(".") ? xLine.Substring(1) : xLine).Append("\r\n");
                        if (xLine == null) break;
                        string xName = Guid.NewGuid().ToString("N") + ".eml";
                        File.WriteAllText(Path.Combine(mFolder, xName + ".tmp"), xMsg.ToString(), new UTF8Encoding(false));
                        File.Move(Path.Combine(mFolder, xName + ".tmp"), Path.Combine(mFolder, xName));
                        xFrom = null; xTo.Clear();
                        xOut.WriteLine("250 OK queued as " + xName);
                    }
                    else if (xCmd == "RSET") { xFrom = null; xTo.Clear(); xOut.WriteLine("250 OK"); }
                    else if (xCmd == "QUIT") { xOut.WriteLine("221 Bye"); break; }
                    else xOut.WriteLine("502 Command not implemented");
                }
            }
        }

        // "<a@b.c> BODY=8BITMIME" gives a@b.c.
        static string Address(string xArg)
        {
            int xStart = xArg.IndexOf('<'), xEnd = xArg.IndexOf('>');
            return xStart >= 0 && xEnd > xStart ? xArg.Substring(xStart + 1, xEnd - xStart - 1) : xArg.Split(' ')[0];
        }
    }
}
