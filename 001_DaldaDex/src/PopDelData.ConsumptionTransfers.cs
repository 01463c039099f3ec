/*
 * Copies rows from two deletion tables into a spreadsheet worksheet, one table per method. Each
 * method picks the rows whose DelTimeStamp matches the first 23 characters of the selected tree
 * node's text. Each run loads the Resources and Processors lookup caches and clears the sheet. It
 * then writes a fixed header in row 0 and one sheet row per database row, adding looked-up names
 * next to the stored ids. Both methods wrap the writes in BeginUpdate/EndUpdate, and any exception
 * silently ends the fill.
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
        /// Fills mWS with the deleted MRN consumption rows for the selected node. Its 29 columns
        /// follow the header order, so each header index must match the index written in the loop
        /// below.
        /// </summary>
        public static void PopMRNConsumption(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // The lookup caches must be loaded before the name lookups in the loop use them.
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);

                // lRow is the last sheet row written; row 0 is the header, so data starts at row
                // 1.
                Int32 lRow = 0;

                SpSh.Document.BeginUpdate();
                // The earlier contents are cleared, so a node with no matching rows leaves only
                // the header.
                mWS.GetUsedRange().Clear();

                Row RwHead = mWS.Rows[0];

                RwHead[0].Value = "xID";
                RwHead[1].Value = "xDate";
                RwHead[2].Value = "xInVoiceNo";
                RwHead[3].Value = "xSupplierId";
                RwHead[4].Value = "xSupplierName";
                RwHead[5].Value = "xPartNo";
                RwHead[6].Value = "xRes";
                RwHead[7].Value = "xUnit";
                RwHead[8].Value = "xRate";
                RwHead[9].Value = "xQty";
                RwHead[10].Value = "xPOHO";
                RwHead[11].Value = "xPOSite";
                RwHead[12].Value = "xCashPurchase";
                RwHead[13].Value = "xCreditPurchase";
                RwHead[14].Value = "xPurchaseBy";
                RwHead[15].Value = "xCreditPurchaseName";
                RwHead[16].Value = "xAmount";
                RwHead[17].Value = "xRemark";
                RwHead[18].Value = "xUserId";
                RwHead[19].Value = "xUserName";
                RwHead[20].Value = "xTimeStamp";
                RwHead[21].Value = "xIndentNo";
                RwHead[22].Value = "xMRNNo";
                RwHead[23].Value = "xItem";
                RwHead[24].Value = "xItemName";
                RwHead[25].Value = "MCName";
                RwHead[26].Value = "ServerName";
                RwHead[27].Value = "DelTimeStamp";
                RwHead[28].Value = "DelUserID";

                // FreezeRows(0) keeps row 0, the header, fixed while the data rows scroll.
                mWS.FreezeRows(0);

                SqlCommand Comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MRNCon WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                Comm.CommandType = System.Data.CommandType.Text;
                // Substring(0, 23) throws if the node text is shorter than 23 characters. The
                // catch below swallows that, leaving only the freshly written header on the sheet.
                Comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (var reader = Comm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // lRow is incremented before the write, so three rows read land in sheet
                        // rows 1, 2 and 3.
                        lRow++;

                        Row RwItem = mWS.Rows[lRow];

                        RwItem[0].Value = reader["xID"].ToString();
                        RwItem[1].Value = reader["xDate"].ToString();
                        RwItem[2].Value = reader["xInVoiceNo"].ToString();
                        RwItem[3].Value = reader["xSupplierName"].ToString();
                        // Column 3 holds the raw xSupplierName value, and column 4 resolves that
                        // same value through the Processors cache.
                        RwItem[4].Value = Processors.xGetNameFromID(reader["xSupplierName"].ToString());
                        RwItem[5].Value = reader["xPartNo"].ToString();
                        RwItem[6].Value = reader["xRes"].ToString();
                        RwItem[7].Value = reader["xUnit"].ToString();
                        // Rate, quantity and amount are stored as numbers here, so the sheet can
                        // sum them. A DBNull in any of these leaves its cell empty.
                        if (reader["xRate"] != DBNull.Value) RwItem[8].Value = Convert.ToDouble(reader["xRate"]);
                        if (reader["xQty"] != DBNull.Value) RwItem[9].Value = Convert.ToDouble(reader["xQty"]);
                        RwItem[10].Value = reader["xPOHO"].ToString();
                        RwItem[11].Value = reader["xPOSite"].ToString();
                        RwItem[12].Value = reader["xCashPurchase"].ToString();
                        RwItem[13].Value = reader["xCreditPurchase"].ToString();
                        // Columns 14 and 15 hold the Processors names for the cash and credit
                        // purchase ids that columns 12 and 13 show raw.
                        RwItem[14].Value = Processors.xGetNameFromID(reader["xCashPurchase"].ToString());
                        RwItem[15].Value = Processors.xGetNameFromID(reader["xCreditPurchase"].ToString());
                        if (reader["xAmount"] != DBNull.Value) RwItem[16].Value = Convert.ToDouble(reader["xAmount"]);
                        RwItem[17].Value = reader["xRemark"].ToString();
                        RwItem[18].Value = reader["xUserId"].ToString();
                        // No user name is looked up; the cell always shows "-".
                        RwItem[19].Value = "-";
                        RwItem[20].Value = reader["xTimeStamp"].ToString();
                        RwItem[21].Value = reader["xIndentNo"].ToString();
                        RwItem[22].Value = reader["xMRNNo"].ToString();
                        RwItem[23].Value = reader["xItem"].ToString();
                        RwItem[24].Value = Resources.xGetNameFromID(reader["xItem"].ToString());
                        RwItem[25].Value = reader["MCName"].ToString();
                        RwItem[26].Value = reader["ServerName"].ToString();
                        RwItem[27].Value = reader["DelTimeStamp"].ToString();
                        RwItem[28].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // EndUpdate runs on success and on any caught exception, so the sheet shows
                // whatever rows were written before a failure.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Fills mWS with the deleted internal transfer rows for the selected node, using the same
        /// clear, header, freeze, query and fill order as PopMRNConsumption but with 21 columns.
        /// </summary>
        public static void PopInternalTransfer(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Both caches serve the source and destination names and the resource name in the
                // loop.
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);

                Int32 lRow = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row RwHead = mWS.Rows[0];

                RwHead[0].Value = "xID";
                RwHead[1].Value = "xDate";
                RwHead[2].Value = "xRPFrom";
                RwHead[3].Value = "xRPFromName";
                RwHead[4].Value = "xRPTo";
                RwHead[5].Value = "xRPToName";
                RwHead[6].Value = "xLocation";
                RwHead[7].Value = "xRes";
                RwHead[8].Value = "xResName";
                RwHead[9].Value = "xUnit";
                RwHead[10].Value = "xUnitName";
                RwHead[11].Value = "xRate";
                RwHead[12].Value = "xQty";
                RwHead[13].Value = "xIssueSlipNo";
                RwHead[14].Value = "xRemark";
                RwHead[15].Value = "xUserId";
                RwHead[16].Value = "xTimeStamp";
                RwHead[17].Value = "MCName";
                RwHead[18].Value = "ServerName";
                RwHead[19].Value = "xDelTimeStamp";
                RwHead[20].Value = "DelUserID";

                mWS.FreezeRows(0);

                SqlCommand Comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_InternalTransfer WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                Comm.CommandType = System.Data.CommandType.Text;
                // The parameter is built the same way as in PopMRNConsumption, with the same
                // 23-character requirement on the node text.
                Comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (var reader = Comm.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        lRow++;

                        Row RwItem = mWS.Rows[lRow];

                        RwItem[0].Value = reader["xID"].ToString();
                        RwItem[1].Value = reader["xDate"].ToString();
                        RwItem[2].Value = reader["xRPFrom"].ToString();
                        // The from and to ids are resolved through Processors and written next to
                        // their raw values, in columns 3 and 5.
                        RwItem[3].Value = Processors.xGetNameFromID(reader["xRPFrom"].ToString());
                        RwItem[4].Value = reader["xRPTo"].ToString();
                        RwItem[5].Value = Processors.xGetNameFromID(reader["xRPTo"].ToString());
                        RwItem[6].Value = reader["xLocation"].ToString();
                        RwItem[7].Value = reader["xRes"].ToString();
                        RwItem[8].Value = Resources.xGetNameFromID(reader["xRes"].ToString());
                        RwItem[9].Value = reader["xUnit"].ToString();
                        // Units.xGetNameFromID supplies the unit name, the one lookup in this
                        // document whose cache is not loaded at the start of the method.
                        RwItem[10].Value = Units.xGetNameFromID(reader["xUnit"].ToString());
                        // Rate and quantity are written as text here, not as numbers as in
                        // PopMRNConsumption. A DBNull becomes an empty string rather than an empty
                        // cell.
                        RwItem[11].Value = reader["xRate"].ToString();
                        RwItem[12].Value = reader["xQty"].ToString();
                        RwItem[13].Value = reader["xIssueSlipNo"].ToString();
                        RwItem[14].Value = reader["xRemark"].ToString();
                        RwItem[15].Value = reader["xUserId"].ToString();
                        RwItem[16].Value = reader["xTimeStamp"].ToString();
                        RwItem[17].Value = reader["MCName"].ToString();
                        RwItem[18].Value = reader["ServerName"].ToString();
                        // The value read from DelTimeStamp goes under the header xDelTimeStamp.
                        RwItem[19].Value = reader["DelTimeStamp"].ToString();
                        RwItem[20].Value = reader["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The same finally as in PopMRNConsumption, so a failed query still ends the batch
                // update.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
