/*
 * Every method runs the same three steps in a fixed order, for a given DPR or Plan scope. First a
 * DBUL_ call gets the connection and the new tasks. Then a fresh list for the same scope is read
 * back through DL_A_Tasks or a DBDL_ helper, and that reread list goes to an MTUL_ call. The
 * reread comes after the DBUL_ step, so the MTUL_ step works from what the database returns after
 * it, not from the caller's xLstNew. Scopes vary by day, month or STID9, by one item, an item list
 * or all items, and by one workflow, a workflow list or all workflows, with LinOrNonLin and
 * whole-phase variants. A method returns true only when both DBUL_ and MTUL_ report true; a false
 * from either, or an exception in any step, gives false, so callers cannot tell which step failed.
 */
using CQCoreX;
using CQBClasses;
using System.Data.SqlClient;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace DaldaDex {
    public partial class MultiTasks {

        /// <summary>
        /// Day scope for a list of items and one workflow. The DB step gets xLstNew, then tasks for
        /// the same phase, items, workflow and xDate are reread with MI_SWF_Date_CHAll and passed
        /// to MTUL_Day_MI_SWF.
        /// </summary>
        private static bool UL_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xDate, List<Task> xLstNew) {
            try {

                // Returning here means nothing is reread and the MTUL_ step never runs when the
                // database step reports failure.
                if (!DBUL_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xLstNew)) {
                    return false;
                }
                // The reread follows the write so the list carries whatever state the DB step
                // left; the caller's xLstNew is not what the MTUL_ step receives.
                List<Task> xLstTask = DL_A_Tasks.MI_SWF_Date_CHAll(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, "");
                // The MTUL_ step gets the same scope values as the reread, but in the order phase,
                // date, items, workflow rather than the reread's phase, items, workflow, date.
                if (!MTUL_Day_MI_SWF(xPhaseID, xDate, xLstItemId69, xWFID36, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                // Any exception from the write, the reread or the MTUL_ step ends here, so a
                // thrown error and a reported false look the same to the caller. If the DB step
                // had already succeeded, nothing in this method reverses it.
                return false;
            }
        }

        /// <summary>
        /// Same three steps as the single-workflow day method, but with a list of workflow IDs.
        /// xLstWFID36 reaches all three calls unchanged, so the write, the MI_MWF_Date_CHAll reread
        /// and the MTUL_ step cover one and the same set of workflows.
        /// </summary>
        private static bool UL_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xDate, List<Task> xLstNew) {
            try {

                if (!DBUL_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.MI_MWF_Date_CHAll(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, "");
                if (!MTUL_Day_MI_MWF(xPhaseID, xDate, xLstItemId69, xLstWFID36, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// All-workflow day variant for a list of items. There is no workflow argument, and the
        /// reread uses MI_AWF_Day_CHAll, so MTUL_Day_MI_AllWF receives every task that query
        /// returns for those items on xDate.
        /// </summary>
        private static bool UL_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xDate, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.MI_AWF_Day_CHAll(DBConn, xPhaseID, xLstItemId69, xDate, "");
                if (!MTUL_Day_MI_AllWF(xPhaseID, xDate, xLstItemId69, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// All-items variant for one workflow passed as xWFID3. The same value goes to the DB step,
        /// the AI_SWF_Date_CHAll reread and MTUL_Day_AllI_SWF.
        /// </summary>
        private static bool UL_DPR_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.AI_SWF_Date_CHAll(DBConn, xPhaseID, xWFID3, xDate, "");
                if (!MTUL_Day_AllI_SWF(xPhaseID, xDate, xWFID3, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// All items, a workflow list and one day. The AI_MWF_Date_CHAll reread is scoped only by
        /// phase, workflow list and date, and the method does not check for an empty list.
        /// </summary>
        private static bool UL_DPR_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.AI_MWF_Date_CHAll(DBConn, xPhaseID, xLstWFID36, xDate, "");
                if (!MTUL_Day_AllI_MWF(xPhaseID, xDate, xLstWFID36, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }



        /// <summary>
        /// Only phase and date narrow this day upload: the DB step, the AI_AWF_Day_CHAll reread and
        /// MTUL_Day_AllI_AllWF take no item or workflow argument.
        /// </summary>
        private static bool UL_DPR_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate, xLstNew)) {
                    return false;
                }
                // This reread uses the same call and arguments as the one in UL_DPR_Day_Phase, so
                // both methods build their MTUL_ input the same way.
                List<Task> xLstTask = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, xPhaseID, xDate, "");

                if (!MTUL_Day_AllI_AllWF(xPhaseID, xDate, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }



        /// <summary>
        /// xLinOrNonLin is passed through to all three steps without being checked here. Unlike the
        /// item and workflow variants, the reread goes through DBDL_DPR_Day_LinOrNonLin in this
        /// class rather than DL_A_Tasks.
        /// </summary>
        private static bool UL_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin);
                if (!MTUL_Day_LinOrNonLin(xPhaseID, xDate, xLinOrNonLin, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }



        /// <summary>
        /// xDel reaches only the DB step. The reread and MTUL_Day_Phase do not see it and work from
        /// the reread list whatever its value.
        /// </summary>
        private static bool UL_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLstNew, bool xDel) {
            try {
                if (!DBUL_DPR_Day_Phase(DBConn, xPhaseID, xDate, xLstNew, xDel)) {
                    return false;
                }
                // Reread with the same all-items, all-workflows day query that
                // UL_DPR_Day_AllI_AllWF uses.
                List<Task> xLstTask = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, xPhaseID, xDate, "");
                if (!MTUL_Day_Phase(xPhaseID, xDate, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }


        /// <summary>
        /// Month counterpart for one item and one workflow. xMonth takes the place of a date in
        /// every step, and the DB step, SI_SWF_Month_CHAll and MTUL_Month_SI_SWF all get the same
        /// xItemId9 and xWFID36.
        /// </summary>
        private static bool UL_DPR_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xLstNew)) {
                    return false;
                }

                // If this reread throws, the DB write above has already run, yet the catch still
                // returns false.
                List<Task> xLstTask = DL_A_Tasks.SI_SWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, "");
                if (!MTUL_Month_SI_SWF(xPhaseID, xMonth, xItemId9, xWFID36, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// One item with a list of workflows for a month. The list is handed unchanged to the DB
        /// step, SI_MWF_Month_CHAll and MTUL_Month_SI_MWF.
        /// </summary>
        private static bool UL_DPR_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.SI_MWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, "");
                if (!MTUL_Month_SI_MWF(xPhaseID, xMonth, xItemId9, xLstWFID36, xLstTask)) {
                    return false;
                }
                return true;
            }

            catch {
                return false;
            }
        }

        /// <summary>
        /// One item across all workflows for a month. No workflow filter is passed, so the
        /// SI_AWF_Month_CHAll reread spans every workflow that query returns for the item.
        /// </summary>
        private static bool UL_DPR_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.SI_AWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xMonth, "");
                if (!MTUL_Month_SI_AllWF(xPhaseID, xMonth, xItemId9, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Month version of the item-list, single-workflow upload. Apart from xMonth and the Month_
        /// calls, it mirrors UL_DPR_Day_MI_SWF step for step.
        /// </summary>
        private static bool UL_DPR_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, string xMonth, List<Task> xLstNew) {
            try {

                if (!DBUL_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.MI_SWF_Month_CHAll(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, "");
                if (!MTUL_Month_MI_SWF(xPhaseID, xMonth, xLstItemId69, xWFID36, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Item list and workflow list for one month. Both lists go to all three steps; an empty
        /// list is not checked here, and how it is handled rests with the called methods.
        /// </summary>
        private static bool UL_DPR_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, string xMonth, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.MI_MWF_Month_CHAll(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, "");
                if (!MTUL_Month_MI_MWF(xPhaseID, xMonth, xLstItemId69, xLstWFID36, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Item list, all workflows and one month. The reread uses MI_AWF_Month_CHAll, and
        /// MTUL_Month_MI_AllWF gets the items and month but no workflow argument.
        /// </summary>
        private static bool UL_DPR_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xMonth, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.MI_AWF_Month_CHAll(DBConn, xPhaseID, xLstItemId69, xMonth, "");
                if (!MTUL_Month_MI_AllWF(xPhaseID, xMonth, xLstItemId69, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// All items with one workflow for a month. The workflow value, named xWFID3 here, is
        /// passed as it is to all three steps.
        /// </summary>
        private static bool UL_DPR_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<Task> xLstNew) {

            try {
                if (!DBUL_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.AI_SWF_Month_CHAll(DBConn, xPhaseID, xWFID3, xMonth, "");
                if (!MTUL_Month_AllI_SWF(xPhaseID, xMonth, xWFID3, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// All items, a workflow list and one month. It mirrors UL_DPR_Day_AllI_MWF with xMonth and
        /// the Month_ calls in place of the day ones.
        /// </summary>
        private static bool UL_DPR_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.AI_MWF_Month_CHAll(DBConn, xPhaseID, xLstWFID36, xMonth, "");
                if (!MTUL_Month_AllI_MWF(xPhaseID, xMonth, xLstWFID36, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Month scope narrowed only by phase. Its AI_AWF_Month_CHAll reread is the same call
        /// UL_DPR_Month_Phase makes.
        /// </summary>
        private static bool UL_DPR_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.AI_AWF_Month_CHAll(DBConn, xPhaseID, xMonth, "");
                if (!MTUL_Month_AllI_AllWF(xPhaseID, xMonth, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Month counterpart of the LinOrNonLin day upload. It reads back through
        /// DBDL_DPR_Month_LinOrNonLin with the same xLinOrNonLin value the DB step got.
        /// </summary>
        private static bool UL_DPR_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xMonth, string xLinOrNonLin, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin);
                if (!MTUL_Month_LinOrNonLin(xPhaseID, xMonth, xLinOrNonLin, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }


        /// <summary>
        /// Unlike the day phase method, this one has no xDel flag; DBUL_DPR_Month_Phase gets only
        /// the phase, month and new tasks.
        /// </summary>
        private static bool UL_DPR_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLstNew) {
            try {
                if (!DBUL_DPR_Month_Phase(DBConn, xPhaseID, xMonth, xLstNew)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.AI_AWF_Month_CHAll(DBConn, xPhaseID, xMonth, "");
                if (!MTUL_Month_Phase(xPhaseID, xMonth, xLstTask)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }



        /// <summary>
        /// Plan upload of one task for an STID9. The DB step takes the single xNew, and the reread
        /// is keyed by xNew.xID, so a null xNew throws at the latest there and the catch returns
        /// false. The reread list goes to MTUL_STID9_Phase, the same step the phase-wide plan
        /// method uses.
        /// </summary>
        private static bool UL_Plan_STID9_Single(SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_Single(DBConn, xPhaseID, xNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_Single(DBConn, xPhaseID, xNew.xID, xSTID9);
                if (!MTUL_STID9_Phase(xPhaseID, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }

            catch {
                return false;
            }
        }

        /// <summary>
        /// Plan uploads keyed by STID9 reread only through DBDL_Plan_ helpers in this class and
        /// take no date or month. Here one item and one workflow narrow the write, the reread and
        /// MTUL_STID9_SI_SWF.
        /// </summary>
        private static bool UL_Plan_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xSTID9);
                if (!MTUL_STID9_SI_SWF(xPhaseID, xItemId69, xWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// One item, several workflows and one STID9. xSTID9 is the last argument of every call,
        /// and phase, item and workflow list are the only other scope values.
        /// </summary>
        private static bool UL_Plan_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID9);
                if (!MTUL_STID9_SI_MWF(xPhaseID, xItemID69, xLstWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }

            catch {
                return false;
            }
        }

        /// <summary>
        /// One item across all workflows. DBDL_Plan_STID9_SI_AllWF rereads without a workflow
        /// filter, and MTUL_STID9_SI_AllWF gets the item, the reread list and STID9.
        /// </summary>
        private static bool UL_Plan_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId69, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId69, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId69, xSTID9);
                if (!MTUL_STID9_SI_AllWF(xPhaseID, xItemId69, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Item list with one workflow under an STID9. It mirrors the single-item plan method with
        /// a list in place of xItemId69.
        /// </summary>
        private static bool UL_Plan_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew, string xSTID9) {
            try {

                if (!DBUL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9);
                if (!MTUL_STID9_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// An item list and a workflow list both scope this plan upload. The same list instances go
        /// to all three calls, so any change a callee makes to them is seen by the later calls.
        /// </summary>
        private static bool UL_Plan_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9);
                if (!MTUL_STID9_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Item list across all workflows under an STID9. The DBDL_ reread and the MTUL_ step take
        /// no workflow argument.
        /// </summary>
        private static bool UL_Plan_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xSTID9);
                if (!MTUL_STID9_MI_AllWF(xPhaseID, xLstItemId69, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// All items with one workflow under an STID9. The workflow value is the only filter
        /// besides phase and STID9 in the reread.
        /// </summary>
        private static bool UL_Plan_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID36, xSTID9);
                if (!MTUL_STID9_AllI_SWF(xPhaseID, xWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }

            catch {
                return false;
            }
        }

        /// <summary>
        /// All items with a workflow list under an STID9. The list is handed unchanged to DBUL_,
        /// DBDL_ and MTUL_ in that order.
        /// </summary>
        private static bool UL_Plan_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTID9);
                if (!MTUL_STID9_AllI_MWF(xPhaseID, xLstWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }

            catch {
                return false;
            }
        }

        /// <summary>
        /// Plan scope narrowed only by phase and STID9. The list is reread through
        /// DBDL_Plan_STID9_AllI_AllWF and passed to MTUL_STID9_AllI_AllWF.
        /// </summary>
        private static bool UL_Plan_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTID9);
                if (!MTUL_STID9_AllI_AllWF(xPhaseID, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Phase-wide plan upload for an STID9. It shares MTUL_STID9_Phase with
        /// UL_Plan_STID9_Single but rereads through its own DBDL_Plan_STID9_Phase.
        /// </summary>
        private static bool UL_Plan_STID9_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_Plan_STID9_Phase(DBConn, xPhaseID, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DBDL_Plan_STID9_Phase(DBConn, xPhaseID, xSTID9);
                if (!MTUL_STID9_Phase(xPhaseID, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }


        /// <summary>
        /// Unlike every other method here, this one does not keep the DBDL_DPR_STID9_Single result,
        /// and MTUL_STID9_Single gets the caller's xNew instead of a reread list. The read still
        /// runs after the write, and an exception from it still makes the method return false.
        /// </summary>
        private static bool UL_DPR_STID9_Single(SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_Single(DBConn, xPhaseID, xNew, xSTID9)) {
                    return false;
                }
                // The returned value is dropped, so only the call's effects and any exception it
                // throws shape the outcome.
                DBDL_DPR_STID9_Single(DBConn, xPhaseID, xNew.xID, xSTID9);
                if (!MTUL_STID9_Single(xPhaseID, xNew, xSTID9)) {
                    return false;
                }
                return true;
            }

            catch {
                return false;
            }
        }

        /// <summary>
        /// DPR uploads by STID9 reread through the DL_A_Tasks NonLin_..._DateAll_STId queries,
        /// which take no date or month argument. Here one item and one workflow narrow all three
        /// steps.
        /// </summary>
        private static bool UL_DPR_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_SI_SWF_DateAll_STId(DBConn, xPhaseID, xItemId9, xWFID36, xSTID9, "");
                if (!MTUL_STID9_SI_SWF(xPhaseID, xItemId9, xWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// One item, a workflow list and one STID9. The list is reread through
        /// NonLin_SI_MWF_DateAll_STId and passed to MTUL_STID9_SI_MWF.
        /// </summary>
        private static bool UL_DPR_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_SI_MWF_DateAll_STId(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTID9, "");
                if (!MTUL_STID9_SI_MWF(xPhaseID, xItemId9, xLstWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// One item across all workflows under an STID9. No workflow argument reaches any of the
        /// three steps.
        /// </summary>
        private static bool UL_DPR_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_SI_AWF_DateAll_STId(DBConn, xPhaseID, xItemId9, xSTID9, "");
                if (!MTUL_STID9_SI_AllWF(xPhaseID, xItemId9, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Item list with one workflow under an STID9. The list passes unchanged to the DB step,
        /// the NonLin_MI_SWF_DateAll_STId reread and MTUL_STID9_MI_SWF.
        /// </summary>
        private static bool UL_DPR_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_MI_SWF_DateAll_STId(DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID9, "");
                if (!MTUL_STID9_MI_SWF(xPhaseID, xLstItemId69, xWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Item list and workflow list under an STID9. Neither list is checked for null or empty
        /// before the calls.
        /// </summary>
        private static bool UL_DPR_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_MI_MWF_DateAll_STId(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID9, "");
                if (!MTUL_STID9_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Item list across all workflows under an STID9. The reread is NonLin_MI_AWF_DateAll_STId.
        /// </summary>
        private static bool UL_DPR_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_MI_AWF_DateAll_STId(DBConn, xPhaseID, xLstItemId69, xSTID9, "");
                if (!MTUL_STID9_MI_AllWF(xPhaseID, xLstItemId69, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// All items with one workflow, named xWFID9 here, under an STID9. The same value goes to
        /// all three steps.
        /// </summary>
        private static bool UL_DPR_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID9, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_AI_SWF_DateAll_STId(DBConn, xPhaseID, xWFID9, xSTID9, "");
                if (!MTUL_STID9_AllI_SWF(xPhaseID, xWFID9, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// All items with a workflow list, named xLstWFID6 here, under an STID9. It is reread
        /// through NonLin_AI_MWF_DateAll_STId.
        /// </summary>
        private static bool UL_DPR_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID6, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID6, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_AI_MWF_DateAll_STId(DBConn, xPhaseID, xLstWFID6, xSTID9, "");
                if (!MTUL_STID9_AllI_MWF(xPhaseID, xLstWFID6, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }


        /// <summary>
        /// Phase and STID9 only. Its NonLin_AI_AWF_DateAll_STId reread is the same call
        /// UL_DPR_STID9_Phase makes.
        /// </summary>
        private static bool UL_DPR_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_STID9_AllI_AllWF(DBConn, xPhaseID, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(DBConn, xPhaseID, xSTID9, "");
                if (!MTUL_STID9_AllI_AllWF(xPhaseID, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Phase-wide DPR upload by STID9. The write goes through DBUL_DPR_STID9_Phase, but the
        /// reread has the same scope as the all-items, all-workflows STID9 variant.
        /// </summary>
        private static bool UL_DPR_STID9_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9) {
            try {

                if (!DBUL_DPR_STID9_Phase(DBConn, xPhaseID, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(DBConn, xPhaseID, xSTID9, "");

                if (!MTUL_STID9_Phase(xPhaseID, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Combines a day with an STID9. xDate and xSTID9 both reach the DB step, the
        /// NonLin_SI_SWF_Date_STId reread and MTUL_Day_STID9_SI_SWF, which takes the date second
        /// and the STID9 last.
        /// </summary>
        private static bool UL_DPR_Day_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<Task> xLstNew, string xSTID9) {
            try {
                if (!DBUL_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLstNew, xSTID9)) {
                    return false;
                }
                List<Task> xLstTask = DL_A_Tasks.NonLin_SI_SWF_Date_STId(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xSTID9, "");
                if (!MTUL_Day_STID9_SI_SWF(xPhaseID, xDate, xItemId9, xWFID36, xLstTask, xSTID9)) {
                    return false;
                }
                return true;
            }
            catch {
                return false;
            }
        }


    }
}
