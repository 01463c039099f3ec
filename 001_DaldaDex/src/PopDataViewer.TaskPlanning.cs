/*
 * Loads every row of the project task planning table into a list of task objects, then writes that
 * list into a worksheet with one row per task under a header row. Phase, resource, work front and
 * structure lists are downloaded first, so each task's ID column can be followed by a column
 * holding the matching name. An ID with no match gets a red "-" instead. The reader is closed
 * before any cell is touched, and all cell writes happen between BeginUpdate and EndUpdate on the
 * spreadsheet document. Any failure is shown in a message box and is not passed to the caller.
 */
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CQBClasses;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class PopDataViewer
    {

        #region "Task Planning Module"
        /// <summary>
        /// DBConn must already be open, because commands run on it directly and the method never
        /// opens it. Cells are written through mWS, while the update batch is opened on SpSh's
        /// document.
        /// </summary>
        public static void PopTaskPlanning(SqlConnection DBConn, TreeView TV, SpreadsheetControl SpSh, Worksheet mWS)
        {

            // Any exception from loading or filling is shown in a message box and ends the fill. The
            // finally block still ends the spreadsheet update.
            try
            {
                #region Prepare Data
                // The name lookups in the fill loop read what these four calls load, so the calls
                // must run before that loop.
                Phases.DownLoad(DBConn);
                Resources.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Structures.DownLoadByAln(DBConn);

                //Project Task Planning
                List<CQBClasses.Task> oData = new List<CQBClasses.Task>();
                // Columns are read by name below, so the table's column order does not matter. A
                // column missing from the result makes the reader's indexer throw, which lands in
                // the catch and stops the load before anything is written.
                SqlCommand mmCmd = new SqlCommand("SELECT * FROM dbo.PTM_PrjTaskPlanning", DBConn);
                mmCmd.CommandType = System.Data.CommandType.Text;
                using (SqlDataReader DBReader = mmCmd.ExecuteReader())
                {

                    // Each row becomes one task, and the list keeps the order in which the server
                    // returns rows. That is also the order of rows in the sheet, since the query
                    // has no ORDER BY.
                    while (DBReader.Read())
                    {
                        CQBClasses.Task oItem = new CQBClasses.Task();
                        // For SQL NULL the reader indexer returns DBNull.Value, never null, so
                        // the null checks on text columns always pass. DBNull's ToString gives an
                        // empty string, so a NULL text column is stored as "".
                        if (DBReader["xID"] != null) { oItem.xID = DBReader["xID"].ToString(); }
                        if (DBReader["xPhaseID"] != null) { oItem.xPhaseID = DBReader["xPhaseID"].ToString(); }
                        if (DBReader["xWFID9"] != null) { oItem.xWFID9 = DBReader["xWFID9"].ToString(); }
                        if (DBReader["xItemID"] != null) { oItem.xItemID = DBReader["xItemID"].ToString(); }
                        if (DBReader["xDateFrom"] != null) { oItem.xDateFrom = DBReader["xDateFrom"].ToString(); }
                        if (DBReader["xDateTo"] != null) { oItem.xDateTo = DBReader["xDateTo"].ToString(); }
                        // Numeric columns are turned into text and parsed back, so parsing follows
                        // the current culture's number format. Here DBNull is checked, so a NULL
                        // leaves the task's field at its default value.
                        if (DBReader["xRDFrom"] != DBNull.Value) { oItem.xRDFrom = Convert.ToDouble(DBReader["xRDFrom"].ToString()); }
                        if (DBReader["xRDTo"] != DBNull.Value) { oItem.xRDTo = Convert.ToDouble(DBReader["xRDTo"].ToString()); }

                        if (DBReader["xKMtrFrom"] != null) { oItem.xKMtrFrom = DBReader["xKMtrFrom"].ToString(); }
                        if (DBReader["xKMtrTo"] != null) { oItem.xKMtrTo = DBReader["xKMtrTo"].ToString(); }
                        if (DBReader["xQuantity"] != DBNull.Value) { oItem.xQuantity = Convert.ToDouble(DBReader["xQuantity"].ToString()); }
                        if (DBReader["xCompositionName"] != null) { oItem.xCompositionName = DBReader["xCompositionName"].ToString(); }
                        if (DBReader["xDir"] != DBNull.Value) { oItem.xDir = Convert.ToInt32(DBReader["xDir"].ToString()); }
                        if (DBReader["xSeqNo"] != DBNull.Value) { oItem.xSeqNo = Convert.ToInt32(DBReader["xSeqNo"].ToString()); }
                        if (DBReader["xRateOfExec"] != DBNull.Value) { oItem.xRateOfExec = Convert.ToDouble(DBReader["xRateOfExec"].ToString()); }
                        if (DBReader["xSTId"] != null) { oItem.xSTId = DBReader["xSTId"].ToString(); }

                        if (DBReader["xL"] != DBNull.Value) { oItem.xL = Convert.ToDouble(DBReader["xL"].ToString()); }
                        if (DBReader["xW"] != DBNull.Value) { oItem.xW =Convert.ToDouble(DBReader["xW"].ToString()); }
                        if (DBReader["xD"] != DBNull.Value) { oItem.xD = Convert.ToDouble(DBReader["xD"].ToString()); }
                        if (DBReader["xNo"] != DBNull.Value) { oItem.xNo = Convert.ToDouble(DBReader["xNo"].ToString()); }
                        // A bit column prints as "True" or "False", which Convert.ToBoolean parses
                        // back. For example, a stored 1 becomes "True" and then true.
                        if (DBReader["xActive"] != DBNull.Value) { oItem.xActive =Convert.ToBoolean(DBReader["xActive"].ToString()); }
                        if (DBReader["xTReady"] != DBNull.Value) { oItem.xTReady = Convert.ToBoolean(DBReader["xTReady"].ToString()); }

                        if (DBReader["xADateFrom"] != DBNull.Value) { oItem.xADateFrom = Convert.ToDouble(DBReader["xADateFrom"].ToString()); }
                        if (DBReader["xADateTo"] != DBNull.Value) { oItem.xADateTo = Convert.ToDouble(DBReader["xADateTo"].ToString()); }
                        if (DBReader["xAQuantity"] != DBNull.Value) { oItem.xAQuantity = Convert.ToDouble(DBReader["xAQuantity"].ToString()); }
                        if (DBReader["xALength"] != DBNull.Value) { oItem.xALength = Convert.ToDouble(DBReader["xALength"].ToString()); }
                        // Convert.ToInt16 throws OverflowException outside -32768 to 32767. A
                        // stored 40000, for example, ends the whole load through the catch.
                        if (DBReader["xFixedDuration"] != DBNull.Value) { oItem.xFixedDuration = Convert.ToInt16(DBReader["xFixedDuration"].ToString()); }
                        if (DBReader["xIsComplete"] != DBNull.Value) { oItem.xIsComplete = Convert.ToBoolean(DBReader["xIsComplete"].ToString()); }
                        if (DBReader["xHasStarted"] != DBNull.Value) { oItem.xHasStarted = Convert.ToBoolean(DBReader["xHasStarted"].ToString()); }
                        if (DBReader["xUserId"] != null) { oItem.xUserId = DBReader["xUserId"].ToString(); }
                        if (DBReader["xRemark"] != null) { oItem.xRemark = DBReader["xRemark"].ToString(); }

                        if (DBReader["V1"] != null) { oItem.V1 = DBReader["V1"].ToString(); }
                        if (DBReader["V2"] != null) { oItem.V2 = DBReader["V2"].ToString(); }
                        if (DBReader["V3"] != null) { oItem.V3 = DBReader["V3"].ToString(); }
                        if (DBReader["V4"] != null) { oItem.V4 = DBReader["V4"].ToString(); }
                        if (DBReader["V5"] != null) { oItem.V5 = DBReader["V5"].ToString(); }
                        if (DBReader["V6"] != null) { oItem.V6 = DBReader["V6"].ToString(); }
                        if (DBReader["V7"] != null) { oItem.V7 = DBReader["V7"].ToString(); }
                        if (DBReader["V8"] != null) { oItem.V8 = DBReader["V8"].ToString(); }
                        if (DBReader["V9"] != null) { oItem.V9 = DBReader["V9"].ToString(); }

                        if (DBReader["xWDFrom"] != DBNull.Value) { oItem.xWDFrom = Convert.ToInt32(DBReader["xWDFrom"].ToString()); }
                        if (DBReader["xWDTo"] != DBNull.Value ) { oItem.xWDTo =Convert.ToInt32(DBReader["xWDTo"].ToString()); }
                        if (DBReader["xMajor"] != DBNull.Value) { oItem.xMajor =Convert.ToBoolean(DBReader["xMajor"].ToString()); }
                        // The task is added even when every optional column was NULL, so each
                        // database row yields exactly one sheet row.
                        oData.Add(oItem);

                    }
                }
                #endregion
                #region Fill Data Into Columns
                // iRow is raised before each write, so the header sits in row 0 and task i lands
                // in row i + 1. For example, the third task (i = 2) goes to row 3.
                int iRow = 0;
                SpSh.Document.BeginUpdate();
                // Clearing the used range removes the previous fill, so a shorter result does not
                // leave old rows below the new ones.
                mWS.GetUsedRange().Clear();
                // Each column index in this header row must match the index used for the same
                // value in the loop below. Otherwise headers and data drift apart. The xPhaseName,
                // xWFName, xItemName and xSTName columns hold looked-up names and have no database
                // column of their own.
                Row oCurRow = mWS.Rows[0];
                oCurRow[0].Value = "xID";
                oCurRow[1].Value = "xPhaseID";
                oCurRow[2].Value = "xPhaseName";
                oCurRow[3].Value = "xWFID9";
                oCurRow[4].Value = "xWFName";
                oCurRow[5].Value = "xItemID";
                oCurRow[6].Value = "xItemName";
                oCurRow[7].Value = "xDateFrom";
                oCurRow[8].Value = "xDateTo";
                oCurRow[9].Value = "xRDFrom";
                oCurRow[10].Value = "xRDTo";
                oCurRow[11].Value = "xKMtrFrom";
                oCurRow[12].Value = "xKMtrTo";
                oCurRow[13].Value = "xQuantity";
                oCurRow[14].Value = "xCompositionName";
                oCurRow[15].Value = "xDir";
                oCurRow[16].Value = "xSeqNo";
                oCurRow[17].Value = "xRateOfExec";
                oCurRow[18].Value = "xCTId";
                oCurRow[19].Value = "xSTId";
                oCurRow[20].Value = "xSTName";
                oCurRow[21].Value = "xL";
                oCurRow[22].Value = "xW";
                oCurRow[23].Value = "xD";
                oCurRow[24].Value = "xNo";
                oCurRow[25].Value = "xActive";
                oCurRow[26].Value = "xTReady";

                oCurRow[27].Value = "xADateFrom";
                oCurRow[28].Value = "xADateTo";
                oCurRow[29].Value = "xAQuantity";
                oCurRow[30].Value = "xALength";


                oCurRow[31].Value = "xFixedDuration";
                oCurRow[32].Value = "xIsComplete";
                oCurRow[33].Value = "xHasStarted";
                oCurRow[34].Value = "xUserId";
                oCurRow[35].Value = "xRemark";
                oCurRow[36].Value = "V1";
                oCurRow[37].Value = "V2";
                oCurRow[38].Value = "V3";
                oCurRow[39].Value = "V4";
                oCurRow[40].Value = "V5";
                oCurRow[41].Value = "V6";
                oCurRow[42].Value = "V7";
                oCurRow[43].Value = "V8";
                oCurRow[44].Value = "V9";
                oCurRow[45].Value = "xWDFrom";
                oCurRow[46].Value = "xWDTo";
                oCurRow[47].Value = "xMajor";


                // Freezes the header row so it stays visible while scrolling through the tasks.
                mWS.FreezeRows(0);

                for (int i = 0; i < oData.Count; i++)
                {
                    iRow = iRow + 1;
                    oCurRow = mWS.Rows[iRow];

                    oCurRow[0].Value = oData[i].xID;
                    oCurRow[1].Value = oData[i].xPhaseID;
                    CQBClasses.Phase oTPhase = new CQBClasses.Phase();
                    // Looks the phase ID up in the phases downloaded earlier. On a miss, the name
                    // cell shows a red "-" while the raw ID still shows in column 1, so unmatched
                    // references stand out.
                    if (Phases.xGetByID(oData[i].xPhaseID, out oTPhase))
                    {
                        oCurRow[2].Value = oTPhase.xName;
                    }
                    else
                    {
                        oCurRow[2].Value = "-";
                        oCurRow[2].Font.Color = System.Drawing.Color.Red;
                    }

                    oCurRow[3].Value = oData[i].xWFID9;
                    DrareRel.WorkFront oTWF = new DrareRel.WorkFront();
                    // Same lookup pattern against the work fronts loaded by DownLoadAllAln. A miss
                    // marks column 4 with a red "-".
                    if (WorkFronts.xGetByID(oData[i].xWFID9, out oTWF))
                    {
                        oCurRow[4].Value = oTWF.xName;
                    }
                    else
                    {
                        oCurRow[4].Value = "-";
                        oCurRow[4].Font.Color = System.Drawing.Color.Red;
                    }

                    oCurRow[5].Value = oData[i].xItemID;
                    CQBClasses.Resource oTRescr = new CQBClasses.Resource();
                    // Resources are matched by the task's xItemID, so the item name column comes
                    // from the resource list.
                    if (Resources.xGetByID(oData[i].xItemID, out oTRescr))
                    {
                        oCurRow[6].Value = oTRescr.xName;
                    }
                    else
                    {
                        oCurRow[6].Value = "-";
                        oCurRow[6].Font.Color = System.Drawing.Color.Red;
                    }

                    // The date columns were stored as the reader's text, so they land in the sheet
                    // as text, not as spreadsheet dates.
                    oCurRow[7].Value = oData[i].xDateFrom;
                    oCurRow[8].Value = oData[i].xDateTo;
                    oCurRow[9].Value = oData[i].xRDFrom;
                    oCurRow[10].Value = oData[i].xRDTo;
                    oCurRow[11].Value = oData[i].xKMtrFrom;
                    oCurRow[12].Value = oData[i].xKMtrTo;
                    oCurRow[13].Value = oData[i].xQuantity;
                    oCurRow[14].Value = oData[i].xCompositionName;
                    oCurRow[15].Value = oData[i].xDir;
                    oCurRow[16].Value = oData[i].xSeqNo;
                    oCurRow[17].Value = oData[i].xRateOfExec;


                    oCurRow[19].Value = oData[i].xSTId;
                    DrareRel.Structure oTST = new DrareRel.Structure();
                    // Structures loaded by DownLoadByAln are matched by xSTId. A miss marks column
                    // 20 with a red "-".
                    if (Structures.GetByID(oData[i].xSTId, out oTST ))
                    {
                        oCurRow[20].Value = oTST.xName;
                    }
                    else
                    {
                        oCurRow[20].Value = "-";
                        oCurRow[20].Font.Color = System.Drawing.Color.Red;
                    }

                    oCurRow[21].Value = oData[i].xL;
                    oCurRow[22].Value = oData[i].xW;
                    oCurRow[23].Value = oData[i].xD;
                    oCurRow[24].Value = oData[i].xNo;
                    oCurRow[25].Value = oData[i].xActive;
                    oCurRow[26].Value = oData[i].xTReady;
                    oCurRow[27].Value = oData[i].xADateFrom;
                    oCurRow[28].Value = oData[i].xADateTo;
                    oCurRow[29].Value = oData[i].xAQuantity;
                    oCurRow[30].Value = oData[i].xALength;


                    // xFixedDuration is converted to int before it is assigned to the cell.
                    oCurRow[31].Value = (int)oData[i].xFixedDuration;
                    oCurRow[32].Value = oData[i].xIsComplete;
                    oCurRow[33].Value = oData[i].xHasStarted;
                    oCurRow[34].Value = oData[i].xUserId;
                    oCurRow[35].Value = oData[i].xRemark;
                    oCurRow[36].Value = oData[i].V1;
                    oCurRow[37].Value = oData[i].V2;
                    oCurRow[38].Value = oData[i].V3;
                    oCurRow[39].Value = oData[i].V4;
                    oCurRow[40].Value = oData[i].V5;
                    oCurRow[41].Value = oData[i].V6;
                    oCurRow[42].Value = oData[i].V7;
                    oCurRow[43].Value = oData[i].V8;
                    oCurRow[44].Value = oData[i].V9;

                    oCurRow[45].Value = oData[i].xWDFrom;
                    oCurRow[46].Value = oData[i].xWDTo;
                    oCurRow[47].Value = oData[i].xMajor;

                }
                #endregion
                // The finally block still runs after this return, which closes the update batch.
                return;
            }
            catch (Exception ex)
            {
                // Rows written before the failure stay on the sheet, and only the exception's
                // message text is shown.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
               // Ends the batch begun with BeginUpdate, so the control redraws once with all rows
               // in place.
               SpSh.Document.EndUpdate();
            }
        }
        #endregion
    }
}
