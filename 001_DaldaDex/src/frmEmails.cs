using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// Mails a file (a report written as CSV, ...) to the addresses ticked in the project's mail
    /// list (Emails, PTM_Email). It goes out through the program's mail account
    /// (GVar.Admin.CQEmailSender), as the user mails of Users do; a file that does not exist is left
    /// out and the mail goes without it. Below the list, groups and addresses are added to the mail list.
    /// </summary>
    public partial class frmEmails : Form
    {
        private readonly string mFileName;

        public frmEmails(string xFileName, string xFileType)
        {
            InitializeComponent();
            mFileName = xFileName ?? "";
            lblFile.Text = "File (" + xFileType + ") : " + mFileName + (File.Exists(mFileName) ? "" : "   (not found: sent without it)");
            txtSubject.Text = Path.GetFileNameWithoutExtension(mFileName);
            if (!string.IsNullOrEmpty(GVar.PTM.Prj.Name)) txtSubject.Text += " : " + GVar.PTM.Prj.Name;
            xPopEmails();
        }

        private void xPopEmails()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                Emails.DownLoad(DBConn);
                Emails.xPopTV(TVEmails);
                TVEmails.ExpandAll();
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Ticking a group ticks its addresses.
        /// </summary>
        private void TVEmails_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) return;
            foreach (TreeNode xN in e.Node.Nodes)
            {
                xN.Checked = e.Node.Checked;
            }
        }

        private List<string> xGetTickedAddresses()
        {
            List<string> xLst = new List<string>();
            foreach (TreeNode xGrp in TVEmails.Nodes)
            {
                foreach (TreeNode xN in xGrp.Nodes)
                {
                    if (!xN.Checked) continue;
                    Email xT = Emails.xGetByID(xN.Name);
                    if (xT != null && !string.IsNullOrWhiteSpace(xT.xEmailID) && !xLst.Contains(xT.xEmailID.Trim()))
                    {
                        xLst.Add(xT.xEmailID.Trim());
                    }
                }
            }
            return xLst;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            List<string> xTo = xGetTickedAddresses();
            if (xTo.Count == 0)
            {
                MessageBox.Show("Tick the addresses to send to", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                EmailSender xS = GVar.Admin.CQEmailSender;
                using (SmtpClient smtpClient = new SmtpClient(xS.xClientHost, xS.xClientPortNo))
                using (MailMessage message = new MailMessage())
                {
                    smtpClient.EnableSsl = xS.EnableSsl;
                    smtpClient.Timeout = xS.Timeout * 1000;
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.Credentials = new NetworkCredential(xS.xSenderEmailID, xS.xPassword);

                    message.From = new MailAddress(xS.xSenderEmailID);
                    foreach (string xAddress in xTo) message.To.Add(xAddress);
                    message.Subject = txtSubject.Text;
                    message.Body = txtBody.Text;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    if (File.Exists(mFileName)) message.Attachments.Add(new Attachment(mFileName));
                    smtpClient.Send(message);
                }
                MessageBox.Show("Mail sent to " + xTo.Count + " address(es)", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Mail not sent : " + ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            xEditEmails(DBConn => Emails.xAddGrClick(DBConn, TVEmails, txtName, txtEmailId));
        }

        /// <summary>
        /// Adds the name and address to the group picked in the list (or the group of the address picked).
        /// </summary>
        private void btnAddEmail_Click(object sender, EventArgs e)
        {
            if (TVEmails.SelectedNode == null || txtEmailId.Text.Trim() == "")
            {
                MessageBox.Show("Pick a group and enter the mail address", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string xID3 = TVEmails.SelectedNode.Name.Substring(0, 3);
            xEditEmails(DBConn => Emails.xAdd(DBConn, TVEmails, xID3, txtName.Text.Trim(), txtEmailId.Text.Trim()));
        }

        private void xEditEmails(Action<SqlConnection> xEdit)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                xEdit(DBConn);
                TVEmails.ExpandAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
