/*
 * Routes task uploads (UL_) and task downloads (DL_) for a phase to one of two families of
 * MultiTasks methods, chosen by the first three characters of the phase ID: "101" selects the
 * UL_Plan_/DL_Plan_ methods, and anything else selects the UL_DPR_/DL_DPR_ methods. Once an
 * upload's write step has finished, it calls the matching Tasks.Refresh_ method with the same
 * scope arguments and null in place of the connection, so the refresh always comes after the
 * write. Day and month scoped calls have only a DPR path. For a "101" phase, those uploads return
 * false and those downloads return an empty list without calling any writer or reader. Every
 * method catches all exceptions and reports them as false or as an empty list, so no exception
 * reaches the caller.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace DaldaDex
{
    public partial class MultiTasks
    {

        #region Public Function
        /// <summary>
        /// Uploads xLstNew for a single workflow ID across all items of the phase, then refreshes
        /// that same scope. The result true means only that no exception escaped; nothing returned
        /// by the Plan or DPR call is read. Example: xPhaseID "101500" takes the Plan branch and
        /// "102500" takes the DPR branch. A null ID, or one shorter than three characters, makes
        /// the prefix test throw, so the method returns false before any write or refresh runs.
        /// </summary>
        public static Boolean UL_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID9, List<CQBClasses.Task> xLstNew)
        {
            // Everything inside the try shares one catch: a throw from the prefix test, the write
            // or the refresh all end as false, and a throwing write means the refresh is never
            // reached.
            try
            {

                // Substring(0, 3) needs at least three characters. For "10" it throws
                // ArgumentOutOfRangeException, which the catch below turns into false.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    MultiTasks.UL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew);
                }
                else
                {
                    MultiTasks.UL_DPR_AllI_SWF(DBConn, xPhaseID, xWFID9, xLstNew);
                }

                // The refresh runs only after the write call has returned. It receives null rather
                // than DBConn, so the caller's open connection is not handed on to it.
                Tasks.Refresh_AllI_SWF(null, xPhaseID, xWFID9);

                return true;
            }
            catch
            {
                // The exception is discarded, so the caller cannot tell whether the failure came
                // from the prefix test, the write or the refresh.
                return false;
            }
        }
        /// <summary>
        /// Same flow as UL_AllI_SWF, but for a list of workflow IDs. The method name ends in MW
        /// while the callees end in MWF. The same xLstWFID36 instance goes to both the upload and
        /// Refresh_AllI_MWF, so both steps work on the same set of workflows. An empty list is
        /// passed through as is; what it means is decided by the callees.
        /// </summary>
        public static Boolean UL_AllI_MW(SqlConnection DBConn, String xPhaseID, List<String> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    MultiTasks.UL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew);
                }
                else
                {
                    MultiTasks.UL_DPR_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xLstNew);
                }

                // This refresh receives the same list object as the upload. If the upload changes
                // that list, the refresh sees the changed contents.
                Tasks.Refresh_AllI_MWF(null, xPhaseID, xLstWFID36);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uploads xLstNew for every workflow and item of the phase, then refreshes the whole
        /// phase-level scope by phase ID alone. As with its siblings, true only reports that
        /// nothing threw.
        /// </summary>
        public static Boolean UL_AllI_AllWF(SqlConnection DBConn, String xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    MultiTasks.UL_Plan_AllI_AllWF(DBConn, xPhaseID, xLstNew);
                }
                else
                {
                    MultiTasks.UL_DPR_AllI_AllWF(DBConn, xPhaseID, xLstNew);
                }

                // No workflow or item filter is passed, so the refresh covers everything this
                // phase ID selects in Tasks.
                Tasks.Refresh_AllI_AllWF(null, xPhaseID);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uploads the tasks for one xLinOrNonLin group of the phase. The value is forwarded
        /// untouched to both the upload and Refresh_LinOrNonLin, so any check on its allowed values
        /// happens in those callees, not here.
        /// </summary>
        public static Boolean UL_LinOrNonLin(SqlConnection DBConn, String xPhaseID, String xLinOrNonLin, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    MultiTasks.UL_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin, xLst);
                }
                else
                {
                    MultiTasks.UL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin, xLst);
                }

                Tasks.Refresh_LinOrNonLin(null, xPhaseID, xLinOrNonLin);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uploads the task list for an entire phase and then refreshes that phase. UL_All reuses
        /// UL_Plan_Phase and UL_DPR_Phase directly for each of its entries, instead of calling this
        /// method.
        /// </summary>
        public static Boolean UL_Phase(SqlConnection DBConn, String xPhaseID, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    MultiTasks.UL_Plan_Phase(DBConn, xPhaseID, xLst);
                }
                else
                {
                    MultiTasks.UL_DPR_Phase(DBConn, xPhaseID, xLst);
                }

                Tasks.Refresh_Phase(null, xPhaseID);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uploads several phases in one call. Each MultiTask entry supplies its own xPhaseID and
        /// xLstTask, and each entry is routed separately, so "101" and other phases can be mixed in
        /// one list. Example: with three entries, if the second throws, the first has already been
        /// written, the third is skipped, Refresh_All never runs, and the result is false. An empty
        /// list writes nothing but still runs Refresh_All and returns true. A null entry or a null
        /// xPhaseID throws and is reported as false.
        /// </summary>
        public static Boolean UL_All(SqlConnection dbConn, List<CQBClasses.MultiTask> xLst)
        {
            try
            {
                // Entries are processed in list order, and a throw stops the loop at that entry.
                for (Int32 a = 0; a < xLst.Count; a++)
                {
                    // The prefix is tested per entry. Each entry's xPhaseID needs at least three
                    // characters, or the whole batch stops here.
                    if (xLst[a].xPhaseID.Substring(0, 3) == "101")
                    {
                        MultiTasks.UL_Plan_Phase(dbConn, xLst[a].xPhaseID, xLst[a].xLstTask);
                    }
                    else
                    {
                        MultiTasks.UL_DPR_Phase(dbConn, xLst[a].xPhaseID, xLst[a].xLstTask);
                    }
                }

                // A single global refresh runs after all entries, rather than one refresh per
                // phase. It is reached only if every entry's upload returned without throwing.
                Tasks.Refresh_All(null);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for one item and one workflow on xDate. A "101" phase is refused with
        /// false before anything is written. Unlike the other day and month uploads, this one does
        /// not test the result of its DPR call, so only an exception keeps the refresh from
        /// running.
        /// </summary>
        public static Boolean UL_Day_SI_SWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xWFID36, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                // The day-scoped methods have no Plan counterpart. This early false is returned
                // without touching DBConn and without any refresh.
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                // The value returned by this call is not read. Control goes straight on to the
                // refresh unless the call throws.
                MultiTasks.UL_DPR_Day_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLst);

                // The refresh gets the same item, workflow and date as the upload, so it covers
                // exactly the slice that was just written.
                Tasks.Refresh_Day_SI_SWF(null, xPhaseID, xItemId9, xWFID36, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for one item across a list of workflows. A false from
        /// UL_DPR_Day_SI_MWF is passed back as false and the refresh is skipped. So true here means
        /// the DPR writer itself reported success and the refresh completed.
        /// </summary>
        public static Boolean UL_Day_SI_MWF(SqlConnection DBConn, String xPhaseID, String xItemID9, List<String> xLstWFID36, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                // Testing the writer's result keeps Refresh_Day_SI_MWF from running after a write
                // that reported failure.
                if (MultiTasks.UL_DPR_Day_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36, xDate);


                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for one item across all workflows on xDate. It follows the same
        /// pattern: refuse "101" phases, stop on a false writer result, then refresh the same item
        /// and date.
        /// </summary>
        public static Boolean UL_Day_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemID9, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Day_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_SI_AllWF(null, xPhaseID, xItemID9, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for a list of items within one workflow. The same xLstItemId9 list
        /// instance feeds both the writer and the refresh.
        /// </summary>
        public static Boolean UL_Day_MI_SWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemId9, String xWFID36, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Day_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xDate, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for a list of items crossed with a list of workflows. Both lists go
        /// unchanged to UL_DPR_Day_MI_MWF and then to Refresh_Day_MI_MWF.
        /// </summary>
        public static Boolean UL_Day_MI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemId9, List<String> xLstWFID36, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Day_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xDate, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for a list of items across all workflows. The refresh runs only when
        /// the writer returns true.
        /// </summary>
        public static Boolean UL_Day_MI_AllWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemId9, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Day_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xDate, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_MI_AllWF(null, xPhaseID, xLstItemId9, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for all items within one workflow. The workflow parameter here is
        /// named xWFID3 and is forwarded under that name to both the writer and the refresh.
        /// </summary>
        public static Boolean UL_Day_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID3, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Day_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_AllI_SWF(null, xPhaseID, xWFID3, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for all items across a list of workflows. It refreshes the same
        /// workflow list and date after a true writer result.
        /// </summary>
        public static Boolean UL_Day_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstWFID36, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Day_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_AllI_MWF(null, xPhaseID, xLstWFID36, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for everything in the phase on xDate. The refresh is keyed only by
        /// phase ID and date.
        /// </summary>
        public static Boolean UL_Day_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xDate, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Day_AllI_AllWF(DBConn, xPhaseID, xDate, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_AllI_AllWF(null, xPhaseID, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for one xLinOrNonLin group. The argument order differs between the two
        /// calls: the writer takes the date before the group, and the refresh takes the group
        /// before the date. Keep this in mind when editing either call, because both values are
        /// strings and a swap would still compile.
        /// </summary>
        public static Boolean UL_Day_LinOrNonLin(SqlConnection DBConn, String xPhaseID, String xDate, String xLinOrNonLin, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin, xLst) == false)
                {
                    return false;
                }

                // The group comes before the date here, the reverse of the writer call above.
                Tasks.Refresh_Day_LinOrNonLin(null, xPhaseID, xLinOrNonLin, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day-scoped upload for the whole phase. xDel is forwarded only to UL_DPR_Day_Phase; the
        /// refresh does not receive it, so it refreshes the phase and date the same way whichever
        /// value was passed.
        /// </summary>
        public static Boolean UL_Day_Phase(SqlConnection DBConn, String xPhaseID, String xDate, List<CQBClasses.Task> xLst, Boolean xDel)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                // Only the writer sees xDel. A false result skips the refresh and is returned to
                // the caller.
                if (MultiTasks.UL_DPR_Day_Phase(DBConn, xPhaseID, xDate, xLst, xDel) == false)
                {
                    return false;
                }

                Tasks.Refresh_Day_Phase(null, xPhaseID, xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped counterpart of UL_Day_SI_SWF, keyed by xMonth instead of xDate. Unlike the
        /// day version, it does test the writer's result: a false skips the refresh and is
        /// returned. The xMonth string is passed through unparsed, so its format is set by the DPR
        /// writer and the refresh.
        /// </summary>
        public static Boolean UL_Month_SI_SWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xWFID36, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_SI_SWF(null, xPhaseID, xItemId9, xWFID36, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped upload for one item across a list of workflows. The refresh runs only after
        /// UL_DPR_Month_SI_MWF returns true.
        /// </summary>
        public static Boolean UL_Month_SI_MWF(SqlConnection DBConn, String xPhaseID, String xItemID9, List<String> xLstWFID36, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xLst) == false)
                {
                    return false;
                }
                Tasks.Refresh_Month_SI_MWF(null, xPhaseID, xItemID9, xLstWFID36, xMonth);


                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped upload for one item across all workflows, following the refuse-"101",
        /// write, test, refresh sequence.
        /// </summary>
        public static Boolean UL_Month_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemID9, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_SI_AllWF(null, xPhaseID, xItemID9, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped upload for a list of items within one workflow. The same item list instance
        /// reaches both the writer and Refresh_Month_MI_SWF.
        /// </summary>
        public static Boolean UL_Month_MI_SWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemId9, String xWFID36, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_MI_SWF(null, xPhaseID, xLstItemId9, xWFID36, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped upload for a list of items crossed with a list of workflows. It is a false
        /// result from the writer, not an empty list, that stops the refresh.
        /// </summary>
        public static Boolean UL_Month_MI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemId9, List<String> xLstWFID36, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_MI_MWF(null, xPhaseID, xLstItemId9, xLstWFID36, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped upload for a list of items across all workflows in the phase.
        /// </summary>
        public static Boolean UL_Month_MI_AllWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemId9, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_MI_AllWF(DBConn, xPhaseID, xLstItemId9, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_MI_AllWF(null, xPhaseID, xLstItemId9, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped upload for all items within one workflow, passed as xWFID3 to both calls.
        /// </summary>
        public static Boolean UL_Month_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID3, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_AllI_SWF(null, xPhaseID, xWFID3, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped upload for all items across a list of workflows.
        /// </summary>
        public static Boolean UL_Month_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstWFID36, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_AllI_MWF(null, xPhaseID, xLstWFID36, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped upload for the whole phase content in xMonth. The refresh is keyed only by
        /// phase ID and month.
        /// </summary>
        public static Boolean UL_Month_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_AllI_AllWF(DBConn, xPhaseID, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_AllI_AllWF(null, xPhaseID, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped group upload with the same argument-order difference as UL_Day_LinOrNonLin:
        /// the writer takes month then group, and the refresh takes group then month.
        /// </summary>
        public static Boolean UL_Month_LinOrNonLin(SqlConnection DBConn, String xPhaseID, String xMonth, String xLinOrNonLin, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_LinOrNonLin(null, xPhaseID, xLinOrNonLin, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-scoped whole-phase upload. Unlike UL_Day_Phase, it takes no deletion flag.
        /// </summary>
        public static Boolean UL_Month_Phase(SqlConnection DBConn, String xPhaseID, String xMonth, List<CQBClasses.Task> xLst)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return false;
                }

                if (MultiTasks.UL_DPR_Month_Phase(DBConn, xPhaseID, xMonth, xLst) == false)
                {
                    return false;
                }

                Tasks.Refresh_Month_Phase(null, xPhaseID, xMonth);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads tasks by an xID and xSTId9 pair, routed on the phase prefix like the uploads. Both
        /// the Plan and DPR readers are available here, so "101" phases are served too. The
        /// readers' results are returned as they come.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_Single(SqlConnection DBConn, String xPhaseID, String xID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_Single(DBConn, xPhaseID, xID, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_Single(DBConn, xPhaseID, xID, xSTId9);
                }
            }
            catch
            {
                // A failure is reported as an empty list. Callers therefore cannot tell a failed
                // read from a query that matched no tasks.
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for one item and one workflow filtered by xSTId9. A null or too-short phase
        /// ID ends in the catch and yields an empty list.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_SI_SWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xWFID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for one item across a list of workflows. The workflow list is forwarded
        /// unchanged to whichever reader the prefix selects.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_SI_MWF(SqlConnection DBConn, String xPhaseID, String xItemId9, List<String> xLstWFID36, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for one item across all workflows, filtered by xSTId9.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for a list of items within one workflow, filtered by xSTId9.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_MI_SWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xWFID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for a list of items crossed with a list of workflows, filtered by xSTId9.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_MI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, List<String> xLstWFID36, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for a list of items across all workflows.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_MI_AllWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for all items within one workflow, filtered by xSTId9.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for all items across a list of workflows.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstWFID36, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads tasks for all items and all workflows of the phase, filtered only by xSTId9.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_AllI_AllWF(DBConn, xPhaseID, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads the phase-level task set filtered by xSTId9, using the same Plan/DPR split as the
        /// other readers.
        /// </summary>
        public static List<CQBClasses.Task> DL_STID9_Phase(SqlConnection DBConn, String xPhaseID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return DL_Plan_STID9_Phase(DBConn, xPhaseID, xSTId9);
                }
                else
                {
                    return DL_DPR_STID9_Phase(DBConn, xPhaseID, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for one item and one workflow. The parameter order is not the reader's
        /// order: this method takes xDate before xItemId9, but DL_DPR_Day_STID9_SI_SWF receives
        /// item, workflow, date and then xSTId9. All of these are strings, so a mismatch would
        /// compile silently.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_SI_SWF(SqlConnection DBConn, String xPhaseID, String xDate, String xItemId9, String xWFID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    // There is no Plan reader for a single day. A "101" phase gets an empty list,
                    // the same value that a failure or an empty result produces.
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    // Arguments are reordered here: xDate moves from second position to after the
                    // workflow ID.
                    return DL_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for one item across a list of workflows, with the same date reordering
        /// before the call.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_SI_MWF(SqlConnection DBConn, String xPhaseID, String xDate, String xItemId9, List<String> xLstWFID36, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for one item across all workflows. The date is passed after the item ID.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xDate, String xItemId9, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for a list of items within one workflow. The item list is forwarded
        /// first, followed by the workflow, date and xSTId9.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_MI_SWF(SqlConnection DBConn, String xPhaseID, String xDate, List<String> xLstItemID9, String xWFID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for a list of items crossed with a list of workflows. Both lists are
        /// forwarded ahead of xDate.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_MI_MWF(SqlConnection DBConn, String xPhaseID, String xDate, List<String> xLstItemID9, List<String> xLstWFID36, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for a list of items. Only xLstItemID9, xDate and xSTId9 are forwarded to
        /// DL_DPR_Day_STID9_MI_AllWF.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_MI_AllWF(SqlConnection DBConn, String xPhaseID, String xDate, List<String> xLstItemID9, List<String> xLstWFID36, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for all items within one workflow. The method name ends in SW, but it
        /// calls DL_DPR_Day_STID9_AllI_SWF with the workflow ID placed ahead of the date.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_AllI_SW(SqlConnection DBConn, String xPhaseID, String xDate, String xWFID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for all items across a list of workflows. The list is passed before
        /// xDate.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_AllI_MWF(SqlConnection DBConn, String xPhaseID, String xDate, List<String> xLstWFID36, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read for everything in the phase on xDate, filtered by xSTId9. A "101" phase
        /// gets an empty list.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xDate, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_AllI_AllWF(DBConn, xPhaseID, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day-scoped read of the phase-level task set. The date and xSTId9 keep their order here.
        /// </summary>
        public static List<CQBClasses.Task> DL_Day_STID9_Phase(SqlConnection DBConn, String xPhaseID, String xDate, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Month-scoped read for one item and one workflow. As in the day readers, xMonth is taken
        /// second but passed to DL_DPR_Month_STID9_SI_SWF after the workflow ID. A "101" phase, or
        /// any exception, yields an empty list.
        /// </summary>
        public static List<CQBClasses.Task> DL_Month_STID9_SI_SWF(SqlConnection DBConn, String xPhaseID, String xMonth, String xItemId9, String xWFID, String xSTId9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                {
                    return new List<CQBClasses.Task>();
                }
                else
                {
                    return DL_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID, xMonth, xSTId9);
                }
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }




        #endregion
    }
}
