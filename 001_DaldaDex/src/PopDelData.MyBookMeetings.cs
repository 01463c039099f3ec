/*
 * Fills a DevExpress worksheet with the rows of one database table that match a timestamp taken
 * from the selected tree node. All six static methods follow the same steps: suspend spreadsheet
 * updates, clear the sheet, write a fixed header in row 0, query one table for rows whose
 * DelTimeStamp equals the first 23 characters of the selected node's text, then copy each record's
 * columns into the following rows as text. The methods share no state, and none depends on another
 * having run. The caller supplies an open connection, the tree view, the control and the target
 * worksheet. Any exception ends the method quietly, and the update batch is still closed.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Shows participant rows in seven columns; the cells below the header follow the same
        /// column order as the header. If nothing matches, only the header remains on the cleared
        /// sheet.
        /// </summary>
        public static void PopMyBookMeetingParticipants(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Row cursor. It stays at 0 for the header and is incremented before each record is
            // written, so the first record lands in row 1.
            int i = 0;
            try
            {
                // Suspends redrawing while many cells change. The finally block pairs this with
                // EndUpdate on every exit path, including the early returns and the catch.
                SpSh.Document.BeginUpdate();
                // Clears whatever an earlier call left behind, so rows from a previous, longer
                // result cannot linger under the new ones.
                mWS.GetUsedRange().Clear();
                // Header texts match the reader column names used below, one for one and in the
                // same order.
                Row vR = mWS.Rows[0];
                vR[0].Value = "xMeetID";
                vR[1].Value = "xDesc";
                vR[2].Value = "xParticipants";
                vR[3].Value = "MCName";
                vR[4].Value = "ServerName";
                vR[5].Value = "DelTimeStamp";
                vR[6].Value = "DelUserID";
                // Called once the header row has been written.
                mWS.FreezeRows(0);

                // Selects all columns, but only those read by name below reach the sheet; any
                // extra columns are ignored.
                string xSQLStatement = "SELECT * FROM dbo.xDel_PTM_MyBookMeetingParticipants WHERE DelTimeStamp = @DelTimeStamp";

                SqlCommand sqlSelectCmd = new SqlCommand(xSQLStatement, DBConn);
                sqlSelectCmd.CommandType = System.Data.CommandType.Text;
                // Takes the first 23 characters of the selected node's text as the parameter
                // value. A text shorter than 23 characters throws ArgumentOutOfRangeException, and
                // no selected node throws NullReferenceException. Both are caught, leaving only
                // the header on the sheet. AddWithValue infers a string parameter from this value.
                sqlSelectCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                // ExecuteReader needs DBConn to be open already. Otherwise it throws, and the
                // catch returns with only the header written.
                using (SqlDataReader dR = sqlSelectCmd.ExecuteReader())
                {
                    while (dR.Read())
                    {
                        // Example: three matching records are written to rows 1, 2 and 3, directly
                        // beneath the header.
                        i++;
                        Row R = mWS.Rows[i];
                        // ToString on a DBNull value gives an empty string, so NULL columns become
                        // empty cells. Every value, dates and numbers included, is stored as text.
                        // A column name missing from the result throws IndexOutOfRangeException,
                        // which stops the loop and keeps the rows written so far.
                        R[0].Value = dR["xMeetID"].ToString();
                        R[1].Value = dR["xDesc"].ToString();
                        R[2].Value = dR["xParticipants"].ToString();
                        R[3].Value = dR["MCName"].ToString();
                        R[4].Value = dR["ServerName"].ToString();
                        R[5].Value = dR["DelTimeStamp"].ToString();
                        R[6].Value = dR["DelUserID"].ToString();
                    }
                    // Leaving the using block disposes the reader before the finally block ends
                    // the spreadsheet update.
                    return;
                }
            }
            catch (Exception)
            {
                // Every failure is swallowed here, and the caller gets no signal. The sheet keeps
                // whatever was written before the failure.
                return;
            }
            finally
            {
                // Runs after a normal return, a caught exception or an early exit, so the control
                // always leaves update mode.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Same steps as the participants method, with a different table and xAttendees in the
        /// third column.
        /// </summary>
        public static void PopMyBookMeetingAttendees(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            int i = 0;
            try
            {
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row vR = mWS.Rows[0];
                vR[0].Value = "xMeetID";
                vR[1].Value = "xDesc";
                vR[2].Value = "xAttendees";
                vR[3].Value = "MCName";
                vR[4].Value = "ServerName";
                vR[5].Value = "DelTimeStamp";
                vR[6].Value = "DelUserID";
                mWS.FreezeRows(0);

                string xSQLStatement = "SELECT * FROM dbo.xDel_PTM_MyBookMeetingAttendees WHERE DelTimeStamp = @DelTimeStamp";

                // The command is built on the caller's connection. The connection is neither
                // opened nor closed here.
                SqlCommand sqlSelectCmd = new SqlCommand(xSQLStatement, DBConn);
                sqlSelectCmd.CommandType = System.Data.CommandType.Text;
                sqlSelectCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader dR = sqlSelectCmd.ExecuteReader())
                {
                    while (dR.Read())
                    {
                        i++;
                        Row R = mWS.Rows[i];
                        R[0].Value = dR["xMeetID"].ToString();
                        R[1].Value = dR["xDesc"].ToString();
                        R[2].Value = dR["xAttendees"].ToString();
                        R[3].Value = dR["MCName"].ToString();
                        R[4].Value = dR["ServerName"].ToString();
                        R[5].Value = dR["DelTimeStamp"].ToString();
                        R[6].Value = dR["DelUserID"].ToString();
                    }
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Writes twelve columns per record. Header indices 0 to 11 and the cell indices in the
        /// loop must stay aligned if a column is added or moved.
        /// </summary>
        public static void PopMyBookMeetingSentMails(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            int i = 0;
            try
            {
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row vR = mWS.Rows[0];
                vR[0].Value = "xID18";
                vR[1].Value = "xParticipants";
                vR[2].Value = "xSubject";
                vR[3].Value = "xEmailMessage";
                vR[4].Value = "xSMSMessage";
                vR[5].Value = "xWAppMessage";
                vR[6].Value = "xTimestamp";
                vR[7].Value = "xMailType";
                vR[8].Value = "MCName";
                vR[9].Value = "ServerName";
                vR[10].Value = "DelTimeStamp";
                vR[11].Value = "DelUserID";
                mWS.FreezeRows(0);

                string xSQLStatement = "SELECT * FROM dbo.xDel_PTM_MyBookMeetingSentMails WHERE DelTimeStamp = @DelTimeStamp";

                SqlCommand sqlSelectCmd = new SqlCommand(xSQLStatement, DBConn);
                sqlSelectCmd.CommandType = System.Data.CommandType.Text;
                // Same 23-character prefix rule and failure behaviour as the other methods.
                sqlSelectCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader dR = sqlSelectCmd.ExecuteReader())
                {
                    while (dR.Read())
                    {
                        i++;
                        // Row index comes from the shared counter, so records appear in the order
                        // the reader returns them. The query has no ORDER BY.
                        Row R = mWS.Rows[i];
                        R[0].Value = dR["xID18"].ToString();
                        R[1].Value = dR["xParticipants"].ToString();
                        R[2].Value = dR["xSubject"].ToString();
                        R[3].Value = dR["xEmailMessage"].ToString();
                        R[4].Value = dR["xSMSMessage"].ToString();
                        R[5].Value = dR["xWAppMessage"].ToString();
                        // The stored timestamp is converted with ToString, so its text form
                        // follows the current culture's formatting.
                        R[6].Value = dR["xTimestamp"].ToString();
                        R[7].Value = dR["xMailType"].ToString();
                        R[8].Value = dR["MCName"].ToString();
                        R[9].Value = dR["ServerName"].ToString();
                        R[10].Value = dR["DelTimeStamp"].ToString();
                        R[11].Value = dR["DelUserID"].ToString();
                    }
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Uses the same eight-column layout as the minutes method; only the table differs.
        /// </summary>
        public static void PopMyBookMeetingAgenda(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            int i = 0;
            try
            {
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row vR = mWS.Rows[0];
                vR[0].Value = "xNo";
                vR[1].Value = "xID15";
                vR[2].Value = "xText";
                vR[3].Value = "xSeqNo";
                vR[4].Value = "MCName";
                vR[5].Value = "ServerName";
                vR[6].Value = "DelTimeStamp";
                vR[7].Value = "DelUserID";
                mWS.FreezeRows(0);

                string xSQLStatement = "SELECT * FROM dbo.xDel_PTM_MyBookMeetingAgenda WHERE DelTimeStamp = @DelTimeStamp";

                SqlCommand sqlSelectCmd = new SqlCommand(xSQLStatement, DBConn);
                sqlSelectCmd.CommandType = System.Data.CommandType.Text;
                sqlSelectCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader dR = sqlSelectCmd.ExecuteReader())
                {
                    while (dR.Read())
                    {
                        // The counter is local, so each call starts again at row 1 whatever the
                        // sheet held before the clear.
                        i++;
                        Row R = mWS.Rows[i];
                        R[0].Value = dR["xNo"].ToString();
                        R[1].Value = dR["xID15"].ToString();
                        R[2].Value = dR["xText"].ToString();
                        R[3].Value = dR["xSeqNo"].ToString();
                        R[4].Value = dR["MCName"].ToString();
                        R[5].Value = dR["ServerName"].ToString();
                        R[6].Value = dR["DelTimeStamp"].ToString();
                        R[7].Value = dR["DelUserID"].ToString();
                    }
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Same layout as the agenda method: number, ID, text and sequence columns, then the four
        /// common columns.
        /// </summary>
        public static void PopMyBookMeetingMinutes(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            int i = 0;
            try
            {
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row vR = mWS.Rows[0];
                vR[0].Value = "xNo";
                vR[1].Value = "xID15";
                vR[2].Value = "xText";
                vR[3].Value = "xSeqNo";
                vR[4].Value = "MCName";
                vR[5].Value = "ServerName";
                vR[6].Value = "DelTimeStamp";
                vR[7].Value = "DelUserID";
                mWS.FreezeRows(0);

                string xSQLStatement = "SELECT * FROM dbo.xDel_PTM_MyBookMeetingMinutes WHERE DelTimeStamp = @DelTimeStamp";

                SqlCommand sqlSelectCmd = new SqlCommand(xSQLStatement, DBConn);
                sqlSelectCmd.CommandType = System.Data.CommandType.Text;
                // Same prefix parameter as the agenda query, so both sheets show rows stamped with
                // one value when they are called for the same node.
                sqlSelectCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader dR = sqlSelectCmd.ExecuteReader())
                {
                    while (dR.Read())
                    {
                        i++;
                        Row R = mWS.Rows[i];
                        R[0].Value = dR["xNo"].ToString();
                        R[1].Value = dR["xID15"].ToString();
                        R[2].Value = dR["xText"].ToString();
                        R[3].Value = dR["xSeqNo"].ToString();
                        R[4].Value = dR["MCName"].ToString();
                        R[5].Value = dR["ServerName"].ToString();
                        R[6].Value = dR["DelTimeStamp"].ToString();
                        R[7].Value = dR["DelUserID"].ToString();
                    }
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Writes the widest layout, eighteen columns. The four common columns sit at indices 14 to
        /// 17 here instead of the end positions used by the shorter layouts.
        /// </summary>
        public static void PopMyBookAssignments(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            int i = 0;
            try
            {
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row vR = mWS.Rows[0];
                vR[0].Value = "xTaskCode";
                vR[1].Value = "xID15";
                vR[2].Value = "xTypeID";
                vR[3].Value = "xDesc";
                vR[4].Value = "xTargetDate";
                vR[5].Value = "xAssignedBy";
                vR[6].Value = "xAssignedTo1";
                vR[7].Value = "xAssignedTo2";
                vR[8].Value = "xAssignedTo3";
                vR[9].Value = "xStatus";
                vR[10].Value = "xCompletionRemark";
                vR[11].Value = "xCompletionDate";
                vR[12].Value = "xSeqNo";
                vR[13].Value = "xTimestamp";
                vR[14].Value = "MCName";
                vR[15].Value = "ServerName";
                vR[16].Value = "DelTimeStamp";
                vR[17].Value = "DelUserID";
                mWS.FreezeRows(0);

                string xSQLStatement = "SELECT * FROM dbo.xDel_PTM_MyBookAssignments WHERE DelTimeStamp = @DelTimeStamp";

                SqlCommand sqlSelectCmd = new SqlCommand(xSQLStatement, DBConn);
                sqlSelectCmd.CommandType = System.Data.CommandType.Text;
                sqlSelectCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader dR = sqlSelectCmd.ExecuteReader())
                {
                    while (dR.Read())
                    {
                        // Each record uses one row. The loop ends when the reader has no more
                        // rows, and the count is not reported back.
                        i++;
                        Row R = mWS.Rows[i];
                        R[0].Value = dR["xTaskCode"].ToString();
                        R[1].Value = dR["xID15"].ToString();
                        R[2].Value = dR["xTypeID"].ToString();
                        R[3].Value = dR["xDesc"].ToString();
                        R[4].Value = dR["xTargetDate"].ToString();
                        R[5].Value = dR["xAssignedBy"].ToString();
                        R[6].Value = dR["xAssignedTo1"].ToString();
                        R[7].Value = dR["xAssignedTo2"].ToString();
                        R[8].Value = dR["xAssignedTo3"].ToString();
                        R[9].Value = dR["xStatus"].ToString();
                        R[10].Value = dR["xCompletionRemark"].ToString();
                        // Dates arrive as text through ToString, and a NULL completion date leaves
                        // the cell empty.
                        R[11].Value = dR["xCompletionDate"].ToString();
                        R[12].Value = dR["xSeqNo"].ToString();
                        R[13].Value = dR["xTimestamp"].ToString();
                        R[14].Value = dR["MCName"].ToString();
                        R[15].Value = dR["ServerName"].ToString();
                        R[16].Value = dR["DelTimeStamp"].ToString();
                        R[17].Value = dR["DelUserID"].ToString();
                    }
                    return;
                }
            }
            catch (Exception)
            {
                // An exception after some rows were written leaves a partial result visible once
                // the update ends.
                return;
            }
            finally
            {
                // Ends the batch started at the top of the method, so the sheet repaints once with
                // all the rows filled in.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
