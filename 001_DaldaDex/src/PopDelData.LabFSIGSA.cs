/*
 * Each method fills one worksheet with the rows of one deleted-record table whose DelTimeStamp
 * equals the first 23 characters of the selected tree node's text. The caller supplies an open
 * connection, the tree, the spreadsheet control and the target sheet. Every method follows the
 * same order: start a batch update, wipe the sheet, write a header row, freeze it, query, write
 * one sheet row per record, and end the update. Headers match the reader column names one for one,
 * and the last four columns are always MCName, ServerName, DelTimeStamp and DelUserID.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Shows the matching rows of the deleted flexural-beam detail table in 11 columns. The
        /// other methods below repeat this body, so the notes here also apply to them. Any
        /// exception is swallowed by the empty catch and only stops the fill where it stood. For
        /// example, a missing node text, a closed connection or an unknown column name leaves the
        /// header and whatever rows were already written.
        /// </summary>
        public static void PopLabFlexuralBeamDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Counts the records read so far, and is also the sheet row index of the current
                // record.
                int RecCount = 0;

                // Batches all the cell writes into one repaint. EndUpdate is placed after the
                // try/catch so it also runs when an exception cuts the fill short, and the
                // document is not left in update mode.
                SpSh.Document.BeginUpdate();
                // Wipes the whole used range, not just the rows about to be written. Without this,
                // a longer earlier result would leave stale rows below the new ones.
                mWS.GetUsedRange().Clear();

                // Row 0 holds the header, and the data rows start at row 1.
                Row mWSRow = mWS.Rows[0];

                mWSRow[0].Value = "xFlexuralBeamID";
                mWSRow[1].Value = "xSlNo";
                mWSRow[2].Value = "xBeamSize";
                mWSRow[3].Value = "xMaxLoad";
                mWSRow[4].Value = "xFractionPositon";
                mWSRow[5].Value = "xFlexuralStrength";
                mWSRow[6].Value = "xAvgStrength";
                mWSRow[7].Value = "MCName";
                mWSRow[8].Value = "ServerName";
                mWSRow[9].Value = "DelTimeStamp";
                mWSRow[10].Value = "DelUserID";

                // Keeps the top row fixed while the data rows scroll.
                mWS.FreezeRows(0);

                var cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabFlexuralBeamDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // The key is the first 23 characters of the node text, so the node label must
                // begin with the timestamp. If the text is shorter than 23 characters, or no node
                // is selected, this line throws before the query runs, and the sheet shows only
                // the header.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                cmd.CommandType = System.Data.CommandType.Text;

                // ExecuteReader needs DBConn to be open already, because this method never opens
                // or closes it. The using block closes the reader even when a cell write throws.
                using (SqlDataReader DR = cmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        // The counter is incremented before it is used as an index. The first
                        // record goes to row 1, just under the header, and after the loop RecCount
                        // equals the number of records shown.
                        RecCount++;
                        mWSRow = mWS.Rows[RecCount];
                        // Every value is written as text through ToString, so a database NULL
                        // shows as an empty cell and numbers and dates lose their native cell
                        // type. A column name that the reader does not return throws
                        // IndexOutOfRangeException, which ends the fill at this record.
                        mWSRow[0].Value = DR["xFlexuralBeamID"].ToString();
                        mWSRow[1].Value = DR["xSlNo"].ToString();
                        mWSRow[2].Value = DR["xBeamSize"].ToString();
                        mWSRow[3].Value = DR["xMaxLoad"].ToString();
                        mWSRow[4].Value = DR["xFractionPositon"].ToString();
                        mWSRow[5].Value = DR["xFlexuralStrength"].ToString();
                        mWSRow[6].Value = DR["xAvgStrength"].ToString();
                        mWSRow[7].Value = DR["MCName"].ToString();
                        mWSRow[8].Value = DR["ServerName"].ToString();
                        mWSRow[9].Value = DR["DelTimeStamp"].ToString();
                        mWSRow[10].Value = DR["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }

            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Shows the matching rows of the deleted FSI final table in 11 columns, with the same
        /// clear, header, freeze and fill order as above.
        /// </summary>
        public static void PopLabFSIFinal(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int RecCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row mWSRow = mWS.Rows[0];

                mWSRow[0].Value = "xID";
                mWSRow[1].Value = "xLocation";
                mWSRow[2].Value = "xMaterialSource";
                mWSRow[3].Value = "xSampleNo";
                mWSRow[4].Value = "xMaterialType";
                mWSRow[5].Value = "xSamplingDate";
                mWSRow[6].Value = "xTestingDate";
                mWSRow[7].Value = "MCName";
                mWSRow[8].Value = "ServerName";
                mWSRow[9].Value = "DelTimeStamp";
                mWSRow[10].Value = "DelUserID";

                mWS.FreezeRows(0);

                var cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabFSIFinal WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // This uses the same 23-character timestamp prefix. Called for the same selected
                // node, all six methods look up the same deletion timestamp in their own tables.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                cmd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DR = cmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        RecCount++;
                        // Record n goes to sheet row n. For example, three records fill rows 1 to
                        // 3 under the header in row 0.
                        mWSRow = mWS.Rows[RecCount];
                        mWSRow[0].Value = DR["xID"].ToString();
                        mWSRow[1].Value = DR["xLocation"].ToString();
                        mWSRow[2].Value = DR["xMaterialSource"].ToString();
                        mWSRow[3].Value = DR["xSampleNo"].ToString();
                        mWSRow[4].Value = DR["xMaterialType"].ToString();
                        mWSRow[5].Value = DR["xSamplingDate"].ToString();
                        mWSRow[6].Value = DR["xTestingDate"].ToString();
                        mWSRow[7].Value = DR["MCName"].ToString();
                        mWSRow[8].Value = DR["ServerName"].ToString();
                        mWSRow[9].Value = DR["DelTimeStamp"].ToString();
                        mWSRow[10].Value = DR["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }

            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Shows the matching rows of the deleted FSI final detail table in 8 columns, the fewest
        /// in this file, so the audit fields sit in columns 4 to 7.
        /// </summary>
        public static void PopLabFSIFinalDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int RecCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row mWSRow = mWS.Rows[0];

                mWSRow[0].Value = "xFSIFinalID";
                mWSRow[1].Value = "xDescription";
                mWSRow[2].Value = "xS1";
                mWSRow[3].Value = "xS2";
                mWSRow[4].Value = "MCName";
                mWSRow[5].Value = "ServerName";
                mWSRow[6].Value = "DelTimeStamp";
                mWSRow[7].Value = "DelUserID";

                // This runs before any data row exists, so the header stays fixed even when the
                // query returns nothing.
                mWS.FreezeRows(0);

                var cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabFSIFinalDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                cmd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DR = cmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        // With no matching records the loop body never runs, and the sheet keeps
                        // only its header row.
                        RecCount++;
                        mWSRow = mWS.Rows[RecCount];
                        mWSRow[0].Value = DR["xFSIFinalID"].ToString();
                        mWSRow[1].Value = DR["xDescription"].ToString();
                        mWSRow[2].Value = DR["xS1"].ToString();
                        mWSRow[3].Value = DR["xS2"].ToString();
                        mWSRow[4].Value = DR["MCName"].ToString();
                        mWSRow[5].Value = DR["ServerName"].ToString();
                        mWSRow[6].Value = DR["DelTimeStamp"].ToString();
                        mWSRow[7].Value = DR["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }

            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Shows the matching rows of the deleted GSA final table in 12 columns. The extra
        /// xTestedBy column shifts the four audit fields to columns 8 to 11.
        /// </summary>
        public static void PopLabGSAFinal(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int RecCount = 0;

                SpSh.Document.BeginUpdate();
                // This clear also removes the header left by an earlier call with a different
                // column count. For example, a 13-column sheet refilled here loses its old column
                // 12.
                mWS.GetUsedRange().Clear();

                Row mWSRow = mWS.Rows[0];

                mWSRow[0].Value = "xID";
                mWSRow[1].Value = "xLocation";
                mWSRow[2].Value = "xMaterialSource";
                mWSRow[3].Value = "xMaterialType";
                mWSRow[4].Value = "xSampleWt";
                mWSRow[5].Value = "xSamplingDate";
                mWSRow[6].Value = "xTestingDate";
                mWSRow[7].Value = "xTestedBy";
                mWSRow[8].Value = "MCName";
                mWSRow[9].Value = "ServerName";
                mWSRow[10].Value = "DelTimeStamp";
                mWSRow[11].Value = "DelUserID";

                mWS.FreezeRows(0);

                var cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabGSAFinal WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                cmd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DR = cmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        RecCount++;
                        // The data column order must stay in step with the header cells above.
                        // Each data index reuses the same index as its header, so the column names
                        // and values stay aligned.
                        mWSRow = mWS.Rows[RecCount];
                        mWSRow[0].Value = DR["xID"].ToString();
                        mWSRow[1].Value = DR["xLocation"].ToString();
                        mWSRow[2].Value = DR["xMaterialSource"].ToString();
                        mWSRow[3].Value = DR["xMaterialType"].ToString();
                        mWSRow[4].Value = DR["xSampleWt"].ToString();
                        mWSRow[5].Value = DR["xSamplingDate"].ToString();
                        mWSRow[6].Value = DR["xTestingDate"].ToString();
                        mWSRow[7].Value = DR["xTestedBy"].ToString();
                        mWSRow[8].Value = DR["MCName"].ToString();
                        mWSRow[9].Value = DR["ServerName"].ToString();
                        mWSRow[10].Value = DR["DelTimeStamp"].ToString();
                        mWSRow[11].Value = DR["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }

            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Shows the matching rows of the deleted GSA final detail table in 11 columns, one row per
        /// record read, in the order the reader returns them.
        /// </summary>
        public static void PopLabGSAFinalDetail(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int RecCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row mWSRow = mWS.Rows[0];

                mWSRow[0].Value = "xGSAFinalID";
                mWSRow[1].Value = "xSieveSize";
                mWSRow[2].Value = "xWtRet";
                mWSRow[3].Value = "xPerRet";
                mWSRow[4].Value = "xCumPerRet";
                mWSRow[5].Value = "xPerPassing";
                mWSRow[6].Value = "xRemark";
                mWSRow[7].Value = "MCName";
                mWSRow[8].Value = "ServerName";
                mWSRow[9].Value = "DelTimeStamp";
                mWSRow[10].Value = "DelUserID";

                mWS.FreezeRows(0);

                // The query has no ORDER BY, so the row order on the sheet is whatever order the
                // server returns.
                var cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabGSAFinalDetail WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                cmd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DR = cmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        RecCount++;
                        // Each record overwrites the cells of a row that the earlier Clear has
                        // already emptied.
                        mWSRow = mWS.Rows[RecCount];
                        mWSRow[0].Value = DR["xGSAFinalID"].ToString();
                        mWSRow[1].Value = DR["xSieveSize"].ToString();
                        mWSRow[2].Value = DR["xWtRet"].ToString();
                        mWSRow[3].Value = DR["xPerRet"].ToString();
                        mWSRow[4].Value = DR["xCumPerRet"].ToString();
                        mWSRow[5].Value = DR["xPerPassing"].ToString();
                        mWSRow[6].Value = DR["xRemark"].ToString();
                        mWSRow[7].Value = DR["MCName"].ToString();
                        mWSRow[8].Value = DR["ServerName"].ToString();
                        mWSRow[9].Value = DR["DelTimeStamp"].ToString();
                        mWSRow[10].Value = DR["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }

            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Shows the matching rows of the deleted LLC final table in 13 columns, the widest in this
        /// file, with the audit fields in columns 9 to 12.
        /// </summary>
        public static void PopLabLLCFinal(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int RecCount = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row mWSRow = mWS.Rows[0];

                mWSRow[0].Value = "xID";
                mWSRow[1].Value = "xSampleNo";
                mWSRow[2].Value = "xMaterialSource";
                mWSRow[3].Value = "xLocation";
                mWSRow[4].Value = "xMaterialType";
                mWSRow[5].Value = "xTestingDate";
                mWSRow[6].Value = "xTestedBy";
                mWSRow[7].Value = "xSamplingDate";
                mWSRow[8].Value = "xSampledBy";
                mWSRow[9].Value = "MCName";
                mWSRow[10].Value = "ServerName";
                mWSRow[11].Value = "DelTimeStamp";
                mWSRow[12].Value = "DelUserID";

                mWS.FreezeRows(0);

                var cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_LabLLCFinal WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                // This is the same timestamp rule as the other methods. A node label whose first
                // 23 characters differ from the stored DelTimeStamp text matches no rows and
                // leaves only the header.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                cmd.CommandType = System.Data.CommandType.Text;

                using (SqlDataReader DR = cmd.ExecuteReader())
                {
                    while (DR.Read())
                    {
                        RecCount++;
                        // When a record fails partway, its earlier cells stay written, because the
                        // exception only stops the loop.
                        mWSRow = mWS.Rows[RecCount];
                        mWSRow[0].Value = DR["xID"].ToString();
                        mWSRow[1].Value = DR["xSampleNo"].ToString();
                        mWSRow[2].Value = DR["xMaterialSource"].ToString();
                        mWSRow[3].Value = DR["xLocation"].ToString();
                        mWSRow[4].Value = DR["xMaterialType"].ToString();
                        mWSRow[5].Value = DR["xTestingDate"].ToString();
                        mWSRow[6].Value = DR["xTestedBy"].ToString();
                        mWSRow[7].Value = DR["xSamplingDate"].ToString();
                        mWSRow[8].Value = DR["xSampledBy"].ToString();
                        mWSRow[9].Value = DR["MCName"].ToString();
                        mWSRow[10].Value = DR["ServerName"].ToString();
                        mWSRow[11].Value = DR["DelTimeStamp"].ToString();
                        mWSRow[12].Value = DR["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }

            // This runs after both success and a swallowed exception, matching the BeginUpdate
            // call near the top of the try.
            SpSh.Document.EndUpdate();
        }
    }
}
