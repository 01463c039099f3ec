/*
 * Fills a worksheet with one row per task of a given phase, for display in a SpreadsheetControl.
 * PopTaskByPhase first loads the phase, work-front, resource and structure lookups and the phase's
 * tasks through DBConn. It then clears the sheet, writes a 54-column header in row 0 and writes
 * one task per row below it, turning IDs into names from the loaded lookups. All writing happens
 * between BeginUpdate and EndUpdate on the control's document. Any exception ends the method
 * quietly, leaving the sheet as far as it got.
 */
using System.Collections.Generic;

using CQBClasses;

using Microsoft.Data.SqlClient;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class PopDataViewer
    {
        /// <summary>
        /// 依階段 Populate Tasks
        /// </summary>
        public static void PopTaskByPhase( SqlConnection DBConn, string xPhaseID, SpreadsheetControl SPSCDataViewer, Worksheet xWS)
        {
            // Holds the sheet row of the last task written; it starts at 0 so the first task lands
            // in row 1, below the header.
            int xCnt;

            try
            {
                // These lookups must be loaded before the loop, because the loop calls
                // xGetNameFromID on phases, work fronts and resources to fill the name columns.
                Phases.DownLoad(DBConn);
                WorkFronts.DownLoadAllAln(DBConn);
                Resources.DownLoad(DBConn);

                // Both branches load the phase's tasks into MultiTasks and refresh Tasks for that
                // phase. An ID shorter than three characters makes Substring throw, and the catch
                // below then returns without writing any rows.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    MultiTasks.DL_Phase(DBConn, xPhaseID);
                    Tasks.Refresh_Phase(null, xPhaseID);
                }
                else
                {
                    MultiTasks.DL_Phase(DBConn, xPhaseID);
                    Tasks.Refresh_Phase(null, xPhaseID);
                }

                // Structures are needed before the loop, where Structures.GetNameByID fills column
                // 31.
                Structures.DownLoadByAln(DBConn); //結構

                xCnt = 0;

                // Populate the data-bound cells
                SPSCDataViewer.Document.BeginUpdate();
                // Clearing the used range removes rows left by an earlier, longer task list, so
                // only the current phase's rows remain.
                xWS.GetUsedRange().Clear();

                xWS.FreezeRows(0);

                // Row 0 is the header; its column positions must match the indices the loop writes
                // to.
                var xA0 = xWS.Rows[0];

                xA0[0].Value = "xActive";
                xA0[1].Value = "xTReady";
                xA0[2].Value = "xADateFrom";
                xA0[3].Value = "xADateTo";
                xA0[4].Value = "xAQuantity";
                xA0[5].Value = "xALength";
                xA0[6].Value = "xIsComplete";
                xA0[7].Value = "xHasStarted";
                xA0[8].Value = "xID";
                xA0[9].Value = "xPhaseID";
                xA0[10].Value = "xPhaseName";
                xA0[11].Value = "xWFID9";
                xA0[12].Value = "xWFName";
                xA0[13].Value = "xItemID";
                xA0[14].Value = "xItemName";
                xA0[15].Value = "xDateFrom";
                xA0[16].Value = "xDateTo";
                xA0[17].Value = "LinkCount";
                xA0[18].Value = "WDFrom";
                xA0[19].Value = "WDTo";
                xA0[20].Value = "xRDFrom";
                xA0[21].Value = "xRDTo";
                xA0[22].Value = "xKMtrFrom";
                xA0[23].Value = "xKMtrTo";
                xA0[24].Value = "xQuantity";
                xA0[25].Value = "xCompositionName";
                xA0[26].Value = "xDir";
                xA0[27].Value = "xSeqNo";
                xA0[28].Value = "xRateOfExec";
                xA0[29].Value = "xCTId";
                xA0[30].Value = "xSTId";
                xA0[31].Value = "xSTName";
                xA0[32].Value = "V1";
                xA0[33].Value = "V2";
                xA0[34].Value = "V3";
                xA0[35].Value = "V4";
                xA0[36].Value = "V5";
                xA0[37].Value = "V6";
                xA0[38].Value = "V7";
                xA0[39].Value = "V8";
                xA0[40].Value = "V9";
                xA0[41].Value = "xL";
                xA0[42].Value = "xW";
                xA0[43].Value = "xD";
                xA0[44].Value = "xNo";
                xA0[45].Value = "X1";
                xA0[46].Value = "Y1";
                xA0[47].Value = "X2";
                xA0[48].Value = "Y2";
                xA0[49].Value = "xValidXY";
                xA0[50].Value = "LorQ";
                xA0[51].Value = "xFixedDuration";
                xA0[52].Value = "xRemark";
                xA0[53].Value = "xMajor";


                // Phases whose ID starts with 101 read their tasks from the TasksP list; all other
                // phases read Tasks.xGetListA().
                List<CQBClasses.Task> tasks = new();

                if (xPhaseID.Substring(0, 3) == "101")
                {
                    tasks = TasksP.GetListAll();
                }
                else
                {
                    tasks = Tasks.xGetListA();
                }





                // Task i goes to row i + 1; for example, the third task (i = 2) raises xCnt to 3
                // and fills row 3.
                for (int i = 0; i < tasks.Count; i++)
                {
                    xCnt += 1;
                    var xAN = xWS.Rows[xCnt];

                    xAN[0].Value = tasks[i].xActive;
                    xAN[1].Value= tasks[i].xTReady;
                    xAN[2].Value = tasks[i].xADateFrom;
                    xAN[3].Value = tasks[i].xADateTo;
                    xAN[4].Value = tasks[i].xAQuantity;
                    xAN[5].Value = tasks[i].xALength;
                    xAN[6].Value = tasks[i].xIsComplete;
                    xAN[7].Value = tasks[i].xHasStarted;
                    xAN[8].Value = tasks[i].xID;
                    xAN[9].Value = tasks[i].xPhaseID;
                    // Phase, work-front and resource names are looked up in the lookups loaded at
                    // the top rather than read from the task.
                    xAN[10].Value =Phases.xGetNameFromID(tasks[i].xPhaseID);
                    xAN[11].Value = tasks[i].xWFID9;
                    xAN[12].Value =WorkFronts.xGetNameFromID(tasks[i].xWFID9);
                    xAN[13].Value =tasks[i].xItemID;
                    xAN[14].Value =Resources.xGetNameFromID(tasks[i].xItemID);
                    xAN[15].Value =tasks[i].xDateFrom;
                    xAN[16].Value =tasks[i].xDateTo;
                    // LinkCount is the number of entries in the task's xParents list.
                    xAN[17].Value =tasks[i].xParents.Count;
                    xAN[18].Value =tasks[i].xWDFrom;
                    xAN[19].Value =tasks[i].xWDTo;
                    xAN[20].Value =tasks[i].xRDFrom;
                    xAN[21].Value =tasks[i].xRDTo;
                    xAN[22].Value =tasks[i].xKMtrFrom;
                    xAN[23].Value =tasks[i].xKMtrTo;
                    xAN[24].Value =tasks[i].xQuantity;
                    xAN[25].Value =tasks[i].xCompositionName;
                    xAN[26].Value =tasks[i].xDir;
                    xAN[27].Value =tasks[i].xSeqNo;
                    xAN[28].Value =tasks[i].xRateOfExec;

                    // Only tasks with a structure ID get columns 30 and 31 filled; for other tasks
                    // those cells stay blank after the earlier Clear.
                    if (tasks[i].xSTId is not null)
                    {
                        //舊 結構形式
                        xAN[30].Value =tasks[i].xSTId;
                        xAN[31].Value =Structures.GetNameByID(tasks[i].xSTId);

                    }


                    xAN[32].Value =tasks[i].V1;
                    xAN[33].Value =tasks[i].V2;
                    xAN[34].Value =tasks[i].V3;
                    xAN[35].Value =tasks[i].V4;
                    xAN[36].Value =tasks[i].V5;
                    xAN[37].Value =tasks[i].V6;
                    xAN[38].Value =tasks[i].V7;
                    xAN[39].Value =tasks[i].V8;
                    xAN[40].Value =tasks[i].V9;
                    xAN[41].Value =tasks[i].xL;
                    xAN[42].Value =tasks[i].xW;
                    xAN[43].Value =tasks[i].xD;
                    xAN[44].Value =tasks[i].xNo;
                    xAN[45].Value =tasks[i].xxX1;
                    xAN[46].Value =tasks[i].xxY1;
                    xAN[47].Value =tasks[i].xxX2;
                    xAN[48].Value =tasks[i].xxY2;
                    xAN[49].Value =tasks[i].xxValidXY;
                    // xFixedDuration is cast to int before it is written to the cell.
                    xAN[51].Value =(int)tasks[i].xFixedDuration;
                    xAN[52].Value =tasks[i].xRemark;
                    xAN[53].Value =tasks[i].xMajor;
                }
    
    

    }
    catch
    {
            // A failure while loading or writing ends the method without rethrowing, and the
            // finally block still runs.
            return;
    }
    finally
    {
            // This runs on every exit, including the return from the catch, so the document's
            // batched updates are always closed.
            SPSCDataViewer.Document.EndUpdate();
      
    }
  }
}
}
