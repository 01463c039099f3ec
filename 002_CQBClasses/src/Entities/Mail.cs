using System;

namespace CQBClasses
{
    /// <summary>
    /// An address of the project's mail list (PTM_Email): id, name and mail address.
    /// </summary>
    [Serializable]
    public class Email
    {
        public string xID;
        public string xName;
        public string xEmailID;

        public Email() { }
    }

    /// <summary>
    /// A mail waiting to be sent to one address (PTM_ComposeMail), with an optional attachment path.
    /// </summary>
    [Serializable]
    public class ComposeMail
    {
        public string xEmailID;
        public string xSubject;
        public string xBody;
        public string xFilePath;

        public ComposeMail() { }

        public ComposeMail(string xxEmailID, string xxSubject, string xxBody, string xxFilePath)
        {
            xEmailID = xxEmailID;
            xSubject = xxSubject;
            xBody = xxBody;
            xFilePath = xxFilePath;
        }
    }

    /// <summary>
    /// A request to send mail for a dongle (licence key) number: subject, note, address and mobile number,
    /// whether a file goes with it and whether it has been sent (xStatus).
    /// </summary>
    [Serializable]
    public class SendEMailReq
    {
        public string xId;
        public int xDongleNo;
        public string xSubject;
        public string xNote;
        public string xEMailId;
        public string xMobileNo;
        public bool xAttachFile;
        public string xDate;
        public bool xStatus;

        public SendEMailReq() { }
    }

    /// <summary>
    /// A dongle (licence key) entry of the backup; callers read its name only.
    /// </summary>
    [Serializable]
    public class Dongle
    {
        public string xName;

        public Dongle() { }
    }

    /// <summary>
    /// The SMTP account the program sends its mails from (GVar.Admin.CQEmailSender): sender address and
    /// password, server host and port, timeout in seconds and whether SSL is used.
    /// </summary>
    public class EmailSender
    {
        public string xSenderEmailID;
        public string xPassword;
        public int xClientPortNo;
        public string xClientHost;
        public int Timeout;
        public bool EnableSsl;

        public EmailSender() { }

        public EmailSender(string xxSenderEmailID, string xxPassword, int xxClientPortNo, string xxClientHost, int xxTimeout, bool xxEnableSsl)
        {
            xSenderEmailID = xxSenderEmailID;
            xPassword = xxPassword;
            xClientPortNo = xxClientPortNo;
            xClientHost = xxClientHost;
            Timeout = xxTimeout;
            EnableSsl = xxEnableSsl;
            // The mail server the account names (smtp.gmail.com:587) is pointed at this machine by the
            // appSettings MailServer ("host:port") and MailServerSsl ("false" for a server without TLS).
            string xServer = System.Configuration.ConfigurationManager.AppSettings["MailServer"];
            if (!string.IsNullOrEmpty(xServer))
            {
                string[] xParts = xServer.Split(':');
                xClientHost = xParts[0].Trim();
                if (xParts.Length > 1) xClientPortNo = Convert.ToInt32(xParts[1].Trim());
                string xSsl = System.Configuration.ConfigurationManager.AppSettings["MailServerSsl"];
                if (!string.IsNullOrEmpty(xSsl)) EnableSsl = Convert.ToBoolean(xSsl);
            }
        }
    }
}
