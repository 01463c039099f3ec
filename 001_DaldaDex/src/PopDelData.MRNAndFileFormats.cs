/*
 * Fills a spreadsheet worksheet with the rows of one deleted-record table, picked by method, whose
 * DelTimeStamp equals the first 23 characters of the tree view's selected node text. Each method
 * follows the same path: start a batch update on the control's document, clear the used range,
 * write a header row at index 0 and freeze it, run a parameterised SELECT, and copy each reader
 * row into the next worksheet row. PopFileReadFormatMap and PopRepSchG first call DownLoad and add
 * name columns looked up from stored item IDs through xGetNameFromID, and PopRepSchG writes some
 * cells as numbers. A failure stops the fill early and keeps whatever rows were already written.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Windows.Forms;
using static DaldaDex.Resources;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Shows the deleted rows of dbo.xDel_PTM_MRNRes for the selected timestamp in five
        /// columns; unlike the other methods, it calls EndUpdate after the try block rather than in
        /// a finally.
        /// </summary>
        public static void PopMRNRes(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // Worksheet row index of the last data row written; it starts at 0 because row 0
                // holds the headers, so the first reader row lands in row 1 and after the loop i
                // equals the number of rows read.
                int i = 0;

                // Batches the header and data writes so the control redraws once; it must be
                // matched by the EndUpdate at the end of the method.
                SpSh.Document.BeginUpdate();
                // Clearing first removes an earlier fill, so a shorter result does not leave stale
                // rows from a longer one below it.
                mWS.GetUsedRange().Clear();

                // The header labels match the reader column names used in the loop below, so a
                // column added here needs the same index there.
                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xResName";
                r[1].Value = "MCName";
                r[2].Value = "ServerName";
                r[3].Value = "DelTimeStamp";
                r[4].Value = "DelUserID";
                // Keeps the header row in view while the data rows scroll.
                mWS.FreezeRows(0);

                string a0 = "SELECT * FROM dbo.xDel_PTM_MRNRes WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand command01 = new SqlCommand(a0, DBConn);
                command01.CommandType = System.Data.CommandType.Text;
                // The selected node's text is trimmed to its first 23 characters and compared as a
                // string; a node text under 23 characters throws ArgumentOutOfRangeException and
                // no selection throws NullReferenceException, both ending in the empty catch with
                // only the header row shown.
                command01.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader01 = command01.ExecuteReader())
                {
                    while (reader01.Read())
                    {
                        i = i + 1;
                        DevExpress.Spreadsheet.Row r1 = mWS.Rows[i];

                        // ToString turns a database null into an empty string, so null columns
                        // show as blank cells instead of throwing.
                        r1[0].Value = (reader01["xResName"]).ToString();
                        r1[1].Value = (reader01["MCName"]).ToString();
                        r1[2].Value = (reader01["ServerName"]).ToString();
                        r1[3].Value = (reader01["DelTimeStamp"]).ToString();
                        r1[4].Value = (reader01["DelUserID"]).ToString();
                    }
                }
            }
            catch
            {
            }
            // Runs after the empty catch has swallowed any error, so the batch update started
            // above is still closed on failure.
            SpSh.Document.EndUpdate();
        }

        /// <summary>
        /// Shows the deleted rows of dbo.xDel_PTM_PrjKX3DBuildDef in 24 columns, with EndUpdate in
        /// a finally block so it runs after either return.
        /// </summary>
        public static void PopKX3DBuildDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                int i = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xStrType";
                r[1].Value = "xBDName";
                r[2].Value = "xBDKey";
                r[3].Value = "xCMDType";
                r[4].Value = "xSeqNo";
                // The V columns are labelled exactly as the reader columns read below, which go
                // from V1 straight to V3; the header index and the loop index for each name must
                // stay the same.
                r[5].Value = "V1";
                r[6].Value = "V3";
                r[7].Value = "V4";
                r[8].Value = "V5";
                r[9].Value = "V6";
                r[10].Value = "V7";
                r[11].Value = "V8";
                r[12].Value = "V9";
                r[13].Value = "V10";
                r[14].Value = "V11";
                r[15].Value = "V12";
                r[16].Value = "V13";
                r[17].Value = "V14";
                r[18].Value = "V15";
                r[19].Value = "xCondition";
                r[20].Value = "MCName";
                r[21].Value = "ServerName";
                r[22].Value = "DelTimeStamp";
                r[23].Value = "DelUserID";
                mWS.FreezeRows(0);

                string a0 = "SELECT * FROM dbo.xDel_PTM_PrjKX3DBuildDef WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand command01 = new SqlCommand(a0, DBConn);
                command01.CommandType = System.Data.CommandType.Text;
                // Same 23-character prefix of the selected node text as the other methods; a
                // shorter text or no selection ends in the silent catch.
                command01.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader01 = command01.ExecuteReader())
                {
                    while (reader01.Read())
                    {
                        i = i + 1;
                        DevExpress.Spreadsheet.Row r1 = mWS.Rows[i];

                        r1[0].Value = (reader01["xStrType"]).ToString();
                        r1[1].Value = (reader01["xBDName"]).ToString();
                        r1[2].Value = (reader01["xBDKey"]).ToString();
                        r1[3].Value = (reader01["xCMDType"]).ToString();
                        r1[4].Value = (reader01["xSeqNo"]).ToString();
                        r1[5].Value = (reader01["V1"]).ToString();
                        r1[6].Value = (reader01["V3"]).ToString();
                        r1[7].Value = (reader01["V4"]).ToString();
                        r1[8].Value = (reader01["V5"]).ToString();
                        r1[9].Value = (reader01["V6"]).ToString();
                        r1[10].Value = (reader01["V7"]).ToString();
                        r1[11].Value = (reader01["V8"]).ToString();
                        r1[12].Value = (reader01["V9"]).ToString();
                        r1[13].Value = (reader01["V10"]).ToString();
                        r1[14].Value = (reader01["V11"]).ToString();
                        r1[15].Value = (reader01["V12"]).ToString();
                        r1[16].Value = (reader01["V13"]).ToString();
                        r1[17].Value = (reader01["V14"]).ToString();
                        r1[18].Value = (reader01["V15"]).ToString();
                        r1[19].Value = (reader01["xCondition"]).ToString();
                        r1[20].Value = (reader01["MCName"]).ToString();
                        r1[21].Value = (reader01["ServerName"]).ToString();
                        r1[22].Value = (reader01["DelTimeStamp"]).ToString();
                        r1[23].Value = (reader01["DelUserID"]).ToString();
                    }
                }
                // Returning here still runs the finally block, so EndUpdate is called once on
                // success.
                return;
            }
            catch
            {
                // Any error is dropped without a message; rows already written stay on the sheet
                // and the finally block still ends the update.
                return;
            }
            finally
            {
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows the deleted rows of dbo.xDel_PTM_PrjFileReadFormat in twelve columns, using the
        /// same clear, header, query and copy steps.
        /// </summary>
        public static void PopReadFileFormats(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                int i = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xPhId";
                r[1].Value = "xName";
                r[2].Value = "xKey";
                r[3].Value = "xColNo";
                r[4].Value = "V1";
                r[5].Value = "V2";
                r[6].Value = "V3";
                r[7].Value = "xSeqNo";
                r[8].Value = "MCName";
                r[9].Value = "ServerName";
                r[10].Value = "DelTimeStamp";
                r[11].Value = "DelUserID";
                mWS.FreezeRows(0);

                string a0 = "SELECT * FROM dbo.xDel_PTM_PrjFileReadFormat WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand command01 = new SqlCommand(a0, DBConn);
                command01.CommandType = System.Data.CommandType.Text;
                // A selected node text shorter than 23 characters throws here, after the sheet is
                // cleared, so the user sees only the header row.
                command01.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader01 = command01.ExecuteReader())
                {
                    while (reader01.Read())
                    {
                        i = i + 1;
                        DevExpress.Spreadsheet.Row r1 = mWS.Rows[i];

                        r1[0].Value = (reader01["xPhId"]).ToString();
                        r1[1].Value = (reader01["xName"]).ToString();
                        r1[2].Value = (reader01["xKey"]).ToString();
                        r1[3].Value = (reader01["xColNo"]).ToString();
                        r1[4].Value = (reader01["V1"]).ToString();
                        r1[5].Value = (reader01["V2"]).ToString();
                        r1[6].Value = (reader01["V3"]).ToString();
                        r1[7].Value = (reader01["xSeqNo"]).ToString();
                        r1[8].Value = (reader01["MCName"]).ToString();
                        r1[9].Value = (reader01["ServerName"]).ToString();
                        r1[10].Value = (reader01["DelTimeStamp"]).ToString();
                        r1[11].Value = (reader01["DelUserID"]).ToString();
                    }
                }
                return;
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
        /// Shows the deleted rows of dbo.xDel_PTM_PrjFileReadFormatMap and adds an xItemName column
        /// that the table does not hold, looked up from xItemID.
        /// </summary>
        public static void PopFileReadFormatMap(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // DownLoad runs on the same connection before the query reader is opened and
                // before any row calls xGetNameFromID.
                DownLoad(DBConn);
                int i = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xPhFormatID";
                r[1].Value = "xItemID";
                // xItemName has no matching table column; its value comes from xItemID in the loop
                // below.
                r[2].Value = "xItemName";
                r[3].Value = "MCName";
                r[4].Value = "ServerName";
                r[5].Value = "DelTimeStamp";
                r[6].Value = "DelUserID";
                mWS.FreezeRows(0);

                string a0 = "SELECT * FROM dbo.xDel_PTM_PrjFileReadFormatMap WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand command01 = new SqlCommand(a0, DBConn);
                command01.CommandType = System.Data.CommandType.Text;
                command01.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader01 = command01.ExecuteReader())
                {
                    while (reader01.Read())
                    {
                        i = i + 1;
                        DevExpress.Spreadsheet.Row r1 = mWS.Rows[i];

                        r1[0].Value = (reader01["xPhFormatID"]).ToString();
                        r1[1].Value = (reader01["xItemID"]).ToString();
                        // The name is looked up from the item ID one row at a time, so one lookup
                        // is made for each deleted row read.
                        r1[2].Value = xGetNameFromID((reader01["xItemID"]).ToString());
                        r1[3].Value = (reader01["MCName"]).ToString();
                        r1[4].Value = (reader01["ServerName"]).ToString();
                        r1[5].Value = (reader01["DelTimeStamp"]).ToString();
                        r1[6].Value = (reader01["DelUserID"]).ToString();
                    }
                }
                return;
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
        /// Shows the deleted rows of dbo.xDel_PTM_PrjRepScheduleG in 22 columns, adds three names
        /// looked up from the three item IDs, and writes the quantity, amount, weightage, rate and
        /// sequence columns as numbers.
        /// </summary>
        public static void PopRepSchG(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            try
            {
                // DownLoad runs before any of the xGetNameFromID calls for the three item ID
                // columns.
                DownLoad(DBConn);
                int i = 0;

                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row r = mWS.Rows[0];
                r[0].Value = "xID";
                r[1].Value = "xItemID1";
                r[2].Value = "xItemID2";
                r[3].Value = "xItemID3";
                // Columns 4 to 6 come from xItemID1 to xItemID3 through xGetNameFromID, while
                // column 7 is the stored xItemName read as is.
                r[4].Value = "xItemName1";
                r[5].Value = "xItemName2";
                r[6].Value = "xItemName3";
                r[7].Value = "xItemName";
                r[8].Value = "xItemDesc";
                r[9].Value = "xItemCode";
                r[10].Value = "xUnit";
                r[11].Value = "xTotalQty";
                r[12].Value = "xTotalAmt";
                r[13].Value = "xWeightage";
                r[14].Value = "xUnitRate";
                r[15].Value = "xSeqNo";
                r[16].Value = "xWFSSName";
                r[17].Value = "xQtyBy";
                r[18].Value = "MCName";
                r[19].Value = "ServerName";
                r[20].Value = "DelTimeStamp";
                r[21].Value = "DelUserID";
                mWS.FreezeRows(0);

                string a0 = "SELECT * FROM dbo.xDel_PTM_PrjRepScheduleG WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand command01 = new SqlCommand(a0, DBConn);
                command01.CommandType = System.Data.CommandType.Text;
                command01.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader reader01 = command01.ExecuteReader())
                {
                    while (reader01.Read())
                    {
                        i = i + 1;
                        DevExpress.Spreadsheet.Row r1 = mWS.Rows[i];

                        r1[0].Value = (reader01["xID"]).ToString();
                        r1[1].Value = (reader01["xItemID1"]).ToString();
                        r1[2].Value = (reader01["xItemID2"]).ToString();
                        r1[3].Value = (reader01["xItemID3"]).ToString();
                        r1[4].Value = xGetNameFromID((reader01["xItemID1"]).ToString());
                        r1[5].Value = xGetNameFromID((reader01["xItemID2"]).ToString());
                        r1[6].Value = xGetNameFromID((reader01["xItemID3"]).ToString());
                        r1[7].Value = (reader01["xItemName"]).ToString();
                        r1[8].Value = (reader01["xItemDesc"]).ToString();
                        r1[9].Value = (reader01["xItemCode"]).ToString();
                        r1[10].Value = (reader01["xUnit"]).ToString();
                        r1[11].Value = Convert.ToDouble((reader01["xTotalQty"]).ToString());
                        r1[12].Value = Convert.ToDouble((reader01["xTotalAmt"]).ToString());
                        r1[13].Value = Convert.ToDouble((reader01["xWeightage"]).ToString());
                        r1[14].Value = Convert.ToDouble((reader01["xUnitRate"]).ToString().Trim());
                        // Convert.ToInt32 takes only an integer string, so a stored value that
                        // reads as "12" converts but one that reads as "12.0" throws
                        // FormatException and stops the fill at that row.
                        r1[15].Value = Convert.ToInt32((reader01["xSeqNo"]).ToString().Trim());
                        r1[16].Value = (reader01["xWFSSName"]).ToString();
                        r1[17].Value = (reader01["xQtyBy"]).ToString();
                        r1[18].Value = (reader01["MCName"]).ToString();
                        r1[19].Value = (reader01["ServerName"]).ToString();
                        r1[20].Value = (reader01["DelTimeStamp"]).ToString();
                        r1[21].Value = (reader01["DelUserID"]).ToString();
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one shows the exception message, such as a
                // conversion FormatException, before returning; rows already written stay on the
                // sheet.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Closes the batch update on success and after the message box alike.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
