/*
 * Fills a spreadsheet worksheet with archived deleted records, one static method per archive
 * table. Each method reads only the rows whose DelTimeStamp equals the first 23 characters of the
 * selected tree node's text. The steps run in a fixed order: clear the sheet's used range, write a
 * header row in row 0, freeze it, then write each record from row 1 down. Three of the methods
 * first load the processor and resource lists so that each ID can also be shown as a name. All
 * sheet edits are wrapped in a document update batch, and errors are swallowed, so the caller
 * never learns that a load failed.
 */
using DevExpress.XtraSpreadsheet.Menu;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Net.Mail;
using DevExpress.XtraTreeList;
using DevExpress.XtraSpreadsheet;
using System.Net.NetworkInformation;
using DevExpress.Spreadsheet;
using Row = DevExpress.Spreadsheet.Row;
using CQ_PTM_DLL;
using DevExpress.XtraEditors.Controls;

namespace DaldaDex 
{
    //--------------------------------------------------------------
    #region  << PTM Custom Table Form : PopDelData >>
    //--------------------------------------------------------------
    public partial class PopDelData
    {
        //---------------------------------------------
        #region << ResStock >>
        //---------------------------------------------
        public static void PopResStock(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Any exception in this block is swallowed by the catch below, and the sheet then
            // shows however far the steps got. For example, a failing query leaves only the header
            // row, and a failure mid-loop leaves the rows read so far.
            try
            {
                // Both lookup lists are loaded before the loop, which turns each record's xProcID
                // and xResID into names through these same two classes.
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);

                // Holds the index of the last sheet row written. It starts at header row 0 and is
                // advanced before each write, so records begin on row 1.
                int RowAdd = 0;

                //Begin Update
                SpSh.Document.BeginUpdate();
                // Clearing the whole used range removes rows left by an earlier, longer result;
                // without it, old records would show below a shorter new set.
                mWS.GetUsedRange().Clear();
                //Create Header
                DevExpress.Spreadsheet.Row CurRow;
                // Columns 3 and 5 hold names computed per record; every other header matches a
                // table column that the loop reads by the same name at the same index.
                CurRow = mWS.Rows[0];
                CurRow[0].Value = "xID";
                CurRow[1].Value = "xMonth";
                CurRow[2].Value = "xProcID";
                CurRow[3].Value = "xProc Name";
                CurRow[4].Value = "xResID";
                CurRow[5].Value = "xRes";
                CurRow[6].Value = "xQty";
                CurRow[7].Value = "xV1";
                CurRow[8].Value = "xV2";
                CurRow[9].Value = "xV3";
                CurRow[10].Value = "xRemark";
                CurRow[11].Value = "xStyleID";
                CurRow[12].Value = "xTimeStamp";
                CurRow[13].Value = "xUserId";
                CurRow[14].Value = "MCName";
                CurRow[15].Value = "ServerName";
                CurRow[16].Value = "DelTimeStamp";
                CurRow[17].Value = "DelUserID";
                //Freeze Panel
                mWS.FreezeRows(0);

                //Query For Deleted Records
                string SQL_TEXT = "SELECT * FROM dbo.xDel_PTM_ResStock WHERE DelTimeStamp = @DelTimeStamp";
                // Reads by deletion stamp, so the selected tree node shows every archived record
                // carrying that exact DelTimeStamp value.
                SqlCommand mCommand = new SqlCommand(SQL_TEXT, DBConn);
                mCommand.CommandType = CommandType.Text;
                // Only the first 23 characters of the node text are used as the stamp. Text
                // shorter than that makes Substring throw, and with no selected node SelectedNode
                // is null; both end in the catch with just the header on the sheet.
                mCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                // Disposing the reader at the end of the block closes it, and the connection needs
                // that before it can run another command.
                using (SqlDataReader Rdr = mCommand.ExecuteReader())
                {
                    while (Rdr.Read())
                    {
                        // Trace: the third record read raises RowAdd from 2 to 3 and is written to
                        // sheet row index 3, the fourth visible row.
                        RowAdd = RowAdd + 1;
                        CurRow = mWS.Rows[RowAdd];
                        // ToString turns a database NULL (DBNull) into an empty string, so null
                        // columns show as blank cells instead of failing.
                        CurRow[0].Value = Rdr["xID"].ToString();
                        CurRow[1].Value = Rdr["xMonth"].ToString();
                        CurRow[2].Value = Rdr["xProcID"].ToString();
                        // The name comes from the processor list loaded at the top of the method,
                        // while the raw ID stays beside it in column 2.
                        CurRow[3].Value = Processors.xGetNameFromID(Rdr["xProcID"].ToString());
                        CurRow[4].Value = Rdr["xResID"].ToString();
                        CurRow[5].Value = Resources.xGetNameFromID(Rdr["xResID"].ToString());
                        CurRow[6].Value = Rdr["xQty"].ToString();
                        CurRow[7].Value = Rdr["xV1"].ToString();
                        CurRow[8].Value = Rdr["xV2"].ToString();
                        CurRow[9].Value = Rdr["xV3"].ToString();
                        CurRow[10].Value = Rdr["xRemark"].ToString();
                        CurRow[11].Value = Rdr["xStyleID"].ToString();
                        CurRow[12].Value = Rdr["xTimeStamp"].ToString();
                        CurRow[13].Value = Rdr["xUserId"].ToString();
                        CurRow[14].Value = Rdr["MCName"].ToString();
                        CurRow[15].Value = Rdr["ServerName"].ToString();
                        CurRow[16].Value = Rdr["DelTimeStamp"].ToString();
                        CurRow[17].Value = Rdr["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                // Nothing is reported here, so the caller cannot tell a partial or empty sheet
                // from a complete one.
                return;
            }
            finally
            {
                // Runs on both the normal return and the swallowed error, closing the update batch
                // so the control shows the new contents.
                SpSh.Document.EndUpdate();
            }
        }
        #endregion

        //---------------------------------------------
        #region << ResReCon >>
        //---------------------------------------------
        public static void PopResReCon(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Follows the same steps as PopResStock on the reconciliation archive. It has two
            // quantity columns, xQtyA and xQtyReCon, in place of xQty, and no remark, style or
            // user columns.
            try
            {
                // Here the processor list is loaded before the resource list; both must be in
                // place before the loop calls xGetNameFromID.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);

                int RowAdd = 0;

                //Begin Update
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                //Create Header
                DevExpress.Spreadsheet.Row CurRow;
                // There are fifteen header cells, columns 0 to 14, and the loop writes the same
                // fifteen positions. A column added to one side must be added to the other at the
                // same index.
                CurRow = mWS.Rows[0];
                CurRow[0].Value = "xID";
                CurRow[1].Value = "xMonth";
                CurRow[2].Value = "xProcID";
                CurRow[3].Value = "xProc Name";
                CurRow[4].Value = "xResID";
                CurRow[5].Value = "xRes";
                CurRow[6].Value = "xQtyA";
                CurRow[7].Value = "xQtyReCon";
                CurRow[8].Value = "xV1";
                CurRow[9].Value = "xV2";
                CurRow[10].Value = "xV3";
                CurRow[11].Value = "MCName";
                CurRow[12].Value = "ServerName";
                CurRow[13].Value = "DelTimeStamp";
                CurRow[14].Value = "DelUserID";
                //Freeze Panel
                mWS.FreezeRows(0);

                //Query For Deleted Records
                string SQL_TEXT = "SELECT * FROM dbo.xDel_PTM_ResReCon WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand mCommand = new SqlCommand(SQL_TEXT, DBConn);
                mCommand.CommandType = CommandType.Text;
                // The same 23-character stamp rule as the other methods applies, so all four
                // sheets filter identically for one node.
                mCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader Rdr = mCommand.ExecuteReader())
                {
                    while (Rdr.Read())
                    {
                        // Each record still advances RowAdd before writing, which keeps row 0
                        // reserved for the header.
                        RowAdd = RowAdd + 1;
                        CurRow = mWS.Rows[RowAdd];
                        CurRow[0].Value = Rdr["xID"].ToString();
                        CurRow[1].Value = Rdr["xMonth"].ToString();
                        CurRow[2].Value = Rdr["xProcID"].ToString();
                        // Names are resolved once per record, so a processor ID repeated across
                        // records is looked up again each time.
                        CurRow[3].Value = Processors.xGetNameFromID(Rdr["xProcID"].ToString());
                        CurRow[4].Value = Rdr["xResID"].ToString();
                        CurRow[5].Value = Resources.xGetNameFromID(Rdr["xResID"].ToString());
                        CurRow[6].Value = Rdr["xQtyA"].ToString();
                        CurRow[7].Value = Rdr["xQtyReCon"].ToString();
                        CurRow[8].Value = Rdr["xV1"].ToString();
                        CurRow[9].Value = Rdr["xV2"].ToString();
                        CurRow[10].Value = Rdr["xV3"].ToString();
                        CurRow[11].Value = Rdr["MCName"].ToString();
                        CurRow[12].Value = Rdr["ServerName"].ToString();
                        CurRow[13].Value = Rdr["DelTimeStamp"].ToString();
                        CurRow[14].Value = Rdr["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                // A failure leaves the cleared sheet with whatever was written before it.
                return;
            }
            finally
            {
                // Closes the update batch on both the return path and the swallowed-error path.
                SpSh.Document.EndUpdate();
            }
        }
        #endregion

        //---------------------------------------------
        #region << PrjProcessDef >>
        //---------------------------------------------
        public static void PopPrjProcessDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Unlike the other three methods, this one loads no lookup lists, because every cell
            // is copied straight from the reader and no name is resolved.
            try
            {
                // As in the other methods, the counter starts at the header row and is advanced
                // before each record is written.
                int RowAdd = 0;
                
                //Begin Update
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                //Create Header
                DevExpress.Spreadsheet.Row CurRow;
                // There are twenty-seven header cells, columns 0 to 26, including xV1 to xV9 and
                // xSeqNo, and the loop writes the same indices in the same order.
                CurRow = mWS.Rows[0];
                CurRow[0].Value = "xID";
                CurRow[1].Value = "xName";
                CurRow[2].Value = "xProcessLevel";
                CurRow[3].Value = "xLinOrNonLin";
                CurRow[4].Value = "xRefPh_Lin";
                CurRow[5].Value = "xRefPh_NonLin";
                CurRow[6].Value = "xPh_Lin";
                CurRow[7].Value = "xPh_NonLin";
                CurRow[8].Value = "xAOrReConQty";
                CurRow[9].Value = "xWFSS";
                CurRow[10].Value = "xItemSS";
                CurRow[11].Value = "xProcessorSS";
                CurRow[12].Value = "xMonth";
                CurRow[13].Value = "xV1";
                CurRow[14].Value = "xV2";
                CurRow[15].Value = "xV3";
                CurRow[16].Value = "xV4";
                CurRow[17].Value = "xV5";
                CurRow[18].Value = "xV6";
                CurRow[19].Value = "xV7";
                CurRow[20].Value = "xV8";
                CurRow[21].Value = "xV9";
                CurRow[22].Value = "xSeqNo";
                CurRow[23].Value = "MCName";
                CurRow[24].Value = "ServerName";
                CurRow[25].Value = "DelTimeStamp";
                CurRow[26].Value = "DelUserID";
                //Freeze Panel
                mWS.FreezeRows(0);

                //Query For Deleted Records
                string SQL_TEXT = "SELECT * FROM dbo.xDel_PTM_PrjProcessDef WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand mCommand = new SqlCommand(SQL_TEXT, DBConn);
                mCommand.CommandType = CommandType.Text;
                // The parameter is the same node-text prefix, so choosing a node shows the process
                // definitions deleted under that stamp.
                mCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader Rdr = mCommand.ExecuteReader())
                {
                    while (Rdr.Read())
                    {
                        RowAdd = RowAdd + 1;
                        CurRow = mWS.Rows[RowAdd];
                        // Every value goes through ToString, so numeric columns such as
                        // xProcessLevel or xSeqNo land in the sheet as text.
                        CurRow[0].Value = Rdr["xID"].ToString();
                        CurRow[1].Value = Rdr["xName"].ToString();
                        CurRow[2].Value = Rdr["xProcessLevel"].ToString();
                        CurRow[3].Value = Rdr["xLinOrNonLin"].ToString();
                        CurRow[4].Value = Rdr["xRefPh_Lin"].ToString();
                        CurRow[5].Value = Rdr["xRefPh_NonLin"].ToString();
                        CurRow[6].Value = Rdr["xPh_Lin"].ToString();
                        CurRow[7].Value = Rdr["xPh_NonLin"].ToString();
                        CurRow[8].Value = Rdr["xAOrReConQty"].ToString();
                        CurRow[9].Value = Rdr["xWFSS"].ToString();
                        CurRow[10].Value = Rdr["xItemSS"].ToString();
                        CurRow[11].Value = Rdr["xProcessorSS"].ToString();
                        CurRow[12].Value = Rdr["xMonth"].ToString();
                        CurRow[13].Value = Rdr["xV1"].ToString();
                        CurRow[14].Value = Rdr["xV2"].ToString();
                        CurRow[15].Value = Rdr["xV3"].ToString();
                        CurRow[16].Value = Rdr["xV4"].ToString();
                        CurRow[17].Value = Rdr["xV5"].ToString();
                        CurRow[18].Value = Rdr["xV6"].ToString();
                        CurRow[19].Value = Rdr["xV7"].ToString();
                        CurRow[20].Value = Rdr["xV8"].ToString();
                        CurRow[21].Value = Rdr["xV9"].ToString();
                        CurRow[22].Value = Rdr["xSeqNo"].ToString();
                        CurRow[23].Value = Rdr["MCName"].ToString();
                        CurRow[24].Value = Rdr["ServerName"].ToString();
                        CurRow[25].Value = Rdr["DelTimeStamp"].ToString();
                        CurRow[26].Value = Rdr["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                // The error is dropped silently, as in the other methods.
                return;
            }
            finally
            {
                // Ends the update batch whether or not the load succeeded.
                SpSh.Document.EndUpdate();
            }
        }
        #endregion

        //---------------------------------------------
        #region << ResStockFormDef >>
        //---------------------------------------------
        public static void PopResStockFormDef(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            // Holds style-level definitions: each deleted record has a style name, a processor and
            // a resource, and each ID is shown beside its looked-up name.
            try
            {
                // Loads the lookup lists used for columns 3 and 5 in the loop.
                Resources.DownLoad(DBConn);
                Processors.DownLoad(DBConn);

                int RowAdd = 0;

                //Begin Update
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                //Create Header
                DevExpress.Spreadsheet.Row CurRow;
                // There are ten header cells, columns 0 to 9; the two name columns at 3 and 5 have
                // no matching column in the table.
                CurRow = mWS.Rows[0];
                CurRow[0].Value = "xID";
                CurRow[1].Value = "xStyleName";
                CurRow[2].Value = "xProcID";
                CurRow[3].Value = "xProc Name";
                CurRow[4].Value = "xResID";
                CurRow[5].Value = "xRes Name";
                CurRow[6].Value = "MCName";
                CurRow[7].Value = "ServerName";
                CurRow[8].Value = "DelTimeStamp";
                CurRow[9].Value = "DelUserID";
                //Freeze Panel
                mWS.FreezeRows(0);

                //Query For Deleted Records
                string SQL_TEXT = "SELECT * FROM dbo.xDel_PTM_ResStockFormDef WHERE DelTimeStamp = @DelTimeStamp";
                SqlCommand mCommand = new SqlCommand(SQL_TEXT, DBConn);
                mCommand.CommandType = CommandType.Text;
                // An empty result is not an error; the sheet is simply left with the header row
                // alone.
                mCommand.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader Rdr = mCommand.ExecuteReader())
                {
                    while (Rdr.Read())
                    {
                        RowAdd = RowAdd + 1;
                        CurRow = mWS.Rows[RowAdd];
                        CurRow[0].Value = Rdr["xID"].ToString();
                        CurRow[1].Value = Rdr["xStyleName"].ToString();
                        CurRow[2].Value = Rdr["xProcID"].ToString();
                        // Shows the processor name next to the ID written in column 2.
                        CurRow[3].Value = Processors.xGetNameFromID(Rdr["xProcID"].ToString());
                        CurRow[4].Value = Rdr["xResID"].ToString();
                        // Shows the resource name next to the ID written in column 4.
                        CurRow[5].Value = Resources.xGetNameFromID(Rdr["xResID"].ToString());
                        CurRow[6].Value = Rdr["MCName"].ToString();
                        CurRow[7].Value = Rdr["ServerName"].ToString();
                        CurRow[8].Value = Rdr["DelTimeStamp"].ToString();
                        CurRow[9].Value = Rdr["DelUserID"].ToString();
                    }
                }
                return;
            }
            catch
            {
                // Any error ends the load quietly with a partly filled sheet.
                return;
            }
            finally
            {
                // Closes the update batch on every exit from the try block.
                SpSh.Document.EndUpdate();
            }
        }
        #endregion

    }
    #endregion
}
