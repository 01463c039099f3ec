/*
 * Keeps a static in-memory cache of user-to-form assignment rows that mirrors the table
 * dbo.PTM_MoApp_UserForm. Each row carries a user id, a form id and a type string. Loaders either
 * replace the whole cache or swap out only the rows for one form or one user. Writers delete rows
 * and reinsert them through SQL, and some of them also trim the cache. Report builders filter the
 * cache by type and compare it with submission records fetched from other classes, then write
 * Submitted/Not Submitted or Yes/No cells into DevExpress worksheets. TreeView helpers draw and
 * check nodes from the cache, and the Save methods write one row per checked user before reloading
 * everything with DownLoad, so the cache must be loaded before any report or tree method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Data.SqlClient;
using CQBClasses;
using System.Windows.Forms;
using System.IO;
using System.Data;
using DevExpress.Spreadsheet;
using System.Drawing;
using DevExpress.XtraEditors; 

namespace DaldaDex
{
    /// <summary>
    /// Has no instance state: every member is static and works on mLst and on the SqlConnection the
    /// caller passes in. Most failures are swallowed and turned into false, an empty list or no
    /// action, and a few methods show the exception text in a MessageBox.
    /// </summary>
    public class MoApp_UserForms
    {
        /// <summary>
        /// The shared cache that every report, tree and lookup method reads. DownLoad swaps in a
        /// new list instance. AddRange and the CSV readers clear it and refill it. DownLoadByForm
        /// and GetListByUser replace only a slice of it. Callers outside receive copies made with
        /// ToList, never this list.
        /// </summary>
        private static List<MoApp_UserForm> mLst = new List<MoApp_UserForm> { };

      

        #region DBCommands

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil. Every DELETE and INSERT
        /// in this class that is built by concatenation passes its values through here.
        /// </summary>
        private static string xSqlText(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts the rows in batches of 100 per INSERT statement. Every row in one call gets the
        /// same timestamp and the login user id. Returns false at the first batch that fails.
        /// Batches that ran before it stay in the table.
        /// </summary>
        public static bool ActualDBUpLoad(SqlConnection DBConn, List<MoApp_UserForm> xLst)
        {
            try
            {
                // Holds the index of the last slot tried, not the last row written, and the loop
                // test relies on that. With 250 rows the batches end at 99, 199 and 299; 299 ≥ 250
                // stops the loop after three INSERTs. With exactly 100 rows, a second pass runs up
                // to 199, appends nothing and sends no statement. With an empty list, one pass
                // appends nothing and the method returns true.
                int xRowNum = 0;
                // Counts batches, so batch j covers rows j*100 through j*100+99.
                int j = 0;

                // Computed once so every batch in this call stores the identical 14-character
                // yyyyMMddHHmmss value in xTimeStamp.
                String xDateTime = DateTime.Now.ToString("yyyyMMddHHmmss");

                do
                {
                    bool xIsUpdated = false;
                    String ComStr = new StringBuilder().ToString();

                    StringBuilder cSB = new StringBuilder();

                    for (int i = 0; i < 100; i++)
                    {
                        xRowNum = j * 100 + i;

                        if (xRowNum < xLst.Count)
                        {
                            MoApp_UserForm xT = xLst[xRowNum];

                            // Each tuple starts with a comma and lists the values in the same
                            // order as the column list on the INSERT below. xLogInUserId comes
                            // from the current login, not from the row.
                            cSB.Append(",('" + xSqlText(xT.xUserId) + "','" + xSqlText(xT.xFormId) + "','" + xSqlText(xT.xType) + "','" + xSqlText(xT.xUserName) + "','" + xSqlText(xT.xUserMobNo) + "','" + xSqlText(xT.xFormName) + "','" + xSqlText(xT.xUserType) + "','" + xSqlText(GVar.ConnString.UserID) + "','"+ xDateTime + "')");
                            xIsUpdated = true;
                        }
                    }
                    j++;

                    // Set only when this pass appended at least one tuple, which keeps the
                    // Substring(1) below from running on an empty builder.
                    if (xIsUpdated == true)
                    {
                        // Substring(1) drops the leading comma of the first tuple. For example,
                        // ",(a),(b)" becomes "(a),(b)" after VALUES.
                        ComStr = "INSERT INTO dbo.PTM_MoApp_UserForm (xUserId,xFormId,xType,xUserName,xUserMobNo,xFormName,xUserType,xLogInUserId,xTimeStamp) VALUES" + cSB.ToString().Substring(1);
                        // A false result ends the whole call here. Later rows are not attempted.
                        if (!CQSQL.ExeNonQuery(DBConn, ComStr, false)) { return false; }
                    }
                } while (xRowNum < xLst.Count);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads until the reader is exhausted. Columns are fetched by name, so the column order of
        /// SELECT * does not matter; xLogInUserId and xTimeStamp are not read. If any read throws,
        /// the rows gathered so far are discarded and an empty list is returned. The reader belongs
        /// to the caller, which disposes it.
        /// </summary>
        public static List<MoApp_UserForm> ActualDBDownLoad(SqlDataReader oReader)
        {
            try
            {
                List<MoApp_UserForm> mData = new List<MoApp_UserForm>();
                while (oReader.Read())
                {
                    MoApp_UserForm xT = new MoApp_UserForm();

                    // Only xUserId and xUserName are trimmed. The later == comparisons on user id
                    // therefore see the value without surrounding spaces, while form ids are
                    // compared exactly as stored.
                    xT.xUserId = oReader["xUserId"].ToString().Trim();
                    xT.xFormId = oReader["xFormId"].ToString();
                    xT.xType = oReader["xType"].ToString();
                    xT.xUserType = oReader["xUserType"].ToString();
                    xT.xUserName = oReader["xUserName"].ToString().Trim();
                    xT.xUserMobNo = oReader["xUserMobNo"].ToString();
                    xT.xFormName = oReader["xFormName"].ToString();
                 
                    mData.Add(xT);
                }
                return mData;
            }
            catch
            {
                return new List<MoApp_UserForm>();
            }
        }

        #endregion

        #region Helping  Methods

        /// <summary>
        /// Replaces the cache with xLst rather than appending to it, then rewrites the whole table
        /// through UpLoad. UpLoad's result is discarded, so a failed write leaves the cache holding
        /// rows the table does not have.
        /// </summary>
        public static void AddRange(SqlConnection DBConn, List<MoApp_UserForm> xLst)
        {
            try
            {
                mLst.Clear();

                mLst.AddRange(xLst);

                UpLoad(DBConn);
            }
            catch { }
        }

        /// <summary>
        /// Replaces the whole table with the cache. Every row of every type is deleted first, then
        /// mLst is reinserted. If mLst is empty, the table ends up empty. When an insert fails,
        /// the delete is rolled back and false is returned.
        /// </summary>
        public static bool UpLoad(SqlConnection DBConn)
        {
            try
            {
                // The transaction is opened as a T-SQL statement on the session, so the DELETE and
                // the batched INSERTs issued on DBConn afterwards run inside it until COMMIT or
                // ROLLBACK.
                new SqlCommand("BEGIN TRANSACTION", DBConn).ExecuteNonQuery();

                // The result of the DELETE is not checked. If any later insert batch fails, the
                // ROLLBACK below also undoes this delete.
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MoApp_UserForm", false);

                bool xDone = ActualDBUpLoad(DBConn, mLst);
                new SqlCommand(xDone ? "COMMIT TRANSACTION" : "ROLLBACK TRANSACTION", DBConn).ExecuteNonQuery();
                return xDone;
            }
            catch
            {
                // @@TRANCOUNT guards the rollback, so nothing is sent when no transaction is open,
                // for instance when BEGIN TRANSACTION itself failed. Errors during the rollback
                // are ignored so that false is still returned.
                try { new SqlCommand("IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION", DBConn).ExecuteNonQuery(); } catch { }
                return false;
            }
        }

        /// <summary>
        /// Deletes any existing row for this processor, form and type, then inserts one fresh row,
        /// so saving the same pair twice leaves one row. The two steps are not in a transaction,
        /// and neither step's result is checked. The cache is not touched; the Save methods reload
        /// it with DownLoad afterwards.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, Processor xProc, string xType, string xFormId, string xFormName, string xUserType)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MoApp_UserForm WHERE xUserId ='" + xSqlText(xProc.xID) + "' AND  xFormId = '" + xSqlText(xFormId) + "' AND xType = '" + xSqlText(xType) + "'", false);

                ActualDBUpLoad(DBConn, new List<MoApp_UserForm> { new MoApp_UserForm(xProc.xID, xFormId, xType, xProc.xName, xProc.xMobNo,xFormName,xUserType) });
            }
            catch { }
        }
                
        /// <summary>
        /// Removes every row of xType from the table, then inserts xLst as given. Rows in xLst of
        /// another type are inserted unchanged. There is no transaction, the insert result is
        /// ignored, and mLst is not updated.
        /// </summary>
        public static void UpLoadSingle(SqlConnection DBConn, string xType, List<MoApp_UserForm> xLst)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MoApp_UserForm WHERE  xType = '" + xSqlText(xType) + "'", false);

                ActualDBUpLoad(DBConn, xLst);
            }
            catch { }
        }

        /// <summary>
        /// Reloads the entire cache from the table and returns a copy. Because the cache is cleared
        /// first, any failure leaves mLst empty and returns an empty list. A failure inside
        /// ActualDBDownLoad does the same, since that method returns an empty list on error.
        /// </summary>
        public static List<MoApp_UserForm> DownLoad(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();


                string xCmdTxt;

                xCmdTxt = "SELECT * FROM dbo.PTM_MoApp_UserForm ";
               
                SqlCommand oCmd = new SqlCommand(xCmdTxt, DBConn);
                oCmd.CommandType = CommandType.Text;

                using (SqlDataReader oReader = oCmd.ExecuteReader())
                {
                    // Assigns a new list instance rather than filling the old one, which is fine
                    // because outside code only ever holds copies.
                    mLst = ActualDBDownLoad(oReader);

                }

                // ToList hands the caller a separate list, so adding to or removing from it does
                // not change mLst.
                return mLst.ToList();
            }
            catch
            {
                return new List<MoApp_UserForm>();
            }
        }

        /// <summary>
        /// Refreshes only the cached rows for one form and type: the matching rows are removed,
        /// re-queried with parameters and appended. Only the freshly read rows are returned. If the
        /// query fails after the removal, those rows stay missing from the cache until the next
        /// load.
        /// </summary>
        public static List<MoApp_UserForm> DownLoadByForm(SqlConnection DBConn, string xFormId, string xType)
        {
            try
            {
                mLst.RemoveAll(p => p.xFormId == xFormId && p.xType == xType);


                var cmdTxt = new StringBuilder();
                cmdTxt.Append("SELECT * FROM dbo.PTM_MoApp_UserForm WHERE xFormId = @xFormId AND xType = @xType");
                SqlCommand cmd = new SqlCommand(cmdTxt.ToString(), DBConn);
                cmd.CommandType = CommandType.Text;
                // A null argument is sent as an empty string because AddWithValue with null would
                // leave the parameter without a value.
                cmd.Parameters.AddWithValue("@xFormId", xFormId ?? "");
                cmd.Parameters.AddWithValue("@xType", xType ?? "");

                List<MoApp_UserForm> mLst2 = new List<MoApp_UserForm>();

                using (var reader = cmd.ExecuteReader())
                {
                    mLst2 = ActualDBDownLoad(reader);
                }

                mLst.AddRange(mLst2);

                return mLst2;
            }
            catch
            {
                return new List<MoApp_UserForm>();
            }
        }


        /// <summary>
        /// The removal below matches only form and type, while the query also filters on xUserType.
        /// After this call the cache holds, for this form and type, only the rows of the given user
        /// type.
        /// </summary>
        public static List<MoApp_UserForm> DownLoadByForm(SqlConnection DBConn, string xFormId, string xType, string xUserType)
        {
            try
            {
                mLst.RemoveAll(p => p.xFormId == xFormId && p.xType == xType);


                var cmdTxt = new StringBuilder();
                cmdTxt.Append("SELECT * FROM dbo.PTM_MoApp_UserForm WHERE xFormId = @xFormId AND xType = @xType AND xUserType = @xUserType");
                SqlCommand cmd = new SqlCommand(cmdTxt.ToString(), DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xFormId", xFormId ?? "");
                cmd.Parameters.AddWithValue("@xType", xType ?? "");
                cmd.Parameters.AddWithValue("@xUserType", xUserType ?? "");

                List<MoApp_UserForm> mLst2 = new List<MoApp_UserForm>();

                using (var reader = cmd.ExecuteReader())
                {
                    mLst2 = ActualDBDownLoad(reader);
                }

                mLst.AddRange(mLst2);

                return mLst2;
            }
            catch
            {
                return new List<MoApp_UserForm>();
            }
        }




        /// <summary>
        /// Deletes one assignment by user, form and type, in the table and then in the cache. The
        /// SQL result is ignored, so the cache row is removed even if the table delete returned
        /// false.
        /// </summary>
        public static void DeleteSingle(SqlConnection DBConn, string xUserID, string xType, string xFormId)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MoApp_UserForm WHERE xUserId ='" + xSqlText(xUserID) + "' AND  xFormId = '" + xSqlText(xFormId) + "' AND xType = '" + xSqlText(xType) + "'", false);

                mLst.RemoveAll(p => p.xUserId == xUserID && p.xFormId == xFormId && p.xType == xType);
            }
            catch { }
        }

        /// <summary>
        /// Removes every assignment of one form, type and user type, first from the table and then
        /// from the cache, using the same three conditions in both places.
        /// </summary>
        public static void DeleteByForm(SqlConnection DBConn, string xFormId, string xType, string xUserType)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MoApp_UserForm WHERE   xFormId = '" + xSqlText(xFormId) + "' AND xType = '" + xSqlText(xType) + "' AND xUserType = '" + xSqlText(xUserType) + "'", false);

                mLst.RemoveAll(p =>  p.xFormId == xFormId && p.xType == xType && p.xUserType == xUserType);
            }
            catch { }
        }

        /// <summary>
        /// Removes all of one user's assignments of a given type, in the table and in the cache.
        /// </summary>
        public static void DeleteByUser(SqlConnection DBConn, string xUserId, string xType)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MoApp_UserForm WHERE   xUserId = '" + xSqlText(xUserId) + "' AND xType = '" + xSqlText(xType) + "'", false);

                mLst.RemoveAll(p => p.xUserId == xUserId && p.xType == xType);
            }
            catch { }
        }

        /// <summary>
        /// Deletes the user's rows of this type whose form id is in xLstStyleID, in one statement.
        /// The cache is left as it is. An empty list leaves xStyleIDs empty, so Substring(1)
        /// throws, the catch swallows it and nothing is deleted.
        /// </summary>
        public static void DeleteStyleByUser(SqlConnection DBConn, List<string> xLstStyleID, string xUserID, string xType)
        {
            try
            {
                
                string xStyleIDs = "";
                for (int i=0;i < xLstStyleID.Count; i++)
                {
                    // Builds a quoted, comma-led list. For example, A and B give ",'A','B'", and
                    // the Substring(1) below turns that into "'A','B'" for the IN clause.
                    xStyleIDs = xStyleIDs + ",'" + xSqlText(xLstStyleID[i]) + "'";
                }

                CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_MoApp_UserForm WHERE xFormId IN(" + xStyleIDs.Substring(1)+ ") AND xUserId = '" + xSqlText(xUserID) + "' AND xType = '" + xSqlText(xType) + "'", false);
            }
            catch { }
        }


        /// <summary>
        /// Copies back into the main table the rows from dbo.xDel_PTM_MoApp_UserForm whose
        /// DelTimeStamp equals the argument. xUserType is not in the column list, so the restored
        /// rows take whatever the table supplies for that column. The cache is not updated.
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                string ComStr = "INSERT INTO dbo.PTM_MoApp_UserForm (xUserId,xFormId,xType,xUserName,xUserMobNo,xFormName,xLogInUserId,xTimeStamp)SELECT xUserId,xFormId,xType,xUserName,xUserMobNo,xFormName,xLogInUserId,xTimeStamp FROM dbo.xDel_PTM_MoApp_UserForm WHERE DelTimeStamp = '" + xSqlText(xDelTimeStamp) + "'";
                return CQSQL.ExeNonQuery(DBConn, ComStr, false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a new list built from the cache, so callers may filter or sort it without
        /// changing mLst.
        /// </summary>
        public  static  List<MoApp_UserForm> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<MoApp_UserForm>();
            }
        }

        /// <summary>
        /// Works like DownLoadByForm but keyed on user and type: the cached rows for that pair are
        /// dropped, re-read from the table and appended, and only the fresh rows are returned.
        /// PopDPRTVAllocatedForm uses it, so that tree always shows table data rather than cached
        /// data.
        /// </summary>
        public static List<MoApp_UserForm> GetListByUser(SqlConnection DBConn, string xUserID, string xType)
        {
            try
            {
                mLst.RemoveAll(p => p.xUserId == xUserID && p.xType == xType);

                var cmdTxt = new StringBuilder();
                cmdTxt.Append("SELECT * FROM dbo.PTM_MoApp_UserForm WHERE xUserId = @xUserId AND xType = @xType");
                SqlCommand cmd = new SqlCommand(cmdTxt.ToString(), DBConn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@xUserId", xUserID ?? "");
                cmd.Parameters.AddWithValue("@xType", xType ?? "");

                List<MoApp_UserForm> mLst2 = new List<MoApp_UserForm>();

                using (var reader = cmd.ExecuteReader())
                {
                    mLst2 = ActualDBDownLoad(reader);
                }

                mLst.AddRange(mLst2);

                return mLst2;
            }
            catch
            {
                return new List<MoApp_UserForm>();
            }
        }


        /// <summary>
        /// Takes the name from the first cached row with this user id, whatever its type. Any
        /// exception during the lookup yields an empty string.
        /// </summary>
        public static string xGetUSerName(string xUserID)
        {
            try
            {
                return mLst.Find(p => p.xUserId == xUserID).xUserName;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Takes the name from the first cached row with this form id, regardless of type or user.
        /// Any exception yields an empty string.
        /// </summary>
        public static string xGetFormName(string xFormID)
        {
            try
            {
                return mLst.Find(p => p.xFormId == xFormID).xFormName;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Builds a one-day status sheet for one type from the cache. There is one row per cached
        /// assignment, sorted by user id, and the form's tasks decide Submitted or Not Submitted.
        /// BeginUpdate is always paired with EndUpdate through the finally block. Any error is
        /// swallowed, leaving the rows written so far.
        /// </summary>
        public static void xPopWSDPRSubmission(IWorkbook xWB, string xDate, string xType)
        {
            try
            {
                xWB.BeginUpdate();

                if (!(xWB.Worksheets.Contains("DPR_Submission")))
                {
                    xWB.Worksheets.Add("DPR_Submission");
                }

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets["DPR_Submission"];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                // Clears what was on the reused sheet before so rows from an earlier, longer run
                // do not remain below the new ones.
                xWS.GetUsedRange().Clear();
                // Keeps the header row fixed while scrolling.
                xWS.FreezeRows(0);

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form";
                xRow1[2].Value = "Status";

                xWS.DefaultColumnWidth = 500;

                int xRowNum = 0;

                // Rows are grouped by user through the sort. Each row's position on the sheet is
                // its index in this list plus one, because row 0 is the header.
                List<MoApp_UserForm> xLst = mLst.FindAll(p =>  p.xType == xType).OrderBy(p => p.xUserId).ToList();

                List<Task> xLstTask = new List<Task> { };

                for (int i=0;i < xLst.Count;i++)
                {
                    xRowNum++;

                    xRow1 = xWS.Rows[xRowNum];

                    xRow1[0].Value = MyBookUsers.xGetNameFromID(xLst[i].xUserId);
                    
                    // Fetches the phase's tasks once for every row, with a null connection
                    // argument. A task counts as a submission only when its xDateFrom string
                    // equals xDate exactly, so xDate must be in the same format as the stored
                    // value.
                    xLstTask = MultiTasks.DL_Phase(null, xLst[i].xFormId).FindAll(p => p.xUserId == xLst[i].xUserId && p.xDateFrom == xDate);

                    xRow1[1].Value = Phases.xGetNameFromID(xLst[i].xFormId);

                    if (xLstTask.Count > 0)
                    {
                        // Only the status cell is coloured here, while the RT and DC sheets colour
                        // the whole row.
                        xRow1[2].Font.Color = Color.Green;
                        xRow1[2].Value = "Submitted";
                    }
                    else if (xLstTask.Count == 0)
                    {
                        xRow1[2].Font.Color = Color.Red;
                        xRow1[2].Value = "Not Submitted";
                    }
                }

            }
            catch 
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Builds a user-by-day matrix for cached type "P" assignments. Column A holds the user,
        /// column B the form, and each later column one day. With xMonth false the days run
        /// backwards from xDateFrom; with true they run forwards. For example, DayCount 3 from the
        /// 10th gives the 10th, 9th and 8th, or the 10th, 11th and 12th. Errors are shown in a
        /// MessageBox.
        /// </summary>
        public static void xPopWSDPRSubmission(SqlConnection DBConn, IWorkbook xWB, DateTime xDateFrom, int DayCount, bool xMonth)
        {
            try
            {
                xWB.BeginUpdate();

                DevExp.CheckWSExists(xWB, "DPR_Submission");

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets["DPR_Submission"];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form";

                int xRowNum = 0;

                List<MoApp_UserForm> xLstUserForm = mLst.FindAll(p => p.xType == "P").OrderBy(p => p.xUserId).ToList();
                
                for (int i = 0; i < xLstUserForm.Count; i++)
                {
                    xRowNum++;

                    xRow1 = xWS.Rows[xRowNum];

                    // The user id length picks the name source: 6 characters use MyBookUsers and 9
                    // use Processors. Any other length leaves the user cell empty.
                    if (xLstUserForm[i].xUserId.Length == 6)
                    {
                        xRow1[0].Value = MyBookUsers.xGetNameFromID(xLstUserForm[i].xUserId);
                    }
                    else if (xLstUserForm[i].xUserId.Length == 9)
                    {
                        xRow1[0].Value = Processors.xGetNameFromID(xLstUserForm[i].xUserId);
                    }

                    xRow1[1].Value = Phases.xGetNameFromID(xLstUserForm[i].xFormId);
                }


                // Issues one DL_Day_AllPhase query per day, so DayCount sets the number of round
                // trips.
                for (int i = 0; i < DayCount; i++)
                {
                    DateTime xDateRead = xDateFrom.AddDays(-1 * i);
                    if (xMonth) { xDateRead = xDateFrom.AddDays(i); }

                    // The offset of 2 skips the User and Form columns, so day i lands in column
                    // i+2.
                    DevExpress.Spreadsheet.Column xColumnDate = xWS.Columns[i + 2];
                    xColumnDate[0].Value = xDateRead.ToString("dd-MMM-yy");

                    List<Task> xLstTask = MultiTasks.DL_Day_AllPhase(DBConn, xDateRead.ToString("yyyyMMdd"));

                    for (int j = 0; j < xLstUserForm.Count; j++)
                    {
                        // Row j+1 lines up with the row written for xLstUserForm[j] above, because
                        // both loops walk the same sorted list. A cell is Yes when any task that
                        // day has this user and a phase id equal to the form id.
                        if (xLstTask.FindAll(p => p.xUserId == xLstUserForm[j].xUserId  && p.xPhaseID == xLstUserForm[j].xFormId).Count == 0)
                        {
                            xColumnDate[j + 1].Value = "No";
                            xColumnDate[j + 1].Font.Color = Color.Red;
                        }
                        else
                        {
                            xColumnDate[j + 1].Value = "Yes";
                            xColumnDate[j + 1].Font.Color = Color.Green;
                        }
                    }
                }

                xWS.Columns[0].Width = 400;
                xWS.Columns[1].Width = 400;

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the distinct task dates for one user and form on the named sheet, newest first,
        /// one row per date. The sort is on the date string, so it is chronological only when the
        /// stored format sorts as text.
        /// </summary>
        public static void xPopWSDPRSubDetails(IWorkbook xWB, string xWSName, List<Task> xLstTask, string xUserName, string xPhaseName)
        {
            try
            {
                xWB.BeginUpdate();

                if (!(xWB.Worksheets.Contains(xWSName)))
                {
                    xWB.Worksheets.Add(xWSName);
                }

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form";
                xRow1[2].Value = "DPR Date";

                xWS.DefaultColumnWidth = 500;

                int xRowNum = 0;

                xLstTask = xLstTask.OrderByDescending(p => p.xDateFrom).ToList();

                // Starts empty so the first task always opens a row. Because of the sort, equal
                // dates sit next to each other, so comparing each date with the previous one
                // removes every duplicate. For example, two tasks on one day and one on another
                // give two rows.
                string xDate = "";

                for (int i = 0; i < xLstTask.Count; i++)
                {
                    if (xDate != xLstTask[i].xDateFrom)
                    {
                        xRowNum++;

                        xRow1 = xWS.Rows[xRowNum];

                        xRow1[0].Value = xUserName;
                        xRow1[1].Value = xPhaseName;
                        xRow1[2].Value = xLstTask[i].xDateFrom;

                        xDate = xLstTask[i].xDateFrom;
                    }
                }

            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Builds a one-day status sheet of User, Form, Style and Status for one type. Each row
        /// queries the day's transfers for its form id and keeps only those by the same user. The
        /// Form column is resolved from the first six characters of the id, and the Style column
        /// from the full id. A form id shorter than six characters throws at that Substring, and
        /// the catch leaves the sheet filled only up to the previous row.
        /// </summary>
        public static void xPopWSRTSubmission(SqlConnection DBConn, IWorkbook xWB, string xDate, string xType)
        {
            try
            {
                xWB.BeginUpdate();

                if (!(xWB.Worksheets.Contains("RT_Submission")))
                {
                    xWB.Worksheets.Add("RT_Submission");
                }

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets["RT_Submission"];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form";
                xRow1[2].Value = "Style";
                xRow1[3].Value = "Status";

                xWS.DefaultColumnWidth = 500;

                int xRowNum = 0;

                List<MoApp_UserForm> xLst = mLst.FindAll(p => p.xType == xType).OrderBy(p => p.xUserId).ToList();

                List<ResTransfer> xLstTask = new List<ResTransfer> { };

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRowNum++;

                    xRow1 = xWS.Rows[xRowNum];

                    xRow1[0].Value = MyBookUsers.xGetNameFromID(xLst[i].xUserId);
                    
                    // A form id shorter than 9 characters is passed whole.
                    xLstTask = ResTransfers.DL_Day_Gen(DBConn, xLst[i].xFormId.Substring(0, Math.Min(9, xLst[i].xFormId.Length)), xDate).FindAll(p=>p.xUserId == xLst[i].xUserId);

                    xRow1[1].Value = RTFormDef36s.xGetNameFromID(xLst[i].xFormId.Substring(0, 6));
                    xRow1[2].Value = RTFormDef912s.xGetNameFromID(xLst[i].xFormId);

                    if (xLstTask.Count > 0)
                    {
                        // Colours the whole row, so user, form and style text take the status
                        // colour too.
                        xRow1.Font.Color = Color.Green;
                        xRow1[3].Value = "Submitted";
                    }
                    else if (xLstTask.Count == 0)
                    {
                        xRow1.Font.Color = Color.Red;
                        xRow1[3].Value = "Not Submitted";
                    }
                }

            }
            catch 
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the user-by-day matrix for cached type "R" assignments in the same layout as the
        /// DPR matrix. A day cell is Yes when that day's transfers contain one with the same user
        /// and an xStyleID equal to the full form id. A 6-character form id therefore matches only
        /// a transfer whose style id is exactly those six characters.
        /// </summary>
        public static void xPopWSRTSubmission(SqlConnection DBConn, IWorkbook xWB, DateTime xDateFrom, int DayCount, bool xMonth)
        {
            try
            {
                xWB.BeginUpdate();

                DevExp.CheckWSExists(xWB, "RT_Submission");
                
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets["RT_Submission"];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form";

                int xRowNum = 0;
                
                List<MoApp_UserForm> xLstUserForm = mLst.FindAll(p => p.xType == "R").OrderBy(p => p.xUserId).ToList();
                
                for (int i = 0; i < xLstUserForm.Count; i++)
                {
                    xRowNum++;

                    xRow1 = xWS.Rows[xRowNum];

                    xRow1[0].Value = MyBookUsers.xGetNameFromID(xLstUserForm[i].xUserId);

                    // A 9-character id is named through RTFormDef912s and a 6-character id through
                    // RTFormDef36s. Ids of any other length leave the Form cell empty.
                    if (xLstUserForm[i].xFormId.Length == 9)
                    {
                        xRow1[1].Value = RTFormDef912s.xGetNameFromID(xLstUserForm[i].xFormId);
                    }

                    if (xLstUserForm[i].xFormId.Length == 6)
                    {
                        xRow1[1].Value = RTFormDef36s.xGetNameFromID(xLstUserForm[i].xFormId);
                    }
                }


                for (int i = 0; i < DayCount; i++)
                {
                   

                    DateTime xDateRead = xDateFrom.AddDays(-1 * i);
                    if (xMonth) { xDateRead = xDateFrom.AddDays(i); }

                    DevExpress.Spreadsheet.Column xColumnDate = xWS.Columns[i + 2];
                    xColumnDate[0].Value = xDateRead.ToString("dd-MMM-yy");

                    // One DL_ALL_Day query per day, using the yyyyMMdd form of that day.
                    List<ResTransfer> xLstTask = ResTransfers.DL_ALL_Day(DBConn, xDateRead.ToString("yyyyMMdd"));

                    for (int j = 0; j < xLstUserForm.Count; j++)
                    {
                        if (xLstTask.FindAll(p => p.xUserId == xLstUserForm[j].xUserId && p.xStyleID == xLstUserForm[j].xFormId ).Count == 0)
                        {
                            xColumnDate[j + 1].Value = "No";
                            xColumnDate[j + 1].Font.Color = Color.Red;
                        }
                        else
                        {
                            xColumnDate[j + 1].Value = "Yes";
                            xColumnDate[j + 1].Font.Color = Color.Green;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Lists, newest first, the distinct dates on which one user made transfers for one style.
        /// Both names are first turned into ids; if either lookup fails the method returns early,
        /// and the finally block still calls EndUpdate. The sheet is named user_form from the two
        /// display names and is created when missing.
        /// </summary>
        public static void xPopWSRTSubDetails(SqlConnection DBConn, IWorkbook xWB, string xUserName, string xFormName)
        {
            try
            {
                xWB.BeginUpdate();

                string xUserID = "-";
                if (!MyBookUsers.xGetIDFromName(xUserName, out xUserID)) { return; }

                string xStyleID = "";
                if (!RTFormDef912s.xGetIDByName(xFormName, out xStyleID)) { return; }

                string xWSName = xUserName + "_" + xFormName;

                if (!(xWB.Worksheets.Contains(xWSName)))
                {
                    xWB.Worksheets.Add(xWSName);
                }

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form - Style";
                xRow1[2].Value = "RT Date";

                xWS.DefaultColumnWidth = 500;

                int xRowNum = 0;

                // Fetches every transfer for the style, then keeps only this user's, so filtering
                // by user happens in memory.
                List<ResTransfer> xLstTask = ResTransfers.DL_By_StyleID9(DBConn, xStyleID).FindAll(p=>p.xUserId == xUserID);

                xLstTask = xLstTask.OrderByDescending(p => p.xDate).ToList();

                string xDate = "";

                for (int i = 0; i < xLstTask.Count; i++)
                {
                    // The same consecutive-duplicate check as in xPopWSDPRSubDetails: after the
                    // descending sort, each date produces one row.
                    if (xDate != xLstTask[i].xDate)
                    {
                        xRowNum++;

                        xRow1 = xWS.Rows[xRowNum];

                        xRow1[0].Value = xUserName;
                        xRow1[1].Value = xFormName;
                        xRow1[2].Value = xLstTask[i].xDate;

                        xDate = xLstTask[i].xDate;
                    }
                }

            }
            catch 
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Builds a one-day status sheet for one type. The day's RDCData records are fetched once,
        /// before the loop, and each cached assignment is matched against them in memory. A record
        /// counts when its user equals the row's user and its xDCDefID6 equals the xID of the
        /// definition looked up from the form id.
        /// </summary>
        public static void xPopWSDCSubmission(SqlConnection DBConn, IWorkbook xWB, string xDate, string xType)
        {
            try
            {
                xWB.BeginUpdate();

                if (!(xWB.Worksheets.Contains("DC_Submission")))
                {
                    xWB.Worksheets.Add("DC_Submission");
                }

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets["DC_Submission"];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form";
                xRow1[2].Value = "Status";

                xWS.DefaultColumnWidth = 500;

                int xRowNum = 0;

                List<MoApp_UserForm> xLst = mLst.FindAll(p => p.xType == xType).OrderBy(p => p.xUserId).ToList();

                List<RDCData> xLstDCData = new List<RDCData> { };

                xLstDCData = RDCDatas.DownLoad_Day(DBConn, xDate);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRowNum++;

                    xRow1 = xWS.Rows[xRowNum];

                    // A 9-character user id is named through Processors; every other length falls
                    // back to MyBookUsers.
                    if (xLst[i].xUserId.Length == 9)
                    {
                        xRow1[0].Value = Processors.xGetNameFromID(xLst[i].xUserId);
                    }
                    else
                    {
                        xRow1[0].Value = MyBookUsers.xGetNameFromID(xLst[i].xUserId);
                    }

                    RDCDef xDCDef = new RDCDef();
                    // The boolean result of GetByID is not checked, so the Form cell and the match
                    // below use whatever the out parameter holds.
                    RDCDefs.GetByID(xLst[i].xFormId, out xDCDef);

                    xRow1[1].Value = xDCDef.xName;

                    if (xLstDCData.Exists(p => p.xUserId == xLst[i].xUserId && p.xDCDefID6 == xDCDef.xID))
                    {
                        xRow1.Font.Color = Color.Green;
                        xRow1[2].Value = "Submitted";
                    }
                    else 
                    {
                        xRow1.Font.Color = Color.Red;
                        xRow1[2].Value = "Not Submitted";
                    }
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Mirrors xPopWSDCSubmission but resolves the form through LabTestDefs. Submissions are
        /// still read from the RDCDatas day list and matched by user and by xDCDefID6 against the
        /// lab test definition's xID. The rows are written to the LabTest_Submission sheet.
        /// </summary>
        public static void xPopWSLabTestSubmission(SqlConnection DBConn, IWorkbook xWB, string xDate, string xType)
        {
            try
            {
                xWB.BeginUpdate();

                if (!(xWB.Worksheets.Contains("LabTest_Submission")))
                {
                    xWB.Worksheets.Add("LabTest_Submission");
                }

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets["LabTest_Submission"];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form";
                xRow1[2].Value = "Status";

                xWS.DefaultColumnWidth = 500;

                int xRowNum = 0;

                List<MoApp_UserForm> xLst = mLst.FindAll(p => p.xType == xType).OrderBy(p => p.xUserId).ToList();

                List<RDCData> xLstDCData = new List<RDCData> { };

                xLstDCData = RDCDatas.DownLoad_Day(DBConn, xDate);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRowNum++;

                    xRow1 = xWS.Rows[xRowNum];

                    if (xLst[i].xUserId.Length == 9)
                    {
                        xRow1[0].Value = Processors.xGetNameFromID(xLst[i].xUserId);
                    }
                    else
                    {
                        xRow1[0].Value = MyBookUsers.xGetNameFromID(xLst[i].xUserId);
                    }

                    LabTestDef xDCDef = new LabTestDef();
                    LabTestDefs.GetByID(xLst[i].xFormId, out xDCDef);

                    xRow1[1].Value = xDCDef.xName;

                    if (xLstDCData.Exists(p => p.xUserId == xLst[i].xUserId && p.xDCDefID6 == xDCDef.xID))
                    {
                        xRow1.Font.Color = Color.Green;
                        xRow1[2].Value = "Submitted";
                    }
                    else
                    {
                        xRow1.Font.Color = Color.Red;
                        xRow1[2].Value = "Not Submitted";
                    }
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Lists the distinct xDate values of the given records, newest first, one row per date,
        /// with the supplied user and phase names repeated in the first two columns. The sheet is
        /// created when missing and cleared before writing.
        /// </summary>
        public static void xPopWSDCSubDetails(IWorkbook xWB, string xWSName, List<RDCData> xLstDCData, string xUserName, string xPhaseName)
        {
            try
            {
                xWB.BeginUpdate();

                if (!(xWB.Worksheets.Contains(xWSName)))
                {
                    xWB.Worksheets.Add(xWSName);
                }

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                DevExpress.Spreadsheet.Row xRow1 = xWS.Rows[0];
                xRow1.Font.Bold = true;

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                xRow1[0].Value = "User";
                xRow1[1].Value = "Form";
                xRow1[2].Value = "DPR Date";

                xWS.DefaultColumnWidth = 500;

                int xRowNum = 0;

                xLstDCData = xLstDCData.OrderByDescending(p => p.xDate).ToList();

                string xDate = "";

                for (int i = 0; i < xLstDCData.Count; i++)
                {
                    if (xDate != xLstDCData[i].xDate)
                    {
                        xRowNum++;

                        xRow1 = xWS.Rows[xRowNum];

                        xRow1[0].Value = xUserName;
                        xRow1[1].Value = xPhaseName;
                        xRow1[2].Value = xLstDCData[i].xDate;

                        xDate = xLstDCData[i].xDate;
                    }
                }

            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the allocated-forms tree for the user selected at the third level of the user
        /// tree; that node's Name is the user id. It re-reads the user's rows from the table
        /// through GetListByUser, which also refreshes that slice of the cache. The target tree is
        /// cleared before the selection check, so an invalid selection leaves it empty.
        /// </summary>
        public static void PopDPRTVAllocatedForm(SqlConnection DBConn, TreeView TVDPRAllocatedForms, TreeView TVMoUserAssignUsers, string xType)
        {
            try
            {
                TVDPRAllocatedForms.Nodes.Clear();

                if (TVMoUserAssignUsers.SelectedNode == null || TVMoUserAssignUsers.SelectedNode.Level != 2) { return; }

                string xUserId = TVMoUserAssignUsers.SelectedNode.Name;

                List<MoApp_UserForm> mLst2 = GetListByUser(DBConn, xUserId, xType);

                for (int i = 0; i < mLst2.Count; i++)
                {
                    string xTxt = " : Data Entry";

                    // xUserType "1", "2" and "3" map to the approver labels. Every other value,
                    // including "0", keeps the Data Entry label.
                    if (mLst2[i].xUserType == "1") {  xTxt = " : Approver 1"; }
                    else if (mLst2[i].xUserType == "2") { xTxt = " : Approver 2"; }
                    else if (mLst2[i].xUserType == "3") { xTxt = " : Approver 3"; }

                    TVDPRAllocatedForms.Nodes.Add(mLst2[i].xFormId, mLst2[i].xFormName + xTxt);
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Draws the selected third-level user's forms of one type as a two-level tree from the
        /// cache, without a database call. Parent nodes are keyed by the first three characters of
        /// the form id and child nodes by the full id. For example, ids ABC123, ABC456 and XYZ789
        /// give parents ABC and XYZ, with two children under ABC. A type not listed below leaves
        /// the text "-".
        /// </summary>
        public static void xPopTVUserForm(TreeView TVUsers, TreeView TVUserForms, string xType)
        {
            try
            {
                TVUserForms.Nodes.Clear();

                if ((TVUsers.SelectedNode == null)) { return; }

                if (TVUsers.SelectedNode.Level != 2) { return; }

                string xUserID = TVUsers.SelectedNode.Name;

                List<MoApp_UserForm> mLst2 = xGetList().FindAll(p => p.xType == xType  && p.xUserId == xUserID);

                // Distinct keeps the order in which prefixes first appear, so parents follow cache
                // order. An id shorter than three characters throws here, and the catch leaves the
                // tree empty and unexpanded.
                List<string> xLstFormID3 = mLst2.Select(p => p.xFormId.Substring(0, 3)).Distinct().ToList();

                for (int i = 0; i < xLstFormID3.Count; i++)
                {
                    string xTxt = "-";

                    if (xType == "SS")
                    {
                        xTxt = SSs.xGetNameFromID(xLstFormID3[i]);
                    }
                    if (xType == "R")
                    {
                        xTxt = RTFormDef36s.xGetNameFromID(xLstFormID3[i]);
                    }
                    if (xType == "DocFolder")
                    {
                        xTxt = ManDocTypes.xGetNameFromID(xLstFormID3[i]);
                    }
                    
                    if (xType == "D2")
                    {
                        // For D2 and LabTest the text comes from an out parameter whose success
                        // flag is ignored.
                        RDCDefs.GetNameFromID(xLstFormID3[i], out xTxt );
                    }

                    if (xType == "LabTest")
                    {
                        LabTestDefs.GetNameFromID(xLstFormID3[i], out xTxt);
                    }

                    TreeNode xNode3 = TVUserForms.Nodes.Add (xLstFormID3[i], xTxt);

                    List<string> xLstFormID6 = mLst2.FindAll(p =>  p.xFormId.Substring(0, 3) == xLstFormID3[i]).Select(p => p.xFormId).ToList();

                    for (int j=0;j < xLstFormID6.Count; j++)
                    {
                        xTxt = "-";

                        if (xType == "SS") { xTxt = SSs.xGetNameFromID(xLstFormID6[j]); }
                        if (xType == "R") { xTxt = RTFormDef912s.xGetNameFromID(xLstFormID6[j]); }
                        if (xType == "DocFolder") {  xTxt = ManDocTypes.xGetNameFromID(xLstFormID6[j]); }
                        if (xType == "D2") { RDCDefs.GetNameFromID(xLstFormID6[j], out xTxt); }
                        if (xType == "LabTest") { LabTestDefs.GetNameFromID(xLstFormID6[j], out xTxt); }
                       
                            xNode3.Nodes.Add(xLstFormID6[j], xTxt);
                        
                    }
                }

                TVUserForms.ExpandAll();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Draws the selected user's type "D" forms grouped by three-character prefix, but only
        /// when the selection is at the second level; top-level and deeper selections leave the
        /// tree empty. A prefix whose name lookup fails is skipped along with all its children. A
        /// child is added only when its own name is found.
        /// </summary>
        public static void xPopTVDCAllocatedForm(TreeView TVMobUserAssignAllocatedForms, TreeView TVMobUserAssignUser)
        {
            try
            {
                TVMobUserAssignAllocatedForms.Nodes.Clear();

                if ((TVMobUserAssignUser.SelectedNode == null)) { return; }

                if (TVMobUserAssignUser.SelectedNode.Level == 0) { return; }

                string xUserID = TVMobUserAssignUser.SelectedNode.Name;

                if (TVMobUserAssignUser.SelectedNode.Level == 1)
                {
                    List<MoApp_UserForm> mLst2 = xGetList().FindAll(p => p.xType == "D" && p.xUserId == xUserID);

                    List<string> xLstForms = mLst2.Select(p => p.xFormId.ToString().Substring(0, 3)).Distinct().ToList();

                    for (int i = 0; i < xLstForms.Count; i++)
                    {
                        string xFormName = "";
                        if (RDCDefs.GetNameFromID(xLstForms[i],out xFormName))
                        {
                            TreeNode xTVNode = TVMobUserAssignAllocatedForms.Nodes.Add(xLstForms[i], xFormName);

                            List<string> xLstFormItems = mLst2.FindAll(p => p.xFormId.ToString().Substring(0, 3) == xLstForms[i]).Select(p => p.xFormId.ToString()).ToList();

                            for (int j = 0; j < xLstFormItems.Count; j++)
                            {
                                if (RDCDefs.GetNameFromID(xLstFormItems[j], out xFormName))
                                {
                                    xTVNode.Nodes.Add(xLstFormItems[j], xFormName);
                                }
                            }
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Same layout and rules as xPopTVDCAllocatedForm, also filtering cached rows of type "D",
        /// but names prefixes and items through LabTestDefs. Only nodes whose name lookup succeeds
        /// are added.
        /// </summary>
        public static void xPopTVLabTestAllocatedForm(TreeView TVMobUserAssignAllocatedForms, TreeView TVMobUserAssignUser)
        {
            try
            {
                TVMobUserAssignAllocatedForms.Nodes.Clear();

                if ((TVMobUserAssignUser.SelectedNode == null)) { return; }

                if (TVMobUserAssignUser.SelectedNode.Level == 0) { return; }

                string xUserID = TVMobUserAssignUser.SelectedNode.Name;

                if (TVMobUserAssignUser.SelectedNode.Level == 1)
                {
                    List<MoApp_UserForm> mLst2 = xGetList().FindAll(p => p.xType == "D" && p.xUserId == xUserID);

                    List<string> xLstForms = mLst2.Select(p => p.xFormId.ToString().Substring(0, 3)).Distinct().ToList();

                    for (int i = 0; i < xLstForms.Count; i++)
                    {
                        string xFormName = "";
                        if (LabTestDefs.GetNameFromID(xLstForms[i], out xFormName))
                        {
                            TreeNode xTVNode = TVMobUserAssignAllocatedForms.Nodes.Add(xLstForms[i], xFormName);

                            List<string> xLstFormItems = mLst2.FindAll(p => p.xFormId.ToString().Substring(0, 3) == xLstForms[i]).Select(p => p.xFormId.ToString()).ToList();

                            for (int j = 0; j < xLstFormItems.Count; j++)
                            {
                                if (LabTestDefs.GetNameFromID(xLstFormItems[j], out xFormName))
                                {
                                    xTVNode.Nodes.Add(xLstFormItems[j], xFormName);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion


        #region RDC

        /// <summary>
        /// Lists the second-level user's type "D" forms as a flat, single-level tree from the
        /// cache. Forms whose name lookup fails are left out. Top-level and deeper selections leave
        /// the tree empty.
        /// </summary>
        public static void PopDCTVAllocatedForm(TreeView TVDPRAllocatedForms, TreeView TVMoUserAssignUsers)
        {
            try
            {
                TVDPRAllocatedForms.Nodes.Clear();

                if ((TVMoUserAssignUsers.SelectedNode == null)) { return; }

                if (TVMoUserAssignUsers.SelectedNode.Level == 0) { return; }

                string xUserID = TVMoUserAssignUsers.SelectedNode.Name;

                if (TVMoUserAssignUsers.SelectedNode.Level == 1)
                {
                    List<MoApp_UserForm> mLst2 = xGetList();

                    mLst2 = mLst2.FindAll(p => p.xType == "D" && p.xUserId == xUserID);

                    for (int i = 0; i < mLst2.Count; i++)
                    {
                        string xFormName = "";
                        if (RDCDefs.GetNameFromID(mLst2[i].xFormId, out xFormName))
                        {
                            TVDPRAllocatedForms.Nodes.Add(mLst2[i].xFormId, xFormName);
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        #endregion


        #region FileIO

        /// <summary>
        /// Exports the whole cache to a timestamped CSV in GVar.Path.DataFile with columns user id,
        /// form name and type. The form column holds a display name, not an id, so xReadFile has to
        /// look the id back up. Types other than P, R and D get an empty form column. The stable
        /// OrderBy keeps cache order within each type.
        /// </summary>
        public static bool xWriteToFile(bool xOpen)
        {
            try
            {
                string xFileName;
                xFileName = GVar.Path.DataFile + "602_MoApp_UserForm- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                List<MoApp_UserForm> mList = new List<MoApp_UserForm> { };

                mList = mLst.OrderBy(p => p.xType).ToList();

                string xStr;
                xStr = "";

                StringBuilder cSB = new StringBuilder();
                cSB.AppendLine("xUserID,FormID,xType");

                if (mList.Count > 0)
                {
                    for (int i = 0; i < mList.Count; i++)
                    {
                        string xFormID = "";

                        if (mList[i].xType == "P")
                        {
                            xFormID = Phases.xGetNameFromID(mList[i].xFormId);
                        }
                        if (mList[i].xType == "R")
                        {
                            xFormID = RTFormDef912s.xGetNameFromID(mList[i].xFormId);
                        }
                        if (mList[i].xType == "D")
                        {
                            RDCDefs.GetNameFromID(mList[i].xFormId, out xFormID);
                        }

                        xStr = mList[i].xUserId + "," + xFormID + "," + mList[i].xType;

                        cSB.AppendLine(xStr);
                    }
                }

                // StreamWriter writes the builder's text with the default UTF-8 encoding and
                // overwrites any file of the same name.
                StreamWriter streamWriter = new StreamWriter(xFileName);
                streamWriter.Write(cSB);
                streamWriter.Close();
                streamWriter.Dispose();

                // UseShellExecute true lets the operating system open the CSV with its associated
                // program; on .NET Core and later the default is false, and starting a
                // non-executable file that way would fail.
                if (xOpen) { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true }); }

                return true;


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Imports a CSV in the xWriteToFile layout and then replaces the entire table with it. The
        /// header line is skipped, only rows typed P, R or D are kept, and each form name is turned
        /// back into an id. Because UpLoad deletes every row of every type, assignments of other
        /// types such as SS or D2 are removed from the table. Imported rows carry only user id,
        /// form id and type.
        /// </summary>
        public static bool xReadFile(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader streamReader = new StreamReader(xFileName);

                string xLine;

                string[] xStr;

                List<MoApp_UserForm> xLst = new List<MoApp_UserForm> { };

                // Discards the header line written by xWriteToFile.
                streamReader.ReadLine();

                do
                {
                    xLine = streamReader.ReadLine();

                    if (xLine == null) { break; }

                    xStr = xLine.Split(',');

                    if (xStr.Count() >= 2)
                    {
                        string xPhaseSeqID6 = xStr[1];

                        MoApp_UserForm xT = new MoApp_UserForm { xUserId = xStr[0] };

                        // Rows of any other type are dropped silently, since the export leaves
                        // their form column empty and it could not be mapped back.
                        if (xStr[2] == "P" || xStr[2] == "R" || xStr[2] == "D")
                        {
                            if (xStr[2] == "P")
                            {
                                xT.xFormId = Phases.xGetIDFromName(xPhaseSeqID6);
                            }
                            if (xStr[2] == "R")
                            {
                                RTFormDef912s.xGetIDByName(xPhaseSeqID6, out xT.xFormId);
                            }
                            if (xStr[2] == "D")
                            {
                                RDCDefs.GetIDFromName(xPhaseSeqID6, out xT.xFormId);
                            }

                            xT.xType = xStr[2];

                            // The duplicate check ignores type, so the same user and form id
                            // listed under two types keeps only the first line. A name that fails
                            // to resolve leaves whatever id the lookup returned, and later
                            // failures that give the same id for one user collapse into one row.
                            if (!xLst.Exists(p => p.xUserId == xT.xUserId && p.xFormId == xT.xFormId))
                            {
                                xLst.Add(xT);
                            }
                        }
                    }
                }
                while (xLine != null);

                streamReader.Close();

                // The cache is replaced only after the whole file has been parsed, so a read error
                // leaves both cache and table as they were.
                mLst.Clear();
                mLst.AddRange(xLst);

                return UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same export as xWriteToFile, to the same file-name pattern, except that type D form
        /// names come from LabTestDefs.
        /// </summary>
        public static bool xWriteToFileLabTests (bool xOpen)
        {
            try
            {
                string xFileName;
                xFileName = GVar.Path.DataFile + "602_MoApp_UserForm- " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                List<MoApp_UserForm> mList = new List<MoApp_UserForm> { };

                mList = mLst.OrderBy(p => p.xType).ToList();

                string xStr;
                xStr = "";

                StringBuilder cSB = new StringBuilder();
                cSB.AppendLine("xUserID,FormID,xType");

                if (mList.Count > 0)
                {
                    for (int i = 0; i < mList.Count; i++)
                    {
                        string xFormID = "";

                        if (mList[i].xType == "P")
                        {
                            xFormID = Phases.xGetNameFromID(mList[i].xFormId);
                        }
                        if (mList[i].xType == "R")
                        {
                            xFormID = RTFormDef912s.xGetNameFromID(mList[i].xFormId);
                        }
                        if (mList[i].xType == "D")
                        {
                            LabTestDefs.GetNameFromID(mList[i].xFormId, out xFormID);
                        }

                        xStr = mList[i].xUserId + "," + xFormID + "," + mList[i].xType;

                        cSB.AppendLine(xStr);
                    }
                }

                StreamWriter streamWriter = new StreamWriter(xFileName);
                streamWriter.Write(cSB);
                streamWriter.Close();
                streamWriter.Dispose();

                if (xOpen) { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true }); }

                return true;


            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same import as xReadFile, including the full-table replacement through UpLoad, except
        /// that type D names are resolved through LabTestDefs.
        /// </summary>
        public static bool xReadFileLabTests(SqlConnection DBConn, string xFileName)
        {
            try
            {
                StreamReader streamReader = new StreamReader(xFileName);

                string xLine;

                string[] xStr;

                List<MoApp_UserForm> xLst = new List<MoApp_UserForm> { };

                streamReader.ReadLine();

                do
                {
                    xLine = streamReader.ReadLine();

                    if (xLine == null) { break; }

                    xStr = xLine.Split(',');

                    if (xStr.Count() >= 2)
                    {
                        string xPhaseSeqID6 = xStr[1];

                        MoApp_UserForm xT = new MoApp_UserForm { xUserId = xStr[0] };

                        if (xStr[2] == "P" || xStr[2] == "R" || xStr[2] == "D")
                        {
                            if (xStr[2] == "P")
                            {
                                xT.xFormId = Phases.xGetIDFromName(xPhaseSeqID6);
                            }
                            if (xStr[2] == "R")
                            {
                                RTFormDef912s.xGetIDByName(xPhaseSeqID6, out xT.xFormId);
                            }
                            if (xStr[2] == "D")
                            {
                                LabTestDefs.GetIDFromName(xPhaseSeqID6, out xT.xFormId);
                            }

                            xT.xType = xStr[2];

                            if (!xLst.Exists(p => p.xUserId == xT.xUserId && p.xFormId == xT.xFormId))
                            {
                                xLst.Add(xT);
                            }
                        }

                    }
                }
                while (xLine != null);

                streamReader.Close();

                mLst.Clear();
                mLst.AddRange(xLst);

                return UpLoad(DBConn);
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region PopTV


        /// <summary>
        /// Lists the cached type "P" users of one phase, grouped in the order Data Entry, Approver
        /// 1, 2, 3 by xUserType "0" to "3". Rows with any other user type are not shown. Each
        /// node's key is the user id.
        /// </summary>
        public static void PopDPRUsers(TreeView TV, string xPhaseId)
        {
            try
            {
                List<MoApp_UserForm> mLst2 = mLst.FindAll(p => p.xFormId == xPhaseId &&  p.xType == "P");

                TV.Nodes.Clear();

                mLst2.FindAll(p => p.xUserType == "0").ForEach(p => TV.Nodes.Add(p.xUserId, "Data Entry : " + p.xUserName));

                mLst2.FindAll(p => p.xUserType == "1").ForEach(p => TV.Nodes.Add(p.xUserId, "Approver 1 : " + p.xUserName));

                mLst2.FindAll(p => p.xUserType == "2").ForEach(p => TV.Nodes.Add(p.xUserId, "Approver 2 : " + p.xUserName));

                mLst2.FindAll(p => p.xUserType == "3").ForEach(p => TV.Nodes.Add(p.xUserId, "Approver 3 : " + p.xUserName));

            }
            catch 
            {
            }
        }

        /// <summary>
        /// Shows which users hold the selected form in a three-level user tree. Third-level nodes
        /// whose Name is among the cached user ids for this form and type are checked and copied by
        /// text into TVFormUsers. Their parents and grandparents are expanded only when something
        /// beneath them matched. Everything is collapsed first, so only branches with a match end
        /// up open.
        /// </summary>
        public static void PopInRev9(TreeView TVForms, TreeView TVUsers, TreeView TVFormUsers, string xType)
        {
            string xFormId;

            try
            {
                if (TVForms.SelectedNode == null) { return; }

                xFormId = TVForms.SelectedNode.Name;

                TVUsers.CollapseAll();
                TVFormUsers.Nodes.Clear();
                TVUsers.SelectedNode = null;

                List<MoApp_UserForm> mLst2 = new List<MoApp_UserForm>() { };
                mLst2 = mLst.FindAll(p => p.xFormId == xFormId && p.xType == xType);

                foreach (TreeNode xNode8 in TVUsers.Nodes)
                {
                    bool xIsChecked8 = false;
                    // Clearing the upper two levels matters because the Save methods treat a
                    // checked ancestor as selecting every user beneath it.
                    xNode8.Checked = false;
                    foreach (TreeNode xNode6 in xNode8.Nodes)
                    {
                        bool ischecked6 = false;
                        xNode6.Checked = false;

                        foreach (TreeNode xNode9 in xNode6.Nodes)
                        {
                            if (mLst2.Exists(p => p.xUserId == xNode9.Name))
                            {
                                xNode9.Checked = true;
                                xIsChecked8 = true;
                                ischecked6 = true;
                                TVFormUsers.Nodes.Add(xNode9.Text);
                            }
                            else
                            {
                                xNode9.Checked = false;
                            }
                        }
                        if (ischecked6)
                        {
                            xNode6.Expand();
                        }
                    }

                    if (xIsChecked8)
                    {
                        xNode8.Expand();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// The two-level version of PopInRev9: second-level nodes are matched and checked, and
        /// their parents are expanded on a match. Top-level nodes are neither checked nor unchecked
        /// here, so any ticks left on them remain.
        /// </summary>
        public static void PopInRev6(TreeView TVForms, TreeView TVUsers, TreeView TVFormUsers, string xType)
        {
            string xFormId;

            try
            {
                if (TVForms.SelectedNode == null) { return; }

                xFormId = TVForms.SelectedNode.Name;

                TVUsers.CollapseAll();
                TVFormUsers.Nodes.Clear();
                TVUsers.SelectedNode = null;

                List<MoApp_UserForm> mLst2 = new List<MoApp_UserForm>() { };
                mLst2 = mLst.FindAll(p => p.xFormId == xFormId && p.xType == xType);

                foreach (TreeNode xNode8 in TVUsers.Nodes)
                {
                    bool xIsChecked8 = false;

                        foreach (TreeNode xNode6 in xNode8.Nodes)
                        {
                            if (mLst2.Exists(p => p.xUserId == xNode6.Name))
                            {
                            xNode6.Checked = true;
                            xIsChecked8 = true;
                                TVFormUsers.Nodes.Add(xNode6.Text);
                            }
                            else
                            {
                            xNode6.Checked = false;
                            }
                        }
                        if (xIsChecked8)
                        {
                            xNode8.Expand();
                        }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Writes type "R" assignments with user type "0" for every third-level user under a
        /// checked node at any level. A second-level form selection writes that form; a first-level
        /// selection writes each of its children; any other level writes nothing. Existing rows for
        /// unchecked users are not deleted. The whole cache is reloaded afterwards.
        /// </summary>
        public static void Save(SqlConnection DBConn, TreeView TVRTForms, TreeView TVRTUsers)
        {
            try
            {
                foreach (TreeNode Tn8 in TVRTUsers.Nodes)
                {
                    foreach (TreeNode Tn6 in Tn8.Nodes)
                    {
                        foreach (TreeNode Tn9 in Tn6.Nodes)
                        {
                            // A tick on a top or middle node applies to every leaf beneath it, so
                            // ticks need not be pushed down to the leaves.
                            if (Tn8.Checked || Tn6.Checked || Tn9.Checked)
                            {
                                Processor xProc = Processors.xGetByID(Tn9.Name);

                                string xID = "";
                                string xName = "";

                                // With no form selected, this throws on the first checked user.
                                // The catch shows the message and skips the DownLoad below, so
                                // rows saved before that point are not in the cache.
                                if (TVRTForms.SelectedNode.Level == 2)
                                {
                                    xID = TVRTForms.SelectedNode.Name;
                                    xName = TVRTForms.SelectedNode.Text;
                                    UpLoadSingle(DBConn, xProc, "R", xID, xName, "0");
                                }
                                else if (TVRTForms.SelectedNode.Level == 1)
                                {
                                    foreach (TreeNode Tn11 in TVRTForms.SelectedNode.Nodes)
                                    {
                                        xID = Tn11.Name;
                                        xName = Tn11.Text;
                                        UpLoadSingle(DBConn, xProc, "R", xID, xName, "0");
                                    }
                                }
                            }
                        }
                    }
                }

                DownLoad(DBConn);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same traversal as Save, but writes only the selected form node, at any level, as type
        /// "SS".
        /// </summary>
        public static void SaveSS(SqlConnection DBConn, TreeView TVSSForms, TreeView TVSSUsers)
        {
            try
            {
                foreach (TreeNode Tn8 in TVSSUsers.Nodes)
                {
                    foreach (TreeNode Tn6 in Tn8.Nodes)
                    {
                        foreach (TreeNode Tn9 in Tn6.Nodes)
                        {
                            if (Tn8.Checked || Tn6.Checked || Tn9.Checked)
                            {
                                Processor xProc = Processors.xGetByID(Tn9.Name);

                                string xID = "";
                                string xName = "";

                                xID = TVSSForms.SelectedNode.Name;
                                xName = TVSSForms.SelectedNode.Text;
                                UpLoadSingle(DBConn, xProc, "SS", xID, xName,"0");
                            }
                        }
                    }
                }

                DownLoad(DBConn);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same traversal as SaveSS, writing the selected form node as type "Proc".
        /// </summary>
        public static void SaveProcessor(SqlConnection DBConn, TreeView TVProcForms, TreeView TVProcUsers)
        {
            try
            {
                foreach (TreeNode Tn8 in TVProcUsers.Nodes)
                {
                    foreach (TreeNode Tn6 in Tn8.Nodes)
                    {
                        foreach (TreeNode Tn9 in Tn6.Nodes)
                        {
                            if (Tn8.Checked || Tn6.Checked || Tn9.Checked)
                            {
                                Processor xProc = Processors.xGetByID(Tn9.Name);

                                string xID = "";
                                string xName = "";

                                xID = TVProcForms.SelectedNode.Name;
                                xName = TVProcForms.SelectedNode.Text;
                                UpLoadSingle(DBConn, xProc, "Proc", xID, xName, "0");                                
                            }
                        }
                    }
                }

                DownLoad(DBConn);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
        }

        

        /// <summary>
        /// Same traversal as Save, with the form levels shifted up by one: a second-level selection
        /// writes that form and a top-level selection writes each child. Rows are stored as type
        /// "D2".
        /// </summary>
        public static void SaveRDC(SqlConnection DBConn, TreeView TVRDCForms, TreeView TVRDCUsers)
        {
            try
            {
                foreach (TreeNode Tn8 in TVRDCUsers.Nodes)
                {
                    foreach (TreeNode Tn6 in Tn8.Nodes)
                    {
                        foreach (TreeNode Tn9 in Tn6.Nodes)
                        {
                            if (Tn8.Checked || Tn6.Checked || Tn9.Checked)
                            {
                                Processor xProc = Processors.xGetByID(Tn9.Name);

                                string xID = "";
                                string xName = "";

                                if (TVRDCForms.SelectedNode.Level == 1)
                                {
                                    xID = TVRDCForms.SelectedNode.Name;
                                    xName = TVRDCForms.SelectedNode.Text;
                                    UpLoadSingle(DBConn, xProc, "D2", xID, xName, "0");
                                }
                                else if (TVRDCForms.SelectedNode.Level == 0)
                                {
                                    foreach (TreeNode Tn11 in TVRDCForms.SelectedNode.Nodes)
                                    {
                                        xID = Tn11.Name;
                                        xName = Tn11.Text;
                                        UpLoadSingle(DBConn, xProc, "D2", xID, xName, "0");
                                    }
                                }
                            }
                        }
                    }
                }

                DownLoad(DBConn);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Identical to SaveRDC apart from storing the rows as type "LabTest".
        /// </summary>
        public static void SaveLabTest(SqlConnection DBConn, TreeView TVRDCForms, TreeView TVRDCUsers)
        {
            try
            {
                foreach (TreeNode Tn8 in TVRDCUsers.Nodes)
                {
                    foreach (TreeNode Tn6 in Tn8.Nodes)
                    {
                        foreach (TreeNode Tn9 in Tn6.Nodes)
                        {
                            if (Tn8.Checked || Tn6.Checked || Tn9.Checked)
                            {
                                Processor xProc = Processors.xGetByID(Tn9.Name);

                                string xID = "";
                                string xName = "";

                                if (TVRDCForms.SelectedNode.Level == 1)
                                {
                                    xID = TVRDCForms.SelectedNode.Name;
                                    xName = TVRDCForms.SelectedNode.Text;
                                    UpLoadSingle(DBConn, xProc, "LabTest", xID, xName, "0");
                                }
                                else if (TVRDCForms.SelectedNode.Level == 0)
                                {
                                    foreach (TreeNode Tn11 in TVRDCForms.SelectedNode.Nodes)
                                    {
                                        xID = Tn11.Name;
                                        xName = Tn11.Text;
                                        UpLoadSingle(DBConn, xProc, "LabTest", xID, xName, "0");
                                    }
                                }
                            }
                        }
                    }
                }

                DownLoad(DBConn);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Writes the selected node of TV, at any level, as a "DocFolder" assignment for every leaf
        /// user under a checked node, then reloads the cache.
        /// </summary>
        public static void SaveDocFolder(SqlConnection DBConn, TreeView TV, TreeView TVUsers)
        {
            try
            {
                foreach (TreeNode Tn8 in TVUsers.Nodes)
                {
                    foreach (TreeNode Tn6 in Tn8.Nodes)
                    {
                        foreach (TreeNode Tn9 in Tn6.Nodes)
                        {
                            if (Tn8.Checked || Tn6.Checked || Tn9.Checked)
                            {
                                Processor xProc = Processors.xGetByID(Tn9.Name);
                                
                                string xID = TV.SelectedNode.Name;
                                string xName = TV.SelectedNode.Text;
                                UpLoadSingle(DBConn, xProc, "DocFolder", xID, xName, "0");
                            }
                        }
                    }
                }

                DownLoad(DBConn);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Checks the users holding the selected form as type "SS", like PopInRev9 with the type
        /// fixed. The collapse and clear happen before the null check, so with no selection the
        /// views are still reset. Upper-level nodes are not unchecked first, so earlier ticks on
        /// them remain.
        /// </summary>
        public static void DocPopInRev(TreeView TVSSForms, TreeView TVSSUsers, TreeView TVSSFormUsers)
        {
            try
            {
                TVSSUsers.CollapseAll();
                TVSSFormUsers.Nodes.Clear();

                if (TVSSForms.SelectedNode == null) { return; }

                string xFormId = TVSSForms.SelectedNode.Name;

                TVSSUsers.SelectedNode = null;

                List<MoApp_UserForm> mLst2 = new List<MoApp_UserForm>() { };
                mLst2 = mLst.FindAll(p => p.xFormId == xFormId && p.xType == "SS");

                foreach (TreeNode xNode8 in TVSSUsers.Nodes)
                {
                    bool xIsChecked8 = false;
                    foreach (TreeNode xNode6 in xNode8.Nodes)
                    {
                        bool ischecked6 = false;

                        foreach (TreeNode xNode9 in xNode6.Nodes)
                        {
                            if (mLst2.Exists(p => p.xUserId == xNode9.Name))
                            {
                                xNode9.Checked = true;
                                xIsChecked8 = true;
                                ischecked6 = true;
                                TVSSFormUsers.Nodes.Add(xNode9.Text);
                            }
                            else
                            {
                                xNode9.Checked = false;
                            }
                        }
                        if (ischecked6)
                        {
                            xNode6.Expand();
                        }
                    }

                    if (xIsChecked8)
                    {
                        xNode8.Expand();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        #endregion
    }
}
