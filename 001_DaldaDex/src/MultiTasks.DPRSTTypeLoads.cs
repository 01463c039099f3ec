/*
 * Fetches task rows for a phase and returns them as lists of CQBClasses.Task. The filters are a
 * day or month string (or no date at all), item ids, WF ids and an ST value. Every DL_DPR_* method
 * has the same shape. When the connection is non-null, it calls a DL_A_Tasks.NonLin_* query with
 * an empty string as the last argument. It hands the fetched list and the same filters to the
 * matching MultiTasks.MTUL_* method, then returns whatever the paired MTDL_* method yields for
 * those filters, never the fetched list itself. Any exception in that sequence becomes an empty
 * list. CreateTaskDPR turns one SqlDataReader row into a Task and reports success through its
 * Boolean result.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Net.Mail;

using System.Windows.Forms;





namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region Address All Lists->D<->L->Structs 

        #region STID3->3Param 
        /// <summary>
        /// Takes one item id and no WF id, so the fetch is NonLin_SI_AWF_Date_STType. The filter
        /// strings pass unchanged to all three calls; xSTId3 comes last for MTUL and MTDL but sits
        /// just before the empty string in the fetch.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID3_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xDate, String xSTId3)
        {
            try
            {
                // With a null connection the fetch and the MTUL step are skipped, yet the method
                // still returns what MTDL_Day_STID3_SI_AllWF produces for these filters, without
                // any database call here.
                if (DBConn != null)
                {
                    // An empty string is passed as the final argument of every NonLin_* call in
                    // this file.
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_SI_AWF_Date_STType(DBConn, xPhaseID, xItemId9, xDate, xSTId3, "");

                    // Runs before the MTDL call, so any effect MTUL_* has inside MultiTasks is
                    // already in place when the returned list is built; swapping the two steps
                    // would make MTDL run before this fetch has been handed on.
                    MultiTasks.MTUL_Day_STID3_SI_AllWF(xPhaseID, xItemId9, xDate, xLstTasks, xSTId3);
                }

                // The returned list comes from MTDL_*, not from xLstTasks; the fetched list is
                // seen only by MTUL_*.
                return MultiTasks.MTDL_Day_STID3_SI_AllWF(xPhaseID, xItemId9, xDate, xSTId3);
            }
            catch
            {
                // Any exception from the query, MTUL or MTDL lands here, and the catch has no
                // variable, so the error is dropped; callers get a new empty list and cannot tell
                // a failure from a filter that matched nothing.
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Takes a list of item ids and a single WF id; the same list reference is handed to the
        /// fetch, to MTUL and to MTDL.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID3_MI_SWF(SqlConnection DBConn, String xPhaseID, List<string> xLstItemID9, String xWFID69, String xDate, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    // Argument order for the MI_SWF query is phase, item list, WF id, date,
                    // xSTId3, then the empty string.
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_MI_SWF_Date_STType(DBConn, xPhaseID, xLstItemID9, xWFID69, xDate, xSTId3, "");

                    MultiTasks.MTUL_Day_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xDate, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Day_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xDate, xSTId3);
            }
            catch
            {
                // Same empty-list fallback as every DL_DPR_* method, whichever of the three calls
                // threw.
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Both item ids and WF ids arrive as lists. A null or empty list is passed on as is; what
        /// it selects is decided by NonLin_MI_MWF_Date_STType and the MT methods, not here.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID3_MI_MWF(SqlConnection DBConn, String xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, String xDate, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_MI_MWF_Date_STType(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId3, "");

                    MultiTasks.MTUL_Day_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Day_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-id list with no WF filter, for one day.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID3_MI_AllWF(SqlConnection DBConn, String xPhaseID, List<string> xLstItemID9, String xDate, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_MI_AWF_Date_STType(DBConn, xPhaseID, xLstItemID9, xDate, xSTId3, "");

                    MultiTasks.MTUL_Day_STID3_MI_AllWF(xPhaseID, xLstItemID9, xDate, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Day_STID3_MI_AllWF(xPhaseID, xLstItemID9, xDate, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// No item filter and one WF id, for one day.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID3_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID69, String xDate, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_SWF_Date_STType(DBConn, xPhaseID, xWFID69, xDate, xSTId3, "");

                    MultiTasks.MTUL_Day_STID3_AllI_SWF(xPhaseID, xWFID69, xDate, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Day_STID3_AllI_SWF(xPhaseID, xWFID69, xDate, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// No item filter and a list of WF ids, for one day.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID3_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<string> xLstWFID36, String xDate, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_MWF_Date_STType(DBConn, xPhaseID, xLstWFID36, xDate, xSTId3, "");

                    MultiTasks.MTUL_Day_STID3_AllI_MWF(xPhaseID, xLstWFID36, xDate, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Day_STID3_AllI_MWF(xPhaseID, xLstWFID36, xDate, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Only the phase, the day string and xSTId3 filter this fetch. DL_DPR_Day_STType below
        /// calls the same NonLin_AI_AWF_Date_STType query with the same argument positions but
        /// feeds a different MTUL/MTDL pair, so the two methods can return different lists for
        /// identical strings.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID3_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xDate, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_Date_STType(DBConn, xPhaseID, xDate, xSTId3, "");

                    MultiTasks.MTUL_Day_STID3_AllI_AllWF(xPhaseID, xDate, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Day_STID3_AllI_AllWF(xPhaseID, xDate, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Month counterpart of the Day methods: xMonth takes the place of xDate and every call
        /// switches to its _Month_ variant, with the same argument order.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_SI_SWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xWFID69, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_SI_SWF_Month_STType(DBConn, xPhaseID, xItemId9, xWFID69, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// One item id and a list of WF ids; xItemID9 is the single item id, passed straight
        /// through despite its different capitalisation.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_SI_MWF(SqlConnection DBConn, String xPhaseID, String xItemID9, List<string> xLstWFID36, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_SI_MWF_Month_STType(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// One item id and no WF filter, for one month.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_SI_AWF_Month_STType(DBConn, xPhaseID, xItemId9, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_SI_AllWF(xPhaseID, xItemId9, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_SI_AllWF(xPhaseID, xItemId9, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-id list and a single WF id, for one month.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_MI_SWF(SqlConnection DBConn, String xPhaseID, List<string> xLstItemID9, String xWFID69, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_MI_SWF_Month_STType(DBConn, xPhaseID, xLstItemID9, xWFID69, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-id and WF-id lists, for one month; null or empty lists are passed on unchanged.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_MI_MWF(SqlConnection DBConn, String xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_MI_MWF_Month_STType(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-id list with no WF filter, for one month.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_MI_AllWF(SqlConnection DBConn, String xPhaseID, List<string> xLstItemID9, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_MI_AWF_Month_STType(DBConn, xPhaseID, xLstItemID9, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// No item filter and one WF id, for one month.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID69, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_SWF_Month_STType(DBConn, xPhaseID, xWFID69, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_AllI_SWF(xPhaseID, xWFID69, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_AllI_SWF(xPhaseID, xWFID69, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// No item filter and a list of WF ids, for one month.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<string> xLstWFID36, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_MWF_Month_STType(DBConn, xPhaseID, xLstWFID36, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Uses the same NonLin_AI_AWF_Month_STType query as DL_DPR_Month_STType, which differs
        /// only in the MTUL/MTDL pair it calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID3_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xMonth, String xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_Month_STType(DBConn, xPhaseID, xMonth, xSTId3, "");

                    MultiTasks.MTUL_Month_STID3_AllI_AllWF(xPhaseID, xMonth, xLstTasks, xSTId3);
                }

                return MultiTasks.MTDL_Month_STID3_AllI_AllWF(xPhaseID, xMonth, xSTId3);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion

        #region STID9
        /// <summary>
        /// Filters by xSTId9 through the NonLin_..._STId query, not the STType ones, over all items
        /// and WFs for one day.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STID9(SqlConnection DBConn, String xPhaseID, String xDate, String xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    // The STId query takes no item or WF argument, only the phase, the day, xSTId9
                    // and the empty string.
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, xPhaseID, xDate, xSTId9, "");

                    MultiTasks.MTUL_Day_STID9(xPhaseID, xDate, xLstTasks, xSTId9);
                }

                return MultiTasks.MTDL_Day_STID9(xPhaseID, xDate, xSTId9);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion

        #region STType
        /// <summary>
        /// Same query and argument positions as DL_DPR_Day_STID3_AllI_AllWF, with xSTTypeID where
        /// that method passes xSTId3; the results go through MTUL_Day_STType and MTDL_Day_STType
        /// instead.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STType(SqlConnection DBConn, String xPhaseID, String xDate, String xSTTypeID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_Date_STType(DBConn, xPhaseID, xDate, xSTTypeID, "");

                    MultiTasks.MTUL_Day_STType(xPhaseID, xDate, xLstTasks, xSTTypeID);
                }

                return MultiTasks.MTDL_Day_STType(xPhaseID, xDate, xSTTypeID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion

        #region STAll
        /// <summary>
        /// No ST filter at all: only the phase and the day reach the fetch, and the MTUL/MTDL pair
        /// takes no ST argument.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_STAll(SqlConnection DBConn, String xPhaseID, String xDate)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_Date_STAll(DBConn, xPhaseID, xDate, "");

                    MultiTasks.MTUL_Day_STAll(xPhaseID, xDate, xLstTasks);
                }

                return MultiTasks.MTDL_Day_STAll(xPhaseID, xDate);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion
        #endregion

        #region MonthName

        #region STID9
        /// <summary>
        /// The month parameter is named Month rather than xMonth, but it flows through the three
        /// calls the same way.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STID9(SqlConnection DBConn, String xPhaseID, String Month, String xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, xPhaseID, Month, xSTId9, "");

                    MultiTasks.MTUL_Month_STID9(xPhaseID, Month, xLstTasks, xSTId9);
                }

                return MultiTasks.MTDL_Month_STID9(xPhaseID, Month, xSTId9);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion

        #region STType
        /// <summary>
        /// Same query as DL_DPR_Month_STID3_AllI_AllWF, with its results routed to
        /// MTUL_Month_STType and MTDL_Month_STType.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STType(SqlConnection DBConn, String xPhaseID, String Month, String xSTTypeID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_Month_STType(DBConn, xPhaseID, Month, xSTTypeID, "");

                    MultiTasks.MTUL_Month_STType(xPhaseID, Month, xLstTasks, xSTTypeID);
                }

                return MultiTasks.MTDL_Month_STType(xPhaseID, Month, xSTTypeID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion

        #region STAll
        /// <summary>
        /// Month version of the STAll case: only the phase and the month filter the fetch.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Month_STAll(SqlConnection DBConn, String xPhaseID, String Month)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_Month_STAll(DBConn, xPhaseID, Month, "");

                    MultiTasks.MTUL_Month_STAll(xPhaseID, Month, xLstTasks);
                }

                return MultiTasks.MTDL_Month_STAll(xPhaseID, Month);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion
        #endregion

        #region AllDays(NoFilter)
        #region STID9
        /// <summary>
        /// No date parameter; the DateAll query is keyed only by the phase and xSTId9.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STID9(SqlConnection DBConn, String xPhaseID, String xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(DBConn, xPhaseID, xSTId9, "");

                    MultiTasks.MTUL_STID9(xPhaseID, xLstTasks, xSTId9);
                }

                return MultiTasks.MTDL_STID9(xPhaseID, xSTId9);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion

        #region STType
        /// <summary>
        /// No date parameter; the DateAll query is keyed only by the phase and the ST type.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STType(SqlConnection DBConn, String xPhaseID, String xSTTypeID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_DateAll_STType(DBConn, xPhaseID, xSTTypeID, "");

                    MultiTasks.MTUL_STType(xPhaseID, xLstTasks, xSTTypeID);
                }

                return MultiTasks.MTDL_STType(xPhaseID, xSTTypeID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion

        #region STAll
        /// <summary>
        /// Broadest fetch in the file: only the phase id and the empty string reach
        /// NonLin_AI_AWF_DateAll_STAll.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_STAll(SqlConnection DBConn, String xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> xLstTasks = DaldaDex.DL_A_Tasks.NonLin_AI_AWF_DateAll_STAll(DBConn, xPhaseID, "");

                    MultiTasks.MTUL_STAll(xPhaseID, xLstTasks);
                }

                return MultiTasks.MTDL_STAll(xPhaseID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Fills xRetTask from the current row of oReader, so the caller must already have moved
        /// the reader onto a row with Read(). Returns true when every column below is read and
        /// converted, false otherwise.
        /// </summary>
        public static Boolean CreateTaskDPR(SqlDataReader oReader, out CQBClasses.Task xRetTask)
        {
            // Assigned before the try so the out parameter is set on every path. On failure the
            // caller still gets a non-null Task, filled only up to the column that threw, with
            // later fields at their defaults.
            xRetTask = new CQBClasses.Task();

            try
            {
                // These fields have no column in the row; every Task built here starts with them
                // at the constants set in this block.
                xRetTask.xADateFrom = 1.0;
                xRetTask.xADateTo = 1.0;
                xRetTask.xALength = 1.0;

                xRetTask.xxX1 = 1.0;
                xRetTask.xxY1 = 1.0;
                xRetTask.xxX2 = 1.0;
                xRetTask.xxY2 = 1.0;

                xRetTask.xActive = false;
                xRetTask.xTReady = false;

                xRetTask.xFixedDuration = 1;
                // xIsComplete is set false here and overwritten later from its own column, so this
                // false survives only when a column read before it throws.
                xRetTask.xIsComplete = false;
                xRetTask.xHasStarted = false;
                xRetTask.xDir = 1;
                xRetTask.xSeqNo = 1;
                xRetTask.xRateOfExec = 1.0;

                // Each task gets empty, non-null link lists; no row data goes into them here.
                xRetTask.xParents = new List<CQBClasses.LinkTask>();
                xRetTask.xTChildren = new List<CQBClasses.LinkTask>();

                xRetTask.xxValidXY = false;

                // Each text field is ToString().Trim() of its column. A SQL NULL comes back as
                // DBNull.Value, whose ToString() is an empty string, so NULL text becomes ""
                // rather than null. A column name absent from the result set makes the indexer
                // throw IndexOutOfRangeException, which the catch turns into false.
                xRetTask.xID = oReader["xID"].ToString().Trim();
                xRetTask.xPhaseID = oReader["xPhaseID"].ToString().Trim();
                xRetTask.xWFID9 = oReader["xWFID9"].ToString().Trim();
                xRetTask.xItemID = oReader["xItemID"].ToString().Trim();
                xRetTask.xDateFrom = oReader["xDateFrom"].ToString().Trim();
                xRetTask.xDateTo = oReader["xDateTo"].ToString().Trim();
                xRetTask.xRDFrom = Convert.ToDouble(oReader["xRDFrom"].ToString().Trim());
                xRetTask.xRDTo = Convert.ToDouble(oReader["xRDTo"].ToString().Trim());
                xRetTask.xKMtrFrom = oReader["xKMtrFrom"].ToString().Trim();
                xRetTask.xKMtrTo = oReader["xKMtrTo"].ToString().Trim();
                // Both xQuantity and xAQuantity must hold parseable numbers; a NULL in either
                // fails the whole row.
                xRetTask.xQuantity = Convert.ToDouble(oReader["xQuantity"].ToString().Trim());
                xRetTask.xAQuantity = Convert.ToDouble(oReader["xAQuantity"].ToString().Trim());
                xRetTask.xCompositionName = oReader["xCompositionName"].ToString().Trim();
                xRetTask.xSTId = oReader["xSTId"].ToString().Trim();
                // xL, xW, xD and xNo follow the same parse rule, so a NULL in any of them also
                // fails the row.
                xRetTask.xL = Convert.ToDouble(oReader["xL"].ToString().Trim());
                xRetTask.xW = Convert.ToDouble(oReader["xW"].ToString().Trim());
                xRetTask.xD = Convert.ToDouble(oReader["xD"].ToString().Trim());
                xRetTask.xNo = Convert.ToDouble(oReader["xNo"].ToString().Trim());
                xRetTask.xRemark = oReader["xRemark"].ToString().Trim();
                xRetTask.xRFIRemark = oReader["xRFIRemark"].ToString().Trim();
                // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case. A
                // bit column read this way gives "True" or "False", while a text value such as "1"
                // throws FormatException.
                xRetTask.xIsComplete = Convert.ToBoolean(oReader["xIsComplete"].ToString().Trim());
                // V1 through V20 are copied as trimmed text with no parsing, so their contents
                // cannot fail the row; only a missing column can.
                xRetTask.V1 = oReader["V1"].ToString().Trim();
                xRetTask.V2 = oReader["V2"].ToString().Trim();
                xRetTask.V3 = oReader["V3"].ToString().Trim();
                xRetTask.V4 = oReader["V4"].ToString().Trim();
                xRetTask.V5 = oReader["V5"].ToString().Trim();
                xRetTask.V6 = oReader["V6"].ToString().Trim();
                xRetTask.V7 = oReader["V7"].ToString().Trim();
                xRetTask.V8 = oReader["V8"].ToString().Trim();
                xRetTask.V9 = oReader["V9"].ToString().Trim();
                xRetTask.V10 = oReader["V10"].ToString().Trim();
                xRetTask.V11 = oReader["V11"].ToString().Trim();
                xRetTask.V12 = oReader["V12"].ToString().Trim();
                xRetTask.V13 = oReader["V13"].ToString().Trim();
                xRetTask.V14 = oReader["V14"].ToString().Trim();
                xRetTask.V15 = oReader["V15"].ToString().Trim();
                xRetTask.V16 = oReader["V16"].ToString().Trim();
                xRetTask.V17 = oReader["V17"].ToString().Trim();
                xRetTask.V18 = oReader["V18"].ToString().Trim();
                xRetTask.V19 = oReader["V19"].ToString().Trim();
                xRetTask.V20 = oReader["V20"].ToString().Trim();
                xRetTask.xUserId = oReader["xUserId"].ToString().Trim();
                // The timestamp is kept as its column's text form, not parsed into a date.
                xRetTask.xTimeStamp = oReader["xTimeStamp"].ToString().Trim();
                xRetTask.xApproval1 = oReader["xApproval1"].ToString().Trim();
                xRetTask.xApproval2 = oReader["xApproval2"].ToString().Trim();
                xRetTask.xRefDPRId = oReader["xRefDPRId"].ToString().Trim();
                xRetTask.xApproval = oReader["xApproval"].ToString().Trim();

                // Approval remarks are copied as plain text like the other string fields.
                xRetTask.xAppRemark1 = oReader["xAppRemark1"].ToString().Trim();
                xRetTask.xAppRemark2 = oReader["xAppRemark2"].ToString().Trim();
                xRetTask.xAppRemark3 = oReader["xAppRemark3"].ToString().Trim();

                xRetTask.xRefDPRId = oReader["xRefDPRId"].ToString().Trim();
                // For a SQL NULL the indexer yields DBNull.Value, which is not null, so the body
                // runs and stores an empty string; when the test is false the field keeps the
                // value the Task constructor gave it.
                if (oReader["xIFileName"] != null)
                {
                    xRetTask.xIFileName = oReader["xIFileName"].ToString().Trim();
                }

                // Same rule as xIFileName: a NULL value still passes the test and becomes an empty
                // string.
                if (oReader["xLatLong"] != null)
                {
                    xRetTask.xLatLong = oReader["xLatLong"].ToString().Trim();
                }
                // Reached only after every column above has been copied and converted.
                return true;
            }
            catch
            {
                // Any read or conversion failure gives false, and xRetTask keeps whatever fields
                // were set before the exception.
                return false;
            }
        }
    }
}
