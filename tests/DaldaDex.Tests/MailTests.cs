using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DrareRel;
using Microsoft.Data.SqlClient;
using SmtpPickup;
using Xunit;

namespace DaldaDex.Tests
{
    // The admin console's Users > Add (frmAdmin1.btnUserAdd_Click with "Send EMail" ticked): the new user's
    // credentials go out through the mail server of GVar.Admin.CQEmailSender (the mail stand-in here).
    public class MailTests
    {
        [Fact]
        public void AddedUserGetsTheCredentialsMail()
        {
            AdminTests.CreateDatabases();
            string xFolder = Path.Combine(Path.GetTempPath(), "mail-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            SmtpPickupServer xServer = new SmtpPickupServer(IPAddress.Loopback, 0, xFolder);
            xServer.Start();
            try
            {
                // App.config names the host and turns TLS off; the port is the free one the stand-in took.
                GVar.Admin.CQEmailSender.xClientPortNo = xServer.Port;
                string xName = "M" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
                TreeView TVUser = new TreeView(), TVUserLog = new TreeView();
                MBUser xT;
                using (SqlConnection dbCQMConn = new SqlConnection(GVar.ConnString.CQMaster))
                using (SqlConnection dbSerMasterConn = new SqlConnection(GVar.ConnString.ServerMaster))
                using (SqlConnection dbMBConn = new SqlConnection(GVar.ConnString.MB))
                {
                    dbCQMConn.Open();
                    dbSerMasterConn.Open();
                    dbMBConn.Open();
                    // Users > Add Group (btnUserAddGrp_Click) gives the group the user is added to.
                    List<string> xKeys;
                    Assert.True(Users.ResetMoAppRegKey(dbCQMConn, out xKeys));
                    Users.xAddGrp(dbCQMConn, new TextBox { Text = "G" + xName }, TVUser, Users.xCreateMoAppRegKey(xKeys));

                    List<string> xLs = new List<string> { xName, xName.ToLower() + "@mail.example", "-", "-", "-" };
                    Assert.True(Users.AddUser(dbCQMConn, TVUser, TVUserLog, xLs, out xT));
                    // User_Add_Role_LogIn up to the login, whose creation sends the mail.
                    CQSQL.ExeNonQuery(dbMBConn, "ALTER ROLE MBREADER DROP MEMBER [cq_" + xT.xName + "]", false);
                    LogIns.DropSingle(dbSerMasterConn, xT.xName);
                    TreeNode xNodeLog = TVUserLog.Nodes.Add("Roll And LogIn");
                    Assert.True(LogIns.Create(dbSerMasterConn, xT, xNodeLog, true));
                }

                string xMail = Directory.GetFiles(xFolder, "*.eml").Select(File.ReadAllText).Single(p => p.Contains("X-Receiver: " + xName.ToLower() + "@mail.example"));
                string xBody = xMail.Substring(xMail.IndexOf("\r\n\r\n") + 4).Trim();
                if (xMail.Contains("Content-Transfer-Encoding: base64")) xBody = Encoding.UTF8.GetString(Convert.FromBase64String(xBody.Replace("\r\n", "")));
                Assert.Contains("UserName =" + xName, xBody);
                Assert.Contains("Password =" + xT.xPassword, xBody);
            }
            finally { xServer.Stop(); }
        }
    }
}
