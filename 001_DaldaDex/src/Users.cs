/*
 * Keeps a static in-memory copy (mLst) of the rows in dbo.PTM_MyBookUser and maintains both the
 * copy and the table. Almost every write runs a parameterized command and then calls DownLoad,
 * which replaces mLst, so readers see the table as it was after the last write. IDs form a
 * two-level hierarchy: three-character IDs are groups, and six-character IDs are users whose first
 * three characters are their group's ID. xPopTV turns that hierarchy into TreeView nodes keyed by
 * ID, and later handlers read the selected node's Name back as an ID. Creating a user runs
 * AddUser, then ResetMoAppRegKey (to collect the existing keys), then User_Create, xAddUser and
 * UL_Master_Single. Most methods swallow exceptions and return a default value.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace DaldaDex
{
    /// <summary>
    /// Every member is static, so all callers share one cache. Methods that read mLst without
    /// calling DownLoad first see whatever the last refresh loaded.
    /// </summary>
    public class Users
    {
        /// <summary>
        /// Set to true only after a DownLoad finishes without throwing. No shown code sets it back
        /// to false.
        /// </summary>
        public static bool mDataDL = false;

        /// <summary>
        /// DownLoad replaces this list with a new instance, while AddRange clears and refills the
        /// same instance.
        /// </summary>
        private static List<MBUser> mLst = new List<MBUser>();

        /// <summary>
        /// Substitutes an empty string for null so that every parameter carries a value. A
        /// SqlParameter whose Value is null counts as not supplied, and the command would fail.
        /// </summary>
        private static SqlParameter xPrm(string xName, string xValue)
        {
            return new SqlParameter(xName, (object)xValue ?? "");
        }

        private static void xAddUserPrms(List<SqlParameter> xPrms, string n, MBUser xT, string xPW)
        {
            xPrms.Add(xPrm(n + "ID", xT.xID));
            xPrms.Add(xPrm(n + "Name", xT.xName));
            xPrms.Add(xPrm(n + "PW", xPW));
            xPrms.Add(xPrm(n + "EM1", xT.xEmailID1));
            xPrms.Add(xPrm(n + "EM2", xT.xEmailID2));
            xPrms.Add(xPrm(n + "IM1", xT.xIMEINo1));
            xPrms.Add(xPrm(n + "IM2", xT.xIMEINo2));
            xPrms.Add(xPrm(n + "MO1", xT.xMobileNo1));
            xPrms.Add(xPrm(n + "MO2", xT.xMobileNo2));
        }

        /// <summary>
        /// The connection must already be open. No SqlTransaction is attached, so the command runs
        /// inside whatever transaction a BEGIN TRANSACTION statement has opened on the same
        /// session.
        /// </summary>
        private static void ExeNonQueryP(SqlConnection xConn, string xStrSQL, params SqlParameter[] xPrms)
        {
            using (SqlCommand oCmd = new SqlCommand(xStrSQL, xConn))
            {
                oCmd.CommandType = CommandType.Text;
                oCmd.Parameters.AddRange(xPrms);
                oCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row as an int. When no row comes back,
        /// ExecuteScalar gives null and Convert.ToInt32 turns it into 0.
        /// </summary>
        private static int ExeScalerP(SqlConnection xConn, string xStrSQL, params SqlParameter[] xPrms)
        {
            using (SqlCommand oCmd = new SqlCommand(xStrSQL, xConn))
            {
                oCmd.CommandType = CommandType.Text;
                oCmd.Parameters.AddRange(xPrms);
                return Convert.ToInt32(oCmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Deleting by xID and then inserting works as an upsert keyed on the ID. The row is always
        /// written as live (xIsLive 1), and any failure is ignored without notice.
        /// </summary>
        public static void UL_Master_Single(SqlConnection DBCQMasterConn, MBUser xT)
        {
            try
            {
                ExeNonQueryP(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookUser WHERE xID = @ID ", xPrm("@ID", xT.xID));

                string q0 = "INSERT INTO dbo.PTM_MyBookUser (xID,xName,xPassword,xIsLive,xEmailID1,xEmailID2,xIMEINo1,xIMEINo2,xMobileNo1,xMobileNo2)";
                // The literal 1 in the xIsLive position means this path cannot store an inactive
                // user.
                string q1 = "@ID,@Name,@PW,1,@EM1,@EM2,@IM1,@IM2,@MO1,@MO2";
                q0 += " VALUES(" + q1 + ")";
                List<SqlParameter> xPrms = new List<SqlParameter>();
                xAddUserPrms(xPrms, "@", xT, xT.xPassword);
                ExeNonQueryP(DBCQMasterConn, q0, xPrms.ToArray());
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads every row into new MBUser objects and trims each text column. A DBNull column
        /// becomes an empty string through ToString. The reader stays open; the caller owns and
        /// disposes it.
        /// </summary>
        public static List<MBUser> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<MBUser> xLst = new List<MBUser>();

                while (oReader.Read())
                {
                    MBUser xT = new MBUser();
                    //     SELECT xID,xName,xPassword,xIsLive,xEmailID1,xEmailID2,xIMEINo1,xIMEINo2,xMobileNo1,xMobileNo2
                    xT.xID = oReader["xID"].ToString().Trim();
                    xT.xName = oReader["xName"].ToString().Trim();
                    xT.xPassword = oReader["xPassword"].ToString().Trim();
                    xT.xEmailID1 = oReader["xEmailID1"].ToString().Trim();
                    xT.xEmailID2 = oReader["xEmailID2"].ToString().Trim();
                    xT.xIMEINo1 = oReader["xIMEINo1"].ToString().Trim();
                    xT.xIMEINo2 = oReader["xIMEINo2"].ToString().Trim();
                    xT.xMobileNo1 = oReader["xMobileNo1"].ToString().Trim();
                    xT.xMobileNo2 = oReader["xMobileNo2"].ToString().Trim();

                    // xIsLive is parsed from its text form, for example "1" becomes 1. An empty or
                    // non-numeric value throws here, and the catch discards every row read so far
                    // by returning an empty list.
                    xT.xIsLive = Convert.ToInt16(oReader["xIsLive"].ToString());

                    xLst.Add(xT);
                }

                return xLst;
            }
            catch
            {
                return new List<MBUser>();
            }
        }

        /// <summary>
        /// Replaces the shared cache with the full table. The cache is emptied before the query
        /// runs, so if the query throws, mLst stays empty and mDataDL keeps its previous value.
        /// </summary>
        public static void DownLoad(SqlConnection DBCQMasterConn)
        {
            try
            {
                mLst = new List<MBUser>();

                // SELECT * works only as long as the table still exposes every column name that
                // ActualDBDownLoad reads.
                using (SqlCommand oCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookUser ", DBCQMasterConn))
                {
                    oCmd.CommandType = CommandType.Text;
                    using (SqlDataReader oReader = oCmd.ExecuteReader())
                    {
                        mLst = ActualDBDownLoad(oReader);
                    }
                }

                mDataDL = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes the given list the cache, then replaces the whole table with it through UL_Master.
        /// The boolean result of UL_Master is dropped.
        /// </summary>
        public static void AddRange(SqlConnection DBCQMasterConn, List<MBUser> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);

                UL_Master(DBCQMasterConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the table's contents with mLst inside one server-side transaction, keeping each
        /// row's own xIsLive. Rows go in batches of 100 per INSERT. Each row uses nine parameters,
        /// so a batch uses 900, which stays below the 2100-parameter limit per SQL Server command.
        /// Returns true after COMMIT, or false after ROLLBACK.
        /// </summary>
        public static bool UL_Master(SqlConnection DBCQMasterConn)
        {
            try
            {
                ExeNonQueryP(DBCQMasterConn, "BEGIN TRANSACTION");
                CQSQL.ExeNonQuery(DBCQMasterConn, "DELETE FROM dbo.PTM_MyBookUser", false);

                // k ends each pass as the last index tried, not the last row written, and the loop
                // condition depends on this. With 250 rows, passes end at k = 99, 199 and 299, and
                // the third pass inserts rows 200 to 249. With exactly 100 rows, the second pass
                // adds nothing, F0 stays false and no INSERT runs. With 0 rows, one empty pass
                // ends at k = 99.
                int k = 0;
                int mc = 0;
                do
                {
                    bool F0 = false;
                    StringBuilder q = new StringBuilder();
                    List<SqlParameter> xPrms = new List<SqlParameter>();
                    for (int ii = 0; ii < 100; ++ii)
                    {
                        k = mc * 100 + ii;

                        if (k < mLst.Count)
                        {
                            // Names restart at @r0_ in every batch, because each batch is a
                            // separate command. They only need to be unique within one statement.
                            string n = "@r" + ii.ToString() + "_";
                            // Each row tuple starts with a comma, and Substring(1) below strips
                            // the first one, leaving a valid VALUES list.
                            q.Append(",(" + n + "ID," + n + "Name," + n + "PW," + mLst[k].xIsLive.ToString() + "," + n + "EM1," + n + "EM2," + n + "IM1," + n + "IM2," + n + "MO1," + n + "MO2)");
                            xAddUserPrms(xPrms, n, mLst[k], mLst[k].xPassword);

                            F0 = true;
                        }

                    }

                    // Incrementing after the inner loop makes the next pass start at index mc *
                    // 100.
                    mc++;
                    if (F0)
                    {
                        string xStrSQL = "INSERT INTO dbo.PTM_MyBookUser (xID,xName,xPassword,xIsLive,xEmailID1,xEmailID2,xIMEINo1,xIMEINo2,xMobileNo1,xMobileNo2) VALUES" + q.ToString().Substring(1);
                        ExeNonQueryP(DBCQMasterConn, xStrSQL, xPrms.ToArray());
                    }

                } while (k < mLst.Count);

                ExeNonQueryP(DBCQMasterConn, "COMMIT TRANSACTION");
                return true;
            }
            catch
            {
                // This call sits inside the catch without its own try, so if the rollback throws,
                // the exception leaves the method.
                CQSQL.ExeNonQuery(DBCQMasterConn, "ROLLBACK TRANSACTION", false);
                return false;
            }
        }

        /// <summary>
        /// Same batching as UL_Master, but it writes to another connection, copies only live users,
        /// stores xIsLive as 1 and stores "-" as every password. The target table therefore never
        /// receives the cached passwords.
        /// </summary>
        public static bool UL_All(SqlConnection DBMBConn)
        {
            try
            {
                ExeNonQueryP(DBMBConn, "BEGIN TRANSACTION");
                CQSQL.ExeNonQuery(DBMBConn, "DELETE FROM dbo.PTM_MyBookUser ", false);

                int k = 0;
                int mc = 0;

                // Filtering happens before batching, so k and the 100-row passes index the
                // filtered list, not mLst.
                List<MBUser> xLst = mLst.FindAll(p => p.xIsLive == 1);

                do
                {
                    bool F0 = false;
                    StringBuilder q = new StringBuilder();
                    List<SqlParameter> xPrms = new List<SqlParameter>();
                    for (int ii = 0; ii < 100; ++ii)
                    {
                        k = mc * 100 + ii;

                        if (k < xLst.Count)
                        {
                            string n = "@r" + ii.ToString() + "_";
                            q.Append(",(" + n + "ID," + n + "Name," + n + "PW," + "1" + "," + n + "EM1," + n + "EM2," + n + "IM1," + n + "IM2," + n + "MO1," + n + "MO2 )");
                            xAddUserPrms(xPrms, n, xLst[k], "-");
                            F0 = true;
                        }

                    }

                    mc++;
                    if (F0)
                    {
                        string xStrSQL = "INSERT INTO dbo.PTM_MyBookUser (xID,xName,xPassword,xIsLive,xEmailID1,xEmailID2,xIMEINo1,xIMEINo2,xMobileNo1,xMobileNo2) VALUES" + q.ToString().Substring(1);
                        ExeNonQueryP(DBMBConn, xStrSQL, xPrms.ToArray());
                    }

                } while (k < xLst.Count);

                ExeNonQueryP(DBMBConn, "COMMIT TRANSACTION");
                return true;
            }
            catch
            {
                CQSQL.ExeNonQuery(DBMBConn, "ROLLBACK TRANSACTION", false);
                return false;
            }
        }

        /// <summary>
        /// Adds a group row with a new three-character ID. The cache is reloaded first so that the
        /// duplicate-name check sees the current table. The check ignores case and counts inactive
        /// rows too. After the insert and a second reload, the tree is rebuilt and the new group is
        /// selected.
        /// </summary>
        public static void xAddGrp(SqlConnection DBCQMasterConn, TextBox txtName, TreeView TV, String MoAppRegNo)
        {
            try
            {
                DownLoad(DBCQMasterConn);

                string xName = txtName.Text.Trim();
                if (xName == "")
                {
                    return;
                }

                if (mLst.Exists(P => P.xName.ToLower() == xName.ToLower()))
                {
                    MessageBox.Show("Duplicate Name");
                    return;
                }

                string xID = xGetNewID3();
                UL_Master_Single(DBCQMasterConn, new MBUser(xID, xName, "-", "-", MoAppRegNo, "-", "-", "-"));
                DownLoad(DBCQMasterConn);

                xPopTV(TV);
                
                // Root nodes are keyed by group ID in xPopTV. If the key is missing, the indexer
                // returns null and the selection is cleared.
                TV.SelectedNode =  TV.Nodes[xID];
            }
            catch
            {
            }
        }

        /// <summary>
        /// The name is normalized by xReviseDBName, then looked up in the cache as it stands.
        /// Callers such as AddUser reload it beforehand. A match on any row, live or not,
        /// reactivates that row and returns it, and the other arguments are ignored. Otherwise the
        /// new row is written and the reloaded object is returned. It returns null when the name is
        /// rejected or an exception occurs.
        /// </summary>
        public static MBUser xAddUser(SqlConnection DBCQMasterConn, string xID3, string xID6, string xPW, string xName, string xEmailID1, string xEmailID2, string xIMEINo1, string xMobileNo1, string xMobileNo2)
        {
            try
            {
                xName = xReviseDBName(xName);
                if (xName == "")
                {
                    MessageBox.Show("Invalid Name");
                    return null;
                }

                MBUser xUser = mLst.Find(P => P.xName.ToLower() == xName.ToLower());

                if (xUser != null)
                {
                    MessageBox.Show("User Previously Existed , Reactivating It.");
                    // LOWER on both sides matches the stored name in any case. Every row with that
                    // name is set live, not only the one found in the cache.
                    ExeNonQueryP(DBCQMasterConn, "UPDATE  dbo.PTM_MyBookUser SET xIsLive = '1' WHERE LOWER (xName) = @xName ", xPrm("@xName", xName.ToLower()));

                    DownLoad(DBCQMasterConn);

                    return mLst.Find(p => p.xID == xUser.xID);
                }

                // Blank email 1 and blank mobile numbers become "-". xEmailID2 and xIMEINo1 are
                // stored as given.
                if (xEmailID1.Trim() == "")
                {
                    xEmailID1 = "-";
                }

                if (xMobileNo1.Trim() == "")
                {
                    xMobileNo1 = "-";
                }

                if (xMobileNo2.Trim() == "")
                {
                    xMobileNo2 = "-";
                }

                // Any length other than six gets a generated ID under xID3. User_Create always
                // passes "-", so new users always take this branch.
                if (xID6.Length != 6)
                {
                    xID6 = xGetNewID6(xID3);
                }

                UL_Master_Single(DBCQMasterConn, new MBUser(xID6, xName, xEmailID1, xEmailID2, xIMEINo1, xMobileNo1, xMobileNo2, xPW));
                DownLoad(DBCQMasterConn);

                return mLst.Find(p => p.xID == xID6);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Upper-cases the name, then keeps only characters whose code point is in 64 to 90 or 48
        /// to 57, or equals 95. For example, "ab c-1" becomes "ABC1": 'A' (65), 'B' (66), 'C' (67)
        /// and '1' (49) are kept, while the space (32) and '-' (45) are dropped. A name with
        /// nothing kept returns "", which xAddUser rejects.
        /// </summary>
        private static string xReviseDBName(string xName)
        {
            string xStrRet = "";
            try
            {
                xName = xName.ToUpper();

                for (int i = 0; i < xName.Length; i++)
                {
                    // Substring(i, 1) takes a single UTF-16 unit. For a character outside the
                    // Basic Multilingual Plane this is a lone surrogate, ConvertToUtf32 throws,
                    // and the whole name comes back as "".
                    int c = char.ConvertToUtf32(xName.Substring(i, 1), 0);

                    if (c > 63 && c < 91 || c > 47 && c < 58 || c == 95)
                    {
                        xStrRet += xName.Substring(i, 1);
                    }
                }

                return xStrRet;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Only a completely empty first box is rejected. Whitespace passes the check and is stored
        /// as an empty string after trimming. The second address may be empty.
        /// </summary>
        public static void xUpdateEmailID(SqlConnection DBCQMasterConn, string xID6, TextBox txtEmailID1, TextBox txtEmailID2)
        {
            try
            {
                if (txtEmailID1.Text == "")
                {
                    MessageBox.Show("Invalid EmailID");
                    return;
                }

                string emailID1 = txtEmailID1.Text.Trim();
                string emailID2 = txtEmailID2.Text.Trim();

                ExeNonQueryP(DBCQMasterConn, "UPDATE dbo.PTM_MyBookUser SET xEmailID1 = @xEmailID1 , xEmailID2 = @xEmailID2  WHERE xID = @xID ", xPrm("@xEmailID1", emailID1), xPrm("@xEmailID2", emailID2), xPrm("@xID", xID6));
                DownLoad(DBCQMasterConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The new name is not normalized, unlike in xAddUser. If any row already has it, the
        /// method returns silently; whether that comparison ignores case depends on the column's
        /// collation.
        /// </summary>
        public static void xUpdateName(SqlConnection DBCQMasterConn, string xID6, TextBox txtName)
        {
            try
            {
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show("Invalid EmailID");
                    return;
                }

                string xName = txtName.Text.Trim();

                if (ExeScalerP(DBCQMasterConn, "SELECT COUNT(xName) FROM dbo.PTM_MyBookUser WHERE xName = @xName", xPrm("@xName", xName)) > 0)
                {
                    return;
                }

                ExeNonQueryP(DBCQMasterConn, "UPDATE dbo.PTM_MyBookUser SET xName = @xName WHERE xID = @xID", xPrm("@xName", xName), xPrm("@xID", xID6));
                DownLoad(DBCQMasterConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The first number must be exactly 10 characters after trimming; only the length is
        /// checked. An empty second box is filled with the first number in the UI itself. The
        /// second number is not length-checked.
        /// </summary>
        public static void xUpdateMobileNo(SqlConnection DBCQMasterConn, string xID6, TextBox txtMobileNo1, TextBox txtMobileNo2)
        {
            try
            {
                if (txtMobileNo1.Text == "" || txtMobileNo1.Text.Trim().Length != 10)
                {
                    MessageBox.Show("Invalid MobileNo No");
                    return;
                }

                if (txtMobileNo2.Text == "")
                {
                    txtMobileNo2.Text = txtMobileNo1.Text;
                }

                string xMobileNo1 = txtMobileNo1.Text.Trim();
                string xMobileNo2 = txtMobileNo2.Text.Trim();


                ExeNonQueryP(DBCQMasterConn, "UPDATE dbo.PTM_MyBookUser SET xMobileNo1 = @xMobileNo1 , xMobileNo2 = @xMobileNo2  WHERE xID = @xID ", xPrm("@xMobileNo1", xMobileNo1), xPrm("@xMobileNo2", xMobileNo2), xPrm("@xID", xID6));
                DownLoad(DBCQMasterConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// xDL set to false lets callers that update many rows skip a full reload after each one.
        /// </summary>
        public static void xUpdatePassword(SqlConnection DBCQMasterConn, string xID, string xPW, bool xDL)
        {
            try
            {
                ExeNonQueryP(DBCQMasterConn, "UPDATE dbo.PTM_MyBookUser  SET xPassword = @xPassword WHERE xID = @xID ", xPrm("@xPassword", xPW), xPrm("@xID", xID));

                if (xDL)
                {
                    DownLoad(DBCQMasterConn);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The registration key is stored in the xIMEINo1 column, which is also what xPopInRev, the
        /// CSV export and the mail body read as the key.
        /// </summary>
        public static void xUpdateMoAppRegKey(SqlConnection DBCQMasterConn, string xID, string xMoAppRegKey)
        {
            try
            {
                ExeNonQueryP(DBCQMasterConn, "UPDATE dbo.PTM_MyBookUser  SET xIMEINo1 = @xIMEINo1 WHERE xID = @xID ", xPrm("@xIMEINo1", xMoAppRegKey), xPrm("@xID", xID));

                DownLoad(DBCQMasterConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes each cached password back in its own statement. Passing false avoids a reload per
        /// row, and the cache is left unchanged.
        /// </summary>
        public static void xUpdateAllPassword(SqlConnection DBCQMasterConn)
        {
            try
            {
                for (int i = 0; i < mLst.Count; ++i)
                {
                    xUpdatePassword(DBCQMasterConn, mLst[i].xID, mLst[i].xPassword, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A soft delete: the row stays, so its name can be reactivated by xAddUser and its ID
        /// still counts in xGetNewID3 and xGetNewID6.
        /// </summary>
        public static void xDeleteUser(SqlConnection DBCQMasterConn, string xUserID)
        {
            try
            {
                ExeNonQueryP(DBCQMasterConn, "UPDATE  dbo.PTM_MyBookUser SET xIsLive = '0' WHERE xID = @xID ", xPrm("@xID", xUserID));
                DownLoad(DBCQMasterConn);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns live users only. Groups and inactive users are left out; ResetMoAppRegKey builds
        /// its list of existing keys from this.
        /// </summary>
        public static List<MBUser> xGetList6All()
        {
            try
            {
                return mLst.FindAll(p => p.xID.Length == 6 && p.xIsLive == 1).ToList();
            }
            catch
            {
                return new List<MBUser>();
            }
        }

        /// <summary>
        /// Returns the highest numeric three-character ID plus one, or "101" when none exists; for
        /// example, "100" and "105" give "106". The first string-ordered sort is superseded by the
        /// numeric one. A non-numeric three-character ID makes Convert throw, and "" is returned.
        /// After "999" the result is "1000", which the length-3 filters do not treat as a group.
        /// </summary>
        private static string xGetNewID3()
        {
            try
            {
                int x;

                List<MBUser> xLst = mLst.FindAll(p => p.xID.Length == 3).OrderByDescending(p => p.xID).ToList();

                if (xLst.Count == 0)
                {
                    return "101";
                }

                xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();

                x = Convert.ToInt32(xLst[0].xID) + 1;

                return x.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the highest six-digit ID in the group plus one, or xID3 + "101" when the group
        /// has no users. For example, "102101" and "102104" give "102105". The increment applies to
        /// the whole number, so "102999" is followed by "103000", whose prefix is another group's.
        /// </summary>
        private static string xGetNewID6(string xID3)
        {
            try
            {
                int x;

                List<MBUser> xLst;

                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderByDescending(p => p.xID).ToList();

                if (xLst.Count == 0)
                {
                    return xID3 + "101";
                }

                xLst = xLst.OrderByDescending(p => Convert.ToInt32(p.xID)).ToList();

                x = Convert.ToInt32(xLst[0].xID) + 1;

                return x.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// On a miss, the out value is null, not the new MBUser created above, because Find's
        /// result overwrites it. Inactive users are found too.
        /// </summary>
        public static bool xGetByID(string xID, out MBUser xT)
        {
            xT = new MBUser();
            try
            {
                xT = mLst.Find(p => p.xID == xID);
                if (xT == null)
                {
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
        /// Exact, case-sensitive match that includes inactive rows. This differs from
        /// LiveNameExists, which ignores case and skips inactive rows.
        /// </summary>
        public static bool xGetByName(string xName, out MBUser xUser)
        {
            xUser = new MBUser();
            try
            {
                xUser = mLst.Find(p => p.xName == xName);
                if (xUser == null)
                {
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
        /// Only live users resolve. On a miss, xName keeps "-" and the method returns false.
        /// </summary>
        public static bool xGetNameFromID(string xID, out string xName)
        {
            xName = "-";
            try
            {
                MBUser xUser = mLst.Find(p => p.xID == xID && p.xIsLive == 1);
                if (xUser == null)
                {
                    return false;
                }
                xName = xUser.xName;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds root nodes for every three-character ID, live or not, ordered by name, with text
        /// "ID name" and key ID. Under each root it adds the live users whose ID starts with that
        /// group ID, keyed by ID and showing only the name. Users whose prefix matches no group are
        /// not shown. EndUpdate sits in finally so that redrawing resumes even after an error.
        /// </summary>
        public static void xPopTV(TreeView TV)
        {
            try
            {
                TV.BeginUpdate();
                TV.Nodes.Clear();

                List<MBUser> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xName).ToList();

                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xNode3 = TV.Nodes.Add(xLst3[i].xID, xLst3[i].xID + " " + xLst3[i].xName);

                    List<MBUser> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID && p.xIsLive == 1).OrderBy(p => p.xName).ToList();

                    for (int ii = 0; ii < xLst6.Count; ii++)
                    {
                        xNode3.Nodes.Add(xLst6[ii].xID, xLst6[ii].xName);
                    }
                }

                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                TV.EndUpdate();
            }
        }

        /// <summary>
        /// Acts only on level-1 nodes, which xPopTV creates for users, and reads the node's Name as
        /// the user ID. Group nodes and unknown IDs leave the boxes unchanged.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtName, TextBox txtEmailID1, TextBox txtEmailID2, TextBox txtIMEINo1, TextBox txtMobileNo1, TextBox txtMobileNo2, TextBox txtPW)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }

                if (TV.SelectedNode.Level == 0)
                {
                    return;
                }

                string xID6 = TV.SelectedNode.Name;

                MBUser xT = mLst.Find(p => p.xID == xID6);

                if (xT == null)
                {
                    return;
                }

                txtName.Text = xT.xName;
                txtEmailID1.Text = xT.xEmailID1;
                txtEmailID2.Text = xT.xEmailID2;
                txtIMEINo1.Text = xT.xIMEINo1;
                txtPW.Text = xT.xPassword;
                txtMobileNo1.Text = xT.xMobileNo1;
                txtMobileNo2.Text = xT.xMobileNo2;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ignores case and skips inactive rows. A deleted user's name therefore passes this check,
        /// and xAddUser then reactivates that row instead of creating a new one.
        /// </summary>
        public static bool LiveNameExists(string xName)
        {
            try
            {
                return mLst.Exists(p => p.xIsLive == 1 && p.xName.ToLower() == xName.ToLower());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds an 8-character string. It starts with "cq" (length 2), adds letters until the
        /// length is 4, adds "@", then adds digits until the length is 8; a result looks like
        /// "cqKP@372". GetInt32(21) returns 0 to 20 and GetInt32(8) returns 0 to 7, which match the
        /// lengths of the two pools.
        /// </summary>
        public static string xCreatePW()
        {
            try
            {
                string xPW = "cq";

                string strAlpha = "ABCDEFGHKLMNPQRSTWXYZ";
                string strNum = "23456789";

                Application.DoEvents();
                Thread.Sleep(1);

                do
                {
                    var x = RandomNumberGenerator.GetInt32(21);
                    xPW += strAlpha.Substring(x, 1);
                } while (xPW.Length < 4);

                xPW += "@";

                do
                {
                    var x = RandomNumberGenerator.GetInt32(8);
                    xPW += strNum.Substring(x, 1);
                } while (xPW.Length < 8);

                return xPW;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Produces eight digits, each from 1 to 8, because GetInt32(1, 9) excludes its upper
        /// bound. If the result is already in the list, it recurses until it finds an unused key.
        /// The list is not updated here; User_Create adds the key after the user is saved.
        /// </summary>
        public static string xCreateMoAppRegKey(List<string> xLstExRegNos)
        {
            try
            {
                string xStrRet = "";

                Application.DoEvents();
                Thread.Sleep(1);

                do
                {
                    var x = RandomNumberGenerator.GetInt32(1, 9);
                    xStrRet += x.ToString();

                } while (xStrRet.Length < 8);

                if (xLstExRegNos.Exists(p => p == xStrRet))
                {
                    xStrRet = xCreateMoAppRegKey(xLstExRegNos);
                }

                return xStrRet;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Sends the user's name, password and registration key to email 1, but only when
        /// BCFunctions.ConnectToServer returns true. SMTP settings come from
        /// GVar.Admin.CQEmailSender, and its Timeout is multiplied by 1000 because
        /// SmtpClient.Timeout is in milliseconds. Every failure is recorded as child nodes of
        /// xNodeLog rather than thrown.
        /// </summary>
        public static void xSendMail(MBUser xT, TreeNode xNodeLog)
        {
            try
            {
                if (BCFunctions.ConnectToServer())
                {
                    SmtpClient smtpClient = new SmtpClient();
                    smtpClient.Port = Convert.ToInt32(GVar.Admin.CQEmailSender.xClientPortNo);
                    smtpClient.Host = GVar.Admin.CQEmailSender.xClientHost;
                    smtpClient.EnableSsl = GVar.Admin.CQEmailSender.EnableSsl;
                    smtpClient.Timeout = GVar.Admin.CQEmailSender.Timeout * 1000;
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                    smtpClient.Credentials = new NetworkCredential(GVar.Admin.CQEmailSender.xSenderEmailID, GVar.Admin.CQEmailSender.xPassword);

                    MailMessage message = new MailMessage();
                    message.From = new MailAddress("noreply@mailer.example");
                    message.To.Add(xT.xEmailID1);
                    // With IsBodyHtml set, the "\n" sequences in the body do not render as line
                    // breaks.
                    message.IsBodyHtml = true;
                    message.Subject = "Reset Password ( DO NOT REPLY )";
                    string xBody = "UserName =" + xT.xName + "   \n    " +
                        "Password =" + xT.xPassword + "   \n      Reset Password As Soon As Possible    " +
                        " ; Mo App Registration Key = " + xT.xIMEINo1;
                    message.Body = xBody;
                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    message.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

                    smtpClient.Send(message);
                }
                else
                {
                    xNodeLog.Nodes.Add("Error Sending EMail " + xT.xName);
                }
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add("Error Sending EMail " + xT.xName);
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Mails a file to email 1. The attachment is added only if the file exists; otherwise the
        /// message goes out with the body alone. All errors are silently ignored.
        /// </summary>
        public static void xSendMail(MBUser xT, string xFileName)
        {
            try
            {
                if (BCFunctions.ConnectToServer())
                {
                    SmtpClient smtpClient = new SmtpClient();
                    smtpClient.Port = Convert.ToInt32(GVar.Admin.CQEmailSender.xClientPortNo);
                    smtpClient.Host = GVar.Admin.CQEmailSender.xClientHost;
                    smtpClient.EnableSsl = GVar.Admin.CQEmailSender.EnableSsl;
                    smtpClient.Timeout = GVar.Admin.CQEmailSender.Timeout * 1000;
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                    smtpClient.Credentials = new NetworkCredential(GVar.Admin.CQEmailSender.xSenderEmailID, GVar.Admin.CQEmailSender.xPassword);

                    MailMessage message = new MailMessage();

                    message.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure;
                    message.Headers.Add("Return-Receipt-To", "\"Mailer\" <noreply@mailer.example>");
                    message.Headers.Add("Disposition-Notification-To", "\"Mailer\" <noreply@mailer.example>");

                    message.From = new MailAddress("noreply@mailer.example");
                    message.To.Add(xT.xEmailID1);
                    message.IsBodyHtml = true;

                    message.Subject = "Project Status ( DO NOT REPLY )";
                    string xBody = "Please Find Attachment. ";
                    message.Body = xBody;
                    if (File.Exists(xFileName))
                    {
                        message.Attachments.Add(new Attachment(xFileName));
                    }

                    message.BodyEncoding = System.Text.Encoding.UTF8;
                    // This assignment replaces the OnSuccess | OnFailure value set above, so only
                    // failure notifications are requested.
                    message.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;

                    smtpClient.Send(message);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Posts one form-encoded request per stored number that is exactly 10 characters long, and
        /// logs each gateway response under xNodeLog. If the two numbers are equal, for example
        /// because xUpdateMobileNo copied the first into the second, the message is sent twice.
        /// </summary>
        public static void xSendSMS(MBUser xT, TreeNode xNodeLog)
        {
            try
            {
                string mobileNo_ = xT.xMobileNo1;
                string mobileNo__ = xT.xMobileNo2;

                string xMsg = "Your Login Username = " + xT.xName + " And Password =" + xT.xPassword + "   \n      Reset Password As Soon As Possible";

                if ((mobileNo_.Length != 10) && (mobileNo__.Length != 10))
                {
                    xNodeLog.Nodes.Add("Invalid Mobile No");
                    return;
                }

                List<string> xMobiles = new List<string>() { mobileNo_, mobileNo__ }.FindAll(p => p.Length == 10);

                for (var i = 0; i < xMobiles.Count; ++i)
                {
                    using (var client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";

                        // The SMS gateway (bhashsms.com) is pointed at this machine by the appSetting SmsGateway.
                        string url = System.Configuration.ConfigurationManager.AppSettings["SmsGateway"] ?? "http://bhashsms.com/api/sendmsg.php";

                        string data = "user=YOUR_SMS_USER&pass=YOUR_SMS_PASSWORD&sender=CQNPTM" +
                            "&phone=" + xMobiles[i] + 
                            "&text=" + xMsg + 
                            "&priority=ndnd&stype=normal";

                        string response1 = client.UploadString(url, data);

                        xNodeLog.Nodes.Add(response1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                xNodeLog.Nodes.Add("Error Sending SMS To " + xT.xName);
                xNodeLog.Nodes.Add(ex.Message);
            }
        }

        /// <summary>
        /// Issues a new registration key for the user selected in TVUser. The key must differ from
        /// every key in xLstExRegNos. It is saved and the cache reloaded, then the credentials are
        /// sent by mail (optional) and by SMS. Group nodes, an empty selection and a "No" answer
        /// end the method without changes.
        /// </summary>
        public static void ResetMoAppRegKey(SqlConnection DBConnCQMaster, List<string> xLstExRegNos, TreeView TVUser, TreeView TVLog, bool xSendEMail)
        {
            TVLog.Nodes.Clear();

            if (TVUser.SelectedNode == null)
            {
                return;
            }

            if (TVUser.SelectedNode.Level == 0)
            {
                return;
            }

            // The log header is added before the ID lookup and the confirmation, so an abandoned
            // request still leaves this node.
            TreeNode xNode = TVLog.Nodes.Add("Reset Mobile App Reg Key");

            string xID6 = TVUser.SelectedNode.Name;
            MBUser xT = new MBUser();
            if (!xGetByID(xID6, out xT))
            {
                return;
            }

            if (MessageBox.Show("Are You Sure, You Want To Change Mobile App Reg Key For :  " + xT.xName + " ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            try
            {
                // xT is the cached object from before the reload inside xUpdateMoAppRegKey.
                // Setting its key here is what lets the mail and the SMS carry the new value.
                xT.xIMEINo1 = xCreateMoAppRegKey(xLstExRegNos);
                xUpdateMoAppRegKey(DBConnCQMaster, xT.xID, xT.xIMEINo1);

                Application.DoEvents();

                if (xSendEMail)
                {
                    xSendMail(xT, xNode);
                }
                xSendSMS(xT, xNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a CSV file of every six-character user in the group, including inactive ones, to
        /// GVar.Path.Drive, with a timestamped name so that each export gets a new file. With xOpen
        /// set, the file is opened with the application the shell associates with .csv.
        /// </summary>
        public static bool xWriteToFile(string xID3, bool xOpen)
        {
            try
            {
                string xFileName = GVar.Path.Drive + "MyBook_Users_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                String ln;

                StringBuilder build = new StringBuilder();
                ln = "xName,xEmailID1,xEmailID2,xRegKey,xMobileNo1,xMobileNo2";
                build.AppendLine(ln);

                List<string> xLstID6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).Select(p => p.xID).ToList();

                for (int i = 0; i < xLstID6.Count; i++)
                {
                    MBUser xT = new MBUser();
                    xGetByID(xLstID6[i], out xT);
                    ln = xT.xName + "," + xT.xEmailID1 + "," + xT.xEmailID2 + "," + xT.xIMEINo1 + "," + xT.xMobileNo1 + "," + xT.xMobileNo2;
                    build.AppendLine(ln);
                }

                StreamWriter writer = new StreamWriter(xFileName);
                writer.Write(build);
                writer.Close();

                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }

                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reloads the cache and returns the keys of all live users. DownLoad swallows its own
        /// errors, so a failed reload yields an empty list rather than false.
        /// </summary>
        public static bool ResetMoAppRegKey(SqlConnection DBConnCQMaster, out List<string> xLstExRegNos)
        {
            xLstExRegNos = new List<string>();
            try
            {
                DownLoad(DBConnCQMaster);
                xLstExRegNos = xGetList6All().Select(p => p.xIMEINo1).ToList();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a user under the selected group, or under the parent group when a user node is
        /// selected. LstTxt must hold at least five entries, in the order name, email 1, email 2,
        /// mobile 1, mobile 2. On success, it rebuilds the tree, expands the group and selects the
        /// new user.
        /// </summary>
        public static bool AddUser(SqlConnection dbCQMasterConn, TreeView TVUser, TreeView TVUserLog, List<string> LstTxt, out MBUser xT)
        {
            xT = new MBUser();
            try
            {
                TreeNode xNodeLog = TVUserLog.Nodes.Add("Add User");
                if (TVUser.SelectedNode == null)
                {
                    MessageBox.Show("Select Group");
                    return false;
                }

                string xID3 = TVUser.SelectedNode.Name;

                if (TVUser.SelectedNode.Level == 1)
                {
                    xID3 = TVUser.SelectedNode.Parent.Name;
                }

                DownLoad(dbCQMasterConn);

                List<string> LstExRegNos = new List<string>();
                if (!Users.ResetMoAppRegKey(dbCQMasterConn, out LstExRegNos))
                {
                    return false;
                }

                // "-" as MoAppRegNo makes User_Create generate a new key that is unique against
                // LstExRegNos.
                if (!User_Create(dbCQMasterConn, LstExRegNos, xID3, LstTxt[0], LstTxt[1], LstTxt[2], ("-"), LstTxt[3], LstTxt[4], xNodeLog, out xT))
                {
                    return false;
                }

                xPopTV(TVUser);

                // The group is found by its key after the rebuild. A missing key returns null, and
                // the method reports failure even though the user was saved.
                TreeNode xNode3 = TVUser.Nodes[xID3];

                if (xNode3 == null)
                {
                    return false;
                }

                xNode3.Expand();

                TreeNode xNode6 = xNode3.Nodes[xT.xID];
                TVUser.SelectedNode = xNode6;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }


        }

        /// <summary>
        /// Checks the name against live users, generates a password and, when MoAppRegNo is "-", a
        /// key, then saves through xAddUser. This check compares the raw text, while xAddUser
        /// compares the normalized name. For example, "ab c" passes here when "ABC" is live, and
        /// xAddUser then returns the existing "ABC" row. On success, the key is added to
        /// xLstExRegNos so that later calls using the same list avoid it.
        /// </summary>
        public static bool User_Create(SqlConnection dbCQMasterConn, List<string> xLstExRegNos, string xID3, string xNewUserName, string xUserEmail1, string xUserEmail2, string MoAppRegNo, string xUserMobileNo1, string xUserMobileNo2, TreeNode xNodeLog, out MBUser xT)
        {
            xT = new MBUser();
            try
            {
                if (LiveNameExists(xNewUserName))
                {
                    xNodeLog.Nodes.Add(xNewUserName + " User Name In Use");
                    return false;
                }
                string xPW = xCreatePW();

                if (MoAppRegNo == "-")
                {
                    MoAppRegNo = xCreateMoAppRegKey(xLstExRegNos);
                }

                xT = xAddUser(dbCQMasterConn, xID3, "-", xPW, xNewUserName, xUserEmail1, xUserEmail2, MoAppRegNo, xUserMobileNo1, xUserMobileNo2);
                if (xT == null)
                {
                    xNodeLog.Nodes.Add(xNewUserName + " Error Creating User.");
                    return false;
                }

                xLstExRegNos.Add(MoAppRegNo);

                return true;
            }
            catch (Exception ex)
            {
                xNodeLog.Nodes.Add((ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Looks only at the cache, so the answer is only as current as the last DownLoad.
        /// </summary>
        public static bool WeUserExists()
        {
            try
            {

                return mLst.Exists(P => P.xID == "100100");
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Ensures group "100" and user "100100" exist. It returns 0 if the user was already in the
        /// freshly loaded cache, 1 after creating it and -1 on an exception. Both generated values
        /// come from xCreatePW, so each follows that 8-character pattern.
        /// </summary>
        public static int xAddWeUser(SqlConnection DBCQMasterConn, out MBUser T)
        {
            T = new MBUser();
            try
            {
                DownLoad(DBCQMasterConn);

                if (!mLst.Exists(P => P.xID == "100"))
                {
                    UL_Master_Single(DBCQMasterConn, new MBUser("100", "GrpWebUser",
"-", "-", "-", "-", "-", "-"));
                }

                if (mLst.Exists(P => P.xID == "100100"))
                {
                    return 0;
                }

                string xIMEINo1 = xCreatePW();
                string xPW = xCreatePW();
                T = new MBUser("100100", "WebUser",
                   "-", "-", xPW, "-", "-", xIMEINo1);

                UL_Master_Single(DBCQMasterConn, T);
                DownLoad(DBCQMasterConn);

                return 1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// The string form of xGetNameFromID. It returns "-" both when the ID is unknown and when
        /// the user is inactive.
        /// </summary>
        public static string xGetNameFromID(string xID)
        {
            try
            {
                MBUser U = mLst.Find(p => p.xID == xID && p.xIsLive == 1);
                if (U == null)
                {
                    return "-";
                }

                return U.xName;
            }
            catch
            {
                return "-";
            }

        }

        /// <summary>
        /// Loads the cache only when it is empty, so a cache that is populated but stale is used as
        /// is. The match is exact, case-sensitive and includes inactive rows, and "-" means not
        /// found.
        /// </summary>
        public static string xGetIDFromName(SqlConnection DBMBConn, string xName)
        {
            try
            {
                if (mLst.Count == 0)
                {
                    DownLoad(DBMBConn);
                }

                MBUser U = mLst.Find(p => p.xName == xName);
                if (U == null)
                {
                    return "-";
                }

                return U.xID;
            }
            catch
            {
                return "-";
            }
        }
    }
}
