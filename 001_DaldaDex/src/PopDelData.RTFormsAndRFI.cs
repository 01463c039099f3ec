/*
 * Fills a DevExpress worksheet with deleted records from one of four tables, choosing the records
 * by the first 23 characters of the selected tree node's text. Each method clears the sheet inside
 * a BeginUpdate/EndUpdate batch and writes a fixed heading row at index 0. It then runs a
 * parameterized query and writes one row per record, starting at index 1, with every value stored
 * as text. Two methods first load lookup data so that they can put a readable name next to each
 * raw ID. Any exception is swallowed and the batch is closed in finally, so a failed run leaves
 * the cleared sheet with whatever rows were written before the error.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;
using DevExpress.XtraTreeList.Nodes;
using DataTable = System.Data.DataTable;
using Row = DevExpress.Spreadsheet.Row;

namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Shows deleted form-definition rows, adding name columns for the work front, item,
        /// resource and processor IDs. ExecuteReader needs DBConn to be open already, because
        /// nothing here opens it.
        /// </summary>
        public static void PopRTFormDef912(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh , Worksheet mWS)
        {
            try
            {
                // These loads run before the sheet is touched because the reader loop below calls
                // xGetNameFromID on Processors, Resources and WorkFronts for each record. If a
                // load throws, the empty catch skips everything, and the sheet is neither cleared
                // nor filled.
                Processors.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Resources.DownLoad(DBConn);

                // CompNum counts records read and is also the target row index. Because it is
                // incremented before use, the first record lands on row 1, just under the
                // headings.
                int CompNum = 0;
                // Starts a batched update so the control does not redraw for every cell. The
                // matching EndUpdate sits in finally, so the batch is closed even when the query
                // or a lookup throws.
                SpSh.Document.BeginUpdate();
                // Clears everything from the previous display. Without this, a shorter result
                // would leave stale rows from an earlier, longer one below the new data.
                mWS.GetUsedRange().Clear();
                Row headingRow = mWS.Rows[0];
                headingRow[0].Value = "xId";
                headingRow[1].Value = "xStyleName";
                headingRow[2].Value = "xType";
                headingRow[3].Value = "xWF";
                headingRow[4].Value = "xWF Name";
                headingRow[5].Value = "xItem";
                headingRow[6].Value = "xItem Name";
                headingRow[7].Value = "xItemComp";
                headingRow[8].Value = "xRes";
                headingRow[9].Value = "xRes Name";
                headingRow[10].Value = "xResComp";
                // Unlike xProc2 and later, xProc1 gets only a name column and no raw ID column.
                // From here on the ID column for each processor sits one index before its name.
                headingRow[11].Value = "xProc1 Name";
                headingRow[12].Value = "xProc2";
                headingRow[13].Value = "xProc2 Name";
                headingRow[14].Value = "xProc3";
                headingRow[15].Value = "xProc3 Name";
                headingRow[16].Value = "xProc11";
                headingRow[17].Value = "xProc11 Name";
                headingRow[18].Value = "xProc12";
                headingRow[19].Value = "xProc12 Name";
                headingRow[20].Value = "xProc13";
                headingRow[21].Value = "xProc13 Name";
                headingRow[22].Value = "xRowSeqNo";
                headingRow[23].Value = "xStyleSeqNo";
                headingRow[24].Value = "MCName";
                headingRow[25].Value = "ServerName";
                headingRow[26].Value = "DelTimeStamp";
                headingRow[27].Value = "DelUserID";
                mWS.FreezeRows(0);

                // SELECT * returns every column, and the loop reads each one by name, so the
                // column order in the table does not matter here.
                SqlCommand Comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_RTFormDef912 WHERE DelTimeStamp = @DelTimeStamp", DBConn) { CommandType = CommandType.Text };
                // The filter value is the first 23 characters of the selected node's text. A node
                // with shorter text makes Substring throw, and having no node selected throws on
                // SelectedNode. Either failure lands in the empty catch after the sheet has been
                // cleared, leaving only the headings.
                Comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader Reeder = Comm.ExecuteReader())
                {
                    // If no record matches, the loop never runs and the sheet keeps only the
                    // heading row.
                    while (Reeder.Read())
                    {
                        CompNum++;
                        // For example, the third record read makes CompNum 3 and is written to
                        // mWS.Rows[3].
                        Row row = mWS.Rows[CompNum];
                        // ToString on a DBNull column value gives an empty string, so a NULL shows
                        // as a blank cell instead of throwing.
                        row[0].Value = Reeder["xId"].ToString();
                        row[1].Value = Reeder["xStyleName"].ToString();
                        row[2].Value = Reeder["xType"].ToString();
                        row[3].Value = Reeder["xWF"].ToString();
                        // The raw ID in column 3 is paired with its looked-up name in column 4;
                        // the item, resource and processor columns below follow the same pattern.
                        row[4].Value = WorkFronts.xGetNameFromID(Reeder["xWF"].ToString());
                        row[5].Value = Reeder["xItem"].ToString();
                        row[6].Value = Resources.xGetNameFromID(Reeder["xItem"].ToString());
                        row[7].Value = Reeder["xItemComp"].ToString();
                        row[8].Value = Reeder["xRes"].ToString();
                        row[9].Value = Resources.xGetNameFromID(Reeder["xRes"].ToString());
                        row[10].Value = Reeder["xResComp"].ToString();
                        row[11].Value = Processors.xGetNameFromID(Reeder["xProc1"].ToString());
                        row[12].Value = Reeder["xProc2"].ToString();
                        row[13].Value = Processors.xGetNameFromID(Reeder["xProc2"].ToString());
                        row[14].Value = Reeder["xProc3"].ToString();
                        row[15].Value = Processors.xGetNameFromID(Reeder["xProc3"].ToString());
                        row[16].Value = Reeder["xProc11"].ToString();
                        row[17].Value = Processors.xGetNameFromID(Reeder["xProc11"].ToString());
                        row[18].Value = Reeder["xProc12"].ToString();
                        row[19].Value = Processors.xGetNameFromID(Reeder["xProc12"].ToString());
                        row[20].Value = Reeder["xProc13"].ToString();
                        row[21].Value = Processors.xGetNameFromID(Reeder["xProc13"].ToString());
                        row[22].Value = Reeder["xRowSeqNo"].ToString();
                        row[23].Value = Reeder["xStyleSeqNo"].ToString();
                        row[24].Value = Reeder["MCName"].ToString();
                        row[25].Value = Reeder["ServerName"].ToString();
                        row[26].Value = Reeder["DelTimeStamp"].ToString();
                        row[27].Value = Reeder["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                // Runs on both success and failure, closing the batch opened in the try so the
                // spreadsheet control resumes redrawing.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows deleted report-definition rows. It loads no lookup data, so every column is copied
        /// straight from the reader with no name resolution.
        /// </summary>
        public static void PopRTRepDef(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int CompNum = 0;
               
                // Opened before the clear so that the clear, headings and data rows all redraw
                // once, when EndUpdate runs in finally.
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();

                Row headingRow = mWS.Rows[0];
                headingRow[0].Value = "xID";
                headingRow[1].Value = "xName";
                headingRow[2].Value = "xRPFromSS";
                headingRow[3].Value = "xRPToSS";
                headingRow[4].Value = "xRPTranSS";
                headingRow[5].Value = "xResSSCon";
                headingRow[6].Value = "xResSSProd";
                headingRow[7].Value = "xResTranSS";
                headingRow[8].Value = "xItemSS";
                headingRow[9].Value = "xRTFormSS";
                headingRow[10].Value = "xSeqNo";
                headingRow[11].Value = "MCName";
                headingRow[12].Value = "ServerName";
                headingRow[13].Value = "DelTimeStamp";
                headingRow[14].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand Comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_RTRepDef WHERE DelTimeStamp = @DelTimeStamp", DBConn) { CommandType = CommandType.Text };
                // Same 23-character prefix rule as the other methods: text that is too short or a
                // missing selection ends in the empty catch with only headings shown.
                Comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader Reeder = Comm.ExecuteReader())
                {
                    while (Reeder.Read())
                    {
                        CompNum++;
                        // Row index equals the count of records read so far, so record N goes to
                        // row N below the heading at row 0.
                        Row row = mWS.Rows[CompNum];
                        row[0].Value = Reeder["xID"].ToString();
                        row[1].Value = Reeder["xName"].ToString();
                        row[2].Value = Reeder["xRPFromSS"].ToString();
                        row[3].Value = Reeder["xRPToSS"].ToString();
                        row[4].Value = Reeder["xRPTranSS"].ToString();
                        row[5].Value = Reeder["xResSSCon"].ToString();
                        row[6].Value = Reeder["xResSSProd"].ToString();
                        row[7].Value = Reeder["xResTranSS"].ToString();
                        row[8].Value = Reeder["xItemSS"].ToString();
                        row[9].Value = Reeder["xRTFormSS"].ToString();
                        row[10].Value = Reeder["xSeqNo"].ToString();
                        row[11].Value = Reeder["MCName"].ToString();
                        row[12].Value = Reeder["ServerName"].ToString();
                        row[13].Value = Reeder["DelTimeStamp"].ToString();
                        row[14].Value = Reeder["DelUserID"].ToString();
                    }
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                // Closes the batch whether the try finished or threw partway through the reader
                // loop.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows deleted status rows and resolves each phase ID to a name, so Phases must be loaded
        /// before the loop reads any record.
        /// </summary>
        public static void PopRFIStatus(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Loaded first because row 3 of each record is filled by Phases.xGetNameFromID. If
                // this load throws, the sheet is left untouched.
                Phases.DownLoad(DBConn);
                int CompNum = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                Row headingRow = mWS.Rows[0];
                headingRow[0].Value = "xID";
                headingRow[1].Value = "xTaskID";
                headingRow[2].Value = "xPhaseId";
                headingRow[3].Value = "xPhase";
                headingRow[4].Value = "xStatus";
                headingRow[5].Value = "xDate";
                headingRow[6].Value = "xRemark";
                headingRow[7].Value = "xTime";
                headingRow[8].Value = "xKMFrom";
                headingRow[9].Value = "xKMTo";
                headingRow[10].Value = "xQty";
                headingRow[11].Value = "MCName";
                headingRow[12].Value = "ServerName";
                headingRow[13].Value = "DelTimeStamp";
                headingRow[14].Value = "DelUserID";
                mWS.FreezeRows(0);

                SqlCommand Comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjRFIStatus WHERE DelTimeStamp = @DelTimeStamp", DBConn) { CommandType = CommandType.Text };
                // Only records whose DelTimeStamp matches the node's 23-character prefix are
                // shown.
                Comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader Reeder = Comm.ExecuteReader())
                {
                    while (Reeder.Read())
                    {
                        CompNum++;
                        Row row = mWS.Rows[CompNum];
                        row[0].Value = Reeder["xID"].ToString();
                        row[1].Value = Reeder["xTaskID"].ToString();
                        row[2].Value = Reeder["xPhaseId"].ToString();
                        // Column 2 keeps the raw phase ID and column 3 holds its resolved name, so
                        // both stay visible side by side.
                        row[3].Value = Phases.xGetNameFromID(Reeder["xPhaseId"].ToString());
                        row[4].Value = Reeder["xStatus"].ToString();
                        row[5].Value = Reeder["xDate"].ToString();
                        row[6].Value = Reeder["xRemark"].ToString();
                        row[7].Value = Reeder["xTime"].ToString();
                        row[8].Value = Reeder["xKMFrom"].ToString();
                        row[9].Value = Reeder["xKMTo"].ToString();
                        row[10].Value = Reeder["xQty"].ToString();
                        row[11].Value = Reeder["MCName"].ToString();
                        row[12].Value = Reeder["ServerName"].ToString();
                        row[13].Value = Reeder["DelTimeStamp"].ToString();
                        row[14].Value = Reeder["DelUserID"].ToString();
                    }
                }
            }

            catch
            {
                // ignored
            }
            finally
            {
                // Ends the batched update even when the lookup, query or a cell write has thrown.
                SpSh.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Shows deleted drawing rows with 14 columns, copied as text with no lookups, in the same
        /// heading-then-records layout as the other methods.
        /// </summary>
        public static void PopThreeDDwg(SqlConnection DBConn, TreeView TV, DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                int CompNum = 0;
                SpSh.Document.BeginUpdate();
                // Removes the previous display, which may have come from a different table with a
                // different number of columns.
                mWS.GetUsedRange().Clear();
                Row headingRow = mWS.Rows[0];
                headingRow[0].Value = "xID";
                headingRow[1].Value = "xName";
                headingRow[2].Value = "xCHFrom";
                headingRow[3].Value = "xCHTo";
                headingRow[4].Value = "xOGLId";
                headingRow[5].Value = "xZScale";
                headingRow[6].Value = "xAlignment";
                headingRow[7].Value = "xHeight";
                headingRow[8].Value = "xOffSet";
                headingRow[9].Value = "xLookAtToDistance";
                headingRow[10].Value = "MCName";
                headingRow[11].Value = "ServerName";
                headingRow[12].Value = "DelTimeStamp";
                headingRow[13].Value = "DelUserID";



                mWS.FreezeRows(0);

                SqlCommand Comm = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjThreeDDwg WHERE DelTimeStamp = @DelTimeStamp", DBConn) { CommandType = CommandType.Text };
                // The parameter is built from the node text, not from the sheet, so switching the
                // tree selection and calling again shows a different deletion batch.
                Comm.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader Reeder = Comm.ExecuteReader())
                {
                    while (Reeder.Read())
                    {
                        CompNum++;
                        // With zero matches nothing is written past row 0. With N matches, rows 1
                        // to N are filled.
                        Row row = mWS.Rows[CompNum];
                        row[0].Value = Reeder["xID"].ToString();
                        row[1].Value = Reeder["xName"].ToString();
                        row[2].Value = Reeder["xCHFrom"].ToString();
                        row[3].Value = Reeder["xCHTo"].ToString();
                        row[4].Value = Reeder["xOGLId"].ToString();
                        row[5].Value = Reeder["xZScale"].ToString();
                        row[6].Value = Reeder["xAlignment"].ToString();
                        row[7].Value = Reeder["xHeight"].ToString();
                        row[8].Value = Reeder["xOffSet"].ToString();
                        row[9].Value = Reeder["xLookAtToDistance"].ToString();
                        row[10].Value = Reeder["MCName"].ToString();
                        row[11].Value = Reeder["ServerName"].ToString();
                        row[12].Value = Reeder["DelTimeStamp"].ToString();
                        row[13].Value = Reeder["DelUserID"].ToString();



                    }
                }
            }

            catch
            {
                // ignored
            }
            finally
            {
                // Always paired with the BeginUpdate above, so the control resumes drawing after
                // the sheet is filled or an error is swallowed.
                SpSh.Document.EndUpdate();
            }
        }
        
    }
}
