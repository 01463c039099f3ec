/*
 * Fills a DevExpress worksheet with the rows of one table: a resource map, meetings, participants,
 * attendees, sent mails, agenda or minutes. Each method follows the same two phases. First it
 * reads every row of the table into a list through the caller's SqlConnection, which must already
 * be open. Then, inside a single BeginUpdate/EndUpdate batch, it clears the sheet, writes a header
 * row 0 with the column names, and writes list item i into row i+1. Any exception ends the method
 * silently; EndUpdate still runs if the batch had started.
 */
using DaldaDex;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// Lists each resource-map pair with a name looked up from each of its two ids. For
        /// example, a row with ids "P1"/"R7" becomes one sheet row of four cells: P1, the processor
        /// name, R7, the resource name.
        /// </summary>
        public static void PopMyBookRPResMap(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            // Records whether BeginUpdate has run, so that the finally block calls EndUpdate only
            // to pair with a BeginUpdate that actually happened.
            bool updating = false;
            try
            {
                // These two loads run before the table query. An exception here skips the query
                // and leaves the worksheet untouched.
                MyBookResS.DownLoadAll(DBConn);
                MyBookProcessors.DownLoad(DBConn);
                List<DrareRel.MBRPResMap> RPRMList = new List<DrareRel.MBRPResMap>();

                // SELECT * returns every row in the table's default order; no filter or sort is
                // applied, so the sheet shows the rows as the server returns them.
                SqlCommand sSQLCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookRPResMap", DBConn);
                sSQLCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = sSQLCmd.ExecuteReader())
                {
                    // A SQL NULL comes back as DBNull.Value, not null, so it passes the tests
                    // below and is stored as an empty string.
                    while (dr.Read())
                    {
                        DrareRel.MBRPResMap RPRMItem = new DrareRel.MBRPResMap();
                        if (dr["xRPID"] != null) { RPRMItem.xRPID = dr["xRPID"].ToString(); }
                        if (dr["xResID"] != null) { RPRMItem.xResID = dr["xResID"].ToString(); }
                        RPRMList.Add(RPRMItem);
                    }
                }

                // iRow starts at 0, the header row, and is incremented before each write, so
                // record i lands in row i+1 and nothing overwrites the header.
                int iRow = 0;
                // The batch starts only after the reader is closed. A failed query therefore
                // leaves the existing sheet contents as they were.
                SpSh.Document.BeginUpdate();
                updating = true;
                // Clearing the used range also removes the red font left by a previous run, so
                // stale markings don't carry over to new rows.
                mWS.GetUsedRange().Clear();
                Row SpShRow = mWS.Rows[0];
                SpShRow[0].Value = "xRPID";
                SpShRow[1].Value = "xProcessor Name";
                SpShRow[2].Value = "xResID";
                SpShRow[3].Value = "xRes Name";

                // With offset 0 only the top row is frozen, which keeps the header visible while
                // scrolling.
                mWS.FreezeRows(0);
                for (int i = 0; i < RPRMList.Count; i++)
                {
                    iRow += 1;
                    SpShRow = mWS.Rows[iRow];
                    SpShRow[0].Value = RPRMList[i].xRPID;

                    // The new instance is replaced by the out argument, so only the return value
                    // decides which branch runs.
                    CQBClasses.Processor Proc = new();
                    // When the id has no match, the name cell shows "-" in red, so unmatched ids
                    // stand out in the sheet.
                    if (Processors.xGetByID(RPRMList[i].xRPID, out Proc)) { SpShRow[1].Value = Proc.xName; } else { SpShRow[1].Value = "-"; SpShRow[1].Font.Color = System.Drawing.Color.Red; }

                    SpShRow[2].Value = RPRMList[i].xResID;
                    CQBClasses.Resource Res = new CQBClasses.Resource();
                    // Resources are matched the same way: a missing resource id gives a red "-" in
                    // column 3.
                    if (Resources.xGetByID(RPRMList[i].xResID, out Res)) { SpShRow[3].Value = Res.xName; } else { SpShRow[3].Value = "-"; SpShRow[3].Font.Color = System.Drawing.Color.Red; }
                }
            }
            catch
            {

            }
            finally
            {
                // Runs on success and on failure alike, so the spreadsheet control is never left
                // stuck in update mode once BeginUpdate has run.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }

        /// <summary>
        /// Shows every meeting as one row of five text columns. All values, including xDateTime,
        /// are stored as the strings the reader's ToString produced, so the sheet does no date
        /// formatting of its own.
        /// </summary>
        public static void PopMyBookMeeting(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                // The list's element type is the meeting type, even though the variable names are
                // shared with the resource-map method.
                List<DrareRel.MBMeeting> RPRMList = new List<DrareRel.MBMeeting>();

                SqlCommand sSQLCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookMeeting", DBConn);
                sSQLCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = sSQLCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DrareRel.MBMeeting RPRMItem = new DrareRel.MBMeeting();
                        if (dr["xName"] != null) { RPRMItem.xName = dr["xName"].ToString(); }
                        if (dr["xID9or12"] != null) { RPRMItem.xID9or12 = dr["xID9or12"].ToString(); }
                        if (dr["xDesc"] != null) { RPRMItem.xDesc = dr["xDesc"].ToString(); }
                        // The date is converted with ToString, so its text follows the current
                        // culture's default format rather than a fixed pattern.
                        if (dr["xDateTime"] != null) { RPRMItem.xDateTime = dr["xDateTime"].ToString(); }
                        if (dr["xLocation"] != null) { RPRMItem.xLocation = dr["xLocation"].ToString(); }
                        RPRMList.Add(RPRMItem);
                    }
                }

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                // Both the old values and the old formats are cleared, so a table with fewer rows
                // than the last one leaves no leftover rows below.
                mWS.GetUsedRange().Clear();
                Row SpShRow = mWS.Rows[0];
                SpShRow[0].Value = "xName";
                SpShRow[1].Value = "xID9or12";
                SpShRow[2].Value = "xDesc";
                SpShRow[3].Value = "xDateTime";
                SpShRow[4].Value = "xLocation";

                mWS.FreezeRows(0);
                // With an empty table the loop never runs, and the sheet holds only the header
                // row.
                for (int i = 0; i < RPRMList.Count; i++)
                {
                    iRow += 1;
                    SpShRow = mWS.Rows[iRow];
                    SpShRow[0].Value = RPRMList[i].xName;
                    SpShRow[1].Value = RPRMList[i].xID9or12;
                    SpShRow[2].Value = RPRMList[i].xDesc;
                    SpShRow[3].Value = RPRMList[i].xDateTime;
                    SpShRow[4].Value = RPRMList[i].xLocation;
                }
            }
            catch
            {

            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Shows every participant row as three text columns: the meeting id, a description and the
        /// participants value as stored.
        /// </summary>
        public static void PopMyBookMeetingParticipants(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<DrareRel.MBMeetingParticipant> RPRMList = new List<DrareRel.MBMeetingParticipant>();

                // The whole table is read with no filter on meeting id, so participants of every
                // meeting appear together.
                SqlCommand sSQLCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookMeetingParticipants", DBConn);
                sSQLCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = sSQLCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DrareRel.MBMeetingParticipant RPRMItem = new DrareRel.MBMeetingParticipant();
                        if (dr["xMeetID"] != null) { RPRMItem.xMeetID= dr["xMeetID"].ToString(); }
                        if (dr["xDesc"] != null) { RPRMItem.xDesc = dr["xDesc"].ToString(); }
                        // xParticipants is copied as a single string into a single cell, with no
                        // splitting into separate names.
                        if (dr["xParticipants"] != null) { RPRMItem.xParticipants= dr["xParticipants"].ToString(); }
                        RPRMList.Add(RPRMItem);
                    }
                }

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                // Clearing happens only after all rows have been read into memory, so an exception
                // while reading keeps the previous sheet.
                mWS.GetUsedRange().Clear();
                Row SpShRow = mWS.Rows[0];
                SpShRow[0].Value = "xMeetID";
                SpShRow[1].Value = "xDesc";
                SpShRow[2].Value = "xParticipants";

                mWS.FreezeRows(0);
                // Each record takes the next row down from the header; for example, 4 records fill
                // rows 1 to 4.
                for (int i = 0; i < RPRMList.Count; i++)
                {
                    iRow += 1;
                    SpShRow = mWS.Rows[iRow];
                    SpShRow[0].Value = RPRMList[i].xMeetID;
                    SpShRow[1].Value = RPRMList[i].xDesc;
                    SpShRow[2].Value = RPRMList[i].xParticipants;
                }
            }
            catch
            {

            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Shows every attendee row as three text columns, built the same way as the participant
        /// sheet but from the attendees table.
        /// </summary>
        public static void PopMyBookMeetingAttendees(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                // The query text is held in a local variable here, but the command is built
                // exactly as in the other methods.
                string sSQL = "SELECT * FROM dbo.PTM_MyBookMeetingAttendees";
                List<DrareRel.MBMeetingAttendee> RPRMList = new List<DrareRel.MBMeetingAttendee>();

                SqlCommand sSQLCmd = new SqlCommand(sSQL, DBConn);
                sSQLCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = sSQLCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DrareRel.MBMeetingAttendee RPRMItem = new DrareRel.MBMeetingAttendee();
                        if (dr["xMeetID"] != null) { RPRMItem.xMeetID = dr["xMeetID"].ToString(); }
                        if (dr["xDesc"] != null) { RPRMItem.xDesc = dr["xDesc"].ToString(); }
                        // xAttendees is copied as one string into one cell, just as xParticipants
                        // is on the participant sheet.
                        if (dr["xAttendees"] != null) { RPRMItem.xAttendees = dr["xAttendees"].ToString(); }
                        RPRMList.Add(RPRMItem);
                    }
                }

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                // Clearing and header writing happen inside the batch, so the control redraws
                // once, at EndUpdate, rather than after each cell.
                mWS.GetUsedRange().Clear();
                Row SpShRow = mWS.Rows[0];
                SpShRow[0].Value = "xMeetID";
                SpShRow[1].Value = "xDesc";
                SpShRow[2].Value = "xAttendees";

                mWS.FreezeRows(0);
                for (int i = 0; i < RPRMList.Count; i++)
                {
                    iRow += 1;
                    SpShRow = mWS.Rows[iRow];
                    SpShRow[0].Value = RPRMList[i].xMeetID;
                    SpShRow[1].Value = RPRMList[i].xDesc;
                    SpShRow[2].Value = RPRMList[i].xAttendees;
                }
            }
            catch
            {

            }
            finally
            {
                // EndUpdate is called only when updating is true, matching the single BeginUpdate
                // above.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Shows every sent-mail record as eight text columns, holding the e-mail, SMS and
        /// messaging texts side by side with their timestamp and type.
        /// </summary>
        public static void PopMyBookMeetingSentMails(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<DrareRel.MBMeetingSentMail> RPRMList = new List<DrareRel.MBMeetingSentMail>();

                SqlCommand sSQLCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookMeetingSentMails", DBConn);
                sSQLCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = sSQLCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Each of the eight columns is copied as text, so xTimestamp and xMailType
                        // keep the reader's ToString form and are not parsed.
                        DrareRel.MBMeetingSentMail RPRMItem = new DrareRel.MBMeetingSentMail();
                        if (dr["xID18"] != null) { RPRMItem.xID18 = dr["xID18"].ToString(); }
                        if (dr["xParticipants"] != null) { RPRMItem.xParticipants = dr["xParticipants"].ToString(); }
                        if (dr["xSubject"] != null) { RPRMItem.xSubject= dr["xSubject"].ToString(); }
                        if (dr["xEmailMessage"] != null) { RPRMItem.xEmailMessage = dr["xEmailMessage"].ToString(); }
                        if (dr["xSMSMessage"] != null) { RPRMItem.xSMSMessage = dr["xSMSMessage"].ToString(); }
                        if (dr["xWAppMessage"] != null) { RPRMItem.xWAppMessage = dr["xWAppMessage"].ToString(); }
                        if (dr["xTimestamp"] != null) { RPRMItem.xTimestamp= dr["xTimestamp"].ToString(); }
                        if (dr["xMailType"] != null) { RPRMItem.xMailType = dr["xMailType"].ToString(); }
                        RPRMList.Add(RPRMItem);
                    }
                }

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                // Eight header cells follow in columns 0 to 7, and each data row below must write
                // its values in the same order.
                mWS.GetUsedRange().Clear();
                Row SpShRow = mWS.Rows[0];
                SpShRow[0].Value = "xID18";
                SpShRow[1].Value = "xParticipants";
                SpShRow[2].Value = "xSubject";
                SpShRow[3].Value = "xEmailMessage";
                SpShRow[4].Value = "xSMSMessage";
                SpShRow[5].Value = "xWAppMessage";
                SpShRow[6].Value = "xTimestamp";
                SpShRow[7].Value = "xMailType";

                mWS.FreezeRows(0);
                // Message bodies are written as whole cell values, so long texts stay in one cell
                // each.
                for (int i = 0; i < RPRMList.Count; i++)
                {
                    iRow += 1;
                    SpShRow = mWS.Rows[iRow];
                    SpShRow[0].Value = RPRMList[i].xID18;
                    SpShRow[1].Value = RPRMList[i].xParticipants;
                    SpShRow[2].Value = RPRMList[i].xSubject;
                    SpShRow[3].Value = RPRMList[i].xEmailMessage;
                    SpShRow[4].Value = RPRMList[i].xSMSMessage;
                    SpShRow[5].Value = RPRMList[i].xWAppMessage;
                    SpShRow[6].Value = RPRMList[i].xTimestamp;
                    SpShRow[7].Value = RPRMList[i].xMailType;
                }
            }
            catch
            {

            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Shows the agenda rows with three text columns and an integer sequence number, so the
        /// xSeqNo column holds numbers rather than text.
        /// </summary>
        public static void PopMyBookMeetingAgenda(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<DrareRel.MBMeetingAgenda> RPRMList = new List<DrareRel.MBMeetingAgenda>();

                SqlCommand sSQLCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookMeetingAgenda", DBConn);
                sSQLCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = sSQLCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DrareRel.MBMeetingAgenda RPRMItem = new DrareRel.MBMeetingAgenda();
                        // Row fields other than xSeqNo are copied as text, with NULL giving an
                        // empty string.
                        if (dr["xNo"] != null) { RPRMItem.xNo= dr["xNo"].ToString(); }
                        if (dr["xID15"] != null) { RPRMItem.xID15 = dr["xID15"].ToString(); }
                        if (dr["xText"] != null) { RPRMItem.xText= dr["xText"].ToString(); }
                        // Unlike the text fields, xSeqNo is tested against DBNull. A NULL leaves
                        // the model's default value in place; a value whose text is not an integer
                        // makes Convert.ToInt32 throw, which ends the method before the sheet is
                        // touched.
                        if (dr["xSeqNo"] != DBNull.Value) { RPRMItem.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString()); }
                        RPRMList.Add(RPRMItem);
                    }
                }

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                // The clear runs only after every xSeqNo has converted, so a conversion failure
                // keeps the earlier sheet contents.
                mWS.GetUsedRange().Clear();
                Row SpShRow = mWS.Rows[0];
                SpShRow[0].Value = "xNo";
                SpShRow[1].Value = "xID15";
                SpShRow[2].Value = "xText";
                SpShRow[3].Value = "xSeqNo";

                mWS.FreezeRows(0);
                for (int i = 0; i < RPRMList.Count; i++)
                {
                    iRow += 1;
                    SpShRow = mWS.Rows[iRow];
                    SpShRow[0].Value = RPRMList[i].xNo;
                    SpShRow[1].Value = RPRMList[i].xID15;
                    SpShRow[2].Value = RPRMList[i].xText;
                    // The int is written as a numeric cell value, so the spreadsheet can sort this
                    // column numerically.
                    SpShRow[3].Value = RPRMList[i].xSeqNo;
                }
            }
            catch
            {

            }
            finally
            {
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
        /// <summary>
        /// Shows the minutes rows with the same four columns and the same conversion rules as the
        /// agenda sheet, read from the minutes table.
        /// </summary>
        public static void PopMyBookMeetingMinutes(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            bool updating = false;
            try
            {
                List<DrareRel.MBMeetingMinute> RPRMList = new List<DrareRel.MBMeetingMinute>();

                SqlCommand sSQLCmd = new SqlCommand("SELECT * FROM dbo.PTM_MyBookMeetingMinutes", DBConn);
                sSQLCmd.CommandType = CommandType.Text;
                using (SqlDataReader dr = sSQLCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DrareRel.MBMeetingMinute RPRMItem = new DrareRel.MBMeetingMinute();
                        if (dr["xNo"] != null) { RPRMItem.xNo = dr["xNo"].ToString(); }
                        if (dr["xID15"] != null) { RPRMItem.xID15 = dr["xID15"].ToString(); }
                        if (dr["xText"] != null) { RPRMItem.xText = dr["xText"].ToString(); }
                        // As on the agenda sheet, a NULL xSeqNo keeps the model's default value,
                        // and a non-integer value throws and is swallowed with the worksheet
                        // unchanged.
                        if (dr["xSeqNo"] != DBNull.Value) { RPRMItem.xSeqNo = Convert.ToInt32(dr["xSeqNo"].ToString()); }
                        RPRMList.Add(RPRMItem);
                    }
                }

                int iRow = 0;
                SpSh.Document.BeginUpdate();
                updating = true;
                mWS.GetUsedRange().Clear();
                Row SpShRow = mWS.Rows[0];
                SpShRow[0].Value = "xNo";
                SpShRow[1].Value = "xID15";
                SpShRow[2].Value = "xText";
                SpShRow[3].Value = "xSeqNo";

                mWS.FreezeRows(0);
                // Rows are written in reader order, not sorted by xSeqNo, so sequence numbers may
                // appear out of order.
                for (int i = 0; i < RPRMList.Count; i++)
                {
                    iRow += 1;
                    SpShRow = mWS.Rows[iRow];
                    SpShRow[0].Value = RPRMList[i].xNo;
                    SpShRow[1].Value = RPRMList[i].xID15;
                    SpShRow[2].Value = RPRMList[i].xText;
                    SpShRow[3].Value = RPRMList[i].xSeqNo;
                }
            }
            catch
            {

            }
            finally
            {
                // Closes the update batch after either a complete write or an exception part-way
                // through the rows.
                if (updating) { SpSh.Document.EndUpdate(); }
            }
        }
    }
}
