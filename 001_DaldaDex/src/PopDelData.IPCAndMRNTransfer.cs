/*
 * Loads deleted records from four archive tables into a spreadsheet grid, one method per table.
 * Each method matches rows by the timestamp at the start of the selected tree node's text. Each
 * clears the worksheet, writes a header row of column names, runs a parameterized SELECT and
 * writes one sheet row per result row. Updates are batched between BeginUpdate and EndUpdate. Any
 * exception is swallowed, so a failed load leaves the headers and any rows already written.
 * PopMRNTransfer also calls Processors.DownLoad before reading and fills two name columns through
 * Processors.xGetNameFromID.
 */
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using System.Data;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Reads the rows archived under the selected node's timestamp from xDel_PTM_PrjMoIPC into
        /// mWS as 16 text columns. The connection passed in must already be open, because
        /// ExecuteReader throws on a closed one and the catch below would hide that.
        /// </summary>
        public static void PopMoIPC(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Failures here end the method silently. These include no selected node (SelectedNode
            // is null), node text shorter than 23 characters, or a missing column name.
            try
            {
                // Row 0 holds the headers, and iRow is incremented before each write, so the first
                // record lands in row 1, the second in row 2, and so on.
                int iRow = 0;

                // Defers layout and repainting until the EndUpdate in finally, so the sheet
                // redraws once instead of once per cell.
                SpSh.Document.BeginUpdate();
                // Clearing the whole used range removes rows left over from an earlier, longer
                // load. For example, a previous 10-row result followed by a 3-row one would
                // otherwise leave rows 4 to 10 showing stale data.
                mWS.GetUsedRange().Clear();
                // Header order must match the order of the dataRow writes below, since both use
                // the same column indexes.
                Row headerRow = mWS.Rows[0];
                headerRow[0].Value = "xMonth6";
                headerRow[1].Value = "xItemCode";
                headerRow[2].Value = "xItemName";
                headerRow[3].Value = "xUnit";
                headerRow[4].Value = "xUnitRate";
                headerRow[5].Value = "xContQty";
                headerRow[6].Value = "xContAmt";
                headerRow[7].Value = "xPrevQty";
                headerRow[8].Value = "xPrevAmt";
                headerRow[9].Value = "xIPCQty";
                headerRow[10].Value = "xIPCAmt";
                headerRow[11].Value = "xSeqNo";
                headerRow[12].Value = "MCName";
                headerRow[13].Value = "ServerName";
                headerRow[14].Value = "DelTimeStamp";
                headerRow[15].Value = "DelUserID";
                // Freezes the header row so it stays visible while scrolling through long results.
                mWS.FreezeRows(0);

                // Columns are read by name below, so column order in the table does not matter.
                // Every named column must exist, or the indexer throws and the load stops.
                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjMoIPC WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // Only the first 23 characters of the node text are used as the timestamp, so any
                // text after them in the label is ignored.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The reader is disposed before the method returns, freeing the connection for the
                // next command.
                using (SqlDataReader rC = cmd.ExecuteReader())
                {
                    while (rC.Read())
                    {
                        iRow = iRow + 1;
                        Row dataRow = mWS.Rows[iRow];
                        // Each value is stored as text through ToString, so numbers appear as
                        // strings and database NULLs become empty cells.
                        dataRow[0].Value = rC["xMonth6"].ToString();
                        dataRow[1].Value = rC["xItemCode"].ToString();
                        dataRow[2].Value = rC["xItemName"].ToString();
                        dataRow[3].Value = rC["xUnit"].ToString();
                        dataRow[4].Value = rC["xUnitRate"].ToString();
                        dataRow[5].Value = rC["xContQty"].ToString();
                        dataRow[6].Value = rC["xContAmt"].ToString();
                        dataRow[7].Value = rC["xPrevQty"].ToString();
                        dataRow[8].Value = rC["xPrevAmt"].ToString();
                        dataRow[9].Value = rC["xIPCQty"].ToString();
                        dataRow[10].Value = rC["xIPCAmt"].ToString();
                        dataRow[11].Value = rC["xSeqNo"].ToString();
                        dataRow[12].Value = rC["MCName"].ToString();
                        dataRow[13].Value = rC["ServerName"].ToString();
                        dataRow[14].Value = rC["DelTimeStamp"].ToString();
                        dataRow[15].Value = rC["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                // Nothing is reported to the user; whatever was written before the exception stays
                // on the sheet.
                return;
            }
            finally
            {
                // Runs on success and failure alike, so the document always leaves update mode.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Same clear, header, query and fill sequence as PopMoIPC, applied to
        /// xDel_PTM_PrjRepCustDef with 19 text columns, including the ten xV1 to xV10 values.
        /// </summary>
        public static void PopRepCustDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row headerRow = mWS.Rows[0];
                headerRow[0].Value = "xID12";
                headerRow[1].Value = "xCustName";
                headerRow[2].Value = "xRepType";
                headerRow[3].Value = "xRepName";
                headerRow[4].Value = "xV1";
                headerRow[5].Value = "xV2";
                headerRow[6].Value = "xV3";
                headerRow[7].Value = "xV4";
                headerRow[8].Value = "xV5";
                headerRow[9].Value = "xV6";
                headerRow[10].Value = "xV7";
                headerRow[11].Value = "xV8";
                headerRow[12].Value = "xV9";
                headerRow[13].Value = "xV10";
                headerRow[14].Value = "xSeqNo";
                headerRow[15].Value = "MCName";
                headerRow[16].Value = "ServerName";
                headerRow[17].Value = "DelTimeStamp";
                headerRow[18].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjRepCustDef WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                // The same 23-character timestamp prefix rule applies, so this method fails in the
                // same way when the node text is shorter.
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader rC = cmd.ExecuteReader())
                {
                    while (rC.Read())
                    {
                        iRow = iRow + 1;
                        Row dataRow = mWS.Rows[iRow];
                        dataRow[0].Value = rC["xID12"].ToString();
                        dataRow[1].Value = rC["xCustName"].ToString();
                        dataRow[2].Value = rC["xRepType"].ToString();
                        dataRow[3].Value = rC["xRepName"].ToString();
                        dataRow[4].Value = rC["xV1"].ToString();
                        dataRow[5].Value = rC["xV2"].ToString();
                        dataRow[6].Value = rC["xV3"].ToString();
                        dataRow[7].Value = rC["xV4"].ToString();
                        dataRow[8].Value = rC["xV5"].ToString();
                        dataRow[9].Value = rC["xV6"].ToString();
                        dataRow[10].Value = rC["xV7"].ToString();
                        dataRow[11].Value = rC["xV8"].ToString();
                        dataRow[12].Value = rC["xV9"].ToString();
                        dataRow[13].Value = rC["xV10"].ToString();
                        dataRow[14].Value = rC["xSeqNo"].ToString();
                        dataRow[15].Value = rC["MCName"].ToString();
                        dataRow[16].Value = rC["ServerName"].ToString();
                        dataRow[17].Value = rC["DelTimeStamp"].ToString();
                        dataRow[18].Value = rC["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills eight columns from xDel_PTM_PrjParamDate. Unlike the other columns, xIsAlive is
        /// written as a boolean rather than text.
        /// </summary>
        public static void PopParamDate(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int iRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row headerRow = mWS.Rows[0];
                headerRow[0].Value = "xName";
                headerRow[1].Value = "xDate";
                headerRow[2].Value = "xDesc";
                headerRow[3].Value = "xIsAlive";
                headerRow[4].Value = "MCName";
                headerRow[5].Value = "ServerName";
                headerRow[6].Value = "DelTimeStamp";
                headerRow[7].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjParamDate WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader rC = cmd.ExecuteReader())
                {
                    while (rC.Read())
                    {
                        iRow = iRow + 1;
                        Row dataRow = mWS.Rows[iRow];
                        dataRow[0].Value = rC["xName"].ToString();
                        dataRow[1].Value = rC["xDate"].ToString();
                        dataRow[2].Value = rC["xDesc"].ToString();
                        // Converts the value's text form back to a boolean so the cell holds TRUE
                        // or FALSE. A NULL becomes an empty string, which Convert.ToBoolean
                        // rejects with FormatException, ending the fill at that row.
                        dataRow[3].Value = System.Convert.ToBoolean(rC["xIsAlive"].ToString());
                        dataRow[4].Value = rC["MCName"].ToString();
                        dataRow[5].Value = rC["ServerName"].ToString();
                        dataRow[6].Value = rC["DelTimeStamp"].ToString();
                        dataRow[7].Value = rC["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Fills 27 columns from xDel_PTM_MRNTransfer. It mixes text, numeric and looked-up name
        /// cells, and writes a fixed placeholder for the user name.
        /// </summary>
        public static void PopMRNTransfer(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Runs on the same connection before the worksheet is touched and before any
                // xGetNameFromID lookup in the loop below.
                Processors.DownLoad(DBConn);

                int iRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row headerRow = mWS.Rows[0];
                headerRow[0].Value = "xID";
                headerRow[1].Value = "xDate";
                headerRow[2].Value = "xInVoiceNo";
                headerRow[3].Value = "xSupplierId";
                headerRow[4].Value = "xSupplierName";
                headerRow[5].Value = "xPartNo";
                headerRow[6].Value = "xRes";
                headerRow[7].Value = "xUnit";
                headerRow[8].Value = "xRate";
                headerRow[9].Value = "xQty";
                headerRow[10].Value = "xPOHO";
                headerRow[11].Value = "xPOSite";
                headerRow[12].Value = "xCashPurchase";
                headerRow[13].Value = "xCreditPurchase";
                headerRow[14].Value = "xPurchaseBy";
                headerRow[15].Value = "xCreditPurchaseName";
                headerRow[16].Value = "xAmount";
                headerRow[17].Value = "xRemark";
                headerRow[18].Value = "xUserId";
                headerRow[19].Value = "xUserName";
                headerRow[20].Value = "xTimeStamp";
                headerRow[21].Value = "xIndentNo";
                headerRow[22].Value = "xMRNNo";
                headerRow[23].Value = "MCName";
                headerRow[24].Value = "ServerName";
                headerRow[25].Value = "DelTimeStamp";
                headerRow[26].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MRNTransfer WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (SqlDataReader rC = cmd.ExecuteReader())
                {
                    while (rC.Read())
                    {
                        iRow = iRow + 1;

                        Row dataRow = mWS.Rows[iRow];
                        dataRow[0].Value = rC["xID"].ToString();
                        dataRow[1].Value = rC["xDate"].ToString();
                        dataRow[2].Value = rC["xInVoiceNo"].ToString();
                        // The stored xSupplierName value goes under the xSupplierId heading. The
                        // next line passes that same value to xGetNameFromID to fill the
                        // xSupplierName heading.
                        dataRow[3].Value = rC["xSupplierName"].ToString();
                        dataRow[4].Value = Processors.xGetNameFromID(rC["xSupplierName"].ToString());
                        dataRow[5].Value = rC["xPartNo"].ToString();
                        dataRow[6].Value = rC["xRes"].ToString();
                        dataRow[7].Value = rC["xUnit"].ToString();
                        // Converted from the raw field rather than its text, so rate, quantity and
                        // amount land as numeric cells that can be summed. A NULL here throws
                        // InvalidCastException and ends the fill.
                        dataRow[8].Value = System.Convert.ToDouble(rC["xRate"]);
                        dataRow[9].Value = System.Convert.ToDouble(rC["xQty"]);
                        dataRow[10].Value = rC["xPOHO"].ToString();
                        dataRow[11].Value = rC["xPOSite"].ToString();
                        dataRow[12].Value = rC["xCashPurchase"].ToString();
                        dataRow[13].Value = rC["xCreditPurchase"].ToString();
                        dataRow[14].Value = rC["xPurchaseBy"].ToString();
                        // As with the supplier columns, the stored xPurchaseBy value is kept as
                        // is, and its looked-up name fills the xCreditPurchaseName column.
                        dataRow[15].Value = Processors.xGetNameFromID(rC["xPurchaseBy"].ToString());
                        dataRow[16].Value = System.Convert.ToDouble(rC["xAmount"]);
                        dataRow[17].Value = rC["xRemark"].ToString();
                        dataRow[18].Value = rC["xUserId"].ToString();
                        // No column is read for the user name; every row gets the same dash.
                        dataRow[19].Value = "-";
                        dataRow[20].Value = rC["xTimeStamp"].ToString();
                        dataRow[21].Value = rC["xIndentNo"].ToString();
                        dataRow[22].Value = rC["xMRNNo"].ToString();
                        dataRow[23].Value = rC["MCName"].ToString();
                        dataRow[24].Value = rC["ServerName"].ToString();
                        dataRow[25].Value = rC["DelTimeStamp"].ToString();
                        dataRow[26].Value = rC["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                // An exception from DownLoad, a lookup or a numeric conversion ends the load here,
                // keeping rows already written.
                return;
            }
            finally
            {
                // EndUpdate runs even when the failure happened in DownLoad, before BeginUpdate
                // was reached.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
