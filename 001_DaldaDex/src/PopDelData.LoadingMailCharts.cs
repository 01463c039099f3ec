/*
 * Fills a spreadsheet worksheet with the rows of one deleted-records table, filtered by the
 * deletion timestamp shown on the selected tree node. Each of the four methods follows the same
 * pattern. It suspends redraw, clears the sheet and writes a fixed header into row 0. It then
 * queries one table with the first 23 characters of the node text as @DelTimeStamp and writes each
 * record into the next row below. Some columns also get a name looked up from an ID through helper
 * classes. Any exception is swallowed, and the finally block always ends the document update.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Data;
using System.Windows.Forms;
using Row = DevExpress.Spreadsheet.Row;

namespace DaldaDex
{
    public partial class PopDelData
    {
        #region suspentions

        /// <summary>
        /// Shows the deleted loading records for the selected timestamp, with processor and
        /// resource names looked up next to their IDs.
        /// </summary>
        public static void PopLoading(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // The catch returns silently, so a failed query or conversion leaves the header plus
            // whatever rows were already written. The finally still calls EndUpdate so the control
            // resumes drawing.
            try
            {
                // Last written row index; 0 is the header, and each record bumps it before
                // writing.
                int i = 0;
                // 工作表呼叫
                SpSh.Document.BeginUpdate();
                // Clearing the used range first removes rows left over from a previous, possibly
                // longer, result.
                mWS.GetUsedRange().Clear();
                // Header labels are written in the same column order the loop below fills.
                Row FieldsRow = mWS.Rows[0];
                // 標題
                FieldsRow[0].Value = "xID";
                FieldsRow[1].Value = "xRPID";
                FieldsRow[2].Value = "xRPName";
                FieldsRow[3].Value = "xResID";
                FieldsRow[4].Value = "xResName";
                FieldsRow[5].Value = "xDate";
                FieldsRow[6].Value = "xQty";
                FieldsRow[7].Value = "xODFrom";
                FieldsRow[8].Value = "xODTo";
                FieldsRow[9].Value = "xTimeFrom";
                FieldsRow[10].Value = "xTimeTo";
                FieldsRow[11].Value = "xRemark";
                FieldsRow[12].Value = "xType";
                FieldsRow[13].Value = "xIdFromType";
                FieldsRow[14].Value = "xUserId";
                FieldsRow[15].Value = "xUserName";
                FieldsRow[16].Value = "xTimeStamp";
                FieldsRow[17].Value = "xStyleName";
                FieldsRow[18].Value = "MCName";
                FieldsRow[19].Value = "ServerName";
                FieldsRow[20].Value = "DelTimeStamp";
                FieldsRow[21].Value = "DelUserID";
                // FreezeRows(0) freezes the first row, keeping the header in view while scrolling.
                mWS.FreezeRows(0);

                // SQL
                var SqlStr = "SELECT * FROM dbo.xDel_PTM_Loading WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand cmd = new(SqlStr, DBConn);
                cmd.CommandType = CommandType.Text;
                // The first 23 characters of the node text are sent as the parameter, so node text
                // must be at least that long. Shorter text throws before the query runs and ends
                // in the catch with only the header shown.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The using block closes the reader before the method returns, freeing the
                // connection for the next command.
                using (SqlDataReader myRdr = cmd.ExecuteReader())
                {
                    while (myRdr.Read())
                    {
                        // Incremented before indexing, so the first record lands in row 1 and the
                        // nth record in row n.
                        i += 1;
                        Row EmployeesRow = mWS.Rows[i];
                        EmployeesRow[0].Value = myRdr["xID"].ToString();
                        EmployeesRow[1].Value = myRdr["xRPID"].ToString();
                        // Only the ID comes from the table; the name column is resolved through
                        // Processors.xGetNameFromID for each row.
                        EmployeesRow[2].Value = Processors.xGetNameFromID(myRdr["xRPID"].ToString());
                        EmployeesRow[3].Value = myRdr["xResID"].ToString();
                        EmployeesRow[4].Value = Resources.xGetNameFromID(myRdr["xResID"].ToString());
                        EmployeesRow[5].Value = myRdr["xDate"].ToString();
                        EmployeesRow[6].Value = Convert.ToDouble(myRdr["xQuantity"].ToString());
                        EmployeesRow[7].Value = Convert.ToDouble(myRdr["xODFrom"].ToString());
                        EmployeesRow[8].Value = Convert.ToDouble(myRdr["xODTo"].ToString());
                        EmployeesRow[9].Value = myRdr["xTimeFrom"].ToString();
                        EmployeesRow[10].Value = myRdr["xTimeTo"].ToString();
                        EmployeesRow[11].Value = myRdr["xRemark"].ToString();
                        // Parsed as a 16-bit value and widened to int, so text outside
                        // -32768..32767 or not numeric throws and ends the loop.
                        EmployeesRow[12].Value = (int)Convert.ToInt16(myRdr["xType"].ToString());
                        // Read from IdFromType, shown under the header xIdFromType.
                        EmployeesRow[13].Value = myRdr["IdFromType"].ToString();
                        EmployeesRow[14].Value = myRdr["xUserId"].ToString();
                        // The user name column always gets a literal dash; only the user ID comes
                        // from the record.
                        EmployeesRow[15].Value = "-";
                        EmployeesRow[16].Value = myRdr["xTimeStamp"].ToString();
                        EmployeesRow[17].Value = myRdr["xStyleName"].ToString();
                        EmployeesRow[18].Value = myRdr["MCName"].ToString();
                        EmployeesRow[19].Value = myRdr["ServerName"].ToString();
                        EmployeesRow[20].Value = myRdr["DelTimeStamp"].ToString();
                        EmployeesRow[21].Value = myRdr["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                //nothing
                return;
            }
            finally
            {
                // 結束工作表
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the deleted e-mail send requests for the selected timestamp. Every column is
        /// copied as text with no lookups or numeric parsing, so cell values match the reader's
        /// string form.
        /// </summary>
        public static void PopSendEMailReq(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;

                // 工作表呼叫
                SpSh.Document.BeginUpdate();
                // Previous content is cleared, as in the other methods, before the 13 header cells
                // are written.
                mWS.GetUsedRange().Clear();
                Row FieldsRow = mWS.Rows[0];
                // 標題
                FieldsRow[0].Value = "xDongleNo";
                FieldsRow[1].Value = "xId";
                FieldsRow[2].Value = "xSubject";
                FieldsRow[3].Value = "xNote";
                FieldsRow[4].Value = "xEMailId";
                FieldsRow[5].Value = "xMobileNo";
                FieldsRow[6].Value = "xAttachFile";
                FieldsRow[7].Value = "xDate";
                FieldsRow[8].Value = "xStatus";
                FieldsRow[9].Value = "MCName";
                FieldsRow[10].Value = "ServerName";
                FieldsRow[11].Value = "DelTimeStamp";
                FieldsRow[12].Value = "DelUserID";
                mWS.FreezeRows(0);

                // SQL
                var SqlStr = "SELECT * FROM dbo.xDel_PTM_SendEMailReq WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand cmd = new(SqlStr, DBConn);
                cmd.CommandType = CommandType.Text;
                // Same 23-character prefix of the selected node text as in PopLoading.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader myRdr = cmd.ExecuteReader())
                {
                    while (myRdr.Read())
                    {
                        // Row index advances before writing, keeping row 0 for the header.
                        i += 1;
                        Row EmployeesRow = mWS.Rows[i];
                        EmployeesRow[0].Value = myRdr["xDongleNo"].ToString();
                        EmployeesRow[1].Value = myRdr["xId"].ToString();
                        EmployeesRow[2].Value = myRdr["xSubject"].ToString();
                        EmployeesRow[3].Value = myRdr["xNote"].ToString();
                        EmployeesRow[4].Value = myRdr["xEMailId"].ToString();
                        EmployeesRow[5].Value = myRdr["xMobileNo"].ToString();
                        EmployeesRow[6].Value = myRdr["xAttachFile"].ToString();
                        EmployeesRow[7].Value = myRdr["xDate"].ToString();
                        EmployeesRow[8].Value = myRdr["xStatus"].ToString();
                        EmployeesRow[9].Value = myRdr["MCName"].ToString();
                        EmployeesRow[10].Value = myRdr["ServerName"].ToString();
                        EmployeesRow[11].Value = myRdr["DelTimeStamp"].ToString();
                        EmployeesRow[12].Value = myRdr["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                //nothing
                return;
            }
            finally
            {
                // 結束工作表
                SpSh.Document.EndUpdate();
            }
        }
        #endregion


        #region 資源甘特圖BarChartDef

        /// <summary>
        /// Shows deleted bar chart definition rows, adding work-front and resource names next to
        /// their IDs.
        /// </summary>
        public static void PopBarChartDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // These two downloads run before BeginUpdate and before any header is written. If
                // either throws, the catch leaves the sheet untouched.
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);

                int i = 0;

                // 工作表呼叫
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row FieldsRow = mWS.Rows[0];
                // 標題
                FieldsRow[0].Value = "xName";
                FieldsRow[1].Value = "xWFID";
                FieldsRow[2].Value = "xWFName";
                FieldsRow[3].Value = "xItemID";
                FieldsRow[4].Value = "xItemName";
                FieldsRow[5].Value = "xSide";
                FieldsRow[6].Value = "xSeqNo";
                FieldsRow[7].Value = "MCName";
                FieldsRow[8].Value = "ServerName";
                FieldsRow[9].Value = "DelTimeStamp";
                FieldsRow[10].Value = "DelUserID";
                mWS.FreezeRows(0);

                // SQL
                var SqlStr = "SELECT * FROM dbo.xDel_PTM_PrjBarChartDef WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand cmd = new(SqlStr, DBConn);
                cmd.CommandType = CommandType.Text;
                // The timestamp filter matches the other methods, so the same tree node selects
                // rows across all these tables.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader myRdr = cmd.ExecuteReader())
                {
                    while (myRdr.Read())
                    {
                        i += 1;
                        Row EmployeesRow = mWS.Rows[i];
                        EmployeesRow[0].Value = myRdr["xName"].ToString();
                        EmployeesRow[1].Value = myRdr["xWFID"].ToString();
                        // The work-front name is looked up from xWFID through
                        // WorkFronts.xGetNameFromID.
                        EmployeesRow[2].Value = WorkFronts.xGetNameFromID(myRdr["xWFID"].ToString());
                        EmployeesRow[3].Value = myRdr["xItemID"].ToString();
                        // xItemID is resolved through Resources, not a separate item lookup, so
                        // the name column shows the resource name for that ID.
                        EmployeesRow[4].Value = Resources.xGetNameFromID(myRdr["xItemID"].ToString());
                        EmployeesRow[5].Value = myRdr["xSide"].ToString();
                        // xSeqNo is copied as text, so the sheet sorts it as strings unless
                        // converted.
                        EmployeesRow[6].Value = myRdr["xSeqNo"].ToString();
                        EmployeesRow[7].Value = myRdr["MCName"].ToString();
                        EmployeesRow[8].Value = myRdr["ServerName"].ToString();
                        EmployeesRow[9].Value = myRdr["DelTimeStamp"].ToString();
                        EmployeesRow[10].Value = myRdr["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                //nothing
                return;
            }
            finally
            {
                // 結束工作表
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows deleted bar chart detail rows, with the phase name looked up next to each phase
        /// ID.
        /// </summary>
        public static void PopBarChartDefDtl(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Runs before the sheet update starts; a failure here returns before the sheet is
                // cleared.
                Phases.DownLoad(DBConn);

                int i = 0;

                // 工作表呼叫
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row FieldsRow = mWS.Rows[0];
                // 標題
                FieldsRow[0].Value = "xName";
                FieldsRow[1].Value = "xPhaseID";
                FieldsRow[2].Value = "xPhaseName";
                FieldsRow[3].Value = "xCHInt";
                FieldsRow[4].Value = "xSegLen";
                FieldsRow[5].Value = "MCName";
                FieldsRow[6].Value = "ServerName";
                FieldsRow[7].Value = "DelTimeStamp";
                FieldsRow[8].Value = "DelUserID";
                mWS.FreezeRows(0);

                // SQL
                var SqlStr = "SELECT * FROM dbo.xDel_PTM_PrjBarChartDefDtl WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand cmd = new(SqlStr, DBConn);
                cmd.CommandType = CommandType.Text;
                // Same 23-character prefix of the selected node text as the other methods.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader myRdr = cmd.ExecuteReader())
                {
                    while (myRdr.Read())
                    {
                        i += 1;
                        Row EmployeesRow = mWS.Rows[i];
                        EmployeesRow[0].Value = myRdr["xName"].ToString();
                        EmployeesRow[1].Value = myRdr["xPhaseID"].ToString();
                        // The phase name comes from Phases.xGetNameFromID for the row's xPhaseID.
                        EmployeesRow[2].Value = Phases.xGetNameFromID(myRdr["xPhaseID"].ToString());
                        // xCHInt and xSegLen are written as strings, unlike the numeric columns in
                        // PopLoading, so they cannot fail conversion here.
                        EmployeesRow[3].Value = myRdr["xCHInt"].ToString();
                        EmployeesRow[4].Value = myRdr["xSegLen"].ToString();
                        EmployeesRow[5].Value = myRdr["MCName"].ToString();
                        EmployeesRow[6].Value = myRdr["ServerName"].ToString();
                        EmployeesRow[7].Value = myRdr["DelTimeStamp"].ToString();
                        EmployeesRow[8].Value = myRdr["DelUserID"].ToString();
                    }
                }
                // Reached only when every record was written. Whether the method ends here or in
                // the catch, the caller gets nothing back.
                return;
            }
            catch
            {
                //nothing
                return;
            }
            finally
            {
                // 結束工作表
                SpSh.Document.EndUpdate();
            }
        }
        #endregion

    }
}
