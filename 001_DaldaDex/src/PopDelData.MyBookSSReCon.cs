/*
 * Fills a spreadsheet worksheet with the deleted-record rows whose DelTimeStamp matches the
 * selected tree node, one method per source table. Each method follows the same steps: clear the
 * sheet, write headers in row 0, query with the first 23 characters of the node text, then write
 * one row per record starting at row 1. The caller supplies an open connection and the target
 * worksheet. Any exception silently ends the fill and leaves whatever was already written.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDelData
    {
        public static void PopMyBookSS(SqlConnection DBConn,TreeView TV , 
            SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Index of the last row written; it stays 0 until the first record, so data starts
            // directly under the header.
            int IRow = 0;

            try
            {
                // Batching the changes between BeginUpdate and the EndUpdate in finally keeps the
                // control from redrawing after every cell write.
                SpSh.Document.BeginUpdate();
                // Clearing first stops rows from an earlier, larger result from remaining below
                // the new data.
                mWS.GetUsedRange().Clear();

                Row R;
                R = mWS.Rows[0];

                R[0].Value = "xID";
                R[1].Value = "xName";
                R[2].Value = "xSeqNo";
                R[3].Value = "MCName";
                R[4].Value = "ServerName";
                R[5].Value = "DelTimeStamp";
                R[6].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand MyCmd = new SqlCommand(
                    "SELECT * FROM dbo.xDel_PTM_MyBookSS WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                MyCmd.CommandType = CommandType.Text;
                // The first 23 characters match a timestamp such as yyyy-MM-dd HH:mm:ss.fff, which
                // is 23 characters long. A shorter node text or no selected node throws here, so
                // the sheet keeps only its headers.
                MyCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader Dr = MyCmd.ExecuteReader())
                {
                    // DBNull values convert to empty strings through ToString, so null columns
                    // appear as blank cells.
                    while (Dr.Read())
                    {
                        IRow++;
                        R = mWS.Rows[IRow];
                        
                        R[0].Value = Dr["xID"].ToString();
                        R[1].Value = Dr["xName"].ToString();
                        R[2].Value = Dr["xSeqNo"].ToString();
                        R[3].Value = Dr["MCName"].ToString();
                        R[4].Value = Dr["ServerName"].ToString();
                        R[5].Value = Dr["DelTimeStamp"].ToString();
                        R[6].Value = Dr["DelUserID"].ToString();
                    }
                }

            }
            catch
            {
                // Swallowing every error means the caller cannot tell a failed query from an empty
                // result.
                return;
            }
            finally
            {
                // This runs even after the catch returns, so the document is never left in update
                // mode.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Uses the same clear, header, query and fill sequence as PopMyBookSS, against the project
        /// reconciliation deletion table.
        /// </summary>
        public static void PopMyBookPrjReCon(SqlConnection DBConn, TreeView TV,
            SpreadsheetControl SpSh, Worksheet mWS)
        {
            int IRow = 0;

            try
            {
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row R;
                R = mWS.Rows[0];

                R[0].Value = "xType";
                R[1].Value = "xDate";
                R[3].Value = "xSeqNo";
                R[4].Value = "xV1";
                R[5].Value = "xV2";
                R[6].Value = "xV3";
                R[7].Value = "xV4";
                R[8].Value = "xV5";
                R[9].Value = "xV6";
                R[10].Value = "xV7";
                R[11].Value = "xV8";
                R[12].Value = "xV9";
                R[13].Value = "xV10";
                R[14].Value = "xFont";
                R[15].Value = "MCName";
                R[16].Value = "ServerName";
                R[17].Value = "DelTimeStamp";
                R[18].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand MyCmd = new SqlCommand(
                    "SELECT * FROM dbo.xDel_PTM_MyBookPrjReCon WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                MyCmd.CommandType = CommandType.Text;
                // The node text is cut to 23 characters in the same way, so the same node selects
                // matching deletions in both tables.
                MyCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader Dr = MyCmd.ExecuteReader())
                {
                    while (Dr.Read())
                    {
                        // The pre-increment places record n on row n, directly below the header
                        // row.
                        IRow++;
                        R = mWS.Rows[IRow];

                        R[0].Value = Dr["xType"].ToString();
                        R[1].Value = Dr["xDate"].ToString();
                        R[3].Value = Dr["xSeqNo"].ToString();
                        R[4].Value = Dr["xV1"].ToString();
                        R[5].Value = Dr["xV2"].ToString();
                        R[6].Value = Dr["xV3"].ToString();
                        R[7].Value = Dr["xV4"].ToString();
                        R[8].Value = Dr["xV5"].ToString();
                        R[9].Value = Dr["xV6"].ToString();
                        R[10].Value = Dr["xV7"].ToString();
                        R[11].Value = Dr["xV8"].ToString();
                        R[12].Value = Dr["xV9"].ToString();
                        R[13].Value = Dr["xV10"].ToString();
                        R[14].Value = Dr["xFont"].ToString();
                        R[15].Value = Dr["MCName"].ToString();
                        R[16].Value = Dr["ServerName"].ToString();
                        R[17].Value = Dr["DelTimeStamp"].ToString();
                        R[18].Value = Dr["DelUserID"].ToString();
                    }
                }

            }
            catch
            {
                return;
            }
            finally
            {
                // Ends the update batch on every exit path, including the silent return from the
                // catch.
                SpSh.Document.EndUpdate();
            }
        }

    }
}
