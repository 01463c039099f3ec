/*
 * Routes deletions and bulk updates for tasks of one task type to separate plan or DPR routines,
 * chosen by whether the phase identifier starts with "101", and keeps a per-phase in-memory task
 * list (mLst) in step with some database deletes. Most public entry points catch their own
 * exceptions and report failure as false or as an empty list, so a bad argument and a failed
 * database call look the same to the caller. Whole-range routines have both a plan and a DPR
 * branch, while Day and Month routines call only DPR routines and return false for plan phases.
 * The in-memory helpers first find or create the MultiTask entry for a phase and then remove
 * matching tasks, so any phase they touch gains an entry even when nothing is removed. The read
 * helpers pick a day, month or whole-range loader from the lengths of the time-range and task-type
 * strings they receive.
 */
using CQBClasses;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region Class Support

        /// <summary>
        /// Makes a value safe to place inside a single-quoted SQL literal by doubling each quote,
        /// so it's becomes it''s and the literal does not end early; null becomes an empty string
        /// first, so the statement gets '' instead of throwing a NullReferenceException.
        /// </summary>
        private static string EscSqlText(string xValue)
        {
            return (xValue ?? "").Replace("'", "''");
        }
        #endregion

        #region Class Deletion
        // =================================================================================================
        public static bool Del_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH LIST OF ITEMIDS, LIST OF WFIDS 
            // AND TASK TYPE.

            try
            {
                // Plan Mode (or) DPR MOde.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xSTID9);
                else
                    return Del_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xSTID9);
            }
            catch
            {
                // A phase id shorter than three characters makes Substring throw
                // ArgumentOutOfRangeException, and a null id throws NullReferenceException; both
                // end here as false. For example, "101X" goes to the plan routine, "2X" goes to
                // the DPR routine, and "10" returns false.
                return false;
            }
        }
        /// <summary>
        /// Whole-phase deletion of one task type. Unlike the Day and Month variants below, it has a
        /// plan branch as well as a DPR branch, so a "101" phase is deleted from plan storage
        /// instead of being refused.
        /// </summary>
        public static bool Del_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH THE PHASE
            // AND TASK TYPE.

            try
            {
                // Plan Mode (or) DPR MOde.
                if (xPhaseID.Substring(0, 3) == "101")
                    return Del_Plan_STID9_Phase(DBConn, xPhaseID, xSTID9);
                else
                    return Del_DPR_STID9_Phase(DBConn, xPhaseID, xSTID9);
            }
            catch
            {
                // Null or too-short phase ids, and any exception from the routine it calls, give
                // false. The caller cannot tell which of these happened.
                return false;
            }
        }

        /// <summary>
        /// Day-scoped deletions call only DPR routines, so a phase starting with "101" returns
        /// false without touching the database. That false is the same value the caller gets from a
        /// real failure. Covers one item across all workfronts.
        /// </summary>
        public static bool Del_Day_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH ITEM, ALL WORKFRONTS,
            // AND TASK TYPE WITHIN THE GIVEN DAY.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xSTID9);
            }
            catch
            {
                // Exceptions from the DPR routine, such as a failed query, also end here as false.
                return false;
            }
        }

        /// <summary>
        /// The reverse of the single-item version: one workfront is fixed and every item in it is
        /// included. xWFID is passed as given, with no check on its length.
        /// </summary>
        public static bool Del_Day_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH ALL ITEM, WORKFRONTID,
            // AND TASK TYPE WITHIN THE GIVEN DAY.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Both one item and one workfront are fixed, so only tasks that match both within the day
        /// are targeted.
        /// </summary>
        public static bool Del_Day_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH ITEM, WORKFRONTID,
            // AND TASK TYPE WITHIN THE GIVEN DAY.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item combined with a list of workfronts. How an empty or null list is handled
        /// depends entirely on the DPR routine it calls.
        /// </summary>
        public static bool Del_Day_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH ITEM, LIST OF WFIDS, 
            // AND TASK TYPE WITHIN THE GIVEN DAY.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A list of items combined with one workfront. It is the mirror of Del_Day_STID9_SIMW, and
        /// plan phases are refused in the same way.
        /// </summary>
        public static bool Del_Day_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH LIST OF ITEMIDS, WORKFRONTID 
            // AND TASK TYPE WITHIN THE GIVEN DAY.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Lists on both axes. Tasks are targeted within the given day for every item and workfront
        /// pair that the DPR routine matches.
        /// </summary>
        public static bool Del_Day_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH LIST OF ITEMIDS, LIST OF WFIDS 
            // AND TASK TYPE WITHIN THE GIVEN DAY.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes the task type across the whole phase for one day. xDate is not checked here, so
        /// its format has to be what the DPR routine expects.
        /// </summary>
        public static bool Del_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH THE PHASE
            // AND TASK TYPE WITHIN THE GIVEN DAY.

            try
            {
                // Only DPR (no plan functionality)
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Month variants follow the same rule as the Day variants: plan phases give false, and
        /// xMonth is passed to the DPR routine unchanged. Covers one item across all workfronts.
        /// </summary>
        public static bool Del_Month_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH ITEM, ALL WORKFRONTS,
            // AND TASK TYPE WITHIN THE GIVEN MONTH.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xSTID9);
            }
            catch
            {
                // Any exception from the prefix check or the DPR call becomes false.
                return false;
            }
        }

        /// <summary>
        /// One workfront with every item in it, limited to the given month.
        /// </summary>
        public static bool Del_Month_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH ALL ITEM, WORKFRONTID,
            // AND TASK TYPE WITHIN THE GIVEN MONTH.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item and one workfront within the month.
        /// </summary>
        public static bool Del_Month_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH ITEM, WORKFRONTID,
            // AND TASK TYPE WITHIN THE GIVEN MONTH.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item with a list of workfronts within the month.
        /// </summary>
        public static bool Del_Month_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH ITEM, LIST OF WFIDS, 
            // AND TASK TYPE WITHIN THE GIVEN MONTH.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A list of items with one workfront within the month.
        /// </summary>
        public static bool Del_Month_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH LIST OF ITEMIDS, WORKFRONTID 
            // AND TASK TYPE WITHIN THE GIVEN MONTH.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Lists of both items and workfronts within the month.
        /// </summary>
        public static bool Del_Month_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH LIST OF ITEMIDS, LIST OF WFIDS 
            // AND TASK TYPE WITHIN THE GIVEN MONTH.

            try
            {
                // DPR MOde. No Plan Mode Available
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xMonth, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month-wide deletion for the whole phase. Only the phase, month and task type reach the
        /// DPR routine.
        /// </summary>
        public static bool Del_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth,
            string xLinOrNonLin, string xSTID9)
        {
            // DELETE ALL TASKS ASSOCIATED WITH THE PHASE
            // AND TASK TYPE WITHIN THE GIVEN MONTH.

            try
            {
                // Only DPR (no plan functionality)
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                else
                    return Del_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xSTID9);
            }
            catch
            {
                // A null or short phase id, or a failure in the DPR call, is reported as false.
                return false;
            }
        }
        #endregion

        #region Multi Task Update
        // =======================================================================
        public static bool UL_STID9_Single(SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID9)
        {
            // Each whole-range update dispatcher has a plan branch. Because the plan branch
            // returns, control reaches the DPR call only when the prefix is not "101".
            try
            {
                // Plan Mode (or) DPR MOde.
                if (xPhaseID.Substring(0, 3) == "101")
                    return UL_Plan_STID9_Single(DBConn, xPhaseID, xNew, xSTID9);
                
                // Any phase id whose first three characters are not "101", for example "100X", is
                // treated as DPR.
                return UL_DPR_STID9_Single(DBConn, xPhaseID, xNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        public static bool UL_STID9_Lst(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Bulk update for every item in one workfront. The workfront id arrives as xWFID3 and is
        /// passed on under the same name to both branches.
        /// </summary>
        public static bool UL_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID3, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                // The same prefix test as the deletion dispatchers. A phase id under three
                // characters throws here and returns false through the catch.
                if (xPhaseID.Substring(0, 3) == "101")
                    return UL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xLstNew, xSTID9);
                
                return UL_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xLstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Bulk update for one item across all workfronts. The plan or DPR routine receives the
        /// whole list xLstNew.
        /// </summary>
        public static bool UL_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return UL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xLstNew, xSTID9);
                return UL_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xLstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Bulk update for one item in one workfront.
        /// </summary>
        public static bool UL_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return UL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew, xSTID9);
                return UL_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Bulk update for one item across a list of workfronts.
        /// </summary>
        public static bool UL_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return UL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xLstNew, xSTID9);
                return UL_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xLstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Bulk update for a list of items in one workfront.
        /// </summary>
        public static bool UL_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return UL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xLstNew, xSTID9);
                return UL_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xLstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Bulk update for lists of both items and workfronts.
        /// </summary>
        public static bool UL_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return UL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xLstNew, xSTID9);
                return UL_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xLstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Bulk update for the whole phase. xLstNew goes unchanged to the plan or DPR routine.
        /// </summary>
        public static bool UL_STID9_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return UL_Plan_STID9_Phase(DBConn, xPhaseID, xLstNew, xSTID9);
                return UL_DPR_STID9_Phase(DBConn, xPhaseID, xLstNew, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Day-scoped updates call only DPR routines, so a plan phase gets false before any work is
        /// done.
        /// </summary>
        public static bool UL_Day_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                // Returning false here makes a plan phase look the same as a failed update.
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day update for one item across all workfronts.
        /// </summary>
        public static bool UL_Day_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day update for one item in one workfront.
        /// </summary>
        public static bool UL_Day_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day update for one item over a list of workfronts.
        /// </summary>
        public static bool UL_Day_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day update for a list of items in one workfront.
        /// </summary>
        public static bool UL_Day_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xDate, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day update for lists of both items and workfronts.
        /// </summary>
        public static bool UL_Day_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xDate, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day update for the whole phase. xDate is passed to the DPR routine without any check.
        /// </summary>
        public static bool UL_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xLst, xSTID9);
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Month-scoped updates follow the same rule: DPR only, and false for "101" phases. Covers
        /// one item across all workfronts.
        /// </summary>
        public static bool UL_Month_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month update for every item in one workfront.
        /// </summary>
        public static bool UL_Month_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month update for one item in one workfront.
        /// </summary>
        public static bool UL_Month_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month update for a list of items in one workfront.
        /// </summary>
        public static bool UL_Month_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xMonth, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month update for one item over a list of workfronts.
        /// </summary>
        public static bool UL_Month_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month update for lists of both items and workfronts.
        /// </summary>
        public static bool UL_Month_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xMonth, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month update for the whole phase. xMonth is passed through unchanged.
        /// </summary>
        public static bool UL_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101")
                    return false;
                return UL_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xLst, xSTID9);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes link rows in dbo.PTM_PrjLinkTask whose xTaskID equals xID. The phase filter
        /// comes from gCur.PhID, and both values go through EscSqlText before they are put into the
        /// statement.
        /// </summary>
        public static bool Del_Links_ID(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                string xSql;

                xSql = "DELETE FROM dbo.PTM_PrjLinkTask " +
                    "WHERE PhaseID  = '" + EscSqlText(gCur.PhID) + "' AND xTaskID = '" + EscSqlText(xID) + "'";
                // A false result from ExeNonQuery is passed straight back. No in-memory list is
                // changed by this method.
                if (CQSQL.ExeNonQuery(DBConn, xSql, false) == false)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes only the link rows where TaskID matches xID and xParentTaskID matches xPTaskID,
        /// within the phase in gCur.PhID. This removes one specific parent link and leaves the
        /// task's other links in place.
        /// </summary>
        public static bool Del_Links_TaskIDAndPTaskID(SqlConnection DBConn, string xPhaseID, string xID, string xPTaskID)
        {
            try
            {
                string xSql;

                xSql = "DELETE FROM dbo.PTM_PrjLinkTask " +
                    "WHERE PhaseID  = '" + EscSqlText(gCur.PhID) + "' AND TaskID = '" + EscSqlText(xID) + "' " +
                    "AND xParentTaskID = '" + EscSqlText(xPTaskID) + "'";

                // The result depends only on whether the statement ran. Deleting zero rows still
                // returns true.
                if (CQSQL.ExeNonQuery(DBConn, xSql, false) == false)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion


        #region Delete Functions (Multi Task)
        // =================================================================================================
        public static bool Del_STID(SqlConnection DBConn, string xPhaseID, string xSTID)
        {
            // Changes only the in-memory list. It removes every cached task of the phase whose
            // xSTId equals xSTID and issues no SQL.
            try
            {
                // Create the tasklists for Phase, Timerange if it does
                // not contain.

                MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                // Find-or-create: a phase missing from mLst gets a new, empty MultiTask added.
                // Later lookups then find it, and the removal below simply matches nothing.
                if (xMT == null)
                {
                    xMT = new MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }

                // RemoveAll edits the list in place. Removing zero tasks still counts as success.
                xMT.xLstTask.RemoveAll(p =>
                    p.xSTId == xSTID);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the database delete first and changes the cache only if that delete succeeds, so a
        /// failed statement leaves the cache as it was. The SQL side is keyed by gCur.PhID and
        /// gCur.WFID9; the cache side is keyed by xPhaseID and xWFID.
        /// </summary>
        public static bool Del_OtherWFID(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            try
            {
                string xSql;

                // In SQL, a row whose xWFID is NULL does not satisfy != and so stays in the table.
                xSql = "DELETE FROM dbo.PTM_PrjTaskPlanning " +
                    "WHERE xPhaseID = '" + EscSqlText(gCur.PhID) + "' AND xWFID != '" + EscSqlText(gCur.WFID9) + "'  ";
                if (CQSQL.ExeNonQuery(DBConn, xSql, false) == false)
                    return false;

                // Create the tasklists for Phase, Timerange if it does
                // not contain.

                MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }

                // In C#, a task whose xWFID9 is null counts as different from a non-null xWFID and
                // is removed from the cache.
                xMT.xLstTask.RemoveAll(p =>
                    p.xWFID9 != xWFID);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks that lie entirely outside a range: first those whose both ends are below
        /// the lower bound, then those whose both ends are above the upper bound. The two SQL
        /// statements run before the try block, so an exception while building or running them is
        /// not caught here and reaches the caller.
        /// </summary>
        public static bool Del_BeyoundRange(SqlConnection DBConn, string xPhaseID, double xRDFrom, double xRDTo)
        {
            string xSql;

            // Rows where both xRDFrom and xRDTo are below gCur.RDFrom lie wholly before the range.
            // A row that starts before the range but ends inside it is kept.
            xSql = "DELETE FROM dbo.PTM_PrjTaskPlanning " +
                "WHERE xPhaseID = '" + EscSqlText(gCur.PhID) + "' AND xRDFrom < '" + gCur.RDFrom.ToString()
                + "' AND xRDTo < '" + gCur.RDFrom.ToString() + "'  ";
            if (CQSQL.ExeNonQuery(DBConn, xSql, false) == false)
                return false;

            xSql = "DELETE FROM dbo.PTM_PrjTaskPlanning " +
                "WHERE xPhaseID = '" + EscSqlText(gCur.PhID) + "' AND xRDFrom > '" + gCur.RDTo.ToString()
                + "' AND xRDTo > '" + gCur.RDTo.ToString() + "'  ";
            // The cache is changed only if both database deletes succeed. If the first delete
            // fails, the second one never runs.
            if (CQSQL.ExeNonQuery(DBConn, xSql, false) == false)
                return false;

            try
            {
                // Create the tasklists for Phase, Timerange if it does
                // not contain.

                MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }

                // Example with xRDFrom 100 and xRDTo 200: a task spanning 40 to 90 is removed
                // because both ends are below 100, while a task spanning 90 to 150 is kept because
                // it overlaps the range.
                xMT.xLstTask.RemoveAll(p =>
                    p.xRDFrom < xRDFrom && p.xRDTo < xRDFrom);

                // Continuing the example: a task spanning 210 to 260 is removed, while a task
                // spanning 180 to 260 is kept because it starts inside the range.
                xMT.xLstTask.RemoveAll(p =>
                    p.xRDFrom > xRDTo && p.xRDTo > xRDTo);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Order matters here: the composition is written to the database first, then the task is
        /// read back, then the cache is updated. If the write fails, the cache is left untouched.
        /// </summary>
        public static bool UL_Comp_ID(SqlConnection DBConn, string xPhaseID, string xID, string xComposition)
        {
            try
            {
                if (DBUL_Comp_ID(DBConn, xPhaseID, xID, xComposition) == false) 
                    return false;

                // Reads the task back with DBDL_Plan_Single so the cache holds what the database
                // stores rather than a copy built in memory. This happens whatever the phase
                // prefix is.
                Task xNew = DaldaDex.MultiTasks.DBDL_Plan_Single(DBConn, xPhaseID, xID);

                // The overall result is whatever MTUL_Single reports for putting the reloaded task
                // into the phase's cache.
                return MTUL_Single(xPhaseID, xNew);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Chooses a DPR loader for the phase in gCur.PhID, filtered by the item and workfront
        /// lists. Every loader call passes null as the connection.
        /// </summary>
        public static List<Task> GetLstDPR(
            string xTimeRangeFrom,
            string xTimeRangeTo,
            List<string> xLstItem,
            List<string> xLstWF)
        {
            List<Task> xLst = new List<Task>();
            try
            {

                // Only an empty xTimeRangeTo is handled. Any other value skips all loaders and
                // returns the empty list.
                if (xTimeRangeTo == "")
                {
                    // The length of xTimeRangeFrom picks the scope: 8 characters calls the day
                    // loader, 6 calls the month loader, and 0 calls the whole-range loader. Any
                    // other length, such as 7, falls through to the empty list.
                    if (xTimeRangeFrom.Length == 8)
                    {
                        return DL_Day_MI_MWF(null, gCur.PhID, xTimeRangeFrom, xLstItem, xLstWF);
                    }
                    if (xTimeRangeFrom.Length == 6)
                    {
                        return DL_Month_MI_MWF(null, gCur.PhID, xTimeRangeFrom, xLstItem, xLstWF);
                    }
                    if (xTimeRangeFrom.Length == 0)
                    {
                        return DL_MI_MWF(null, gCur.PhID, xLstItem, xLstWF);
                    }
                }

                // Reached when no length matched, giving an empty list rather than null.
                return xLst;
            }
            catch
            {
                // A null xTimeRangeFrom, or an exception from a loader, also gives an empty list.
                return new List<Task>();
            }
        }

        /// <summary>
        /// Two-level dispatch for non-linear DPR: the time-range length chooses day, month or all,
        /// and the helper then uses xStrRange to choose the task filter.
        /// </summary>
        public static List<Task> GetLstDPRNonLin(string xTimeRange, string xStrRange)
        {
            List<Task> xLst = new List<Task>();
            try
            {
                // The same length rule as GetLstDPR: 8 characters means day, 6 means month, 0
                // means the whole range.
                if (xTimeRange.Length == 8)
                    return GetDPRNonLinListDay(xTimeRange, xStrRange);

                if (xTimeRange.Length == 6)
                    return GetDPRNonLinListMonth(xTimeRange, xStrRange);

                if (xTimeRange.Length == 0)
                    return GetDPRNonLinListAll(xStrRange);

                // Any other length returns an empty list. A null xTimeRange throws and is caught
                // below, which also gives an empty list.
                return xLst;
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Within one day, a 9-character xStrRange selects a single task type by its full id, 3
        /// characters selects by the shorter type code, and an empty string selects every type.
        /// </summary>
        public static List<Task> GetDPRNonLinListDay(string xTimeRange, string xStrRange)
        {
            List<Task> xLst = new List<Task>();
            try
            {
                // A 9-character value goes to DL_Day_STID9. An xStrRange of any other unlisted
                // length, such as 5, returns an empty list.
                if (xStrRange.Length == 9)
                    return DL_Day_STID9(null, gCur.PhID, xTimeRange, xStrRange );

                if (xStrRange.Length == 3)
                    return DL_Day_STType(null, gCur.PhID, xTimeRange, xStrRange);

                if (xStrRange.Length == 0)
                    return DL_Day_STAll(null, gCur.PhID, xTimeRange);

                return xLst;
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Same xStrRange rule as the day version, applied to a month.
        /// </summary>
        public static List<Task> GetDPRNonLinListMonth(string xTimeRange, string xStrRange)
        {
            List<Task> xLst = new List<Task>();
            try
            {
                if (xStrRange.Length == 9)
                    return DL_Month_STID9(null, gCur.PhID, xTimeRange, xStrRange);

                if (xStrRange.Length == 3)
                    return DL_Month_STType(null, gCur.PhID, xTimeRange, xStrRange);

                if (xStrRange.Length == 0)
                    return DL_Month_STAll(null, gCur.PhID, xTimeRange);

                // Lengths other than 9, 3 or 0 give an empty list.
                return xLst;
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Same xStrRange rule, with no time limit, across the whole phase in gCur.PhID.
        /// </summary>
        public static List<Task> GetDPRNonLinListAll(string xStrRange)
        {
            List<Task> xLst = new List<Task>();
            try
            {
                if (xStrRange.Length == 9)
                    return DL_STID9(null, gCur.PhID, xStrRange);

                if (xStrRange.Length == 3)
                    return DL_STType(null, gCur.PhID, xStrRange);

                if (xStrRange.Length == 0)
                    return DL_STAll(null, gCur.PhID);

                // Lengths other than 9, 3 or 0 give an empty list, and a null xStrRange gives one
                // through the catch.
                return xLst;
            }
            catch
            {
                return new List<Task>();
            }
        }

        // DELETION IN MULTITASK TABLE Functions ====================================================

        private static bool MTDel_Single(string xPhaseID, string xID)
        {
            // Removes from the cache every task of the phase whose xID equals xID. Duplicate ids
            // are all removed.
            try
            {
                // Create the tasklists for Phase, Timerange if it does
                // not contain.

                MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                // Find-or-create, as in the other cache helpers. A missing phase ends up with an
                // empty entry.
                if (xMT == null)
                {
                    xMT = new MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }

                xMT.xLstTask.RemoveAll(p =>
                    p.xID == xID);

                // Returns true even when no task matched.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every cached task whose xID appears in xLstID. An empty xLstID removes nothing
        /// and still returns true.
        /// </summary>
        private static bool MTDel_LstID(string xPhaseID, List<string> xLstID)
        {
            try
            {
                // Create the tasklists for Phase, Timerange if it does
                // not contain.

                MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }

                // Contains is checked once per cached task, so the cost grows with the size of
                // both lists. If xLstID is null, the call throws only when the phase has at least
                // one cached task, and the catch then turns it into false.
                xMT.xLstTask.RemoveAll(p =>
                    xLstID.Contains(p.xID));

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes cached tasks only when both xItemID and xWFID9 match, leaving that item's tasks
        /// in other workfronts in place.
        /// </summary>
        private static bool MTDel_SI_SWF(string xPhaseID, string xItemID, string xWFID)
        {
            try
            {
                // Create the tasklists for Phase, Timerange if it does
                // not contain.

                MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }

                // Both conditions must hold. For example, item A in workfront W1 is removed, while
                // item A in workfront W2 is kept.
                xMT.xLstTask.RemoveAll(p =>
                    p.xItemID == xItemID && p.xWFID9 == xWFID);

                return true;
            }
            catch
            {
                // An exception, for example from a null entry in the phase's task list, is
                // reported as false.
                return false;
            }
        }

        #endregion

    }
}
