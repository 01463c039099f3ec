/*
 * Copies the rows of a database table whose DelTimeStamp matches the selected tree node into a
 * DevExpress worksheet, one method per table. Each method loads lookup data, suspends spreadsheet
 * updates, clears the sheet, writes a fixed header row at row 0, then runs a parameterised query
 * and writes one worksheet row per record in the header's column order. Some ID columns get a name
 * column beside them, filled from the Phases, WorkFronts, Resources and Structures classes. Any
 * exception is swallowed, and the finally block always resumes spreadsheet updates.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;


namespace DaldaDex
{
    public partial class PopDelData
    {
        /// <summary>
        /// Fills mWS with the records of dbo.xDel_PTM_PrjTaskPlanning for the selected node, in 53
        /// columns (indexes 0 to 52). The header row and the data loop must keep the same column
        /// order. Inserting a column means shifting every later index in both places.
        /// </summary>
        public static void PopTaskPlanning(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh,Worksheet mWS)
        {
            try
            {
                // These four downloads run before any worksheet work. The name lookups in columns
                // 2, 4, 6 and 20 use the same classes, so these calls must stay ahead of the read
                // loop.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);

                // Holds the row index of the last row written. It is incremented before each
                // write, so the first record lands on row 1 below the header, and the tenth on row
                // 10.
                int z = 0;
                // Batches all cell writes into one update. It is paired with EndUpdate in the
                // finally block, so the control resumes even when the method leaves early.
                SpSh.Document.BeginUpdate();
                // Removes all earlier content first, so rows left over from a longer previous
                // result do not remain under the new ones.
                mWS.GetUsedRange().Clear();

                // Header captions are the database column names, except for the three name columns
                // at 2, 4 and 6 and the structure name at 20, which have no table column.
                Row rowH = mWS.Rows[0];
                rowH[0].Value = "xID";
                rowH[1].Value = "xPhaseID";
                rowH[2].Value = "xPhaseName";
                rowH[3].Value = "xWFID";
                rowH[4].Value = "xWFName";
                rowH[5].Value = "xItemID";
                rowH[6].Value = "xItemName";
                rowH[7].Value = "xDateFrom";
                rowH[8].Value = "xDateTo";
                rowH[9].Value = "xRDFrom";
                rowH[10].Value = "xRDTo";
                rowH[11].Value = "xKMtrFrom";
                rowH[12].Value = "xKMtrTo";

                rowH[13].Value = "xQuantity";
                rowH[14].Value = "xCompositionName";
                rowH[15].Value = "xDir";
                rowH[16].Value = "xSeqNo";
                rowH[17].Value = "xRateOfExec";
                rowH[18].Value = "xCTId";
                rowH[19].Value = "xSTId";
                rowH[20].Value = "xSTName";
                rowH[21].Value = "xL";
                rowH[22].Value = "xW";
                rowH[23].Value = "xD";
                rowH[24].Value = "xNo";
                rowH[25].Value = "LorQ";
                rowH[26].Value = "xActive";
                rowH[27].Value = "xTReady";
                rowH[28].Value = "xADateFrom";
                rowH[29].Value = "xADateTo";

                rowH[30].Value = "xAQuantity";
                rowH[31].Value = "xALength";
                rowH[32].Value = "xFixedDuration";
                rowH[33].Value = "xIsComplete";
                rowH[34].Value = "xHasStarted";
                rowH[35].Value = "xUserId";
                rowH[36].Value = "xRemark";

                rowH[37].Value = "V1";
                rowH[38].Value = "V2";
                rowH[39].Value = "V3";
                rowH[40].Value = "V4";
                rowH[41].Value = "V5";
                rowH[42].Value = "V6";
                rowH[43].Value = "V7";
                rowH[44].Value = "V8";
                rowH[45].Value = "V9";

                rowH[46].Value = "xWDFrom";
                rowH[47].Value = "xWDTo";
                rowH[48].Value = "xMajor";



                rowH[49].Value = "MCName";
                rowH[50].Value = "ServerName";
                rowH[51].Value = "DelTimeStamp";
                rowH[52].Value = "DelUserID";

                // Freezes the header row at index 0 so it stays visible while scrolling.
                mWS.FreezeRows(0);


                var Coms = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjTaskPlanning" +
                                          " WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                Coms.CommandType = System.Data.CommandType.Text;
                // The filter value is the first 23 characters of the selected node's text. If no
                // node is selected, or the text is shorter than 23 characters, the call throws.
                // The catch below then returns, leaving a sheet that holds only the header.
                Coms.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader MyReader = Coms.ExecuteReader())
                {
                    while (MyReader.Read())
                    {
                        z++;
                        Row rowC = mWS.Rows[z];
                        // Every value is written as text through ToString, so numbers and dates
                        // become string cells. A database NULL comes through as DBNull, whose
                        // ToString yields an empty string, giving a blank cell. A column name
                        // missing from the result set throws, and that ends the fill at the
                        // current row.
                        rowC[0].Value = MyReader["xID"].ToString();
                        rowC[1].Value = MyReader["xPhaseID"].ToString();
                        // Resolves the phase ID to a name, using the data loaded by
                        // Phases.DownLoad at the top of the method.
                        rowC[2].Value = Phases.xGetNameFromID(MyReader["xPhaseID"].ToString());
                        rowC[3].Value = MyReader["xWFID"].ToString();
                        rowC[4].Value = WorkFronts.xGetNameFromID(MyReader["xWFID"].ToString());
                        rowC[5].Value = MyReader["xItemID"].ToString();
                        rowC[6].Value = Resources.xGetNameFromID(MyReader["xItemID"].ToString());
                        rowC[7].Value = MyReader["xDateFrom"].ToString();
                        rowC[8].Value = MyReader["xDateTo"].ToString();
                        rowC[9].Value = MyReader["xRDFrom"].ToString();
                        rowC[10].Value = MyReader["xRDTo"].ToString();
                        rowC[11].Value = MyReader["xKMtrFrom"].ToString();
                        rowC[12].Value = MyReader["xKMtrTo"].ToString();

                        rowC[13].Value = MyReader["xQuantity"].ToString();
                        rowC[14].Value = MyReader["xCompositionName"].ToString();
                        rowC[15].Value = MyReader["xDir"].ToString();
                        rowC[16].Value = MyReader["xSeqNo"].ToString();
                        rowC[17].Value = MyReader["xRateOfExec"].ToString();
                        rowC[18].Value = MyReader["xCTId"].ToString();
                        rowC[19].Value = MyReader["xSTId"].ToString();
                        // Structures uses GetNameByID rather than the xGetNameFromID used by the
                        // other lookup classes.
                        rowC[20].Value = Structures.GetNameByID(MyReader["xSTId"].ToString());
                        rowC[21].Value = MyReader["xL"].ToString();
                        rowC[22].Value = MyReader["xW"].ToString();
                        rowC[23].Value = MyReader["xD"].ToString();
                        rowC[24].Value = MyReader["xNo"].ToString();
                        rowC[25].Value = MyReader["LorQ"].ToString();
                        rowC[26].Value = MyReader["xActive"].ToString();
                        rowC[27].Value = MyReader["xTReady"].ToString();
                        rowC[28].Value = MyReader["xADateFrom"].ToString();
                        rowC[29].Value = MyReader["xADateTo"].ToString();

                        rowC[30].Value = MyReader["xAQuantity"].ToString();
                        rowC[31].Value = MyReader["xALength"].ToString();
                        rowC[32].Value = MyReader["xFixedDuration"].ToString();
                        rowC[33].Value = MyReader["xIsComplete"].ToString();
                        rowC[34].Value = MyReader["xHasStarted"].ToString();
                        rowC[35].Value = MyReader["xUserId"].ToString();
                        rowC[36].Value = MyReader["xRemark"].ToString();

                        rowC[37].Value = MyReader["V1"].ToString();
                        rowC[38].Value = MyReader["V2"].ToString();
                        rowC[39].Value = MyReader["V3"].ToString();
                        rowC[40].Value = MyReader["V4"].ToString();
                        rowC[41].Value = MyReader["V5"].ToString();
                        rowC[42].Value = MyReader["V6"].ToString();
                        rowC[43].Value = MyReader["V7"].ToString();
                        rowC[44].Value = MyReader["V8"].ToString();
                        rowC[45].Value = MyReader["V9"].ToString();

                        rowC[46].Value = MyReader["xWDFrom"].ToString();
                        rowC[47].Value = MyReader["xWDTo"].ToString();
                        rowC[48].Value = MyReader["xMajor"].ToString();


                        rowC[49].Value = MyReader["MCName"].ToString();
                        rowC[50].Value = MyReader["ServerName"].ToString();
                        rowC[51].Value = MyReader["DelTimeStamp"].ToString();
                        rowC[52].Value = MyReader["DelUserID"].ToString();
                    }
                }

                return;
            }
            catch
            {
                // Any failure ends the method silently. Rows already written stay in the sheet,
                // and the caller gets no signal that the result is partial.
                return;
            }
            finally
            {
                // Runs on both the normal and the exception path, so the BeginUpdate made in the
                // try is always matched.
                SpSh.Document.EndUpdate();
            }
        }
        /// <summary>
        /// Same procedure as PopTaskPlanning, applied to dbo.xDel_PTM_PrjLinkTask with 20 columns
        /// (indexes 0 to 19). Only the phase ID is resolved to a name.
        /// </summary>
        public static void PopLinkTask(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {
            try
            {
                // Only phase names are looked up in this sheet, so Phases is the only lookup
                // loaded.
                Phases.DownLoad(DBConn);
                int z = 0;
                SpSh.Document.BeginUpdate();
                mWS.GetUsedRange().Clear();
                // The column order here must match the writes in the read loop. PhaseName at index
                // 1 has no table column of its own.
                Row rowH = mWS.Rows[0];
                rowH[0].Value = "PhaseID";
                rowH[1].Value = "PhaseName";
                rowH[2].Value = "TaskID";

                rowH[3].Value = "xID";
                rowH[4].Value = "xParentTaskID";
                rowH[5].Value = "xLinkStyle";
                rowH[6].Value = "xDelayDays";
                rowH[7].Value = "xPerDelayDays";
                rowH[8].Value = "xReqdStartDate";
                rowH[9].Value = "xReqdEndDate";
                rowH[10].Value = "xReady";
                rowH[11].Value = "xLayerLinkCH";
                rowH[12].Value = "ExtLink";
                rowH[13].Value = "ParentType";
                rowH[14].Value = "xReqdStartWDNo";
                rowH[15].Value = "xReqdEndWDNo";
                rowH[16].Value = "MCName";
                rowH[17].Value = "ServerName";
                rowH[18].Value = "DelTimeStamp";
                rowH[19].Value = "DelUserID";



                mWS.FreezeRows(0);


                var Coms = new SqlCommand("SELECT * FROM dbo.xDel_PTM_PrjLinkTask" +
                                          " WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                Coms.CommandType = System.Data.CommandType.Text;
                // Takes the same 23-character prefix of the node text as PopTaskPlanning, so both
                // sheets are filtered by the same DelTimeStamp value.
                Coms.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader MyReader = Coms.ExecuteReader())
                {
                    while (MyReader.Read())
                    {
                        z++;
                        // The index z starts at 0 and is incremented before use, so records fill
                        // rows 1, 2, 3 and on under the header.
                        Row rowC = mWS.Rows[z];
                        rowC[0].Value = MyReader["PhaseID"].ToString();
                        // Fills the phase name from the PhaseID just read. An ID that Phases does
                        // not resolve yields whatever xGetNameFromID returns for it.
                        rowC[1].Value = Phases.xGetNameFromID(MyReader["PhaseID"].ToString());
                        rowC[2].Value = MyReader["TaskID"].ToString();

                        rowC[3].Value = MyReader["xID"].ToString();
                        rowC[4].Value = MyReader["xParentTaskID"].ToString();
                        rowC[5].Value = MyReader["xLinkStyle"].ToString();
                        rowC[6].Value = MyReader["xDelayDays"].ToString();
                        rowC[7].Value = MyReader["xPerDelayDays"].ToString();
                        rowC[8].Value = MyReader["xReqdStartDate"].ToString();
                        rowC[9].Value = MyReader["xReqdEndDate"].ToString();
                        rowC[10].Value = MyReader["xReady"].ToString();
                        rowC[11].Value = MyReader["xLayerLinkCH"].ToString();
                        rowC[12].Value = MyReader["ExtLink"].ToString();
                        rowC[13].Value = MyReader["ParentType"].ToString();
                        rowC[14].Value = MyReader["xReqdStartWDNo"].ToString();
                        rowC[15].Value = MyReader["xReqdEndWDNo"].ToString();
                        rowC[16].Value = MyReader["MCName"].ToString();
                        rowC[17].Value = MyReader["ServerName"].ToString();
                        rowC[18].Value = MyReader["DelTimeStamp"].ToString();
                        rowC[19].Value = MyReader["DelUserID"].ToString();
                    }
                }

                return;
            }
            catch
            {
                // As in PopTaskPlanning, an error leaves the header and any rows written so far,
                // and nothing is reported.
                return;
            }
            finally
            {
                // Resumes spreadsheet updates on every exit path, so the rows written so far are
                // displayed.
                SpSh.Document.EndUpdate();
            }
        }
    }
}
