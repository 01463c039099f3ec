/*
 * Fills a DevExpress worksheet with the deleted-record rows for one lab test, reading from one of
 * five xDel_PTM_ tables. All five static methods follow the same steps. Each clears the sheet,
 * writes a fixed header in row 0, and selects the rows whose DelTimeStamp matches the first 23
 * characters of the selected tree node's text. It then copies each reader row, as text, into the
 * next sheet row, in the header's column order. Spreadsheet changes are bracketed by BeginUpdate
 * and EndUpdate. Any exception is swallowed, so the caller gets whatever was written before the
 * failure.
 */
using Microsoft.Data.SqlClient;
using DevExpress.XtraGantt;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using System.Net.Mail;
using System.Net.Mime;
using System.Data.Common;
using System.Xml.Serialization;

namespace DaldaDex
{
    public partial class PopDelData
    {
        #region "QC Tests"
        #region "Lab Sieve Analysis"
        /// <summary>
        /// Shows the rows of dbo.xDel_PTM_LabSieveAna for the deletion stamp taken from the
        /// selected node, using ten columns that end with the machine, server, stamp and user of
        /// the deletion.
        /// </summary>
        public static void PopLabSieveAna(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh,Worksheet mWS)
        {
            // Any failure here is caught and ignored: a null SelectedNode, node text shorter than
            // 23 characters, a closed connection or a missing column. The sheet then keeps only
            // what was written up to that point.
            try
            {

                // Sheet row of the last record written; it stays 0 until the first Read succeeds.
                int RC = 0;
                SpSh.Document.BeginUpdate();
                // Clearing the old used range stops leftover rows from an earlier, longer result
                // from showing below the new one.
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xSourceMaterial";
                r[2].Value = "xLocation";
                r[3].Value = "xTestingDate";
                r[4].Value = "xSamplingDate";
                r[5].Value = "xAggType";
                r[6].Value = "MCName";
                r[7].Value = "ServerName";
                r[8].Value = "DelTimeStamp";
                r[9].Value = "DelUserID";
                // An offset of 0 freezes just the first row, so the header stays visible while
                // scrolling.
                mWS.FreezeRows(0);
                // Columns are read by name below, so their order in the table does not matter, but
                // a name missing from the result makes the indexer throw.
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSieveAna WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBComm.CommandType = CommandType.Text;
                // Only the first 23 characters of the node text are compared. If the node text is
                // shorter than that, Substring throws before the query runs.
                DBComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The reader is disposed when the loop ends or throws; the command itself is left
                // for the garbage collector.
                using (SqlDataReader DBReader = DBComm.ExecuteReader())
                {

                    while (DBReader.Read())
                    {
                        // Incrementing before use puts the first record in row 1, under the
                        // header. For example, the third record read lands in row 3.
                        ++RC;
                        Row r1 = mWS.Rows[RC];
                        // ToString on a DBNull gives an empty string, so SQL NULLs appear as blank
                        // cells. Numbers and dates are written as text produced by the value's own
                        // ToString.
                        r1[0].Value = DBReader["xID"].ToString();
                        r1[1].Value = DBReader["xSourceMaterial"].ToString();
                        r1[2].Value = DBReader["xLocation"].ToString();
                        r1[3].Value = DBReader["xTestingDate"].ToString();
                        r1[4].Value = DBReader["xSamplingDate"].ToString();
                        r1[5].Value = DBReader["xAggType"].ToString();
                        r1[6].Value = DBReader["MCName"].ToString();
                        r1[7].Value = DBReader["ServerName"].ToString();
                        r1[8].Value = DBReader["DelTimeStamp"].ToString();
                        r1[9].Value = DBReader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            // Placed after the catch so every BeginUpdate above is matched, even when the body
            // threw part-way through.
            SpSh.Document.EndUpdate();
        }
        /// <summary>
        /// Same steps as PopLabSieveAna, but over dbo.xDel_PTM_LabSieveAnaDetail with thirteen
        /// columns, from xID through the four deletion columns.
        /// </summary>
        public static void PopLabSieveAnaDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh,Worksheet mWS)
        {
            try
            {

                int RC = 0;
                SpSh.Document.BeginUpdate();
                // Needed here too: the detail sheet may still hold a longer result from a previous
                // node.
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xSieveAnalID";
                r[2].Value = "xSieveSize";
                r[3].Value = "xWtRet";
                r[4].Value = "xCumWt";
                r[5].Value = "xCumWtRet";
                r[6].Value = "xCumPerPassing";
                r[7].Value = "xSpecLimit";
                r[8].Value = "xSeqNo";
                r[9].Value = "MCName";
                r[10].Value = "ServerName";
                r[11].Value = "DelTimeStamp";
                r[12].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSieveAnaDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBComm.CommandType = CommandType.Text;
                DBComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader DBReader = DBComm.ExecuteReader())
                {

                    while (DBReader.Read())
                    {
                        // As above, record n goes to sheet row n, under the header.
                        ++RC;
                        Row r1 = mWS.Rows[RC];
                        // The header in row 0 and these assignments must stay in step column by
                        // column; adding a column means changing both places.
                        r1[0].Value = DBReader["xID"].ToString();
                        r1[1].Value = DBReader["xSieveAnalID"].ToString();
                        r1[2].Value = DBReader["xSieveSize"].ToString();
                        r1[3].Value = DBReader["xWtRet"].ToString();
                        r1[4].Value = DBReader["xCumWt"].ToString();
                        r1[5].Value = DBReader["xCumWtRet"].ToString();
                        r1[6].Value = DBReader["xCumPerPassing"].ToString();
                        r1[7].Value = DBReader["xSpecLimit"].ToString();
                        r1[8].Value = DBReader["xSeqNo"].ToString();
                        r1[9].Value = DBReader["MCName"].ToString();
                        r1[10].Value = DBReader["ServerName"].ToString();
                        r1[11].Value = DBReader["DelTimeStamp"].ToString();
                        r1[12].Value = DBReader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            // Reached whether or not the query succeeded, which keeps the document's update count
            // balanced.
            SpSh.Document.EndUpdate();
        }
        #endregion
        #region "Lab Soundness of Cement"
        /// <summary>
        /// Shows deleted rows from dbo.xDel_PTM_LabSoundnessofCement for the selected stamp, with
        /// eleven columns.
        /// </summary>
        public static void PopLabSoundnessofCement(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh,Worksheet mWS)
        {
            try
            {

                // Reset per call, so each refresh starts writing records at row 1 again.
                int RC = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xStandardConsistency";
                r[2].Value = "xBrandName";
                r[3].Value = "xTypeofCement";
                r[4].Value = "xWeekNo";
                r[5].Value = "xSamplingDate";
                r[6].Value = "xTestingDate";
                r[7].Value = "MCName";
                r[8].Value = "ServerName";
                r[9].Value = "DelTimeStamp";
                r[10].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSoundnessofCement WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBComm.CommandType = CommandType.Text;
                // The same 23-character prefix of the node text is used as the key in every method
                // here. The tree node text is therefore expected to start with the stored stamp in
                // that form.
                DBComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader DBReader = DBComm.ExecuteReader())
                {

                    while (DBReader.Read())
                    {
                        ++RC;
                        Row r1 = mWS.Rows[RC];
                        // Values are written as strings, so spreadsheet formulas or sorting treat
                        // these cells as text rather than numbers or dates.
                        r1[0].Value = DBReader["xID"].ToString();
                        r1[1].Value = DBReader["xStandardConsistency"].ToString();
                        r1[2].Value = DBReader["xBrandName"].ToString();
                        r1[3].Value = DBReader["xTypeofCement"].ToString();
                        r1[4].Value = DBReader["xWeekNo"].ToString();
                        r1[5].Value = DBReader["xSamplingDate"].ToString();
                        r1[6].Value = DBReader["xTestingDate"].ToString();
                        r1[7].Value = DBReader["MCName"].ToString();
                        r1[8].Value = DBReader["ServerName"].ToString();
                        r1[9].Value = DBReader["DelTimeStamp"].ToString();
                        r1[10].Value = DBReader["DelUserID"].ToString();
                    }
                }

            }
            catch
            {

            }
            // Balances the BeginUpdate above; the control redraws once here instead of after every
            // cell.
            SpSh.Document.EndUpdate();
        }
        /// <summary>
        /// Shows deleted rows from dbo.xDel_PTM_LabSoundnessofCementDetail for the selected stamp,
        /// using nine columns.
        /// </summary>
        public static void PopLabSoundnessofCementDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh,Worksheet mWS)
        {
            try
            {

                int RC = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[0];
                // This table's first column is xSoundCementID rather than xID, and the reader
                // below uses that same name.
                r[0].Value = "xSoundCementID";
                r[1].Value = "xMouldNumber";
                r[2].Value = "xInitialReading";
                r[3].Value = "xFinalReading";
                r[4].Value = "xDifference";
                r[5].Value = "MCName";
                r[6].Value = "ServerName";
                r[7].Value = "DelTimeStamp";
                r[8].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSoundnessofCementDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBComm.CommandType = CommandType.Text;
                DBComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // If the query matches nothing, the loop never runs and the sheet shows only the
                // header row.
                using (SqlDataReader DBReader = DBComm.ExecuteReader())
                {

                    while (DBReader.Read())
                    {
                        ++RC;
                        // The row at index RC is taken from the worksheet's row collection and
                        // filled cell by cell.
                        Row r1 = mWS.Rows[RC];
                        r1[0].Value = DBReader["xSoundCementID"].ToString();
                        r1[1].Value = DBReader["xMouldNumber"].ToString();
                        r1[2].Value = DBReader["xInitialReading"].ToString();
                        r1[3].Value = DBReader["xFinalReading"].ToString();
                        r1[4].Value = DBReader["xDifference"].ToString();
                        r1[5].Value = DBReader["MCName"].ToString();
                        r1[6].Value = DBReader["ServerName"].ToString();
                        r1[7].Value = DBReader["DelTimeStamp"].ToString();
                        r1[8].Value = DBReader["DelUserID"].ToString();
                    }
                }

            }
            catch
            {

            }
            // Runs after the catch, so the update bracket closes even after an exception.
            SpSh.Document.EndUpdate();
        }
        #endregion
        #region "LabSpGWAforCAgg"
        /// <summary>
        /// Shows deleted rows from dbo.xDel_PTM_LabSpGWAforCAgg for the selected stamp, with
        /// thirteen columns, including sample number, source, location, proposed use and the
        /// sampler and tester.
        /// </summary>
        public static void PopLabSpGWAforCAgg(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh,Worksheet mWS)
        {
            try
            {
                int RC = 0;
                SpSh.Document.BeginUpdate();
                // Removes the previous contents so only this table's header and rows remain.
                mWS.GetUsedRange().Clear();
                Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xSampleNo";
                r[2].Value = "xMaterialSource";
                r[3].Value = "xLocation";
                r[4].Value = "xProposedUse";
                r[5].Value = "xSamplingDate";
                r[6].Value = "xTestingDate";
                r[7].Value = "xSampledBy";
                r[8].Value = "xTestedBy";
                r[9].Value = "MCName";
                r[10].Value = "ServerName";
                r[11].Value = "DelTimeStamp";
                r[12].Value = "DelUserID";
                mWS.FreezeRows(0);
                SqlCommand DBComm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabSpGWAforCAgg WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                DBComm.CommandType = CommandType.Text;
                // AddWithValue sends the string prefix as a text parameter, and SQL Server
                // compares it with the stored DelTimeStamp.
                DBComm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader DBReader = DBComm.ExecuteReader())
                {

                    while (DBReader.Read())
                    {
                        // Record n is written to row n, directly under the header.
                        ++RC;
                        Row r1 = mWS.Rows[RC];
                        // The thirteen cells mirror the header order; DBNull values become empty
                        // strings.
                        r1[0].Value = DBReader["xID"].ToString();
                        r1[1].Value = DBReader["xSampleNo"].ToString();
                        r1[2].Value = DBReader["xMaterialSource"].ToString();
                        r1[3].Value = DBReader["xLocation"].ToString();
                        r1[4].Value = DBReader["xProposedUse"].ToString();
                        r1[5].Value = DBReader["xSamplingDate"].ToString();
                        r1[6].Value = DBReader["xTestingDate"].ToString();
                        r1[7].Value = DBReader["xSampledBy"].ToString();
                        r1[8].Value = DBReader["xTestedBy"].ToString();
                        r1[9].Value = DBReader["MCName"].ToString();
                        r1[10].Value = DBReader["ServerName"].ToString();
                        r1[11].Value = DBReader["DelTimeStamp"].ToString();
                        r1[12].Value = DBReader["DelUserID"].ToString();
                    }
                }

            }
            catch
            {

            }
            // Closes the batch of edits opened by BeginUpdate; it also runs when the body failed,
            // leaving a partly filled sheet.
            SpSh.Document.EndUpdate();
        }
        #endregion
        #endregion
    
    }
}
