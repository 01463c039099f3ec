/*
 * Fills a worksheet with a header row of column names, then one row per task of a phase. It first
 * downloads phases, work fronts, resources and structures over the given connection, so the loop
 * can turn IDs into names. It then loads the phase's tasks and writes them row by row. A phase ID
 * starting with "101" takes its rows from TasksP and any other ID from Tasks. All worksheet writes
 * sit between BeginUpdate and EndUpdate on the control's document, and EndUpdate runs in finally.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Forms;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class PopData
    {
        public static void PopTaskByPhase(SqlConnection DBConn, string xPhaseID, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // These downloads must come before the task loop, which looks up phase, work front
                // and resource names by ID from these collections.
                Phases.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Resources.DownLoad(DBConn);
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    // Loads the phase's multi-tasks from the database, then refreshes the Tasks
                    // list for the same phase ID, passing null as the first argument.
                    MultiTasks.DL_Phase(DBConn, xPhaseID);
                    Tasks.Refresh_Phase(null, xPhaseID);
                }
                else
                {
                    MultiTasks.DL_Phase(DBConn, xPhaseID);
                    Tasks.Refresh_Phase(null, xPhaseID);
                }
                // Structures are loaded here so that the loop can fill structure names in column
                // 31.
                Structures.DownLoadByAln(DBConn);
                // RowNo stays 0 for the header, and the loop increments it before writing. So the
                // first task lands in row 1, the second in row 2, and so on.
                int RowNo = 0;
                // Suspends the control's redraws while the sheet is rebuilt. The matching
                // EndUpdate is in finally.
                SPSCDataViewer.Document.BeginUpdate();
                // Clears whatever an earlier fill left in the used range, so a shorter task list
                // leaves no stale rows below it.
                xWS.GetUsedRange().Clear();
                // Freezes the first row, so the header stays visible while scrolling through the
                // tasks.
                xWS.FreezeRows(0);
                // The header names are written by column index, and the loop below writes each
                // task's values at the same indexes.
                CellRange row = xWS.Rows[0];
                row[0].Value = "xActive";
                row[1].Value = "xTReady";
                row[2].Value = "xADateFrom";
                row[3].Value = "xADateTo";
                row[4].Value = "xAQuantity";
                row[5].Value = "xALength";
                row[6].Value = "xIsComplete";
                row[7].Value = "xHasStarted";
                row[8].Value = "xID";
                row[9].Value = "xPhaseID";
                row[10].Value = "xPhaseName";
                row[11].Value = "xWFID3";
                row[12].Value = "xWFName";
                row[13].Value = "xItemID";
                row[14].Value = "xItemName";
                row[15].Value = "xDateFrom";
                row[16].Value = "xDateTo";
                row[17].Value = "LinkCount";
                row[18].Value = "WDFrom";
                row[19].Value = "WDTo";
                row[20].Value = "xRDFrom";
                row[21].Value = "xRDTo";
                row[22].Value = "xKMtrFrom";
                row[23].Value = "xKMtrTo";
                row[24].Value = "xQuantity";
                row[25].Value = "xCompositionName";
                row[26].Value = "xDir";
                row[27].Value = "xSeqNo";
                row[28].Value = "xRateOfExec";
                row[29].Value = "xCTId";
                row[30].Value = "xSTId";
                row[31].Value = "xSTName";
                row[32].Value = "V1";
                row[33].Value = "V2";
                row[34].Value = "V3";
                row[35].Value = "V4";
                row[36].Value = "V5";
                row[37].Value = "V6";
                row[38].Value = "V7";
                row[39].Value = "V8";
                row[40].Value = "V9";
                row[41].Value = "xL";
                row[42].Value = "xW";
                row[43].Value = "xD";
                row[44].Value = "xNo";
                row[45].Value = "X1";
                row[46].Value = "Y1";
                row[47].Value = "X2";
                row[48].Value = "Y2";
                row[49].Value = "xValidXY";
                row[50].Value = "LorQ";
                row[51].Value = "xFixedDuration";
                row[52].Value = "xRemark";
                row[53].Value = "xMajor";
                List<Task> oTasks = new List<Task>();
                // The same three-character prefix test picks which list supplies the rows:
                // TasksP.GetListAll for "101", Tasks.xGetListA otherwise.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    oTasks = TasksP.GetListAll();
                }
                else
                {
                    oTasks = Tasks.xGetListA();
                }

                // Rows follow the order of the list that was returned, one row per task.
                for (int j = 0; j < oTasks.Count; j++)
                {
                    RowNo++;
                    row = xWS.Rows[RowNo];
                    row[0].Value = oTasks[j].xActive;
                    row[1].Value = oTasks[j].xTReady;
                    row[2].Value = oTasks[j].xADateFrom;
                    row[3].Value = oTasks[j].xADateTo;
                    row[4].Value = oTasks[j].xAQuantity;
                    row[5].Value = oTasks[j].xALength;
                    row[6].Value = oTasks[j].xIsComplete;
                    row[7].Value = oTasks[j].xHasStarted;
                    row[8].Value = oTasks[j].xID;
                    row[9].Value = oTasks[j].xPhaseID;
                    // Name columns are not stored on the task. They are resolved through the
                    // collections downloaded at the start.
                    row[10].Value = Phases.xGetNameFromID(oTasks[j].xPhaseID);
                    row[11].Value = oTasks[j].xWFID9;
                    row[12].Value = WorkFronts.xGetNameFromID(oTasks[j].xWFID9);
                    row[13].Value = oTasks[j].xItemID;
                    row[14].Value = Resources.xGetNameFromID(oTasks[j].xItemID);
                    row[15].Value = oTasks[j].xDateFrom;
                    row[16].Value = oTasks[j].xDateTo;
                    // LinkCount holds the number of entries in the task's xParents collection.
                    row[17].Value = oTasks[j].xParents.Count;
                    row[18].Value = oTasks[j].xWDFrom;
                    row[19].Value = oTasks[j].xWDTo;
                    row[20].Value = oTasks[j].xRDFrom;
                    row[21].Value = oTasks[j].xRDTo;
                    row[22].Value = oTasks[j].xKMtrFrom;
                    row[23].Value = oTasks[j].xKMtrTo;
                    row[24].Value = oTasks[j].xQuantity;
                    row[25].Value = oTasks[j].xCompositionName;
                    row[26].Value = oTasks[j].xDir;
                    row[27].Value = oTasks[j].xSeqNo;
                    row[28].Value = oTasks[j].xRateOfExec;
                    // The structure ID and name are written only when the task has a structure ID.
                    // Otherwise columns 30 and 31 stay empty after the earlier clear.
                    if (oTasks[j].xSTId != null)
                    {
                        row[30].Value = oTasks[j].xSTId;
                        row[31].Value = Structures.GetNameByID(oTasks[j].xSTId);
                    }
                    row[32].Value = oTasks[j].V1;
                    row[33].Value = oTasks[j].V2;
                    row[34].Value = oTasks[j].V3;
                    row[35].Value = oTasks[j].V4;
                    row[36].Value = oTasks[j].V5;
                    row[37].Value = oTasks[j].V6;
                    row[38].Value = oTasks[j].V7;
                    row[39].Value = oTasks[j].V8;
                    row[40].Value = oTasks[j].V9;
                    row[41].Value = oTasks[j].xL;
                    row[42].Value = oTasks[j].xW;
                    row[43].Value = oTasks[j].xD;
                    row[44].Value = oTasks[j].xNo;
                    row[45].Value = oTasks[j].xxX1;
                    row[46].Value = oTasks[j].xxY1;
                    row[47].Value = oTasks[j].xxX2;
                    row[48].Value = oTasks[j].xxY2;
                    row[49].Value = oTasks[j].xxValidXY;
                    // The fixed duration is written as its integer value through the cast.
                    row[51].Value = (int)oTasks[j].xFixedDuration;
                    row[52].Value = oTasks[j].xRemark;
                    row[53].Value = oTasks[j].xMajor;

                }
            }
            catch { }
            finally
            {
                // Runs whether the fill completes or an exception interrupts it, so the
                // BeginUpdate above is matched and the control resumes redrawing.
                SPSCDataViewer.Document.EndUpdate();
            }
        }

    }
}
