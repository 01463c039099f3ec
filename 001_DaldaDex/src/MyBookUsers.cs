/*
 * Caches user records from dbo.PTM_MyBookUser in a static list and serves lookups by ID, name and
 * IMEI number from it. DownLoad and DL_MB replace the list from the server; DL_MB also drops IDs
 * starting with '100', and both set mDataDL on success. UL_All rewrites the table from the live
 * users in the list, in batches of at most 100 rows inside one SqlTransaction. IDs form two
 * levels: three-character IDs are groups, and six-character IDs are users whose first three
 * characters name their group. xPopTV builds this into a tree that MBPrjUsers.xPopTV relies on,
 * and xSendMail emails a file to a user's first address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Data;
using Microsoft.Data.SqlClient;
using CQBClasses;


namespace DaldaDex
{
    public class MyBookUsers
    {
        /// <summary>
        /// Set true after a download finishes; nothing here resets it to false.
        /// </summary>
        public static bool mDataDL = false;

        /// <summary>
        /// Shared by every method here. The downloads replace it with a new list, and AddRange
        /// clears and refills it.
        /// </summary>
        private static List<MBUser> mLst = new List<MBUser>();

        //................................................................................
        // UpLoad
        //....................
        public static bool UL_All(SqlConnection DBMBConn)
        {
            // Any failure returns false; the delete and any batches already inserted are rolled
            // back, since one transaction wraps these commands.
            SqlTransaction xTran = null;
            try
            {
                // The connection must already be open. Every command below carries xTran, which
                // SqlClient requires while a SqlTransaction is pending on the connection.
                xTran = DBMBConn.BeginTransaction();
                // delete all users from MB
                new SqlCommand("DELETE FROM dbo.PTM_MyBookUser ", DBMBConn, xTran).ExecuteNonQuery();
                
                int xi = 0;
                int xFactor = 0;

                // Only live users (xIsLive == 1) are written back, so non-live users in the cache
                // disappear from the table.
                List<MBUser> xLst2 = mLst.FindAll(p => p.xIsLive == 1);
                int xc = xLst2.Count;
                // Batches the same way as MBPrjUsers.ActualDBUpLoad. With 250 live users the
                // passes cover indices 0-99, 100-199 and 200-299; the last inserts 50 rows and
                // leaves xi at 299, ending the loop. With no live users one empty pass sends no
                // insert, and the commit leaves the table empty.
                do
                {
                    bool xAny = false;
                    // add max 100 nos. per command
                    StringBuilder sb = new StringBuilder();
                    // A new command per batch lets parameter names restart at 0. 100 rows × 8
                    // parameters = 800, under SQL Server's 2100-parameter limit.
                    SqlCommand xComm = new SqlCommand { Connection = DBMBConn, Transaction = xTran, CommandType = CommandType.Text };
                    for (int xj = 0; xj < 100; xj++)
                    {
                        xi = (xFactor * 100) + xj;
                        if (xi < xc)
                        {
                            // xPassword is written as the literal '-' and xIsLive as 1 for every
                            // row. The placeholders follow the order of the column list in the
                            // INSERT below.
                            sb.Append(",(@ID" + xj + ",@Name" + xj 
                                        + ",'-',1,@EmailID1" + xj
                                        + ",@EmailID2" + xj 
                                        + ",@IMEINo1" + xj 
                                        + ",@IMEINo2" + xj
                                        + ",@MobileNo1" + xj 
                                        + ",@MobileNo2" + xj 
                                        + " )"
                                        );
                            xAddParam(xComm, "@ID" + xj, xLst2[xi].xID);
                            xAddParam(xComm, "@Name" + xj, xLst2[xi].xName);
                            xAddParam(xComm, "@EmailID1" + xj, xLst2[xi].xEmailID1);
                            xAddParam(xComm, "@EmailID2" + xj, xLst2[xi].xEmailID2);
                            xAddParam(xComm, "@IMEINo1" + xj, xLst2[xi].xIMEINo1);
                            xAddParam(xComm, "@IMEINo2" + xj, xLst2[xi].xIMEINo2);
                            xAddParam(xComm, "@MobileNo1" + xj, xLst2[xi].xMobileNo1);
                            xAddParam(xComm, "@MobileNo2" + xj, xLst2[xi].xMobileNo2);
                            xAny = true;
                        }
                    } //xj

                    xFactor += 1;
                    if (xAny)
                    {
                        // remove 1st comma in sb.
                        String xcmd = "INSERT INTO dbo.PTM_MyBookUser (xID,xName,xPassword,xIsLive,xEmailID1,xEmailID2,xIMEINo1,xIMEINo2,xMobileNo1,xMobileNo2) VALUES" + sb.ToString().Substring(1);
                        xComm.CommandText = xcmd;
                        xComm.ExecuteNonQuery();
                    }
                } while (xi < xc);

                // Reached only when every batch succeeded; the delete and all inserts become
                // visible together.
                xTran.Commit();
                return true;
            }
            catch
            {
                // xTran is null if BeginTransaction itself threw. A failing rollback is ignored,
                // so the method still returns false.
                try { xTran?.Rollback(); } catch { }
                return false;
            }
        }

        private static void xAddParam(SqlCommand xComm, String xParamName, String xValue)
        {
            // Null maps to an empty string because AddWithValue with a null value sends no value,
            // and the insert would fail.
            xComm.Parameters.AddWithValue(xParamName, xValue ?? "");
        }

        //..........................................
        // xActual DBDownLoad
        //.........................
        public static List<MBUser> ActualDBDownLoad(SqlDataReader oReader)
        {

            // Each text column is trimmed, and a NULL becomes an empty string. xIsLive is parsed
            // from its text with Convert.ToInt16, so a NULL or non-numeric value throws and the
            // catch returns an empty list, losing every row read so far.
            try
            {
                List<MBUser> xLst = new List<MBUser>();
                while (oReader.Read())
                {
                    MBUser xTrans = new MBUser();
                    xTrans.xID = oReader["xID"].ToString().Trim();
                    xTrans.xName = oReader["xName"].ToString().Trim();
                    xTrans.xPassword = oReader["xPassword"].ToString().Trim();
                    xTrans.xEmailID1 = oReader["xEmailID1"].ToString().Trim();
                    xTrans.xEmailID2 = oReader["xEmailID2"].ToString().Trim();
                    xTrans.xIMEINo1 = oReader["xIMEINo1"].ToString().Trim();
                    xTrans.xIMEINo2 = oReader["xIMEINo2"].ToString().Trim();
                    xTrans.xMobileNo1 = oReader["xMobileNo1"].ToString().Trim();
                    xTrans.xMobileNo2 = oReader["xMobileNo2"].ToString().Trim();
                    xTrans.xIsLive = Convert.ToInt16(oReader["xIsLive"].ToString());

                    xLst.Add(xTrans);
                } //while

                return xLst;
            }
            catch
            {
                return new List<MBUser>();
            }
        }

        //..........................................
        // DownLoad
        //.........................
        public static void DownLoad(SqlConnection DBMBConn)
        {
            try
            {
                // Cleared before the query, so a failure leaves an empty list and mDataDL
                // unchanged.
                mLst = new List<MBUser>();
                // fill mLst with Server values MB
                SqlCommand SComm01 = new SqlCommand("SELECT * FROM dbo.PTM_MyBookUser ", DBMBConn)
                {
                    CommandType = CommandType.Text
                };
                using (SqlDataReader oReader = SComm01.ExecuteReader())
                {
                    mLst = ActualDBDownLoad(oReader);
                } //using
                mDataDL = true;
            }
            catch
            {                
            }
        }

        //..........................................
        // xActual DL_MB
        //.........................
        public static void DL_MB(SqlConnection DBMBConn)
        {
            try
            {
                mLst = new List<MBUser>();
                // fill mLst with Server values MB
                SqlCommand SComm01 = new SqlCommand("SELECT * FROM dbo.PTM_MyBookUser ", DBMBConn)
                {
                    CommandType = CommandType.Text
                };
                using (SqlDataReader oReader = SComm01.ExecuteReader())
                {
                    // Substring(0,3) in the removal below throws for IDs shorter than three
                    // characters, and the catch then skips setting mDataDL.
                    mLst = ActualDBDownLoad(oReader);
                    // remove PR ids
                    mLst.RemoveAll(p => p.xID.Substring(0,3) == "100");
                } //using
                mDataDL = true;
            }
            catch
            {
            }
        }

        //..........................................
        // Add List 
        //.........................
        public static void AddRange(SqlConnection DBMBConn, List<MBUser> xLst)
        {
            try
            {
                // The cache is replaced even if the upload fails, and UL_All's true/false result
                // is not passed on.
                mLst.Clear();
                mLst.AddRange(xLst);
                UL_All(DBMBConn);
            }
            catch
            {
            }
        }

        //..........................................
        // xGet List 
        //.........................
        public static List<MBUser> xGetList()
        {
            try
            {
                // ToList returns a copy, so callers cannot change the cache through it.
                return mLst.ToList();
            }
            catch
            {
                return new List<MBUser>();
            }
        }

        //..........................................
        // xGet List 6 Char All
        //.........................
        public static List<MBUser> xGetList6All()
        {
            try
            {
                // Live six-character IDs only; MBPrjUsers.DownLoad uses this list to decide which
                // assignments to keep.
                return mLst.FindAll(p => p.xID.Length == 6 && p.xIsLive == 1).ToList(); ;
            }
            catch
            {
                return new List<MBUser>();
            }
        }

        //..........................................
        // xGetName From ID
        //......................
        public static bool xGetNameFromID(String xID, out String xName)
        {
            // xName is '-' whenever false is returned, and only live users match.
            xName = "-";

            try
            {
                MBUser xT = mLst.Find(p => p.xID == xID && p.xIsLive == 1);
                if (xT == null)
                {
                    return false;
                }
                xName = xT.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same lookup as the bool overload, returning '-' when no live user has this ID.
        /// </summary>
        public static String xGetNameFromID(String xID)
        {
            try
            {
                MBUser xT = mLst.Find(p => p.xID == xID && p.xIsLive == 1);
                if (xT == null)
                {
                    return "-";
                }
                return xT.xName;
            }
            catch
            {
                return "-";
            }
        }

        //..........................................
        // xGetID From Name
        //......................
        public static bool xGetIDFromName(String xName, out String xID)
        {
            // Only live users match, and the first with this exact name wins. xID is an empty
            // string when false is returned.
            xID = "";

            try
            {
                MBUser xT = mLst.Find(p => p.xName == xName && p.xIsLive == 1);
                if (xT == null)
                {
                    return false;
                }
                xID = xT.xID;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the bool overload, this matches users of any live status. It fills an empty cache
        /// through DL_MB first, and a cache filled that way lacks IDs starting with '100'. Returns
        /// '-' when nothing matches.
        /// </summary>
        public static String xGetIDFromName(SqlConnection DBMBConn, String xName)
        {
            try
            {
                // get users from MBConn if not DL
                if (mLst.Count == 0)
                {
                    DL_MB(DBMBConn);
                }
                var xT = mLst.Find(p => p.xName == xName);
                if (xT == null)
                {
                    return "-";
                }
                return xT.xID;
            }
            catch
            {
                return "-";
            }
        }


        //..........................................
        // xGetBy ID
        //.........................
        public static bool xGetByID(String xID, out MBUser xT)
        {
            // The out value starts as an empty MBUser, but Find returns null when no ID matches,
            // so on false the caller receives null. Live status is not checked.
            xT = new MBUser();

            try
            {
                // get value
                xT = mLst.Find(p => p.xID == xID);
                if (xT == null)
                {
                    // no value
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a new empty MBUser rather than null when the ID is missing; live status is not
        /// checked.
        /// </summary>
        public static MBUser xGetByID(String xID)
        {
            try
            {
                MBUser xT = mLst.Find(p => p.xID == xID);
                if (xT == null)
                {
                    // no value
                    return new MBUser();
                }
                return xT;
            }
            catch
            {
                return new MBUser();
            }
        }

        //..........................................
        // xGetBy Name
        //.........................
        public static bool xGetByName(String xName, out MBUser xUser)
        {
            // As in xGetByID, a missing name leaves xUser null when false is returned. The first
            // user with this name wins, regardless of status.
            xUser = new MBUser();

            try
            {
                // get value
                xUser = mLst.Find(p => p.xName == xName);
                if (xUser == null)
                {
                    // no value
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        //..........................................
        // xGetNameFromIMEIno
        //.........................
        public static String xGetNameFromIMEIno(String xIMEINo)
        {
            try
            {
                // Returns '-' for an empty cache or no match, but an empty string if the lookup
                // throws. The first user holding the number in either IMEI field wins.
                if(mLst.Count == 0)
                {
                    return "-";
                }
                MBUser xUser = mLst.Find(p => p.xIMEINo1 == xIMEINo || p.xIMEINo2 == xIMEINo);
                if (xUser == null)
                {
                    return "-";
                }
                return xUser.xName;
            }
            catch
            {
                return "";
            }
        }

        //..........................................
        // xPopTV
        //.........................
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();
                // Top-level nodes are all three-character IDs, live or not, sorted by name, keyed
                // by ID and shown as 'ID name'.
                List<MBUser> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xName).ToList();
                for (int xi = 0; xi < xLst3.Count; xi++)
                {
                    TreeNode xTNY3 = TV.Nodes.Add(xLst3[xi].xID, xLst3[xi].xID + " " + xLst3[xi].xName);
                    // Children are live six-character users whose first three characters equal the
                    // group ID, keyed by their full ID so MBPrjUsers.xPopTV can find them, e.g.
                    // 'ABC001' under 'ABC'. Six-character IDs with no matching group get no node.
                    List<MBUser> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0,3) == xLst3[xi].xID && p.xIsLive == 1).OrderBy(p => p.xName).ToList();
                    for (int xj = 0; xj < xLst6.Count; xj++)
                    {
                        xTNY3.Nodes.Add(xLst6[xj].xID, xLst6[xj].xName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown to the user, and the finally block still ends the update.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                TV.EndUpdate();
            }
        }



        // ......................................
        // Send Mail.
        // ......................................
        public static void xSendMail(MBUser xT, String xFileName)
        {
            try
            {
                // Nothing is sent unless BCFunctions.ConnectToServer returns true.
                if (BCFunctions.ConnectToServer() == true)
                {
                    SmtpClient SmtpServer = new SmtpClient();
                    SmtpServer.Port = Convert.ToInt32(GVar.Admin.CQEmailSender.xClientPortNo);
                    SmtpServer.Host = GVar.Admin.CQEmailSender.xClientHost;
                    SmtpServer.EnableSsl = GVar.Admin.CQEmailSender.EnableSsl;
                    // The setting is in seconds and SmtpClient expects milliseconds, so 30 becomes
                    // 30000.
                    SmtpServer.Timeout = GVar.Admin.CQEmailSender.Timeout * 1000;
                    SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
                    SmtpServer.Credentials = new NetworkCredential(GVar.Admin.CQEmailSender.xSenderEmailID, GVar.Admin.CQEmailSender.xPassword);

                    MailMessage xMail = new MailMessage();
                    xMail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure;
                    xMail.Headers.Add("Return-Receipt-To", "\"Project Mailer\" <noreply@mailer.example>");
                    xMail.Headers.Add("Disposition-Notification-To", "\"Project Mailer\" <noreply@mailer.example>");

                    xMail.From = new MailAddress("noreply@mailer.example");
                    // Only the first email address is used. A null or empty address throws, and
                    // the catch drops the message without notice.
                    xMail.To.Add(xT.xEmailID1);
                    xMail.IsBodyHtml = true;
                    xMail.Subject = "Project Status ( DO NOT REPLY )";
                    String xBody = "Please Find Attachment. ";
                    xMail.Body = xBody;
                    // attach file if it exists
                    if (File.Exists(xFileName))
                    {
                        // A missing file is not an error; the mail is then sent without an
                        // attachment.
                        Attachment attachment = new Attachment(xFileName);
                        xMail.Attachments.Add(attachment);
                    }

                    xMail.BodyEncoding = Encoding.UTF8;
                    // This replaces the OnSuccess | OnFailure value set above, so only failure
                    // notifications are requested.
                    xMail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

                    // Any send failure is swallowed by the empty catch, so the caller cannot tell
                    // whether the mail went out.
                    SmtpServer.Send(xMail);
                }
            }
            catch (Exception)
            {
            }
        }

    } //c
}
