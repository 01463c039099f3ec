/*
 * Fills spreadsheet worksheets for viewing: one with every task loaded phase by phase from the
 * database, and one with the parent links of the tasks held by TasksP. PopTaskAll first downloads
 * phases, work fronts, resources and structures so that name columns can be resolved through their
 * lookups. It then clears the sheet, writes a header row and writes one row per task. PopLinkTask
 * takes no connection; it reads TasksP.GetListAll() and writes one row per parent link. Both wrap
 * their writes in BeginUpdate/EndUpdate, and EndUpdate sits in finally so the control is released
 * even when the catch returns early.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Spreadsheet;
using static System.Net.Mime.MediaTypeNames;
using System.Data;
using System.ComponentModel.DataAnnotations;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class PopData
    {
        /// <summary>
        /// Row 0 holds headers and tasks follow from row 1, grouped by phase in the order the phase
        /// list returns them; for example, a phase with 2 tasks followed by one with 3 fills rows
        /// 1-2 and then 3-5.
        /// </summary>
        public static void PopTaskAll(SqlConnection DBConn, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                // These downloads must run before the loop, because the xGetNameFromID and
                // GetNameByID calls below look names up in the data loaded here.
                Phases.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Resources.DownLoad(DBConn);
                Structures.DownLoadByAln(DBConn);

                int xR = 0;
                // Batches every cell write into one update; the matching EndUpdate is in the
                // finally block.
                SPSCDataViewer.Document.BeginUpdate();

                // Clearing the used range removes rows left over from an earlier, longer fill,
                // which would otherwise remain below the new data.
                xWS.GetUsedRange().Clear();
                // Freezes the top row so the header stays in view while scrolling.
                xWS.FreezeRows(0);

                // Column indices in this header row must match the indices used when each task row
                // is written below.
                var row = xWS.Rows[0];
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
                row[11].Value = "xPhaseID1";
                row[12].Value = "xPhaseName1";
                row[13].Value = "xWFID3";
                row[14].Value = "xWFName";
                row[15].Value = "xItemID";
                row[16].Value = "xItemName";
                row[17].Value = "xDateFrom";
                row[18].Value = "xDateTo";
                row[19].Value = "LinkCount";
                row[20].Value = "WDFrom";
                row[21].Value = "WDTo";
                row[22].Value = "xRDFrom";
                row[23].Value = "xRDTo";
                row[24].Value = "xKMtrFrom";
                row[25].Value = "xKMtrTo";
                row[26].Value = "xQuantity";
                row[27].Value = "xCompositionName";
                row[28].Value = "xDir";
                row[29].Value = "xSeqNo";
                row[30].Value = "xRateOfExec";
                row[31].Value = "xCTId";
                row[32].Value = "xSTId";
                row[33].Value = "xSTName";
                row[34].Value = "V1";
                row[35].Value = "V2";
                row[36].Value = "V3";
                row[37].Value = "V4";
                row[38].Value = "V5";
                row[39].Value = "V6";
                row[40].Value = "V7";
                row[41].Value = "V8";
                row[42].Value = "V9";
                row[43].Value = "xL";
                row[44].Value = "xW";
                row[45].Value = "xD";
                row[46].Value = "xNo";
                row[47].Value = "X1";
                row[48].Value = "Y1";
                row[49].Value = "X2";
                row[50].Value = "Y2";
                row[51].Value = "xValidXY";
                row[52].Value = "LorQ";
                row[53].Value = "xFixedDuration";
                row[54].Value = "xRemark";

                // Each phase ID is downloaded separately, so the sheet holds every task of every
                // phase in this list.
                List<string> xPhaseIDs = Phases.xGetList6().Select(p => p.xID).ToList();
                for (int i = 0; i < xPhaseIDs.Count; i++)
                {
                    List<CQBClasses.Task> xTasks = new List<CQBClasses.Task>();
                    if (xPhaseIDs[i].Substring(0, 3) == "101") 
                    {
                        xTasks = MultiTasks.DL_Phase(DBConn, xPhaseIDs[i]);
                    }
                    else
                    {
                        xTasks = MultiTasks.DL_Phase(DBConn, xPhaseIDs[i]);
                    }

                    for (int j = 0; j < xTasks.Count; j++)
                    {
                        // The row index is advanced before writing, so the first task lands on row
                        // 1, just under the header.
                        xR += 1;
                        row = xWS.Rows[xR];
                        // Cells are addressed by index, so writing them in a different order from
                        // the header has no effect on the layout.
                        row[54].Value = xTasks[j].xRemark;
                        // The fixed duration is stored as an int, dropping any fractional part.
                        row[53].Value = (int)xTasks[j].xFixedDuration;
                        row[0].Value = xTasks[j].xActive;
                        row[1].Value = xTasks[j].xTReady;
                        row[2].Value = xTasks[j].xADateFrom;
                        row[3].Value = xTasks[j].xADateTo;
                        row[4].Value = xTasks[j].xAQuantity;
                        row[5].Value = xTasks[j].xALength;
                        row[6].Value = xTasks[j].xIsComplete;
                        row[7].Value = xTasks[j].xHasStarted;
                        row[8].Value = xTasks[j].xID;
                        // Column 9 holds the phase being looped, and column 11 holds the task's
                        // own xPhaseID, so the two can be compared side by side.
                        row[9].Value = xPhaseIDs[i];
                        row[10].Value = Phases.xGetNameFromID(xPhaseIDs[i]);
                        row[11].Value = xTasks[j].xPhaseID;
                        row[12].Value = Phases.xGetNameFromID(xTasks[j].xPhaseID);
                        row[13].Value = xTasks[j].xWFID9;
                        // Names resolve against the lookups loaded at the start of the method.
                        row[14].Value = WorkFronts.xGetNameFromID(xTasks[j].xWFID9);
                        row[15].Value = xTasks[j].xItemID;
                        row[16].Value = Resources.xGetNameFromID(xTasks[j].xItemID);
                        row[17].Value = xTasks[j].xDateFrom;
                        row[18].Value = xTasks[j].xDateTo;
                        // LinkCount is the number of parent links on this task, which is the
                        // number of rows PopLinkTask writes for a task with those same links.
                        row[19].Value = xTasks[j].xParents.Count;
                        row[20].Value = xTasks[j].xWDFrom;
                        row[21].Value = xTasks[j].xWDTo;
                        row[22].Value = xTasks[j].xRDFrom;
                        row[23].Value = xTasks[j].xRDTo;
                        row[24].Value = xTasks[j].xKMtrFrom;
                        row[25].Value = xTasks[j].xKMtrTo;
                        row[26].Value = xTasks[j].xQuantity;
                        row[27].Value = xTasks[j].xCompositionName;
                        row[28].Value = xTasks[j].xDir;
                        row[29].Value = xTasks[j].xSeqNo;
                        row[30].Value = xTasks[j].xRateOfExec;
                        // With no structure ID, columns 32 and 33 stay empty and no name lookup is
                        // made.
                        if (xTasks[j].xSTId != null)
                        {
                            row[32].Value = xTasks[j].xSTId;
                            row[33].Value = Structures.GetNameByID(xTasks[j].xSTId);
                        }
                        row[34].Value = xTasks[j].V1;
                        row[35].Value = xTasks[j].V2;
                        row[36].Value = xTasks[j].V3;
                        row[37].Value = xTasks[j].V4;
                        row[38].Value = xTasks[j].V5;
                        row[39].Value = xTasks[j].V6;
                        row[40].Value = xTasks[j].V7;
                        row[41].Value = xTasks[j].V8;
                        row[42].Value = xTasks[j].V9;
                        row[43].Value = xTasks[j].xL;
                        row[44].Value = xTasks[j].xW;
                        row[45].Value = xTasks[j].xD;
                        row[46].Value = xTasks[j].xNo;
                        row[47].Value = xTasks[j].xxX1;
                        row[48].Value = xTasks[j].xxY1;
                        row[49].Value = xTasks[j].xxX2;
                        row[50].Value = xTasks[j].xxY2;
                        row[51].Value = xTasks[j].xxValidXY;
                    }
                }
                // Returning here still runs the finally block, so EndUpdate is called on success
                // as well.
                return;
            }
            catch
            {
                // On any exception the method stops silently, leaving the rows written so far on
                // the sheet.
                return;
            }
            finally
            {
                SPSCDataViewer.Document.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the parent links of every task in TasksP.GetListAll() onto the sheet, using row 0
        /// for headers and one row per link after it.
        /// </summary>
        public static void PopLinkTask(SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            try
            {
                int xR = 0;
                SPSCDataViewer.Document.BeginUpdate();

                xWS.GetUsedRange().Clear();
                xWS.FreezeRows(0);

                var row = xWS.Rows[0];
                row[0].Value = "xID";
                row[1].Value = "TaskID";
                row[2].Value = "xParentTaskID";
                row[3].Value = "xLinkStyle";
                row[4].Value = "xDelayDays";

                // No database query is made here, so the sheet shows only the tasks and links that
                // TasksP already holds when this method is called.
                List<CQBClasses.Task> xMstPs = TasksP.GetListAll();
                foreach (CQBClasses.Task xTask in xMstPs)
                {
                    // Tasks with no parents add no rows.
                    if (xTask.xParents.Count > 0)
                    {
                        foreach (CQBClasses.LinkTask xLinkTask in xTask.xParents)
                        {
                            // Rows run on across tasks; for example, a task with 2 parents
                            // followed by one with 1 parent fills rows 1, 2 and 3.
                            xR++;
                            var row1 = xWS.Rows[xR];
                            // The link ID is cast to int before it is stored in the cell.
                            row1[0].Value = (int)xLinkTask.xID;
                            row1[1].Value = xLinkTask.TaskID;
                            row1[2].Value = xLinkTask.xParentTaskID;
                            row1[3].Value = xLinkTask.xLinkStyle;
                            row1[4].Value = xLinkTask.xDelayDays;
                        }
                    }
                }
            }
            catch
            {
                // An exception ends the fill at whatever row was reached, without any message.
                return;
            }
            finally
            {
                // Runs on both the normal path and the exception path, so BeginUpdate is matched
                // in each case.
                SPSCDataViewer.Document.EndUpdate();
            }
        }
    }
}
