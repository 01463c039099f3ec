/*
 * Loads the deleted rows of dbo.xDel_PTM_RTFormDef36 that carry the deletion timestamp at the
 * start of the selected tree node, and shows them in a worksheet. Lookup data for processors,
 * resources, work fronts and structures is loaded first, so each ID column can be followed by a
 * name column. The worksheet is cleared, a 58-column header row is written, and then each reader
 * row fills the next worksheet row in the same column order. Sheet changes are batched between
 * BeginUpdate and EndUpdate. Any exception ends the method without a message and keeps the rows
 * already written.
 */
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// The node text supplies the filter value, so a node must be selected before this is
        /// called. ExecuteReader needs DBConn open by the time the query runs; if it is not, the
        /// exception is swallowed by the catch below.
        /// </summary>
        public static void PopRTFormDef36(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // These loads run before the reader opens because the name columns filled inside
                // the loop are looked up through these same classes.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);
                Resources.DownLoad(DBConn);
                // xCount counts records read and is also the worksheet row index; row 0 holds the
                // header, so the first record goes to row 1.
                int xCount = 0;
                // Suspends control updates while many cells are written; the finally block ends
                // the batch whether the fill succeeds or fails.
                SpSh.Document.BeginUpdate();

                // Clearing the used range first stops a shorter result from leaving stale rows
                // below it.
                mWS.GetUsedRange().Clear();
                // Header captions match the reader column names, and each caption's index must
                // stay in step with the index written in the loop, or values land under the wrong
                // heading.
                Row mWSRow = mWS.Rows[0];
                mWSRow[0].Value = "xId";
                mWSRow[1].Value = "xName";
                mWSRow[2].Value = "xProc1";
                mWSRow[3].Value = "xProc1 Name";
                mWSRow[4].Value = "xProc2";
                mWSRow[5].Value = "xProc2 Name";
                mWSRow[6].Value = "xProc3";
                mWSRow[7].Value = "xProc3 Name";
                mWSRow[8].Value = "xRes";
                mWSRow[9].Value = "xRes Name";
                mWSRow[10].Value = "xResComp";
                mWSRow[11].Value = "xQty";
                mWSRow[12].Value = "xItem";
                mWSRow[13].Value = "xItem Name";
                mWSRow[14].Value = "xItemComp";
                mWSRow[15].Value = "xWF";
                mWSRow[16].Value = "xWF Name";
                mWSRow[17].Value = "xCH";
                mWSRow[18].Value = "xST";
                mWSRow[19].Value = "xST Name";
                mWSRow[20].Value = "xTransQty";
                mWSRow[21].Value = "xProc11";
                mWSRow[22].Value = "xProc11 Name";
                mWSRow[23].Value = "xProc12";
                mWSRow[24].Value = "xProc12 Name";
                mWSRow[25].Value = "xProc13";
                mWSRow[26].Value = "xProc13 Name";
                mWSRow[27].Value = "xRemark";
                mWSRow[28].Value = "xSeqNo";
                mWSRow[29].Value = "xRate";
                mWSRow[30].Value = "xTransporter";
                mWSRow[31].Value = "xWB";
                mWSRow[32].Value = "xVehicleNo";
                mWSRow[33].Value = "xSecQty";
                mWSRow[34].Value = "xSourceQty";
                mWSRow[35].Value = "xGrossWt";
                mWSRow[36].Value = "xTareWt";
                mWSRow[37].Value = "xODFrom";
                mWSRow[38].Value = "xODTo";
                mWSRow[39].Value = "xTimeFrom";
                mWSRow[40].Value = "xTimeTo";
                mWSRow[41].Value = "xBatchNo";
                mWSRow[42].Value = "xTime";
                mWSRow[43].Value = "xInvoiceNo";
                mWSRow[44].Value = "xRoyaltyNo";
                mWSRow[45].Value = "xChallanNo";
                mWSRow[46].Value = "xTicketNo";
                mWSRow[47].Value = "xL";
                mWSRow[48].Value = "xB";
                mWSRow[49].Value = "xD";
                mWSRow[50].Value = "xTrips";
                mWSRow[51].Value = "xRemark1";
                mWSRow[52].Value = "xRemark2";
                mWSRow[53].Value = "xAutoCon";
                mWSRow[54].Value = "MCName";
                mWSRow[55].Value = "ServerName";
                mWSRow[56].Value = "DelTimeStamp";
                mWSRow[57].Value = "DelUserID";

                // Freezes the top row so the header stays visible while scrolling.
                mWS.FreezeRows(0);
                SqlCommand CMD = new SqlCommand("SELECT * FROM dbo.xDel_PTM_RTFormDef36 WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                CMD.CommandType = CommandType.Text;
                // The first 23 characters of the node text are sent as the timestamp. A node text
                // shorter than 23 characters or no selected node throws here, which the catch
                // turns into a silent return with the sheet holding only the header.
                CMD.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The using block disposes the reader even when a cell write throws.
                using (var READER = CMD.ExecuteReader())
                {
                    while (READER.Read())
                    {
                        xCount++;
                        // Incrementing before indexing means the nth record lands in worksheet row
                        // n.
                        Row BM = mWS.Rows[xCount];

                        // A NULL column arrives as DBNull, whose ToString gives an empty string,
                        // so null fields show as blank cells rather than throwing.
                        BM[0].Value = READER["xId"].ToString();
                        BM[1].Value = READER["xName"].ToString();
                        BM[2].Value = READER["xProc1"].ToString();
                        // Each ID/name pair repeats the same column: the raw ID is stored, then
                        // the same text is passed to the lookup to fill the name cell.
                        BM[3].Value = Processors.xGetNameFromID(READER["xProc1"].ToString());
                        BM[4].Value = READER["xProc2"].ToString();
                        BM[5].Value = Processors.xGetNameFromID(READER["xProc2"].ToString());
                        BM[6].Value = READER["xProc3"].ToString();
                        BM[7].Value = Processors.xGetNameFromID(READER["xProc3"].ToString());
                        BM[8].Value = READER["xRes"].ToString();
                        BM[9].Value = Resources.xGetNameFromID(READER["xRes"].ToString());
                        BM[10].Value = READER["xResComp"].ToString();
                        BM[11].Value = READER["xQty"].ToString();
                        BM[12].Value = READER["xItem"].ToString();
                        // The item ID is resolved through Resources, the same lookup used for
                        // xRes.
                        BM[13].Value = Resources.xGetNameFromID(READER["xItem"].ToString());
                        BM[14].Value = READER["xItemComp"].ToString();
                        BM[15].Value = READER["xWF"].ToString();
                        BM[16].Value = WorkFronts.xGetNameFromID(READER["xWF"].ToString());
                        BM[17].Value = READER["xCH"].ToString();
                        BM[18].Value = READER["xST"].ToString();
                        // Structure names come from GetNameByID, loaded earlier by DownLoadByAln,
                        // unlike the xGetNameFromID calls used for the other lookups.
                        BM[19].Value = Structures.GetNameByID(READER["xST"].ToString());
                        BM[20].Value = READER["xTransQty"].ToString();
                        BM[21].Value = READER["xProc11"].ToString();
                        BM[22].Value = Processors.xGetNameFromID(READER["xProc11"].ToString());
                        BM[23].Value = READER["xProc12"].ToString();
                        BM[24].Value = Processors.xGetNameFromID(READER["xProc12"].ToString());
                        BM[25].Value = READER["xProc13"].ToString();
                        BM[26].Value = Processors.xGetNameFromID(READER["xProc13"].ToString());
                        BM[27].Value = READER["xRemark"].ToString();
                        BM[28].Value = READER["xSeqNo"].ToString();
                        BM[29].Value = READER["xRate"].ToString();
                        BM[30].Value = READER["xTransporter"].ToString();
                        BM[31].Value = READER["xWB"].ToString();
                        BM[32].Value = READER["xVehicleNo"].ToString();
                        BM[33].Value = READER["xSecQty"].ToString();
                        BM[34].Value = READER["xSourceQty"].ToString();
                        BM[35].Value = READER["xGrossWt"].ToString();
                        BM[36].Value = READER["xTareWt"].ToString();
                        BM[37].Value = READER["xODFrom"].ToString();
                        BM[38].Value = READER["xODTo"].ToString();
                        BM[39].Value = READER["xTimeFrom"].ToString();
                        BM[40].Value = READER["xTimeTo"].ToString();
                        BM[41].Value = READER["xBatchNo"].ToString();
                        BM[42].Value = READER["xTime"].ToString();
                        BM[43].Value = READER["xInvoiceNo"].ToString();
                        BM[44].Value = READER["xRoyaltyNo"].ToString();
                        BM[45].Value = READER["xChallanNo"].ToString();
                        BM[46].Value = READER["xTicketNo"].ToString();
                        BM[47].Value = READER["xL"].ToString();
                        BM[48].Value = READER["xB"].ToString();
                        BM[49].Value = READER["xD"].ToString();
                        BM[50].Value = READER["xTrips"].ToString();
                        BM[51].Value = READER["xRemark1"].ToString();
                        BM[52].Value = READER["xRemark2"].ToString();
                        BM[53].Value = READER["xAutoCon"].ToString();
                        BM[54].Value = READER["MCName"].ToString();
                        BM[55].Value = READER["ServerName"].ToString();
                        BM[56].Value = READER["DelTimeStamp"].ToString();
                        BM[57].Value = READER["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                // Any failure in loading, querying or writing ends here with no report, leaving
                // the sheet partly filled.
                return;
            }
            finally
            {
                // Runs on both success and failure so the spreadsheet control resumes drawing and
                // shows what was written.
                SpSh.Document.EndUpdate();
            }
                
        }
    }
}
