/*
 * Keeps task rows in the database and in memory in step for one phase (xPhaseID), through a family
 * of update methods that all run the same three stages in a fixed order. First a DBUL_ call writes
 * the caller's tasks. Then a reload call (a DL_A_Tasks.NonLin_ query or a DBDL_ method) reads the
 * affected rows back on the same connection. Last, an MTUL_ call applies that reloaded list, not
 * the caller's list, to memory. A false from the write stops the method before the later stages,
 * and any exception in any stage is caught and returned as false. The methods differ only in
 * scope: a period argument (xDate, xMonth or none), and whether item and workflow ids come as one
 * string, a List<string>, or not at all.
 */
using CQBClasses;

using System.Collections.Generic;
using System.Data.SqlClient;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// The caller's xLstNew reaches only the database write; the memory step gets _LstNew, so
        /// memory ends up with the rows as the database returns them rather than as they were sent.
        /// </summary>
        private static bool UL_DPR_Day_STID9_SI_MWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemId9, 
            List<string> xLstWFID36, string xDate, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Returning here on false means no reload runs and memory is not touched, so a
                // failed write leaves the in-memory tasks as they were.
                if (!DBUL_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xLstNew, xSTID9))
                    return false;

                // The reload uses the same scope as the write above: xPhaseID, the one item id,
                // the workflow list, xDate and xSTID9.
                List<Task> _LstNew = DL_A_Tasks.NonLin_SI_MWF_Date_STId(
                    DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTID9, "");

                return MTUL_Day_STID9_SI_MWF(
                    xPhaseID, xItemId9, xLstWFID36, xDate, _LstNew, xSTID9);
            }
            catch
            {
                // Exceptions from the write, the reload or the memory step all end here, and their
                // type and message are dropped. Nothing in this method reverses a database write
                // that already ran before a later stage threw.
                return false;
            }
        }

        /// <summary>
        /// Same write, reload and apply sequence, scoped by one item id and xDate, with no workflow
        /// argument passed to any stage.
        /// </summary>
        private static bool UL_DPR_Day_STID9_SI_AllWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemId9, 
            string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_SI_AWF_Date_STId(
                    DBConn, xPhaseID, xItemId9, xDate, xSTID9, "");

                // In this call xDate comes before xItemId9. Both are strings, so the compiler
                // would not catch the two being swapped while editing.
                return MTUL_Day_STID9_SI_AllWF(
                    xPhaseID, xDate, xItemId9, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item ids arrive as a list and the workflow as a single id. This method passes the same
        /// list object to all three stages and does not change it itself.
        /// </summary>
        private static bool UL_DPR_Day_STID9_MI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, List<string> xLstItemId69, 
            string xWFID36, string xDate, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xLstNew, xSTID9))
                    return false;

                // An empty reload result is still handed on as is; what memory does with an empty
                // list is decided by MTUL_Day_STID9_MI_SWF.
                List<Task> _LstNew = DL_A_Tasks.NonLin_MI_SWF_Date_STId(
                    DBConn, xPhaseID, xLstItemId69, xWFID36, xDate, xSTID9, "");

                return MTUL_Day_STID9_MI_SWF(
                    xPhaseID, xLstItemId69, xWFID36, xDate, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Both the item and workflow filters are lists here. The write receives xLstNew, while
        /// memory receives only the reloaded rows for these lists, xDate and xSTID9.
        /// </summary>
        private static bool UL_DPR_Day_STID9_MI_MWF(
            SqlConnection DBConn, 
            string xPhaseID, List<string> xLstItemId69, 
            List<string> xLstWFID36, string xDate, 			
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_MI_MWF_Date_STId(
                    DBConn, xPhaseID, xLstItemId69, xLstWFID36, xDate, xSTID9, "");

                return MTUL_Day_STID9_MI_MWF(
                    xPhaseID, xLstItemId69, xLstWFID36, xDate, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item ids come as a list and no workflow argument reaches any of the three stages; xDate
        /// and xSTID9 complete the scope.
        /// </summary>
        private static bool UL_DPR_Day_STID9_MI_AllWF(
            SqlConnection DBConn, 
            string xPhaseID, List<string> xLstItemId69, 
            string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Day_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xDate, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_MI_AWF_Date_STId(
                    DBConn, xPhaseID, xLstItemId69, xDate, xSTID9, "");

                // Memory is updated only after both the write and the reload have finished without
                // throwing; a reload exception skips this call.
                return MTUL_Day_STID9_MI_AllWF(
                    xPhaseID, xLstItemId69, xDate, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No item argument: the scope is xPhaseID, the single workflow id xWFID9, xDate and
        /// xSTID9, passed unchanged to the write and the reload.
        /// </summary>
        private static bool UL_DPR_Day_STID9_AllI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, string xWFID9, 
            string xDate, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID9, xDate, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_AI_SWF_Date_STId(
                    DBConn, xPhaseID, xWFID9, xDate, xSTID9, "");

                return MTUL_Day_STID9_AllI_SWF(
                    xPhaseID, xWFID9, xDate, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The workflow list is the only collection argument; the item scope is left out of all
        /// three stages.
        /// </summary>
        private static bool UL_DPR_Day_STID9_AllI_MWF(
            SqlConnection DBConn, 
            string xPhaseID, List<string> xLstWFID36, 
            string xDate, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Day_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_AI_MWF_Date_STId(
                    DBConn, xPhaseID, xLstWFID36, xDate, xSTID9, "");

                // The reloaded list replaces xLstNew for the memory step, as in every list variant
                // here.
                return MTUL_Day_STID9_AllI_MWF(
                    xPhaseID, xLstWFID36, xDate, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Smallest signature of the Day group: only the phase, date, new tasks and xSTID9 scope
        /// the stages.
        /// </summary>
        private static bool UL_DPR_Day_STID9_AllI_AllWF(
            SqlConnection DBConn, 
            string xPhaseID, string xDate, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Day_STID9_AllI_AllWF(DBConn, xPhaseID, xDate, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_AI_AWF_Date_STId(
                    DBConn, xPhaseID, xDate, xSTID9, "");

                return MTUL_Day_STID9_AllI_AllWF(
                    xPhaseID, xDate, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Phase-scoped Day variant: the caller passes no item or workflow arguments, only the
        /// phase, date, new tasks and xSTID9.
        /// </summary>
        private static bool UL_DPR_Day_STID9_Phase(
            SqlConnection DBConn, 
            string xPhaseID, 
            string xDate, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xLstNew, xSTID9))
                    return false;

                // This reload is the same NonLin_AI_AWF_Date_STId call, with the same arguments,
                // as in UL_DPR_Day_STID9_AllI_AllWF. The two methods differ only in their database
                // write and memory step.
                List<Task> _LstNew = DL_A_Tasks.NonLin_AI_AWF_Date_STId(
                    DBConn, xPhaseID, xDate, xSTID9, "");

                return MTUL_Day_STID9_Phase(
                    xPhaseID, xDate, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Month counterpart of the Day methods: xMonth takes the place of xDate in every stage,
        /// and the reload uses the NonLin_..._Month_STId queries.
        /// </summary>
        private static bool UL_DPR_Month_STID9_SI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemId9, 
            string xWFID36, string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_SI_SWF_Month_STId(
                    DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xSTID9, "");

                // Here xMonth comes before xItemId9 and xWFID36, while the multi-item Month calls
                // put the period after the ids. All of them are strings, so the compiler does not
                // check the order.
                return MTUL_Month_STID9_SI_SWF(
                    xPhaseID, xMonth, xItemId9, xWFID36, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item id, a list of workflow ids and xMonth define the scope for the write, the
        /// reload and the memory step alike.
        /// </summary>
        private static bool UL_DPR_Month_STID9_SI_MWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemId9, 
            List<string> xLstWFID36, string xMonth, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // Stopping on false keeps the reload and the memory step from running after a
                // write that did not succeed.
                if (!DBUL_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_SI_MWF_Month_STId(
                    DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth, xSTID9, "");

                return MTUL_Month_STID9_SI_MWF(
                    xPhaseID, xItemId9, xLstWFID36, xMonth, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Single item and no workflow argument, scoped by xMonth.
        /// </summary>
        private static bool UL_DPR_Month_STID9_SI_AllWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemId9, 
            string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_SI_AWF_Month_STId(
                    DBConn, xPhaseID, xItemId9, xMonth, xSTID9, "");

                // As in the SI_SWF Month call, xMonth comes before xItemId9 here; both are
                // strings.
                return MTUL_Month_STID9_SI_AllWF(
                    xPhaseID, xMonth, xItemId9, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item ids arrive as a list, with a single workflow id and xMonth.
        /// </summary>
        private static bool UL_DPR_Month_STID9_MI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, List<string> xLstItemId69, 
            string xWFID36, string xMonth, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_MI_SWF_Month_STId(
                    DBConn, xPhaseID, xLstItemId69, xWFID36, xMonth, xSTID9, "");

                // The period comes last in this call, after the item list and the workflow id.
                return MTUL_Month_STID9_MI_SWF(
                    xPhaseID, xLstItemId69, xWFID36, xMonth, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Both filters are lists; the reload is NonLin_MI_MWF_Month_STId with the same scope as
        /// the write.
        /// </summary>
        private static bool UL_DPR_Month_STID9_MI_MWF(
            SqlConnection DBConn, 
            string xPhaseID, List<string> xLstItemId69, 
            List<string> xLstWFID36, string xMonth, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_MI_MWF_Month_STId(
                    DBConn, xPhaseID, xLstItemId69, xLstWFID36, xMonth, xSTID9, "");

                return MTUL_Month_STID9_MI_MWF(
                    xPhaseID, xLstItemId69, xLstWFID36, xMonth, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item list with no workflow argument, scoped by xMonth and xSTID9.
        /// </summary>
        private static bool UL_DPR_Month_STID9_MI_AllWF(
            SqlConnection DBConn, 
            string xPhaseID, List<string> xLstItemId69, 
            string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_MI_AWF_Month_STId(
                    DBConn, xPhaseID, xLstItemId69, xMonth, xSTID9, "");

                return MTUL_Month_STID9_MI_AllWF(
                    xPhaseID, xLstItemId69, xMonth, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The single workflow id is named xWFID3 here and goes unchanged to all three stages;
        /// there is no item argument.
        /// </summary>
        private static bool UL_DPR_Month_STID9_AllI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, string xWFID3, 
            string xMonth, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_AI_SWF_Month_STId(
                    DBConn, xPhaseID, xWFID3, xMonth, xSTID9, "");

                return MTUL_Month_STID9_AllI_SWF(
                    xPhaseID, xWFID3, xMonth, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Workflow list only, no item scope, for the given month.
        /// </summary>
        private static bool UL_DPR_Month_STID9_AllI_MWF(
            SqlConnection DBConn, 
            string xPhaseID, 
            List<string> xLstWFID36, string xMonth, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_AI_MWF_Month_STId(
                    DBConn, xPhaseID, xLstWFID36, xMonth, xSTID9, "");

                return MTUL_Month_STID9_AllI_MWF(
                    xPhaseID, xLstWFID36, xMonth, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Scope is only the phase, month and xSTID9.
        /// </summary>
        private static bool UL_DPR_Month_STID9_AllI_AllWF(
            SqlConnection DBConn, 
            string xPhaseID, string xMonth, 
            List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_AllI_AllWF(DBConn, xPhaseID, xMonth, xLstNew, xSTID9))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.NonLin_AI_AWF_Month_STId(
                    DBConn, xPhaseID, xMonth, xSTID9, "");

                return MTUL_Month_STID9_AllI_AllWF(
                    xPhaseID, xMonth, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Phase-scoped Month variant, with no item or workflow arguments from the caller.
        /// </summary>
        private static bool UL_DPR_Month_STID9_Phase(
            SqlConnection DBConn, 
            string xPhaseID, 
            string xMonth, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (!DBUL_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xLstNew, xSTID9))
                    return false;

                // The same reload call and arguments as UL_DPR_Month_STID9_AllI_AllWF; only the
                // write and the memory step differ between the two.
                List<Task> _LstNew = DL_A_Tasks.NonLin_AI_AWF_Month_STId(
                    DBConn, xPhaseID, xMonth, xSTID9, "");

                return MTUL_Month_STID9_Phase(
                    xPhaseID, xMonth, _LstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Plan variants take no date or month and reload through unqualified DBDL_Plan_ methods
        /// instead of DL_A_Tasks. The memory step MTUL_STID3_SI_SWF is also used by
        /// UL_DPR_STID3_SI_SWF, so a change to it affects both paths.
        /// </summary>
        private static bool UL_Plan_STID3_SI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemId69, 
            string xWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID36, xLstNew, xSTID3))
                    return false;

                // The reload does not take xLstNew; it selects by phase, item, workflow and xSTID3
                // only, and that result is what memory receives.
                List<Task> _LstNew = DBDL_Plan_STID3_SI_SWF(
                    DBConn, xPhaseID, xItemId69, xWFID36, xSTID3);

                return MTUL_STID3_SI_SWF(
                    xPhaseID, xItemId69, xWFID36, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item id and a workflow list. The memory update goes through MTUL_STID3_SI_MWF, the
        /// same step used by UL_DPR_STID3_SI_MWF.
        /// </summary>
        private static bool UL_Plan_STID3_SI_MWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemID69, 
            List<string> xLstWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID69, xLstWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DBDL_Plan_STID3_SI_MWF(
                    DBConn, xPhaseID, xItemID69, xLstWFID36, xSTID3);

                return MTUL_STID3_SI_MWF(
                    xPhaseID, xItemID69, xLstWFID36, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Single item with no workflow argument. The memory step is shared with
        /// UL_DPR_STID3_SI_AllWF.
        /// </summary>
        private static bool UL_Plan_STID3_SI_AllWF(
            SqlConnection DBConn, string xPhaseID, 
            string xItemId69, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId69, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DBDL_Plan_STID3_SI_AllWF(
                    DBConn, xPhaseID, xItemId69, xSTID3);

                return MTUL_STID3_SI_AllWF(
                    xPhaseID, xItemId69, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item list with one workflow id. MTUL_STID3_MI_SWF is also reached from
        /// UL_DPR_STID3_MI_SWF.
        /// </summary>
        private static bool UL_Plan_STID3_MI_SWF(
            SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemId69, string xWFID36, List<Task> xLstNew, 
            string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DBDL_Plan_STID3_MI_SWF(
                    DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3);

                return MTUL_STID3_MI_SWF(
                    xPhaseID, xLstItemId69, xWFID36, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Both filters are lists; the write, the reload and the memory step all receive the same
        /// two list objects.
        /// </summary>
        private static bool UL_Plan_STID3_MI_MWF(
            SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemId69, List<string> xLstWFID36, 
            List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DBDL_Plan_STID3_MI_MWF(
                    DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3);

                return MTUL_STID3_MI_MWF(
                    xPhaseID, xLstItemId69, xLstWFID36, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item list with no workflow argument, reloaded through DBDL_Plan_STID3_MI_AllWF.
        /// </summary>
        private static bool UL_Plan_STID3_MI_AllWF(
            SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemId69, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DBDL_Plan_STID3_MI_AllWF(
                    DBConn, xPhaseID, xLstItemId69, xSTID3);

                return MTUL_STID3_MI_AllWF(
                    xPhaseID, xLstItemId69, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No item argument, one workflow id. The memory step is shared with UL_DPR_STID3_AllI_SWF,
        /// although that method calls its id xWFID9.
        /// </summary>
        private static bool UL_Plan_STID3_AllI_SWF(
            SqlConnection DBConn, string xPhaseID, 
            string xWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DBDL_Plan_STID3_AllI_SWF(
                    DBConn, xPhaseID, xWFID36, xSTID3);

                return MTUL_STID3_AllI_SWF(
                    xPhaseID, xWFID36, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Workflow list only. The reload and memory step see the same scope as the write.
        /// </summary>
        private static bool UL_Plan_STID3_AllI_MWF(
            SqlConnection DBConn, string xPhaseID,
            List<string> xLstWFID36, 
            List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DBDL_Plan_STID3_AllI_MWF(
                    DBConn, xPhaseID, xLstWFID36, xSTID3);

                return MTUL_STID3_AllI_MWF(
                    xPhaseID, xLstWFID36, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Scope is only the phase and xSTID3, so the reload returns whatever
        /// DBDL_Plan_STID3_AllI_AllWF selects for that pair.
        /// </summary>
        private static bool UL_Plan_STID3_AllI_AllWF(
            SqlConnection DBConn, string xPhaseID,
            List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DBDL_Plan_STID3_AllI_AllWF(
                    DBConn, xPhaseID, xSTID3);

                return MTUL_STID3_AllI_AllWF(
                    xPhaseID, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Single-task update. Like the list methods, the memory step receives the reloaded row,
        /// not the caller's xNew.
        /// </summary>
        private static bool UL_DPR_STID3_Single(
            SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID3)
        {
            try
            {
                // A false write skips both the reload by xNew.xID and the memory update.
                if (!DBUL_DPR_STID3_Single(DBConn, xPhaseID, xNew, xSTID3))
                    return false;

                // The reloaded row replaces xNew as passed in, so memory holds the values as
                // stored in the database. No reloaded row, or an exception, turns into false.
                List<Task> _New = DBDL_DPR_STID3_Single(DBConn, xPhaseID, xNew.xID, xSTID3);

                // Only the first reloaded row is applied; any further rows in _New are ignored.
                return MTUL_STID3_Single(
                    xPhaseID, _New[0], xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Period-free DPR update: there is no date argument, and the reload uses the
        /// NonLin_..._DateAll_STType queries with xSTID3. Memory goes through the same MTUL_STID3_
        /// step as the Plan variant of the same scope.
        /// </summary>
        private static bool UL_DPR_STID3_SI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemId9, 
            string xWFID36, List<Task> xLstNew, 
            string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_SI_SWF(
                    DBConn, xPhaseID, xItemId9, xWFID36, xLstNew, xSTID3))
                    return false;

                // Compared with the Plan path, only this reload differs: DL_A_Tasks is queried
                // instead of a DBDL_Plan_ method, with the same phase, item, workflow and xSTID3.
                List<Task> _LstNew = 
                    DL_A_Tasks.NonLin_SI_SWF_DateAll_STType(
                    DBConn, xPhaseID, xItemId9, xWFID36, xSTID3, "");

                return MTUL_STID3_SI_SWF(
                    xPhaseID, 
                    xItemId9, xWFID36, _LstNew, 
                    xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item id and a workflow list, with no period. The memory step is shared with
        /// UL_Plan_STID3_SI_MWF.
        /// </summary>
        private static bool UL_DPR_STID3_SI_MWF(
            SqlConnection DBConn, string xPhaseID, string xItemId9, 
            List<string> xLstWFID36, 
            List<Task> xLstNew, 
            string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_SI_MWF(
                    DBConn, xPhaseID, xItemId9, xLstWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = 
                    DL_A_Tasks.NonLin_SI_MWF_DateAll_STType(
                    DBConn, xPhaseID, xItemId9, xLstWFID36, xSTID3, "");

                return MTUL_STID3_SI_MWF(
                    xPhaseID, xItemId9, xLstWFID36, 
                    _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Single item with no workflow argument. The reload is NonLin_SI_AWF_DateAll_STType.
        /// </summary>
        private static bool UL_DPR_STID3_SI_AllWF(
            SqlConnection DBConn, string xPhaseID, string xItemId9, 
            List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.
                    NonLin_SI_AWF_DateAll_STType(DBConn, xPhaseID, xItemId9, xSTID3, "");

                return MTUL_STID3_SI_AllWF(
                    xPhaseID, xItemId9, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item list with one workflow id. The write must succeed before the list is reloaded and
        /// applied.
        /// </summary>
        private static bool UL_DPR_STID3_MI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, List<string> xLstItemId69, string xWFID36, 
            List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_MI_SWF(
                    DBConn, xPhaseID, xLstItemId69, xWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.
                    NonLin_MI_SWF_DateAll_STType(
                    DBConn, xPhaseID, xLstItemId69, xWFID36, xSTID3, "");

                return MTUL_STID3_MI_SWF(
                    xPhaseID, xLstItemId69, xWFID36, 
                    _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Both filters are lists. This method passes them on unchanged and does not copy them.
        /// </summary>
        private static bool UL_DPR_STID3_MI_MWF(
            SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemId69, List<string> xLstWFID36, 						
            List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_MI_MWF(
                    DBConn, xPhaseID, xLstItemId69, xLstWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.
                    NonLin_MI_MWF_DateAll_STType(
                    DBConn, xPhaseID, xLstItemId69, xLstWFID36, xSTID3, "");

                return MTUL_STID3_MI_MWF(
                    xPhaseID, xLstItemId69, xLstWFID36, 
                    _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Item list with no workflow argument. The memory step is shared with
        /// UL_Plan_STID3_MI_AllWF.
        /// </summary>
        private static bool UL_DPR_STID3_MI_AllWF(
            SqlConnection DBConn, string xPhaseID, 
            List<string> xLstItemId69, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemId69, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.
                    NonLin_MI_AWF_DateAll_STType(
                    DBConn, xPhaseID, xLstItemId69, xSTID3, "");

                return MTUL_STID3_MI_AllWF(
                    xPhaseID, xLstItemId69, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No item argument. The single workflow id is named xWFID9 here, though the matching Plan
        /// method names it xWFID36.
        /// </summary>
        private static bool UL_DPR_STID3_AllI_SWF(
            SqlConnection DBConn, string xPhaseID, string xWFID9, 
            List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew =
                    DL_A_Tasks.NonLin_AI_SWF_DateAll_STType(
                    DBConn, xPhaseID, xWFID9, xSTID3, "");

                return MTUL_STID3_AllI_SWF(
                    xPhaseID, xWFID9, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Workflow list only. The reload NonLin_AI_MWF_DateAll_STType has the same scope as the
        /// write.
        /// </summary>
        private static bool UL_DPR_STID3_AllI_MWF(
            SqlConnection DBConn, string xPhaseID, 
            List<string> xLstWFID36, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_AllI_MWF(
                    DBConn, xPhaseID, xLstWFID36, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DL_A_Tasks
                    .NonLin_AI_MWF_DateAll_STType(
                    DBConn, xPhaseID, xLstWFID36, xSTID3, "");

                return MTUL_STID3_AllI_MWF(
                    xPhaseID, xLstWFID36, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Scope is only the phase and xSTID3. Any exception in the three stages ends in the catch
        /// below as false.
        /// </summary>
        private static bool UL_DPR_STID3_AllI_AllWF(
            SqlConnection DBConn, string xPhaseID, 
            List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_STID3_AllI_AllWF(DBConn, xPhaseID, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = DL_A_Tasks.
                    NonLin_AI_AWF_DateAll_STType(
                    DBConn, xPhaseID, xSTID3, "");

                return MTUL_STID3_AllI_AllWF(
                    xPhaseID, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Day-scoped STID3 update: the reload NonLin_SI_SWF_Date_STType is filtered by xDate, and
        /// memory goes through MTUL_Day_STID3_SI_SWF rather than the shared MTUL_STID3_SI_SWF.
        /// </summary>
        private static bool UL_DPR_Day_STID3_SI_SWF(
            SqlConnection DBConn, 
            string xPhaseID, string xItemId9, string xWFID36, 
            string xDate, List<Task> xLstNew, string xSTID3)
        {
            try
            {
                if (!DBUL_DPR_Day_STID3_SI_SWF(
                    DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLstNew, xSTID3))
                    return false;

                List<Task> _LstNew = 
                    DL_A_Tasks.NonLin_SI_SWF_Date_STType(
                    DBConn, xPhaseID, xItemId9, xWFID36, 
                    xDate, xSTID3, "");

                // xDate comes before xItemId9 and xWFID36 in this call. All are strings, so a
                // swapped order would still compile.
                return MTUL_Day_STID3_SI_SWF(
                    xPhaseID, xDate, xItemId9, xWFID36, _LstNew, xSTID3);
            }
            catch
            {
                return false;
            }
        }
    }
}
