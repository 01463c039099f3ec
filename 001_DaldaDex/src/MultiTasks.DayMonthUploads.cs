/*
 * Re-syncs a phase's tasks after the caller supplies new ones. Each UL_ method runs its matching
 * DBUL_ step with the new tasks first. Only when that step returns true does the method query the
 * affected scope again and hand the fresh list to the matching MTUL_ step, whose result it
 * returns. The scope is a day, a month or an xSTID9, narrowed to one, several or all items and
 * workflows. Any exception in the chain is caught and becomes false, so callers learn only success
 * or failure. UL_DPR_All drives the per-phase path for every phase whose xID does not start with
 * "101".
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Splits xLst by phase and calls UL_DPR_Phase once for each phase kept from
        /// Phases.xGetList6(). For example, with phases "1015" and "2100" and tasks in phases
        /// "2100", "1015" and "3300", only "2100" is processed, with its one task. The "1015" and
        /// "3300" tasks are never passed on.
        /// </summary>
        private static bool UL_DPR_All(SqlConnection dbConn, List<CQBClasses.Task> xLst)
        {
            try
            {
                // Substring(0, 3) throws for any phase xID shorter than three characters. That
                // happens inside FindAll, before the loop, so no phase is processed and the catch
                // returns false.
                List<Phase> xLstPhase = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) != "101");
                for (int i = 0; i < xLstPhase.Count; i++)
                {
                    // Only tasks whose xPhaseID equals this phase's xID are passed. A kept phase
                    // with no matching tasks still gets a call, with an empty list.
                    var xLstF = xLst.FindAll(p => p.xPhaseID == xLstPhase[i].xID);
                    // The bool from UL_DPR_Phase is not checked, so a phase that reports false
                    // neither stops the loop nor changes the result. Only an exception does, and
                    // it skips every remaining phase.
                    UL_DPR_Phase(dbConn, xLstPhase[i].xID, xLstF);
                }
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Per-day sync for one item and one workflow, and the model the other chains follow.
        /// DBUL_DPR_Day_SI_SWF gets xLstNew first, and a false from it returns at once, before any
        /// query runs.
        /// </summary>
        private static bool UL_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLstNew)) { return false; }
                // Queries the phase, item, workflow and date again after the DBUL_ step.
                // MTUL_Day_SI_SWF therefore works from what the query returns now, not from the
                // caller's xLstNew.
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_SWF_Date_CHAll(DBConn, xPhaseID, xItemId9, xWFID36, xDate, "");
                // The argument order differs from the DBUL_ call: the MTUL_ step takes the date
                // before the item and workflow.
                return MTUL_Day_SI_SWF(xPhaseID, xDate, xItemId9, xWFID36, xLst);
            }
            catch
            {
                // An exception from the query or the MTUL_ step also gives false, even when the
                // DBUL_ step already returned true. Nothing in this method reverses that earlier
                // step.
                return false;
            }
        }
        /// <summary>
        /// Same three-step chain as the single-workflow day sync, but the workflow filter is the
        /// list xLstWFID36. The same list goes unchanged to every step.
        /// </summary>
        private static bool UL_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xLstNew)) { return false; }
                // Given the same item and workflow list as the DBUL_ step, so the MTUL_ step sees
                // the same scope that was passed in.
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_MWF_Date_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, "");
                return MTUL_Day_SI_MWF(xPhaseID, xDate, xItemId9, xLstWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item across all workflows on one day. No workflow argument is passed, and the query
        /// is SI_AWF_Day_CHAll, named Day unlike the Date-named single- and multi-workflow queries.
        /// </summary>
        private static bool UL_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_AWF_Day_CHAll(DBConn, xPhaseID, xItemId9, xDate, "");
                return MTUL_Day_SI_AllWF(xPhaseID, xDate, xItemId9, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Several items, one workflow, one day. xLstItemId69 is the item filter for the DBUL_
        /// step, the MI_SWF_Date_CHAll query and MTUL_Day_MI_SWF alike.
        /// </summary>
        private static bool UL_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_SWF_Date_CHAll(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, "");
                return MTUL_Day_MI_SWF(xPhaseID, xDate, xLstItemId69, xWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Several items and several workflows on one day. Both lists reach the DBUL_ step,
        /// MI_MWF_Date_CHAll and MTUL_Day_MI_MWF unchanged.
        /// </summary>
        private static bool UL_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_MWF_Date_CHAll(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, "");
                return MTUL_Day_MI_MWF(xPhaseID, xDate, xLstItemId69, xLstWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Several items across all workflows on one day, queried again through MI_AWF_Day_CHAll.
        /// </summary>
        private static bool UL_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_AWF_Day_CHAll(DBConn, xPhaseID, xLstItemId69, xDate, "");
                return MTUL_Day_MI_AllWF(xPhaseID, xDate, xLstItemId69, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// All items with one workflow on one day. The workflow arrives as xWFID3 and is passed as
        /// it is to each of the three steps.
        /// </summary>
        private static bool UL_DPR_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_SWF_Date_CHAll(DBConn, xPhaseID, xWFID3, xDate, "");
                return MTUL_Day_AllI_SWF(xPhaseID, xDate, xWFID3, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// All items with the workflow list xLstWFID36 on one day, queried again through
        /// AI_MWF_Date_CHAll.
        /// </summary>
        private static bool UL_DPR_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_MWF_Date_CHAll(DBConn, xPhaseID, xLstWFID36, xDate, "");
                return MTUL_Day_AllI_MWF(xPhaseID, xDate, xLstWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Widest day scope for a phase, with no item or workflow filter. Its query,
        /// AI_AWF_Day_CHAll, is the same one UL_DPR_Day_Phase uses, so the two paths differ only in
        /// their DBUL_ and MTUL_ steps.
        /// </summary>
        private static bool UL_DPR_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, xPhaseID, xDate, "");
                return MTUL_Day_AllI_AllWF(xPhaseID, xDate, xLst);

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day sync filtered by xLinOrNonLin. Unlike the other day chains, it queries again through
        /// this class's DBDL_DPR_Day_LinOrNonLin rather than a DL_A_Tasks method.
        /// </summary>
        private static bool UL_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin);
                return MTUL_Day_LinOrNonLin(xPhaseID, xDate, xLinOrNonLin, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Whole-phase day sync. xDel goes only to DBUL_DPR_Day_Phase; the query and MTUL_Day_Phase
        /// get no such flag and always cover the full phase for the date.
        /// </summary>
        private static bool UL_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew, bool xDel)
        {
            try
            {
                if (!DBUL_DPR_Day_Phase(DBConn, xPhaseID, xDate, xLstNew, xDel)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, xPhaseID, xDate, "");
                return MTUL_Day_Phase(xPhaseID, xDate, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month counterpart of UL_DPR_Day_SI_SWF. xMonth takes the place of xDate in all three
        /// steps, the query is SI_SWF_Month_CHAll, and the step order and false-on-failure rule are
        /// unchanged.
        /// </summary>
        private static bool UL_DPR_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_SWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, "");
                // As in the day chains, the MTUL_ step takes the month ahead of the item and
                // workflow.
                return MTUL_Month_SI_SWF(xPhaseID, xMonth, xItemId9, xWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item with a workflow list over a month, queried again through SI_MWF_Month_CHAll.
        /// </summary>
        private static bool UL_DPR_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_MWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, "");
                return MTUL_Month_SI_MWF(xPhaseID, xMonth, xItemId9, xLstWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item across all workflows for a month. No workflow argument is passed, and the query
        /// is SI_AWF_Month_CHAll.
        /// </summary>
        private static bool UL_DPR_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.SI_AWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xMonth, "");
                return MTUL_Month_SI_AllWF(xPhaseID, xMonth, xItemId9, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list with one workflow over a month. The list and workflow go unchanged to the
        /// DBUL_ step, MI_SWF_Month_CHAll and MTUL_Month_MI_SWF.
        /// </summary>
        private static bool UL_DPR_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_SWF_Month_CHAll(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, "");
                return MTUL_Month_MI_SWF(xPhaseID, xMonth, xLstItemId69, xWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list and workflow list over a month, each passed unchanged through all three steps.
        /// </summary>
        private static bool UL_DPR_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_MWF_Month_CHAll(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, "");
                return MTUL_Month_MI_MWF(xPhaseID, xMonth, xLstItemId69, xLstWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Item list across all workflows for a month, queried again through MI_AWF_Month_CHAll.
        /// </summary>
        private static bool UL_DPR_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.MI_AWF_Month_CHAll(DBConn, xPhaseID, xLstItemId69, xMonth, "");
                return MTUL_Month_MI_AllWF(xPhaseID, xMonth, xLstItemId69, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// All items with one workflow, given as xWFID3, for a month.
        /// </summary>
        private static bool UL_DPR_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_SWF_Month_CHAll(DBConn, xPhaseID, xWFID3, xMonth, "");
                return MTUL_Month_AllI_SWF(xPhaseID, xMonth, xWFID3, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// All items with a workflow list for a month, queried again through AI_MWF_Month_CHAll.
        /// </summary>
        private static bool UL_DPR_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_MWF_Month_CHAll(DBConn, xPhaseID, xLstWFID36, xMonth, "");
                return MTUL_Month_AllI_MWF(xPhaseID, xMonth, xLstWFID36, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Unfiltered month sync for the phase. Its query, AI_AWF_Month_CHAll, is shared with
        /// UL_DPR_Month_Phase.
        /// </summary>
        private static bool UL_DPR_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_AWF_Month_CHAll(DBConn, xPhaseID, xMonth, "");
                return MTUL_Month_AllI_AllWF(xPhaseID, xMonth, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month sync by xLinOrNonLin, queried again through this class's
        /// DBDL_DPR_Month_LinOrNonLin rather than DL_A_Tasks.
        /// </summary>
        private static bool UL_DPR_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xMonth, string xLinOrNonLin, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin);
                return MTUL_Month_LinOrNonLin(xPhaseID, xMonth, xLinOrNonLin, xLst);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Whole-phase month sync. Unlike UL_DPR_Day_Phase, it takes no xDel flag. It differs from
        /// UL_DPR_Month_AllI_AllWF only in its DBUL_ and MTUL_ steps.
        /// </summary>
        private static bool UL_DPR_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (!DBUL_DPR_Month_Phase(DBConn, xPhaseID, xMonth, xLstNew)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.AI_AWF_Month_CHAll(DBConn, xPhaseID, xMonth, "");
                return MTUL_Month_Phase(xPhaseID, xMonth, xLst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Plan sync for a single task under xSTID9, with no date or month. xNew.xID is read only
        /// after the DBUL_ step, so a null xNew that gets past that step throws here and the catch
        /// returns false.
        /// </summary>
        private static bool UL_Plan_STID9_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_Single(DBConn, xPhaseID, xNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_Single(DBConn, xPhaseID, xNew.xID, xSTID9);
                // The queried list goes to MTUL_STID9_Phase, the same final step
                // UL_Plan_STID9_Phase uses, not to MTUL_STID9_Single.
                return MTUL_STID9_Phase(xPhaseID, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Plan sync for one item and one workflow under xSTID9. The query is this class's
        /// DBDL_Plan_STID9_SI_SWF rather than a DL_A_Tasks method, and MTUL_STID9_SI_SWF receives
        /// its result.
        /// </summary>
        private static bool UL_Plan_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID9);
                // The STID9 MTUL_ steps take the task list before xSTID9 and have no date or month
                // argument.
                return MTUL_STID9_SI_SWF(xPhaseID, xItemId69, xWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// One item with a workflow list under xSTID9. The item parameter here is spelled xItemID69
        /// and is passed the same way as in the sibling chains.
        /// </summary>
        private static bool UL_Plan_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID9);
                return MTUL_STID9_SI_MWF(xPhaseID, xItemID69, xLstWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// One item across all workflows under xSTID9, queried again through
        /// DBDL_Plan_STID9_SI_AllWF.
        /// </summary>
        private static bool UL_Plan_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId69, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId69, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId69, xSTID9);
                return MTUL_STID9_SI_AllWF(xPhaseID, xItemId69, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Item list with one workflow under xSTID9.
        /// </summary>
        private static bool UL_Plan_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9);
                return MTUL_STID9_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Item list and workflow list under xSTID9, each passed unchanged to the DBUL_ step, the
        /// query and MTUL_STID9_MI_MWF.
        /// </summary>
        private static bool UL_Plan_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9);
                return MTUL_STID9_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Item list across all workflows under xSTID9.
        /// </summary>
        private static bool UL_Plan_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID9);
                return MTUL_STID9_MI_AllWF(xPhaseID, xLstItemId69, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// All items with one workflow, given as xWFID36, under xSTID9.
        /// </summary>
        private static bool UL_Plan_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID36, xSTID9);
                return MTUL_STID9_AllI_SWF(xPhaseID, xWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// All items with a workflow list under xSTID9, queried again through
        /// DBDL_Plan_STID9_AllI_MWF.
        /// </summary>
        private static bool UL_Plan_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9);
                return MTUL_STID9_AllI_MWF(xPhaseID, xLstWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// No item or workflow filter under xSTID9. Its query, DBDL_Plan_STID9_AllI_AllWF, is
        /// separate from the DBDL_Plan_STID9_Phase query the whole-phase chain uses.
        /// </summary>
        private static bool UL_Plan_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9);
                return MTUL_STID9_AllI_AllWF(xPhaseID, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Whole-phase plan sync under xSTID9. UL_Plan_STID9_Single also ends in MTUL_STID9_Phase,
        /// but with a list queried for one task.
        /// </summary>
        private static bool UL_Plan_STID9_Phase(SqlConnection DBConn, string xPhaseID, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_Plan_STID9_Phase(DBConn, xPhaseID, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DBDL_Plan_STID9_Phase(DBConn, xPhaseID, xSTID9);
                return MTUL_STID9_Phase(xPhaseID, xLst, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// DPR sync of one task under xSTID9. Unlike the other chains here, the final step
        /// MTUL_STID9_Single gets the caller's xNew itself rather than a queried list.
        /// </summary>
        private static bool UL_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID, CQBClasses.Task xNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_STID9_Single(DBConn, xPhaseID, xNew, xSTID9)) { return false; }
                // DBDL_DPR_STID9_Single still runs between the two steps, so an exception from it,
                // or from reading xNew.xID, stops the chain with false before MTUL_STID9_Single.
                DBDL_DPR_STID9_Single(DBConn, xPhaseID, xNew.xID, xSTID9);
                return MTUL_STID9_Single(xPhaseID, xNew, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// DPR sync for one item and one workflow under xSTID9. The query is
        /// DL_A_Tasks.NonLin_SI_SWF_DateAll_STId, and the last step, MTUL_STID9_SI_SWF, is shared
        /// with the plan chain of the same scope.
        /// </summary>
        private static bool UL_DPR_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew, xSTID9)) { return false; }
                // xSTID9 is the key here in place of a date or month, and it is passed to the
                // query as well as to the DBUL_ and MTUL_ steps.
                List<CQBClasses.Task> xLst = DL_A_Tasks.NonLin_SI_SWF_DateAll_STId(DBConn, xPhaseID, xItemId9, xWFID36, xSTID9, "");
                return MTUL_STID9_SI_SWF(xPhaseID, xItemId9, xWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// One item with a workflow list under xSTID9, queried again through
        /// NonLin_SI_MWF_DateAll_STId.
        /// </summary>
        private static bool UL_DPR_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.NonLin_SI_MWF_DateAll_STId(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTID9, "");
                return MTUL_STID9_SI_MWF(xPhaseID, xItemId9, xLstWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// One item across all workflows under xSTID9, queried again through
        /// NonLin_SI_AWF_DateAll_STId.
        /// </summary>
        private static bool UL_DPR_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.NonLin_SI_AWF_DateAll_STId(DBConn, xPhaseID, xItemId9, xSTID9, "");
                return MTUL_STID9_SI_AllWF(xPhaseID, xItemId9, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Item list with one workflow under xSTID9. This chain and its plan counterpart differ
        /// only in the DBUL_ step and the query, and both end in MTUL_STID9_MI_SWF.
        /// </summary>
        private static bool UL_DPR_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.NonLin_MI_SWF_DateAll_STId(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9, "");
                return MTUL_STID9_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Item list and workflow list under xSTID9, queried again through
        /// NonLin_MI_MWF_DateAll_STId.
        /// </summary>
        private static bool UL_DPR_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.NonLin_MI_MWF_DateAll_STId(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9, "");
                return MTUL_STID9_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLst, xSTID9);
            }
            catch { return false; }
        }
        /// <summary>
        /// Item list across all workflows under xSTID9, queried again through
        /// NonLin_MI_AWF_DateAll_STId and finished by MTUL_STID9_MI_AllWF.
        /// </summary>
        private static bool UL_DPR_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<CQBClasses.Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew, xSTID9)) { return false; }
                List<CQBClasses.Task> xLst = DL_A_Tasks.NonLin_MI_AWF_DateAll_STId(DBConn, xPhaseID, xLstItemId69, xSTID9, "");
                return MTUL_STID9_MI_AllWF(xPhaseID, xLstItemId69, xLst, xSTID9);
            }
            catch { return false; }
        }

    }
}
