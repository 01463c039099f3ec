// Stands in for the SMS gateway the program sends its messages through (Users.xSendSMS): listens on a loopback
// address for the gateway's request (an HTTP POST of a form: user, pass, sender, phone, text, ...) and writes each
// message into a pickup folder as a .sms file: "Phone:" and "Sender:" lines, a blank line, then the text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace SmsPickup
{
    /// <summary>
    /// Listens for HTTP requests on a loopback prefix and handles each one on a thread-pool thread;
    /// Request merges the body's and query string's form fields and, if phone and text are both
    /// present, writes the message under a .tmp name and then renames it to .sms.
    /// </summary>
    public class SmsPickupServer
    {
        readonly HttpListener mListener = new HttpListener();
        readonly string mFolder;

        public SmsPickupServer(IPAddress xAddress, int xPort, string xFolder)
        {
            if (!IPAddress.IsLoopback(xAddress)) throw new ArgumentException("The SMS stand-in listens on a loopback address only: " + xAddress);
            mListener.Prefixes.Add("http://" + xAddress + ":" + xPort + "/");
            mFolder = xFolder;
        }

        public void Start()
        {
            Directory.CreateDirectory(mFolder);
            mListener.Start();
            new Thread(Accept) { IsBackground = true, Name = "SmsPickup" }.Start();
        }

        public void Stop() { mListener.Stop(); }

        void Accept()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext xContext = mListener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Request(xContext));
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        void Request(HttpListenerContext xContext)
        {
            string xBody;
            using (StreamReader xIn = new StreamReader(xContext.Request.InputStream, Encoding.UTF8)) xBody = xIn.ReadToEnd();
            Dictionary<string, string> xForm = new Dictionary<string, string>();
            foreach (string xPair in (xBody + "&" + xContext.Request.Url.Query.TrimStart('?')).Split('&'))
            {
                int xEq = xPair.IndexOf('=');
                if (xEq > 0) xForm[Decode(xPair.Substring(0, xEq))] = Decode(xPair.Substring(xEq + 1));
            }
            string xReply;
            if (!xForm.ContainsKey("phone") || !xForm.ContainsKey("text")) { xContext.Response.StatusCode = 400; xReply = "Error : phone and text are needed"; }
            else
            {
                string xName = Guid.NewGuid().ToString("N") + ".sms";
                string xSender;
                xForm.TryGetValue("sender", out xSender);
                File.WriteAllText(Path.Combine(mFolder, xName + ".tmp"), "Phone: " + xForm["phone"] + "\r\nSender: " + xSender + "\r\n\r\n" + xForm["text"], new UTF8Encoding(false));
                File.Move(Path.Combine(mFolder, xName + ".tmp"), Path.Combine(mFolder, xName));
                xReply = "Message to " + xForm["phone"] + " queued as " + xName;
            }
            byte[] xBytes = Encoding.UTF8.GetBytes(xReply);
            xContext.Response.ContentType = "text/plain";
            xContext.Response.OutputStream.Write(xBytes, 0, xBytes.Length);
            xContext.Response.Close();
        }

        static string Decode(string xPart) { return Uri.UnescapeDataString(xPart.Replace('+', ' ')); }
    }
}
