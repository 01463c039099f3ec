/*
 * Shows the resource-transfer records whose DelTimeStamp matches the selected tree node in a
 * DevExpress worksheet. It first fills lookup caches for processors, resources, work fronts and
 * structures. It then writes a fixed 72-column header row, and below it one row per record, with a
 * name column beside each ID, resolved from those caches. Worksheet changes are batched between
 * BeginUpdate and EndUpdate, and EndUpdate sits in a finally block. Any exception is swallowed, so
 * on failure the sheet keeps whatever was written before the error.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Data;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// The selected node's text must start with the deletion timestamp in its first 23
        /// characters. A null SelectedNode or shorter text throws inside the try, and the method
        /// returns with only the header row shown.
        /// </summary>
        public static void PopResTransfer(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, DevExpress.Spreadsheet.Worksheet mWS)
        {
            // Tracks the worksheet row of the last record written; row 0 holds the header, so the
            // first record lands in row 1.
            int ir = 0;
            try
            {
                // These downloads must run before the loop, because the name lookups below read
                // from the caches they fill. A failure here is caught like any other and ends the
                // method before the sheet is touched.
                Processors.DownLoad(DBConn); Resources.DownLoad(DBConn); WorkFronts.DownLoadAllAln(DBConn); Structures.DownLoadByAln(DBConn); Resources.DownLoad(DBConn);
                string sSql; SqlDataReader MyDataReader;
                // Clearing the used range removes rows from an earlier display, so a shorter
                // result leaves no stale rows below it.
                SpSh.Document.BeginUpdate(); mWS.GetUsedRange().Clear();
                
                // Header column indexes must stay in step with the data writes in the loop. Each
                // "Name" column sits directly after the ID column it describes, for example xProc1
                // at 2 and its name at 3.
                mWS.Rows[0][0].Value = "xID"; mWS.Rows[0][1].Value = "xDate"; mWS.Rows[0][2].Value = "xProc1"; mWS.Rows[0][3].Value = "xProc1 Name"; mWS.Rows[0][4].Value = "xProc2";
                mWS.Rows[0][5].Value = "xProc2 Name"; mWS.Rows[0][6].Value = "xProc3"; mWS.Rows[0][7].Value = "xProc3 Name"; mWS.Rows[0][8].Value = "xProc11";
                mWS.Rows[0][9].Value = "xProc11 Name"; mWS.Rows[0][10].Value = "xProc12"; mWS.Rows[0][11].Value = "xProc12 Name"; mWS.Rows[0][12].Value = "xProc13";
                mWS.Rows[0][13].Value = "xProc13 Name"; mWS.Rows[0][14].Value = "xResID"; mWS.Rows[0][15].Value = "xRes Name"; mWS.Rows[0][16].Value = "xResComp";
                mWS.Rows[0][17].Value = "xQuantity"; mWS.Rows[0][18].Value = "xItemOA"; mWS.Rows[0][19].Value = "xItemID"; mWS.Rows[0][20].Value = "xItem Name";
                mWS.Rows[0][21].Value = "xItemComp"; mWS.Rows[0][22].Value = "xWFID"; mWS.Rows[0][23].Value = "xWF Name"; mWS.Rows[0][24].Value = "xKmStr";
                mWS.Rows[0][25].Value = "xRD"; mWS.Rows[0][26].Value = "xSTID"; mWS.Rows[0][27].Value = "xST Name"; mWS.Rows[0][28].Value = "xItemID0";
                mWS.Rows[0][29].Value = "xItemID0 Name"; mWS.Rows[0][30].Value = "xWFID0"; mWS.Rows[0][31].Value = "xWFID0 Name"; mWS.Rows[0][32].Value = "xKmStr0";
                mWS.Rows[0][33].Value = "xRD0"; mWS.Rows[0][34].Value = "xRate"; mWS.Rows[0][35].Value = "xRoyaltyNo"; mWS.Rows[0][36].Value = "xInvoiceNo";
                mWS.Rows[0][37].Value = "xRemark1"; mWS.Rows[0][38].Value = "xRemark2"; mWS.Rows[0][39].Value = "xAutoCon"; mWS.Rows[0][40].Value = "xBatchNo";
                mWS.Rows[0][41].Value = "xTime"; mWS.Rows[0][42].Value = "xVehicleNo"; mWS.Rows[0][43].Value = "xL"; mWS.Rows[0][44].Value = "xB"; mWS.Rows[0][45].Value = "xD";
                mWS.Rows[0][46].Value = "xNo"; mWS.Rows[0][47].Value = "xSrcQty"; mWS.Rows[0][48].Value = "xSecQty"; mWS.Rows[0][49].Value = "xTransQty";
                mWS.Rows[0][50].Value = "xODFrom"; mWS.Rows[0][51].Value = "xODTo"; mWS.Rows[0][52].Value = "xTimeFrom"; mWS.Rows[0][53].Value = "xTimeTo";
                mWS.Rows[0][54].Value = "xWBExtention"; mWS.Rows[0][55].Value = "xTareWt"; mWS.Rows[0][56].Value = "xGrossWt"; mWS.Rows[0][57].Value = "xChallanNo";
                mWS.Rows[0][58].Value = "xTicketNo"; mWS.Rows[0][59].Value = "xMRNNo"; mWS.Rows[0][60].Value = "xV1"; mWS.Rows[0][61].Value = "xV2";
                mWS.Rows[0][62].Value = "xV3"; mWS.Rows[0][63].Value = "xFlag"; mWS.Rows[0][64].Value = "xOldID"; mWS.Rows[0][65].Value = "xStyleID";
                mWS.Rows[0][66].Value = "xTimeStamp"; mWS.Rows[0][67].Value = "xUserId"; mWS.Rows[0][68].Value = "MCName"; mWS.Rows[0][69].Value = "ServerName";
                // FreezeRows(0) keeps the single header row fixed while scrolling.
                mWS.Rows[0][70].Value = "DelTimeStamp"; mWS.Rows[0][71].Value = "DelUserID"; mWS.FreezeRows(0);
                
                // The timestamp is passed as a parameter rather than concatenated into the SQL
                // text.
                sSql = "SELECT * FROM dbo.xDel_PTM_ResTransfer WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand MyDBCommand = new(sSql, DBConn) { CommandType = CommandType.Text };
                // Only the first 23 characters of the node text are used, so any label text after
                // the timestamp is ignored.
                MyDBCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // The using block closes the reader even if a cell write throws, leaving the
                // connection free for later commands.
                using (MyDataReader = MyDBCommand.ExecuteReader())
                {
                    while (MyDataReader.Read())
                    {
                        // Incrementing before writing keeps the header in row 0 and gives each
                        // record its own row; zero matches leave the header alone.
                        ir = ir + 1;
                        // ToString turns DBNull into an empty string, so null columns show as
                        // empty cells. Every value, dates and quantities included, is written as
                        // text rather than as a number or date.
                        mWS.Rows[ir][0].Value = MyDataReader["xID"].ToString(); mWS.Rows[ir][1].Value = MyDataReader["xDate"].ToString(); mWS.Rows[ir][2].Value = MyDataReader["xProc1"].ToString();
                        // The processor name is looked up by the ID string just written, using the
                        // cache filled at the start of the method.
                        mWS.Rows[ir][3].Value = Processors.xGetNameFromID(MyDataReader["xProc1"].ToString()); mWS.Rows[ir][4].Value = MyDataReader["xProc2"].ToString();
                        mWS.Rows[ir][5].Value = Processors.xGetNameFromID(MyDataReader["xProc2"].ToString()); mWS.Rows[ir][6].Value = MyDataReader["xProc3"].ToString();
                        mWS.Rows[ir][7].Value = Processors.xGetNameFromID(MyDataReader["xProc3"].ToString()); mWS.Rows[ir][8].Value = MyDataReader["xProc11"].ToString();
                        mWS.Rows[ir][9].Value = Processors.xGetNameFromID(MyDataReader["xProc11"].ToString()); mWS.Rows[ir][10].Value = MyDataReader["xProc12"].ToString();
                        mWS.Rows[ir][11].Value = Processors.xGetNameFromID(MyDataReader["xProc12"].ToString()); mWS.Rows[ir][12].Value = MyDataReader["xProc13"].ToString();
                        mWS.Rows[ir][13].Value = Processors.xGetNameFromID(MyDataReader["xProc13"].ToString()); mWS.Rows[ir][14].Value = MyDataReader["xResID"].ToString();
                        // Resource names come from the Resources cache. The same lookup also
                        // serves xItemID and xItemID0 below.
                        mWS.Rows[ir][15].Value = Resources.xGetNameFromID(MyDataReader["xResID"].ToString()); mWS.Rows[ir][16].Value = MyDataReader["xResComp"].ToString();
                        mWS.Rows[ir][17].Value = MyDataReader["xQuantity"].ToString(); mWS.Rows[ir][18].Value = MyDataReader["xItemOA"].ToString(); mWS.Rows[ir][19].Value = MyDataReader["xItemID"].ToString();
                        mWS.Rows[ir][20].Value = Resources.xGetNameFromID(MyDataReader["xItemID"].ToString()); mWS.Rows[ir][21].Value = MyDataReader["xItemComp"].ToString();
                        // Work-front names use the cache filled by DownLoadAllAln.
                        mWS.Rows[ir][22].Value = MyDataReader["xWFID"].ToString(); mWS.Rows[ir][23].Value = WorkFronts.xGetNameFromID(MyDataReader["xWFID"].ToString());
                        mWS.Rows[ir][24].Value = MyDataReader["xKmStr"].ToString(); mWS.Rows[ir][25].Value = MyDataReader["xRD"].ToString(); mWS.Rows[ir][26].Value = MyDataReader["xSTID"].ToString();
                        // Structure names use GetNameByID, a different lookup method from the
                        // other caches.
                        mWS.Rows[ir][27].Value = Structures.GetNameByID(MyDataReader["xSTID"].ToString()); mWS.Rows[ir][28].Value = MyDataReader["xItemID0"].ToString();
                        mWS.Rows[ir][29].Value = Resources.xGetNameFromID(MyDataReader["xItemID0"].ToString()); mWS.Rows[ir][30].Value = MyDataReader["xWFID0"].ToString();
                        mWS.Rows[ir][31].Value = WorkFronts.xGetNameFromID(MyDataReader["xWFID0"].ToString()); mWS.Rows[ir][32].Value = MyDataReader["xKmStr0"].ToString();
                        mWS.Rows[ir][33].Value = MyDataReader["xRD0"].ToString(); mWS.Rows[ir][34].Value = MyDataReader["xRate"].ToString(); mWS.Rows[ir][35].Value = MyDataReader["xRoyaltyNo"].ToString();
                        mWS.Rows[ir][36].Value = MyDataReader["xInvoiceNo"].ToString(); mWS.Rows[ir][37].Value = MyDataReader["xRemark1"].ToString();
                        mWS.Rows[ir][38].Value = MyDataReader["xRemark2"].ToString(); mWS.Rows[ir][39].Value = MyDataReader["xAutoCon"].ToString();
                        mWS.Rows[ir][40].Value = MyDataReader["xBatchNo"].ToString(); mWS.Rows[ir][41].Value = MyDataReader["xTime"].ToString(); mWS.Rows[ir][42].Value = MyDataReader["xVehicleNo"].ToString();
                        mWS.Rows[ir][43].Value = MyDataReader["xL"].ToString(); mWS.Rows[ir][44].Value = MyDataReader["xB"].ToString(); mWS.Rows[ir][45].Value = MyDataReader["xD"].ToString();
                        mWS.Rows[ir][46].Value = MyDataReader["xNo"].ToString(); mWS.Rows[ir][47].Value = MyDataReader["xSrcQty"].ToString(); mWS.Rows[ir][48].Value = MyDataReader["xSecQty"].ToString();
                        mWS.Rows[ir][49].Value = MyDataReader["xTransQty"].ToString(); mWS.Rows[ir][50].Value = MyDataReader["xODFrom"].ToString(); mWS.Rows[ir][51].Value = MyDataReader["xODTo"].ToString();
                        mWS.Rows[ir][52].Value = MyDataReader["xTimeFrom"].ToString(); mWS.Rows[ir][53].Value = MyDataReader["xTimeTo"].ToString(); mWS.Rows[ir][54].Value = MyDataReader["xWBExtention"].ToString();
                        mWS.Rows[ir][55].Value = MyDataReader["xTareWt"].ToString(); mWS.Rows[ir][56].Value = MyDataReader["xGrossWt"].ToString();
                        mWS.Rows[ir][57].Value = MyDataReader["xChallanNo"].ToString(); mWS.Rows[ir][58].Value = MyDataReader["xTicketNo"].ToString();
                        mWS.Rows[ir][59].Value = MyDataReader["xMRNNo"].ToString(); mWS.Rows[ir][60].Value = MyDataReader["xV1"].ToString(); mWS.Rows[ir][61].Value = MyDataReader["xV2"].ToString();
                        mWS.Rows[ir][62].Value = MyDataReader["xV3"].ToString(); mWS.Rows[ir][63].Value = MyDataReader["xFlag"].ToString(); mWS.Rows[ir][64].Value = MyDataReader["xOldID"].ToString();
                        mWS.Rows[ir][65].Value = MyDataReader["xStyleID"].ToString(); mWS.Rows[ir][66].Value = MyDataReader["xTimeStamp"].ToString(); mWS.Rows[ir][67].Value = MyDataReader["xUserId"].ToString();
                        mWS.Rows[ir][68].Value = MyDataReader["MCName"].ToString(); mWS.Rows[ir][69].Value = MyDataReader["ServerName"].ToString();
                        // DelTimeStamp and DelUserID record when and by whom the row was deleted.
                        // DelTimeStamp equals the selected node's value for every row returned.
                        mWS.Rows[ir][70].Value = MyDataReader["DelTimeStamp"].ToString(); mWS.Rows[ir][71].Value = MyDataReader["DelUserID"].ToString();
                    }
                }
                // Normal exit after all rows are written; the finally block still runs EndUpdate.
                return;
            }
            catch
            {
                // All exceptions end here without a message or rethrow, so the caller cannot tell
                // a failed load from an empty result.
                return;
            }
            finally
            {
                // EndUpdate runs on both success and failure, so the control resumes redrawing and
                // shows every row written so far.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
