/*
 * Replaces stored plan and DPR task rows by scope. Each wrapper first runs a matching DBDel_
 * delete, chosen by item scope (single, multiple or all), workflow scope, day, month, linear kind
 * or whole phase, and only when that returns true does it pass the new tasks to DBULActual_Plan or
 * DBULActual_DPR. DBULActual_DPR turns a task list into multi-row INSERT statements of up to 100
 * rows each, with every text value passed through xSqlStr. Plan work covers phases whose ID begins
 * with "101" and DPR work covers all the others. Recover copies deleted rows back by deletion
 * timestamp, and two UPDATE helpers change single rows in place.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{


    public partial class MultiTasks
    {
        #region Plan
        /// <summary>
        /// SI,MWF
        /// </summary>
        private static bool DBUL_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<Task> xLstNew)
        {
            // Every exception from the delete or the insert is swallowed here and reaches the
            // caller only as false, so its message is lost.
            try
            {
                // The delete runs first and the insert only follows a true result. These are two
                // separate calls, so a false return can come after the old rows were already
                // removed.
                if (DBDel_Plan_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                // Reached when the delete reports failure; the new list is then never written.
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// SI,AllMWF,Del
        /// </summary>
        private static bool DBUL_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId69, List<Task> xLstNew)
        {
            // Exceptions, including one thrown from a null list further down, end as false with no
            // message shown.
            try
            {
                // Same delete-then-insert order as the other plan wrappers; only the DBDel_ call
                // differs, and no workflow list is passed to it here.
                if (DBDel_Plan_SI_AllWF(DBConn, xPhaseID, xItemId69))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,SWF
        /// </summary>
        private static bool DBUL_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                // The item list and the single workflow ID go only to the delete. The insert
                // writes xLstNew as given, using each task's own fields.
                if (DBDel_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,MWF
        /// </summary>
        private static bool DBUL_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                // Nothing here checks that the tasks in xLstNew fall inside the scope that was
                // just deleted. They are written exactly as supplied.
                if (DBDel_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,AllWF
        /// </summary>
        private static bool DBUL_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew)
        {
            try
            {
                // Same pattern with the item list and no workflow argument.
                if (DBDel_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,SWF
        /// </summary>
        private static bool DBUL_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                // Only the phase and one workflow ID scope the delete here.
                if (DBDel_Plan_AllI_SWF(DBConn, xPhaseID, xWFID36))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,MWF
        /// </summary>
        private static bool DBUL_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                // The workflow list goes to the delete with no item filter.
                if (DBDel_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,AllWF
        /// </summary>
        private static bool DBUL_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        {
            try
            {
                // Only the phase ID is passed to the delete, the widest plan scope in this group.
                if (DBDel_Plan_AllI_AllWF(DBConn, xPhaseID))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// LinOrNonLin
        /// </summary>
        private static bool DBUL_Ph_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<Task> xLstNew)
        {
            try
            {
                // xLinOrNonLin is passed through to the delete unchanged and plays no part in the
                // insert.
                if (DBDel_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin))
                    return DBULActual_Plan(DBConn, xPhaseID, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Rewrites plan tasks for every plan phase. It groups the flat task list by phase and
        /// hands each group to DBUL_Plan_Lst, one phase at a time.
        /// </summary>
        private static void DBUL_Plan_All(SqlConnection dbConn, List<Task> xLst)
        {
            // Keeps phases whose ID starts with "101"; DBUL_DPR_All uses the opposite test, so
            // each listed phase goes to exactly one of the two. An ID shorter than three
            // characters makes Substring throw, and with no try here that exception reaches the
            // caller.
            var xLstPhase = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) == "101");
            for (int i = 0; i < xLstPhase.Count; i++)
            {
                // Filters the whole list once per phase, so a task whose xPhaseID matches no
                // listed phase is never written. The lambda reads xLstPhase[i] inside FindAll,
                // which finishes before i changes.
                var xLstTask = xLst.FindAll(p => p.xPhaseID == xLstPhase[i].xID);
                // The bool result is not checked, so one phase failing does not stop the later
                // phases. DBUL_Plan_Lst is called even when xLstTask is empty.
                DBUL_Plan_Lst(dbConn, xLstPhase[i].xID, xLstTask);
            }
        }

        #endregion

        #region DPR
        /// <summary>
        /// Inserts the tasks into dbo.PTM_PrjTask1 in batches of up to 100 rows per INSERT
        /// statement, and returns true only if every batch that had rows succeeded. Every DPR
        /// wrapper below ends here after its delete. An empty list sends no statement and returns
        /// true.
        /// </summary>
        private static bool DBULActual_DPR(SqlConnection DBConn, List<Task> xLstNew)
        {
            try
            {
                // count holds the absolute index of the last slot tried. After a pass it equals
                // i*100+99 for that pass, and this value drives the exit test of the do-while.
                int count = 0;
                // Batch number; batch i covers list indices i*100 through i*100+99.
                int i = 0;
                do
                {
                    // Taken once per batch, so all rows of one INSERT share the stamp, but a later
                    // batch can get a later second. It is local time as 14 digits in
                    // yyyyMMddHHmmss form.
                    string t = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // Stays false when the pass appended nothing, which keeps an INSERT with an
                    // empty VALUES list from being built.
                    bool flag = false;
                    StringBuilder builder = new StringBuilder();
                    // All 100 slots always run; indices past the end of the list are skipped
                    // rather than ending the loop early.
                    for (int j = 0; j < 100; j++)
                    {
                        // Example with 250 tasks: pass 0 covers 0–99 and ends with count 99; pass
                        // 1 covers 100–199 and ends with 199; pass 2 appends 200–249, then runs
                        // count up to 299. Since 299 is not below 250 the loop ends, after three
                        // INSERTs of 100, 100 and 50 rows.
                        count = (i * 100) + j;
                        if (count < xLstNew.Count)
                        {
                            Task xTask = xLstNew[count];
                            // Each row is prefixed with a comma so the first row needs no special
                            // case; Substring(1) later drops that first comma. Text goes through
                            // xSqlStr, while numeric fields are written with ToString() inside
                            // quotes, leaving the conversion to SQL Server. Values follow the
                            // column list below position by position, so a field added here must
                            // be added there at the same place.
                            builder.Append(",('" + xSqlStr(xTask.xPhaseID) +
                                                 "','" + xSqlStr(xTask.xWFID9) +
                                                 "','" + xSqlStr(xTask.xItemID) +
                                                 "','" + xSqlStr(xTask.xDateFrom) +
                                                 "','" + xSqlStr(xTask.xDateTo) +
                                                 "','" + xTask.xRDFrom.ToString() +
                                                 "','" + xTask.xRDTo.ToString() +
                                                 "','" + xSqlStr(xTask.xKMtrFrom) +
                                                 "','" + xSqlStr(xTask.xKMtrTo) +
                                                 "','" + xTask.xQuantity.ToString() +
                                                 "','" + xTask.xAQuantity.ToString() +
                                                 "','" + xSqlStr(xTask.xCompositionName) +
                                                 "','" + xSqlStr(xTask.xSTId) +
                                                 "','" + xTask.xL.ToString() +
                                                 "','" + xTask.xW.ToString() +
                                                 "','" + xTask.xD.ToString() +
                                                 "','" + xTask.xNo.ToString() +
                                                 "','" + xSqlStr(xTask.xUserId) +
                                                 "','" + xSqlStr(xTask.xRemark) +
                                                 "','" + xSqlStr(xTask.xRFIRemark) +
                                                 "','" + xTask.xIsComplete.ToString() +
                                                 "','" + xSqlStr(xTask.V1) +
                                                 "','" + xSqlStr(xTask.V2) +
                                                 "','" + xSqlStr(xTask.V3) +
                                                 "','" + xSqlStr(xTask.V4) +
                                                 "','" + xSqlStr(xTask.V5) +
                                                 "','" + xSqlStr(xTask.V6) +
                                                 "','" + xSqlStr(xTask.V7) +
                                                 "','" + xSqlStr(xTask.V8) +
                                                 "','" + xSqlStr(xTask.V9) +
                                                 "','" + xSqlStr(xTask.V10) +
                                                 "','" + xSqlStr(xTask.V11) +
                                                 "','" + xSqlStr(xTask.V12) +
                                                 "','" + xSqlStr(xTask.V13) +
                                                 "','" + xSqlStr(xTask.V14) +
                                                 "','" + xSqlStr(xTask.V15) +
                                                 "','" + xSqlStr(xTask.V16) +
                                                 "','" + xSqlStr(xTask.V17) +
                                                 "','" + xSqlStr(xTask.V18) +
                                                 "','" + xSqlStr(xTask.V19) +
                                                 "','" + xSqlStr(xTask.V20) +
                                                 "','" + xSqlStr(xTask.xApproval) +
                                                 "','" + xSqlStr(xTask.xAppRemark1) +
                                                 "','" + xSqlStr(xTask.xAppRemark2) +
                                                 "','" + xSqlStr(xTask.xAppRemark3) +
                                                 "','" + xSqlStr(xTask.xApproval1) +
                                                 "','" + xSqlStr(xTask.xApproval2) +
                                                 "','" + xSqlStr(xTask.xRefDPRId) +
                                                 "','" + t +
                                                 "','" + xSqlStr(xTask.xIFileName) +
                                                 "','" + xSqlStr(xTask.xLatLong) +
                                                 "')");
                            // Marks that this batch holds at least one row.
                            flag = true;
                        }
                    }
                    // Moves to the next batch before the insert; the loop test that follows uses
                    // count from the pass just built.
                    i++;
                    // Skips the statement when the pass found no rows. This happens on an empty
                    // list and on the extra pass when the count is an exact multiple of 100: with
                    // 100 tasks, pass 0 writes rows 0–99 but ends with count 99, so pass 1 runs,
                    // appends nothing and sends no INSERT.
                    if (flag)
                    {
                        // xID is not in the column list, so the inserted rows never receive the
                        // tasks' xID from here. xTimeStamp gets the batch stamp t rather than a
                        // field of the task.
                        string xQry = "INSERT INTO dbo.PTM_PrjTask1" +
                                                   " (xPhaseID" +
                                                   ",xWFID9" +
                                                   ",xItemID" +
                                                   ",xDateFrom" +
                                                   ",xDateTo" +
                                                   ",xRDFrom" +
                                                   ",xRDTo" +
                                                   ",xKMtrFrom" +
                                                   ",xKMtrTo" +
                                                   ",xQuantity" +
                                                   ",xAQuantity" +
                                                   ",xCompositionName" +
                                                   ",xSTId" +
                                                   ",xL" +
                                                   ",xW" +
                                                   ",xD" +
                                                   ",xNo" +
                                                   ",xUserId" +
                                                   ",xRemark" +
                                                   ",xRFIRemark" +
                                                   ",xIsComplete" +
                                                   ",V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15,V16,V17,V18,V19,V20" +
                                                   ",xApproval,xAppRemark1,xAppRemark2,xAppRemark3,xApproval1,xApproval2" +
                                                   ",xRefDPRId" +
                                                   ",xTimeStamp,xIFileName,xLatLong)" +
                                             " VALUES" + builder.ToString().Substring(1);
                        // A failed batch ends the method with false. Batches already sent stay in
                        // the table, since no rollback is issued here.
                        if (!CQSQL.ExeNonQuery(DBConn, xQry, false)) { return false; }
                    }
                } while (count < xLstNew.Count);
                return true;
            }
            catch (Exception e)
            {
                // Unlike most wrappers, this path shows the exception text to the user before
                // returning false. The calling wrapper then returns that false as well.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Recover
        /// </summary>
        public static bool Recover(SqlConnection DBConn, string xDelTimeStamp)
        {
            try
            {
                // Copies back every row in dbo.xDel_PTM_PrjTask whose DelTimeStamp equals the
                // given value, whatever its phase, with one INSERT…SELECT. Only the listed columns
                // are copied, including xCTId and the original xTimeStamp; columns such as
                // xApproval, the xAppRemark fields and xRefDPRId are not in the list and are not
                // copied.
                string xQry = "INSERT INTO dbo.PTM_PrjTask1 (xPhaseID,xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xCTId,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xRFIRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15,V16,V17,V18,V19,V20,xTimeStamp,xIFileName,xLatLong,xApproval1,xApproval2)SELECT xPhaseID,xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xCTId,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xRFIRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,V10,V11,V12,V13,V14,V15,V16,V17,V18,V19,V20,xTimeStamp,xIFileName,xLatLong,xApproval1,xApproval2 FROM dbo.xDel_PTM_PrjTask" +
                                 "  WHERE DelTimeStamp = '" + xSqlStr(xDelTimeStamp) + "'";
                // The result is whatever ExeNonQuery reports for that single statement; exceptions
                // become false.
                return CQSQL.ExeNonQuery(DBConn, xQry, false);
            }
            catch { return false; }

        }

        /// <summary>
        /// Replaces one DPR task. It deletes by xNew.xID within the phase, then reinserts the task
        /// as a one-element list. Because the insert leaves out xID, the rewritten row does not get
        /// xNew.xID from this code.
        /// </summary>
        private static bool DBUL_DPR_Single(SqlConnection DBConn, string xPhaseID, Task xNew)
        {
            try
            {
                // A failed delete stops here, so the task is never inserted a second time next to
                // its old row.
                if (!DBDel_DPR_Single(DBConn, xPhaseID, xNew.xID))
                    return false;
                return DBULActual_DPR(DBConn, new List<Task>() { xNew });
            }
            catch { return false; }
        }

        private static bool DBUL_DPR_Lst(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        {
            try
            {
                // Projects each task to its xID for the delete. A null list throws inside Select
                // and ends as false.
                if (!DBDel_DPR_LstID(DBConn, xPhaseID, xLstNew.Select(p => p.xID).ToList()))
                    return false;
                // The same tasks whose IDs were deleted are then inserted in 100-row batches.
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// SI,SWF
        /// </summary>
        private static bool DBUL_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                // Uses the positive-if form; the outcome matches the negated checks below, with
                // the insert running only after a successful delete.
                if (DBDel_DPR_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36))
                    return DBULActual_DPR(DBConn, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// SI,MWF
        /// </summary>
        private static bool DBUL_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                // One item with a list of workflows; the list goes to the delete only.
                if (!DBDel_DPR_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// SI,AllWF
        /// </summary>
        private static bool DBUL_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<Task> xLstNew)
        {
            try
            {
                // One item with no workflow filter passed.
                if (!DBDel_DPR_SI_AllWF(DBConn, xPhaseID, xItemId9))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,SWF
        /// </summary>
        private static bool DBUL_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew)
        {
            try
            {
                // Item list with one workflow ID.
                if (!DBDel_DPR_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,MWF
        /// </summary>
        private static bool DBUL_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                // Both item and workflow lists scope the delete.
                if (!DBDel_DPR_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,AllWF
        /// </summary>
        private static bool DBUL_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew)
        {
            try
            {
                // Item list with no workflow argument.
                if (!DBDel_DPR_MI_AllWF(DBConn, xPhaseID, xLstItemId69))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,SWF
        /// </summary>
        private static bool DBUL_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, List<Task> xLstNew)
        {
            try
            {
                // One workflow across every item of the phase.
                if (!DBDel_DPR_AllI_SWF(DBConn, xPhaseID, xWFID3))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,MWF
        /// </summary>
        private static bool DBUL_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                // Workflow list across every item of the phase.
                if (!DBDel_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,AllWF
        /// </summary>
        private static bool DBUL_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        {
            try
            {
                // Only the phase ID scopes the delete.
                if (!DBDel_DPR_AllI_AllWF(DBConn, xPhaseID))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// LinOrNonLin
        /// </summary>
        private static bool DBUL_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin, List<Task> xLstNew)
        {
            try
            {
                // xLinOrNonLin reaches only the delete; the inserted rows come straight from
                // xLstNew.
                if (DBDel_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin))
                    return DBULActual_DPR(DBConn, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Phase All
        /// </summary>
        private static bool DBUL_DPR_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew)
        {
            try
            {
                // Phase-wide replace, used per phase by DBUL_DPR_All.
                if (DBDel_DPR_Phase(DBConn, xPhaseID))
                    return DBULActual_DPR(DBConn, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// All
        /// </summary>
        private static void DBUL_DPR_All(SqlConnection dbConn, List<Task> xLst)
        {
            // Takes every phase whose ID does not start with "101", the complement of the plan
            // filter. An ID shorter than three characters throws here, and there is no try around
            // it.
            var xLstPhase = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) != "101");
            for (int i = 0; i < xLstPhase.Count; i++)
            {
                // Same per-phase filtering as the plan path; tasks whose phase is not listed are
                // dropped.
                var xLstTask = xLst.FindAll(p => p.xPhaseID == xLstPhase[i].xID);
                // Each phase is deleted and then written. A phase with no matching tasks still
                // goes through DBDel_DPR_Phase, followed by an insert that writes nothing. The
                // bool result is discarded, so a failing phase does not stop the loop.
                DBUL_DPR_Phase(dbConn, xLstPhase[i].xID, xLstTask);
            }
        }

        #region DPR_Day
        /// <summary>
        /// SI,SWF
        /// </summary>
        private static bool DBUL_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<Task> xLstNew)
        {
            try
            {
                // The date goes only to the delete. The new tasks are inserted whatever their own
                // xDateFrom and xDateTo hold.
                if (!DBDel_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// SI,MWF
        /// </summary>
        private static bool DBUL_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xDate, List<Task> xLstNew)
        {
            try
            {
                // Day-scoped delete for one item over a list of workflows.
                if (!DBDel_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// SI,AllWF
        /// </summary>
        private static bool DBUL_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xDate, List<Task> xLstNew)
        {
            try
            {
                // Day-scoped delete for one item with no workflow filter.
                if (!DBDel_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,SWF
        /// </summary>
        private static bool DBUL_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xDate, List<Task> xLstNew)
        {
            try
            {
                // Day-scoped delete for an item list and one workflow.
                if (!DBDel_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,MWF
        /// </summary>
        private static bool DBUL_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xDate, List<Task> xLstNew)
        {
            try
            {
                // Day-scoped delete with both item and workflow lists.
                if (!DBDel_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,AllWF
        /// </summary>
        private static bool DBUL_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xDate, List<Task> xLstNew)
        {
            try
            {
                // Day-scoped delete for an item list with no workflow argument.
                if (!DBDel_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,SWF
        /// </summary>
        private static bool DBUL_DPR_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<Task> xLstNew)
        {
            try
            {
                // Day-scoped delete for one workflow over every item.
                if (!DBDel_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,MWF
        /// </summary>
        private static bool DBUL_DPR_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<Task> xLstNew)
        {
            try
            {
                // Day-scoped delete for a workflow list over every item.
                if (!DBDel_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,AllWF
        /// </summary>
        private static bool DBUL_DPR_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLstNew)
        {
            try
            {
                // Day-scoped delete with only the phase and date.
                if (!DBDel_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// LinOrNonLin
        /// </summary>
        private static bool DBUL_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, List<Task> xLstNew)
        {
            try
            {
                // Passes an empty string as the last argument of the delete; the date and the
                // linear kind come from the caller.
                if (!DBDel_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, ""))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch (Exception xE)
            {
                // This path shows the exception text to the user before failing, unlike most of
                // its neighbours.
                MessageBox.Show(xE.Message);
                return false;
            }
        }

        /// <summary>
        /// Phase,All
        /// </summary>
        private static bool DBUL_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLstNew, bool xDel)
        {
            try
            {
                // When xDel is false the delete is skipped and the tasks are only appended.
                // Calling twice with false for the same tasks writes them twice, because nothing
                // here checks for rows already present.
                if (xDel)
                    if (!DBDel_DPR_Day_Phase(DBConn, xPhaseID, xDate))
                        return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }
        #endregion

        #region DPR_Month
        /// <summary>
        /// SI,SWF
        /// </summary>
        private static bool DBUL_DPR_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month-scoped version of the SI,SWF replace, again in the positive-if form.
                if (DBDel_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth))
                    return DBULActual_DPR(DBConn, xLstNew);
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// SI,MWF
        /// </summary>
        private static bool DBUL_DPR_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // The month value reaches only the delete, not the inserted tasks.
                if (!DBDel_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// SI,AllWF
        /// </summary>
        private static bool DBUL_DPR_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month-scoped delete for one item with no workflow filter.
                if (!DBDel_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,SWF
        /// </summary>
        private static bool DBUL_DPR_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month-scoped delete for an item list and one workflow.
                if (!DBDel_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,MWF
        /// </summary>
        private static bool DBUL_DPR_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month-scoped delete with both lists.
                if (!DBDel_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// MI,AllWF
        /// </summary>
        private static bool DBUL_DPR_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month-scoped delete for an item list.
                if (!DBDel_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,SWF
        /// </summary>
        private static bool DBUL_DPR_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month-scoped delete for one workflow over every item.
                if (!DBDel_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,MWF
        /// </summary>
        private static bool DBUL_DPR_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month-scoped delete for a workflow list over every item.
                if (!DBDel_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// AllI,AllWF
        /// </summary>
        private static bool DBUL_DPR_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Month-scoped delete with only the phase and month.
                if (!DBDel_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }

        /// <summary>
        /// LinOrNonLin
        /// </summary>
        private static bool DBUL_DPR_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, List<Task> xLstNew)
        {
            try
            {
                // The parameter named xDate is passed as the delete's period argument together
                // with the linear kind.
                if (!DBDel_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch (Exception xE)
            {
                // Shows the exception text before returning false.
                MessageBox.Show(xE.Message);
                return false;
            }
        }

        /// <summary>
        /// Phase,All
        /// </summary>
        private static bool DBUL_DPR_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // Phase-wide delete for the month, then the full insert.
                if (!DBDel_DPR_Month_Phase(DBConn, xPhaseID, xMonth))
                    return false;
                return DBULActual_DPR(DBConn, xLstNew);
            }
            catch { return false; }
        }
        #endregion


        /// <summary>
        /// ForCheckDirection
        /// </summary>
        private static bool DBUL_ForCheckDirection(SqlConnection DBConn, string xID, string xPhaseID, double RDFrom, double RDTo, string xCHFrom, string xCHTo)
        {
            try
            {
                // Swaps the direction of one task row: the stored From columns get the passed To
                // values and the To columns get the From values. With RDFrom 10 and RDTo 5 the row
                // ends with xRDFrom 5 and xRDTo 10, and the KMtr pair is swapped the same way. The
                // WHERE clause matches on xID alone.
                return CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjTask1 " +
                                                             " SET xRDFrom = '" + RDTo.ToString() + "'" +
                                                             ",xRDTo = '" + RDFrom.ToString() + "'" +
                                                             ",xKMtrFrom = '" + xSqlStr(xCHTo) + "'" +
                                                             ",xKMtrTo = '" + xSqlStr(xCHFrom) + "' " +
                                                             " WHERE  xID = '" + xSqlStr(xID) + "' " +
                                                             " ", false);
            }
            catch { return false; }
        }

        private static bool DBUL_Comp_ID(SqlConnection DBConn, string xPhaseID, string xID, string xComposition)
        {
            try
            {
                // Sets the composition name on one row of dbo.PTM_PrjTaskPlanning, a different
                // table from the DPR inserts above. Both phase and ID must match, so a wrong phase
                // updates nothing.
                return CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjTaskPlanning " +
                                                           " SET xCompositionName = '" + xSqlStr(xComposition) + "' " +
                                                           " WHERE xPhaseID = '" + xSqlStr(xPhaseID) + "' AND xID = '" + xSqlStr(xID) + "' " +
                                                           " ", false);

            }
            catch { return false; }
        }
        #endregion

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling every single quote, so
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string xSqlStr(object xValue)
        {
            // A null value yields null. When that null is concatenated into the query text, C#
            // treats it as an empty string, so the column receives ''.
            return xValue?.ToString()?.Replace("'", "''");
        }
    }
}
