/*
 * Three static methods each fill a worksheet with the records that one deletion table holds for
 * the timestamp picked in a tree view: monthly planning, tasks and work completion. Each one
 * follows the same path. It first calls DownLoad on the lookup types whose name lookups it uses,
 * clears the sheet inside a BeginUpdate/EndUpdate pair, and writes a fixed header in row 0. It
 * then queries its table by the first 23 characters of the selected node's text and writes one
 * sheet row per record from row 1 down. The first two methods discard any exception silently,
 * while the third shows its message.
 */
namespace DaldaDex
{
    using DevExpress.Spreadsheet;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class PopDelData
    {
        /// <summary>
        /// Fills mWS with the rows of xDel_PTM_PrjMonthlyPlanning whose DelTimeStamp matches the
        /// selected tree node, adding an item name beside each item ID.
        /// </summary>
        public static void PopMonthlyPercentPlanning(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Runs before the read loop because each row calls Resources.xGetNameFromID to
                // fill the item name column.
                Resources.DownLoad(DBConn);

                int rCount = 0;

                // Batches every sheet change below so the control redraws once; the matching
                // EndUpdate sits in the finally block, so it runs even when the query or a row
                // write throws.
                SpSh.Document.BeginUpdate();

                // Only the used range is cleared, which removes the rows from an earlier selection
                // before the new header and rows go in.
                mWS.GetUsedRange().Clear();

                // Row 0 holds the header; data rows start at 1 because rCount is raised before
                // each row is written.
                DevExpress.Spreadsheet.Row dRow = mWS.Rows[0];

                dRow[0].Value = "xMonthExec";
                dRow[1].Value = "xMonthPlan";
                dRow[2].Value = "xItemID";
                dRow[3].Value = "xItem Name";
                dRow[4].Value = "xWDQuantity";
                dRow[5].Value = "xPercent";
                dRow[6].Value = "xCompName";
                dRow[7].Value = "xTQty";
                dRow[8].Value = "xRate";
                dRow[9].Value = "MCName";
                dRow[10].Value = "ServerName";
                dRow[11].Value = "DelTimeStamp";
                dRow[12].Value = "DelUserID";

                // An offset of 0 freezes just the top row, so the header stays in view while
                // scrolling.
                mWS.FreezeRows(0);

                var SQLString = "SELECT * FROM dbo.xDel_PTM_PrjMonthlyPlanning WHERE DelTimeStamp = @DelTimeStamp";

                Microsoft.Data.SqlClient.SqlCommand CmdSP = new Microsoft.Data.SqlClient.SqlCommand(SQLString, DBConn);
                CmdSP.CommandType = CommandType.Text;
                // Only the first 23 characters of the node text are sent, so any text after them
                // doesn't affect the match. A node with a shorter text makes Substring throw, and
                // the empty catch then leaves a sheet holding only the header; no selected node
                // fails the same way.
                CmdSP.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                // The reader is disposed by the using block, and each record is written to the
                // sheet as soon as it is read.
                using (Microsoft.Data.SqlClient.SqlDataReader DaRd = CmdSP.ExecuteReader())
                {
                    while (DaRd.Read())
                    {
                        rCount++;

                        DevExpress.Spreadsheet.Row myRow = mWS.Rows[rCount];

                        // Every value goes in through ToString, so numbers and dates land as text
                        // in the cells, and a DBNull becomes an empty string rather than an error.
                        myRow[0].Value = DaRd["xMonthExec"].ToString();
                        myRow[1].Value = DaRd["xMonthPlan"].ToString();
                        myRow[2].Value = DaRd["xItemID"].ToString();
                        // The name is looked up from the same ID written in the column before it,
                        // so the two columns always describe one item.
                        myRow[3].Value = Resources.xGetNameFromID(DaRd["xItemID"].ToString());
                        myRow[4].Value = (DaRd["xWDQuantity"].ToString());
                        myRow[5].Value = (DaRd["xPercent"].ToString());
                        myRow[6].Value = (DaRd["xCompName"].ToString());
                        myRow[7].Value = (DaRd["xTQty"].ToString());
                        myRow[8].Value = (DaRd["xRate"].ToString());
                        myRow[9].Value = DaRd["MCName"].ToString();
                        myRow[10].Value = DaRd["ServerName"].ToString();
                        myRow[11].Value = DaRd["DelTimeStamp"].ToString();
                        myRow[12].Value = DaRd["DelUserID"].ToString();
                    }
                }
            }
            catch
            {

            }
            finally
            {
                // Closes the batch opened by BeginUpdate so the control repaints with the new
                // contents.
                SpSh.Document.EndUpdate();
            }
        }


