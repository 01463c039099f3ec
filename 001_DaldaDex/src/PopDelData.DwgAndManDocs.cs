/*
 * Fills a DevExpress worksheet with the rows of one deletion-log table whose DelTimeStamp equals
 * the start of the selected tree node's text. Each of the six methods runs the same steps. It
 * suspends spreadsheet updates, wipes the sheet, writes a fixed header row and freezes it, then
 * runs a parameterised query on the given connection. Each reader row is copied as text into the
 * next sheet row, and updates resume in finally. The methods share no state and differ only in the
 * table read and the column list. The caller supplies an open connection and a tree whose selected
 * node carries the key.
 */
using System.Data;
using System.Windows;
using System.Windows.Forms;

using System.Net.Mail;

using Microsoft.Data.SqlClient;
using CQ_PTM_DLL;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Win32;
using DevExpress.Spreadsheet;


namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Header cells 0 to 13 line up one-to-one with the reader columns copied in the loop
        /// below, so adding or moving a column means changing both at the same index.
        /// </summary>
        public static void PopDWGType(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Counts rows read so far; because the header sits in row 0, the first data row is
                // written to index 1.
                int i = 0;

                // Paired with EndUpdate in finally, so the control redraws once after the whole
                // fill and is released even when the query throws.
                SpSh.Document.BeginUpdate();
                // Clears the previous result first; otherwise a run returning 2 rows after one
                // that returned 5 would leave rows 3 to 5 showing old data.
                mWS.GetUsedRange().Clear();

                Row Row0 = mWS.Rows[0];                
                Row0[0].Value = "xSeqNo";
                Row0[1].Value = "xID";
                Row0[2].Value = "xCode";
                Row0[3].Value = "xName";
                Row0[4].Value = "xNo";
                Row0[5].Value = "xV1";
                Row0[6].Value = "xV2";
                Row0[7].Value = "xV3";
                Row0[8].Value = "xV4";
                Row0[9].Value = "xV5";
                Row0[10].Value = "MCName";
                Row0[11].Value = "ServerName";
                Row0[12].Value = "DelTimeStamp";
                Row0[13].Value = "DelUserID";
                // Freezes the top row so the header stays in view while the data scrolls.
                mWS.FreezeRows(0);

                // SELECT * is read by column name below, so table column order does not matter. A
                // renamed or dropped column makes the name lookup throw, which ends the fill at
                // that row.
                SqlCommand cmd = new SqlCommand("SELECT * " +
                                                "FROM dbo.xDel_PTM_ManDocType " +
                                                "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // The key is the first 23 characters of the selected node's text. With no node
                // selected, or text shorter than 23 characters, this throws before the query runs,
                // and the sheet keeps only its header.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Example: the first matching row gives i = 1 and goes to Rows[1], the
                        // second goes to Rows[2], and so on, directly below the header.
                        i = i + 1;
                        Row xRow = mWS.Rows[i];
                        // ToString turns a DBNull into an empty string, so null columns show as
                        // blank cells; every value, dates and numbers included, is stored as text
                        // rather than typed data.
                        xRow[0].Value = dr["xSeqNo"].ToString();
                        xRow[1].Value = dr["xID"].ToString();
                        xRow[2].Value = dr["xCode"].ToString();
                        xRow[3].Value = dr["xName"].ToString();
                        xRow[4].Value = dr["xNo"].ToString();
                        xRow[5].Value = dr["xV1"].ToString();
                        xRow[6].Value = dr["xV2"].ToString();
                        xRow[7].Value = dr["xV3"].ToString();
                        xRow[8].Value = dr["xV4"].ToString();
                        xRow[9].Value = dr["xV5"].ToString();
                        xRow[10].Value = dr["MCName"].ToString();
                        xRow[11].Value = dr["ServerName"].ToString();
                        xRow[12].Value = dr["DelTimeStamp"].ToString();
                        xRow[13].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                
            }
            finally
            {
                // Runs after the empty catch has absorbed any failure, so rows written before the
                // error stay visible and the sheet is never left in update mode.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same sequence as PopDWGType, reading xDel_PTM_ManDocStatusTypes into eight columns, with
        /// xID first and xSeqNo third rather than first.
        /// </summary>
        public static void PopDWGTrasactionTypes(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;

                SpSh.Document.BeginUpdate();
                // Removes stale rows from whichever table was shown on this sheet before, since
                // every method here may target the same worksheet.
                mWS.GetUsedRange().Clear();

                Row Row0 = mWS.Rows[0];
                Row0[0].Value = "xID";
                Row0[1].Value = "xName";
                Row0[2].Value = "xSeqNo";
                Row0[3].Value = "xFlag";
                Row0[4].Value = "MCName";
                Row0[5].Value = "ServerName";
                Row0[6].Value = "DelTimeStamp";
                Row0[7].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * " +
                                                "FROM dbo.xDel_PTM_ManDocStatusTypes " +
                                                "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // Uses the same 23-character key rule, so all six methods select rows from one
                // deletion event when given the same node.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Header row 0 is never overwritten because the counter is incremented
                        // before its first use.
                        i = i + 1;
                        Row xRow = mWS.Rows[i];
                        xRow[0].Value = dr["xID"].ToString();
                        xRow[1].Value = dr["xName"].ToString();
                        xRow[2].Value = dr["xSeqNo"].ToString();
                        xRow[3].Value = dr["xFlag"].ToString();
                        xRow[4].Value = dr["MCName"].ToString();
                        xRow[5].Value = dr["ServerName"].ToString();
                        xRow[6].Value = dr["DelTimeStamp"].ToString();
                        xRow[7].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Releases the update lock whether the read finished, returned nothing or failed
                // part way.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Copies xDel_PTM_ManDocs into eleven columns, with document fields first and the four
        /// deletion columns after them.
        /// </summary>
        public static void PopManDocs(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;

                SpSh.Document.BeginUpdate();
                // Clearing the used range also removes any leftover columns from a wider table
                // shown earlier, such as the sixteen of PopManDocStatus.
                mWS.GetUsedRange().Clear();

                Row Row0 = mWS.Rows[0];
                Row0[0].Value = "xDocType";
                Row0[1].Value = "xID12";
                Row0[2].Value = "xFileName";
                Row0[3].Value = "xDocData";
                Row0[4].Value = "xTimeStamp";
                Row0[5].Value = "xUserName";
                Row0[6].Value = "xRevisionNo";                
                Row0[7].Value = "MCName";
                Row0[8].Value = "ServerName";
                Row0[9].Value = "DelTimeStamp";
                Row0[10].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * " +
                                                "FROM dbo.xDel_PTM_ManDocs " +
                                                "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // A node whose first 23 characters match no DelTimeStamp gives an empty reader,
                // leaving a header-only sheet with no error.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i = i + 1;
                        Row xRow = mWS.Rows[i];
                        xRow[0].Value = dr["xDocType"].ToString();
                        xRow[1].Value = dr["xID12"].ToString();
                        xRow[2].Value = dr["xFileName"].ToString();
                        // The cell receives the ToString text of whatever value the reader returns
                        // for xDocData, not the raw column value.
                        xRow[3].Value = dr["xDocData"].ToString();
                        xRow[4].Value = dr["xTimeStamp"].ToString();
                        xRow[5].Value = dr["xUserName"].ToString();
                        xRow[6].Value = dr["xRevisionNo"].ToString();                        
                        xRow[7].Value = dr["MCName"].ToString();
                        xRow[8].Value = dr["ServerName"].ToString();
                        xRow[9].Value = dr["DelTimeStamp"].ToString();
                        xRow[10].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Ends the update block opened at the top of the try, so each BeginUpdate has
                // exactly one matching EndUpdate.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills sixteen columns from xDel_PTM_ManDocStatus, the widest layout in this group,
        /// covering generic value slots xV1 to xV8 and then the four deletion columns.
        /// </summary>
        public static void PopManDocStatus(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;

                SpSh.Document.BeginUpdate();
                // Wipes the sheet before the header is rewritten, so the header always matches
                // this table's columns.
                mWS.GetUsedRange().Clear();

                Row Row0 = mWS.Rows[0];
                Row0[0].Value = "xStatusTypeID";
                Row0[1].Value = "xDocID12";
                Row0[2].Value = "xDate";
                Row0[3].Value = "xTimestamp";
                Row0[4].Value = "xV1";
                Row0[5].Value = "xV2";
                Row0[6].Value = "xV3";
                Row0[7].Value = "xV4";
                Row0[8].Value = "xV5";
                Row0[9].Value = "xV6";
                Row0[10].Value = "xV7";
                Row0[11].Value = "xV8";
                Row0[12].Value = "MCName";
                Row0[13].Value = "ServerName";
                Row0[14].Value = "DelTimeStamp";
                Row0[15].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * " +
                                                "FROM dbo.xDel_PTM_ManDocStatus " +
                                                "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // Takes the key from the selected node's text each time it runs, so the caller
                // must select the node before calling.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i = i + 1;
                        // Sheet columns 0 to 15 follow the header order above; a mismatch would
                        // put values under the wrong heading with no error.
                        Row xRow = mWS.Rows[i];
                        xRow[0].Value = dr["xStatusTypeID"].ToString();
                        xRow[1].Value = dr["xDocID12"].ToString();
                        xRow[2].Value = dr["xDate"].ToString();
                        xRow[3].Value = dr["xTimestamp"].ToString();
                        xRow[4].Value = dr["xV1"].ToString();
                        xRow[5].Value = dr["xV2"].ToString();
                        xRow[6].Value = dr["xV3"].ToString();
                        xRow[7].Value = dr["xV4"].ToString();
                        xRow[8].Value = dr["xV5"].ToString();
                        xRow[9].Value = dr["xV6"].ToString();
                        xRow[10].Value = dr["xV7"].ToString();
                        xRow[11].Value = dr["xV8"].ToString();
                        xRow[12].Value = dr["MCName"].ToString();
                        xRow[13].Value = dr["ServerName"].ToString();
                        xRow[14].Value = dr["DelTimeStamp"].ToString();
                        // DelUserID is copied last in every method here, giving all six layouts
                        // the same trailing four deletion columns.
                        xRow[15].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Reads xDel_PTM_ManDocRel into eleven columns, following the pattern of the methods
        /// above.
        /// </summary>
        public static void PopManDocRel(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row Row0 = mWS.Rows[0];
                Row0[0].Value = "xDocID12";
                Row0[1].Value = "xStartDate";
                Row0[2].Value = "xEndDate";
                Row0[3].Value = "xStartUserID";
                Row0[4].Value = "xEndUserID";
                Row0[5].Value = "xRemark";
                Row0[6].Value = "xTimeStamp";
                Row0[7].Value = "MCName";
                Row0[8].Value = "ServerName";
                Row0[9].Value = "DelTimeStamp";
                Row0[10].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * " +
                                                "FROM dbo.xDel_PTM_ManDocRel " +
                                                "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // A failure on any row, such as a missing column, stops copying at that row;
                // earlier rows remain on the sheet.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i = i + 1;
                        Row xRow = mWS.Rows[i];
                        xRow[0].Value = dr["xDocID12"].ToString();
                        // Start and end dates are stored as their ToString text, so their display
                        // follows the current culture's date format, not a cell number format.
                        xRow[1].Value = dr["xStartDate"].ToString();
                        xRow[2].Value = dr["xEndDate"].ToString();
                        xRow[3].Value = dr["xStartUserID"].ToString();
                        xRow[4].Value = dr["xEndUserID"].ToString();
                        xRow[5].Value = dr["xRemark"].ToString();
                        xRow[6].Value = dr["xTimeStamp"].ToString();
                        xRow[7].Value = dr["MCName"].ToString();
                        xRow[8].Value = dr["ServerName"].ToString();
                        xRow[9].Value = dr["DelTimeStamp"].ToString();
                        xRow[10].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Reads xDel_PTM_Email into seven columns, the shortest layout here: three entry fields
        /// plus the four deletion columns.
        /// </summary>
        public static void PopEmail(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int i = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row Row0 = mWS.Rows[0];
                Row0[0].Value = "xID";
                Row0[1].Value = "xEmailID";
                Row0[2].Value = "xName";
                Row0[3].Value = "MCName";
                Row0[4].Value = "ServerName";
                Row0[5].Value = "DelTimeStamp";
                Row0[6].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * " +
                                                "FROM dbo.xDel_PTM_Email " +
                                                "WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = CommandType.Text;
                // The key string is passed through AddWithValue as a parameter, never pasted into
                // the SQL text.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        i = i + 1;
                        Row xRow = mWS.Rows[i];
                        xRow[0].Value = dr["xID"].ToString();
                        xRow[1].Value = dr["xEmailID"].ToString();
                        // The value columns end at index 2, so MCName starts at index 3 in this
                        // layout.
                        xRow[2].Value = dr["xName"].ToString();                        
                        xRow[3].Value = dr["MCName"].ToString();
                        xRow[4].Value = dr["ServerName"].ToString();
                        xRow[5].Value = dr["DelTimeStamp"].ToString();
                        xRow[6].Value = dr["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Closes the update block even when no rows matched or the read failed.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