        /// <summary>
        /// Fills mWS with the rows of xDel_PTM_PrjTask for the selected timestamp, placing phase,
        /// work front, item and structure names next to their IDs, with 40 columns in all.
        /// </summary>
        public static void PopTask(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // All four lookup types are loaded first because the loop resolves names through
                // Phases, WorkFronts, Resources and Structures.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);

                int rCount = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row dRow = mWS.Rows[0];

                dRow[0].Value = "xID";
                dRow[1].Value = "xPhaseID";
                dRow[2].Value = "xPhaseName";
                // The values under this header are read from the xWFID column, not from a column
                // named xWFID3.
                dRow[3].Value = "xWFID3";
                dRow[4].Value = "xWFName";
                dRow[5].Value = "xItemID";
                dRow[6].Value = "xItemName";
                dRow[7].Value = "xDateFrom";
                dRow[8].Value = "xDateTo";
                dRow[9].Value = "xRDFrom";
                dRow[10].Value = "xRDTo";
                dRow[11].Value = "xKMtrFrom";
                dRow[12].Value = "xKMtrTo";
                dRow[13].Value = "xQuantity";
                dRow[14].Value = "xAQuantity";
                dRow[15].Value = "xCompositionName";
                dRow[16].Value = "xCTId";
                dRow[17].Value = "xSTId";
                dRow[18].Value = "xSTName";
                dRow[19].Value = "xL";
                dRow[20].Value = "xW";
                dRow[21].Value = "xD";
                dRow[22].Value = "xNo";
                dRow[23].Value = "xUserId";
                dRow[24].Value = "xRemark";
                dRow[25].Value = "xIsComplete";
                // Columns V1 to V9 are copied through as text, with no lookup or conversion.
                dRow[26].Value = "V1";
                dRow[27].Value = "V2";
                dRow[28].Value = "V3";
                dRow[29].Value = "V4";
                dRow[30].Value = "V5";
                dRow[31].Value = "V6";
                dRow[32].Value = "V7";
                dRow[33].Value = "V8";
                dRow[34].Value = "V9";
                dRow[35].Value = "xTimeStamp";
                dRow[36].Value = "MCName";
                dRow[37].Value = "ServerName";
                dRow[38].Value = "DelTimeStamp";
                dRow[39].Value = "DelUserID";


                mWS.FreezeRows(0);

                // The filter works as in PopMonthlyPercentPlanning; only the table and the column
                // set differ.
                var SQLString = "SELECT * FROM dbo.xDel_PTM_PrjTask WHERE DelTimeStamp = @DelTimeStamp";

                Microsoft.Data.SqlClient.SqlCommand CmdSP = new Microsoft.Data.SqlClient.SqlCommand(SQLString, DBConn);
                CmdSP.CommandType = CommandType.Text;
                // The same 23-character prefix rule applies: a shorter node text throws, and the
                // empty catch below hides it.
                CmdSP.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (Microsoft.Data.SqlClient.SqlDataReader DaRd = CmdSP.ExecuteReader())
                {
                    while (DaRd.Read())
                    {
                        rCount++;

                        DevExpress.Spreadsheet.Row myRow = mWS.Rows[rCount];

                        myRow[0].Value = DaRd["xID"].ToString();
                        myRow[1].Value = DaRd["xPhaseID"].ToString();
                        // Each name column sits right after its ID column and is built from that
                        // same ID, e.g. column 2 from the xPhaseID written in column 1.
                        myRow[2].Value = Phases.xGetNameFromID(DaRd["xPhaseID"].ToString());
                        myRow[3].Value = (DaRd["xWFID"].ToString());
                        myRow[4].Value =  WorkFronts.xGetNameFromID(DaRd["xWFID"].ToString());
                        myRow[5].Value = (DaRd["xItemID"].ToString());
                        myRow[6].Value = Resources.xGetNameFromID(DaRd["xItemID"].ToString());
                        myRow[7].Value = (DaRd["xDateFrom"].ToString());
                        myRow[8].Value = (DaRd["xDateTo"].ToString());
                        myRow[9].Value = (DaRd["xRDFrom"].ToString());
                        myRow[10].Value = (DaRd["xRDTo"].ToString());
                        myRow[11].Value = (DaRd["xKMtrFrom"].ToString());
                        myRow[12].Value = (DaRd["xKMtrTo"].ToString());
                        myRow[13].Value = (DaRd["xQuantity"].ToString());
                        myRow[14].Value = (DaRd["xAQuantity"].ToString());
                        myRow[15].Value = (DaRd["xCompositionName"].ToString());
                        myRow[16].Value = (DaRd["xCTId"].ToString());
                        myRow[17].Value = (DaRd["xSTId"].ToString());
                        // Structure names are resolved through GetNameByID, unlike the other three
                        // lookups, which use xGetNameFromID.
                        myRow[18].Value = Structures.GetNameByID(DaRd["xSTId"].ToString());
                        myRow[19].Value = (DaRd["xL"].ToString());
                        myRow[20].Value = (DaRd["xW"].ToString());
                        myRow[21].Value = (DaRd["xD"].ToString());
                        myRow[22].Value = (DaRd["xNo"].ToString());
                        myRow[23].Value = (DaRd["xUserId"].ToString());
                        myRow[24].Value = (DaRd["xRemark"].ToString());
                        myRow[25].Value = (DaRd["xIsComplete"].ToString());
                        myRow[26].Value = (DaRd["V1"].ToString());
                        myRow[27].Value = (DaRd["V2"].ToString());
                        myRow[28].Value = (DaRd["V3"].ToString());
                        myRow[29].Value = (DaRd["V4"].ToString());
                        myRow[30].Value = (DaRd["V5"].ToString());
                        myRow[31].Value = (DaRd["V6"].ToString());
                        myRow[32].Value = (DaRd["V7"].ToString());
                        myRow[33].Value = (DaRd["V8"].ToString());
                        myRow[34].Value = (DaRd["V9"].ToString());
                        // xTimeStamp is the record's own time value, distinct from DelTimeStamp,
                        // which is written three columns later.
                        myRow[35].Value = (DaRd["xTimeStamp"].ToString());
                        myRow[36].Value = DaRd["MCName"].ToString();
                        myRow[37].Value = DaRd["ServerName"].ToString();
                        myRow[38].Value = DaRd["DelTimeStamp"].ToString();
                        myRow[39].Value = DaRd["DelUserID"].ToString();
                    }
                }

            }
            catch
            {

            }
            finally
            {
                // Runs even when the loop stops partway, so rows written before a failure stay on
                // the sheet.
                SpSh.Document.EndUpdate();
            }

        }


        /// <summary>
        /// Fills mWS with the rows of xDel_PTM_PrjWorkComplete for the selected timestamp. Unlike
        /// the other two methods, it writes three columns as numbers and reports failures in a
        /// message box.
        /// </summary>
        public static void PopWorkComplete(Microsoft.Data.SqlClient.SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Phases isn't loaded here because this table's rows resolve only work front, item
                // and structure names.
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);

                int rCount = 0;

                SpSh.Document.BeginUpdate();

                mWS.GetUsedRange().Clear();

                DevExpress.Spreadsheet.Row dRow = mWS.Rows[0];

                dRow[0].Value = "xID";
                // The header reads Month while the value under it comes from the xMonth column.
                dRow[1].Value = "Month";
                dRow[2].Value = "xWFID3";
                dRow[3].Value = "xWF";
                dRow[4].Value = "xItemID";
                dRow[5].Value = "xItem";
                dRow[6].Value = "xRDFrom";
                dRow[7].Value = "xRDTo";
                dRow[8].Value = "xKMtrFrom";
                dRow[9].Value = "xKMtrTo";
                dRow[10].Value = "xPCComplete";
                dRow[11].Value = "xSTId";
                dRow[12].Value = "xST Name";
                dRow[13].Value = "xV1";
                dRow[14].Value = "xV2";
                dRow[15].Value = "xV3";
                dRow[16].Value = "xV4";
                dRow[17].Value = "xV5";
                dRow[18].Value = "xRemark";
                dRow[19].Value = "MCName";
                dRow[20].Value = "ServerName";
                dRow[21].Value = "DelTimeStamp";
                dRow[22].Value = "DelUserID";


                mWS.FreezeRows(0);

                // Filtered by the same 23-character prefix of the selected node text as the other
                // two methods.
                var SQLString = "SELECT * FROM dbo.xDel_PTM_PrjWorkComplete WHERE DelTimeStamp = @DelTimeStamp";

                Microsoft.Data.SqlClient.SqlCommand CmdSP = new Microsoft.Data.SqlClient.SqlCommand(SQLString, DBConn);
                CmdSP.CommandType = CommandType.Text;
                CmdSP.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));

                using (Microsoft.Data.SqlClient.SqlDataReader DaRd = CmdSP.ExecuteReader())
                {
                    while (DaRd.Read())
                    {
                        rCount++;

                        DevExpress.Spreadsheet.Row myRow = mWS.Rows[rCount];

                        myRow[0].Value = DaRd["xID"].ToString();
                        myRow[1].Value = DaRd["xMonth"].ToString();
                        // This table supplies xWFID3 directly, and the same value feeds both the
                        // ID column and the work front name lookup.
                        myRow[2].Value = DaRd["xWFID3"].ToString();
                        myRow[3].Value = WorkFronts.xGetNameFromID(DaRd["xWFID3"].ToString());
                        myRow[4].Value = DaRd["xItemID"].ToString();
                        myRow[5].Value = Resources.xGetNameFromID(DaRd["xItemID"].ToString());
                        myRow[6].Value = Convert.ToDouble(DaRd["xRDFrom"].ToString());
                        myRow[7].Value = Convert.ToDouble(DaRd["xRDTo"].ToString());
                        // Unlike the RD columns, the kilometre values are kept as text.
                        myRow[8].Value = DaRd["xKMtrFrom"].ToString();
                        myRow[9].Value = DaRd["xKMtrTo"].ToString();
                        // xPCComplete is also stored as a number, e.g. a database value of 75
                        // becomes the double 75 in the cell.
                        myRow[10].Value = Convert.ToDouble(DaRd["xPCComplete"].ToString());
                        myRow[11].Value = DaRd["xSTId"].ToString();
                        myRow[12].Value = Structures.GetNameByID(DaRd["xSTId"].ToString());
                        myRow[13].Value = DaRd["xV1"].ToString();
                        myRow[14].Value = DaRd["xV2"].ToString();
                        myRow[15].Value = DaRd["xV3"].ToString();
                        myRow[16].Value = DaRd["xV4"].ToString();
                        myRow[17].Value = DaRd["xV5"].ToString();
                        myRow[18].Value = DaRd["xRemark"].ToString();
                        myRow[19].Value = DaRd["MCName"].ToString();
                        myRow[20].Value = DaRd["ServerName"].ToString();
                        myRow[21].Value = DaRd["DelTimeStamp"].ToString();
                        myRow[22].Value = DaRd["DelUserID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception's message is shown to the user here, where the other two methods
                // discard theirs silently.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Ends the update batch regardless of success, as in the other two methods.
                SpSh.Document.EndUpdate();
            }

        }


    }
}
