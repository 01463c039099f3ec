/*
 * Loads lists of Task objects for ST ID 9 day and month queries and for ST ID 3 plan, all-date and
 * day queries. Each variant is keyed by phase plus some mix of item and WF selection: one id
 * string, a list of ids, or no filter. Every method runs the same steps inside one try. When a
 * SqlConnection is given, it fetches through DL_A_Tasks or a DBDL_ helper and hands the fetched
 * list to the matching MTUL_ method. It then returns what the matching MTDL_ method yields for the
 * same keys, so the fetched list is never returned as is, and any exception turns into a new empty
 * list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using DaldaDex;
using DrareRel;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /////////////////////////////////////////////////////////////// DPR Implementation ----- Daily ///////////////////////////////////////////////
        /// <summary>
        /// DPR - ST ID 9
        /// Get Day Performance Curve Loads
        /// Given multiple ItemIDs, multiple WFIDs
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xDate, string xSTId9)
        {
            // The try covers the fetch, the MTUL_ call and the MTDL_ read together. A failure in
            // any one of them ends in the empty list below, so a caller cannot tell a failure from
            // a query that matched nothing.
            try
            {
                // With a null connection nothing is fetched or passed to MTUL_, and control falls
                // straight through to the MTDL_ read for the same keys.
                if (DBConn != null)
                {
                    // Both lists, xLstItemID9 and xLstWFID36, go to the query along with the
                    // phase, the date string and xSTId9. The trailing empty string is passed
                    // unchanged here, as it is in every DL_A_Tasks call in this file.
                    List<Task> lst = DL_A_Tasks.NonLin_MI_MWF_Date_STId(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId9, "");
                    // MTUL_ gets the same keys as the query plus the fetched list. It runs before
                    // the MTDL_ read, so whatever it does with lst has already happened when the
                    // result is read.
                    MTUL_Day_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, lst, xSTId9);
                }
                // MTDL_ receives the keys but not lst, so the caller gets the MTDL_ result for
                // these keys rather than the raw query rows.
                return MTDL_Day_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId9);
            }
            catch
            {
                // Any exception type ends here, including one thrown inside MTUL_ or MTDL_. A
                // fresh empty list is returned, and nothing is logged or rethrown.
                return new();
            }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Day Performance Curve Loads
        /// Given multiple ItemIDs, ALL WFIDs
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xDate, string xSTId9)
        {
            // Same flow as the multi-WF day method, but with no WF filter: the query and both
            // MTUL_/MTDL_ calls take only the item list.
            try
            {
                if (DBConn != null)
                {
                    // NonLin_MI_AWF_Date_STId takes no WF argument, so only the phase, the item
                    // list, the date and xSTId9 narrow the rows.
                    List<Task> lst = DL_A_Tasks.NonLin_MI_AWF_Date_STId(DBConn, xPhaseID, xLstItemID9, xDate, xSTId9, "");
                    MTUL_Day_STID9_MI_AllWF(xPhaseID, xLstItemID9, xDate, lst, xSTId9);
                }
                return MTDL_Day_STID9_MI_AllWF(xPhaseID, xLstItemID9, xDate, xSTId9);
            }
            catch
            {
                return new();
            }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Day Performance Curve Loads
        /// Given All ItemIDs, Single WFID
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID69, string xDate, string xSTId9)
        {
            // Takes one WF id string, xWFID69, and no item filter. The phase, the date and xSTId9
            // pass unchanged into all three calls.
            try
            {
                if (DBConn != null)
                {
                    // The single WF string goes where the multi-WF variants pass a list, and the
                    // item position is left out entirely.
                    List<Task> lst = DL_A_Tasks.NonLin_AI_SWF_Date_STId(DBConn, xPhaseID, xWFID69, xDate, xSTId9, "");
                    MTUL_Day_STID9_AllI_SWF(xPhaseID, xWFID69, xDate, lst, xSTId9);
                }
                return MTDL_Day_STID9_AllI_SWF(xPhaseID, xWFID69, xDate, xSTId9);
            }
            catch
            {
                return new();
            }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Day Performance Curve Loads
        /// Given All ItemIDs, multiple WFIDs
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xDate, string xSTId9)
        {
            // Uses a WF list with no item filter. The catch is written as new List<Task>(), which
            // gives the same empty list as new() in the methods above.
            try
            {
                if (DBConn != null)
                {
                    // Same argument order as the other day queries, minus the item argument.
                    List<Task> lst = DL_A_Tasks.NonLin_AI_MWF_Date_STId(DBConn, xPhaseID, xLstWFID36, xDate, xSTId9, "");
                    MTUL_Day_STID9_AllI_MWF(xPhaseID, xLstWFID36, xDate, lst, xSTId9);
                }
                return MTDL_Day_STID9_AllI_MWF(xPhaseID, xLstWFID36, xDate, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Day Performance Curve Loads
        /// Given All ItemIDs, All WFIDs
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xSTId9)
        {
            // The widest day query: only the phase, the date and xSTId9 narrow the rows.
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, xPhaseID, xDate, xSTId9, "");
                    // MTUL_ receives only the phase, the date, the list and xSTId9, since no item
                    // or WF keys exist in this shape.
                    MTUL_Day_STID9_AllI_AllWF(xPhaseID, xDate, lst, xSTId9);
                }
                return MTDL_Day_STID9_AllI_AllWF(xPhaseID, xDate, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Day Performance Curve Loads
        /// Given Phase
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, string xSTId9)
        {
            // Fetches with the same call and arguments as DL_DPR_Day_STID9_AllI_AllWF but pairs
            // them with the _Phase variants of MTUL_ and MTDL_. Any difference in behaviour
            // between the two methods lies in those two calls.
            try
            {
                if (DBConn != null)
                {
                    // This query is a separate copy of the one in DL_DPR_Day_STID9_AllI_AllWF, so
                    // editing one does not change the other.
                    List<Task> lst = DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, xPhaseID, xDate, xSTId9, "");
                    MTUL_Day_STID9_Phase(xPhaseID, xDate, lst, xSTId9);
                }
                // The _Phase read takes the same keys as the all-item, all-WF read but is a
                // different method.
                return MTDL_Day_STID9_Phase(xPhaseID, xDate, xSTId9);
            }
            catch { return new List<Task>(); }
        }

        /////////////////////////////////////////////////////////////// DPR Implementation ----- Monthly ///////////////////////////////////////////////
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given single itemID, single WFID
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID69, string xMonth, string xSTId9)
        {
            // The month methods mirror the day ones. They swap the date string for xMonth and call
            // the _Month_ query and MTUL_/MTDL_ names. This one narrows by one item string and one
            // WF string.
            try
            {
                if (DBConn != null)
                {
                    // The month string sits in the argument position that the day queries use for
                    // the date, and xSTId9 follows it as before.
                    List<Task> lst = DL_A_Tasks.NonLin_SI_SWF_Month_STId(DBConn, xPhaseID, xItemId9, xWFID69, xMonth, xSTId9, "");
                    MTUL_Month_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given single itemID, multiple WFID
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, string xSTId9)
        {
            // One item string with a WF list. Here the item parameter is spelled xItemID9, while
            // the single-WF method spells it xItemId9; both carry the one item string on
            // unchanged.
            try
            {
                if (DBConn != null)
                {
                    // The WF list goes to the query as a List<string>, while the item stays a
                    // single string.
                    List<Task> lst = DL_A_Tasks.NonLin_SI_MWF_Month_STId(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTId9, "");
                    MTUL_Month_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given single itemID, All WFID
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xMonth, string xSTId9)
        {
            // One item string with no WF filter: the query, MTUL_ and MTDL_ all drop the WF
            // argument.
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_SI_AWF_Month_STId(DBConn, xPhaseID, xItemId9, xMonth, xSTId9, "");
                    MTUL_Month_STID9_SI_AllWF(xPhaseID, xItemId9, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_SI_AllWF(xPhaseID, xItemId9, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given Multiple itemID, Single WFID
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID69, string xMonth, string xSTId9)
        {
            // An item list with a single WF string, the reverse of the SI_MWF shape above.
            try
            {
                if (DBConn != null)
                {
                    // The item list comes before the WF string, the same order the day MI_ queries
                    // use.
                    List<Task> lst = DL_A_Tasks.NonLin_MI_SWF_Month_STId(DBConn, xPhaseID, xLstItemID9, xWFID69, xMonth, xSTId9, "");
                    MTUL_Month_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given Multiple itemID, Multiple WFID
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xMonth, string xSTId9)
        {
            // Both the item and WF selections are lists, the most specific multi-value month
            // shape.
            try
            {
                if (DBConn != null)
                {
                    // Both lists are passed as given. An empty list is not treated specially at
                    // this level, so what it selects is left to the query.
                    List<Task> lst = DL_A_Tasks.NonLin_MI_MWF_Month_STId(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId9, "");
                    MTUL_Month_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given Multiple itemID, All WFID
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTId9)
        {
            // An item list with no WF filter; otherwise the same flow as the other month methods.
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_MI_AWF_Month_STId(DBConn, xPhaseID, xLstItemID9, xMonth, xSTId9, "");
                    MTUL_Month_STID9_MI_AllWF(xPhaseID, xLstItemID9, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given All ItemIDs, Single WFID
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID69, string xMonth, string xSTId9)
        {
            // A single WF string with no item filter.
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_AI_SWF_Month_STId(DBConn, xPhaseID, xWFID69, xMonth, xSTId9, "");
                    MTUL_Month_STID9_AllI_SWF(xPhaseID, xWFID69, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_AllI_SWF(xPhaseID, xWFID69, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given All ItemIDs, multiple WFIDs
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, string xSTId9)
        {
            // A WF list with no item filter.
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_AI_MWF_Month_STId(DBConn, xPhaseID, xLstWFID36, xMonth, xSTId9, "");
                    MTUL_Month_STID9_AllI_MWF(xPhaseID, xLstWFID36, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given All ItemIDs, All WFIDs
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId9)
        {
            // The widest month query: only the phase, xMonth and xSTId9 narrow the rows.
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, xPhaseID, xMonth, xSTId9, "");
                    MTUL_Month_STID9_AllI_AllWF(xPhaseID, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_AllI_AllWF(xPhaseID, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// DPR - ST ID 9
        /// Get Month Performance Curve Loads
        /// Given Phase
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTId9)
        {
            // Like the day Phase method, this fetches with the all-item, all-WF month query. Only
            // the _Phase MTUL_/MTDL_ pair differs from DL_DPR_Month_STID9_AllI_AllWF.
            try
            {
                if (DBConn != null)
                {
                    // This is the same call with the same arguments as in
                    // DL_DPR_Month_STID9_AllI_AllWF.
                    List<Task> lst = DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, xPhaseID, xMonth, xSTId9, "");
                    MTUL_Month_STID9_Phase(xPhaseID, xMonth, lst, xSTId9);
                }
                return MTDL_Month_STID9_Phase(xPhaseID, xMonth, xSTId9);
            }
            catch { return new List<Task>(); }
        }

        /////////////////////////////////////////////////////////////// Plan Implementation ----- Single ///////////////////////////////////////////////
        private static List<Task> DL_Plan_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTId3)
        {
            // The fetch goes through DBDL_Plan_STID3_Single rather than DL_A_Tasks, and only the
            // first fetched element reaches MTUL_STID3_Single.
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_Single(DBConn, xPhaseID, xID, xSTId3);
                    // lst[0] needs at least one fetched Task. For example, one row gives Count 1
                    // and that Task is passed on, while zero rows makes the indexer throw
                    // ArgumentOutOfRangeException, the catch returns an empty list, and
                    // MTDL_STID3_Single is never called.
                    MTUL_STID3_Single(xPhaseID, lst[0], xSTId3);
                }
                // The read is keyed by the single xID rather than by item or WF keys.
                return MTDL_STID3_Single(xPhaseID, xID, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// The Plan methods fetch through DBDL_Plan_STID3_ helpers and take no date or month. Each
        /// passes its whole fetched list to an MTUL_STID3_/MTDL_STID3_ pair shared with the
        /// DL_DPR_STID3_ method of the same key shape.
        /// </summary>
        private static List<Task> DL_Plan_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID69, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    // The DBDL_ helper takes the connection and keys directly, without the
                    // trailing empty string used by the DL_A_Tasks calls.
                    List<Task> lst = DBDL_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID69, xSTId3);
                    MTUL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, lst, xSTId3);
                }
                return MTDL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// One item string with a WF list, fetched through the matching DBDL_Plan_ helper.
        /// </summary>
        private static List<Task> DL_Plan_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTId3);
                    MTUL_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, lst, xSTId3);
                }
                return MTDL_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// One item string with no WF filter.
        /// </summary>
        private static List<Task> DL_Plan_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId3);
                    MTUL_STID3_SI_AllWF(xPhaseID, xItemId9, lst, xSTId3);
                }
                return MTDL_STID3_SI_AllWF(xPhaseID, xItemId9, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// An item list with a single WF string.
        /// </summary>
        private static List<Task> DL_Plan_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID69, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID69, xSTId3);
                    MTUL_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, lst, xSTId3);
                }
                return MTDL_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Both selections are lists; both pass unchanged to the DBDL_ helper, MTUL_ and MTDL_.
        /// </summary>
        private static List<Task> DL_Plan_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId3);
                    MTUL_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, lst, xSTId3);
                }
                return MTDL_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// An item list with no WF filter.
        /// </summary>
        private static List<Task> DL_Plan_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId3);
                    MTUL_STID3_MI_AllWF(xPhaseID, xLstItemID9, lst, xSTId3);
                }
                return MTDL_STID3_MI_AllWF(xPhaseID, xLstItemID9, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// A single WF string with no item filter.
        /// </summary>
        private static List<Task> DL_Plan_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID69, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID69, xSTId3);
                    MTUL_STID3_AllI_SWF(xPhaseID, xWFID69, lst, xSTId3);
                }
                return MTDL_STID3_AllI_SWF(xPhaseID, xWFID69, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// A WF list with no item filter.
        /// </summary>
        private static List<Task> DL_Plan_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId3);
                    MTUL_STID3_AllI_MWF(xPhaseID, xLstWFID36, lst, xSTId3);
                }
                return MTDL_STID3_AllI_MWF(xPhaseID, xLstWFID36, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Only the phase and xSTId3 key this fetch and the MTUL_/MTDL_ pair.
        /// </summary>
        private static List<Task> DL_Plan_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTId3);
                    MTUL_STID3_AllI_AllWF(xPhaseID, lst, xSTId3);
                }
                return MTDL_STID3_AllI_AllWF(xPhaseID, xSTId3);
            }
            catch { return new List<Task>(); }
        }



        /// <summary>
        /// Shares MTUL_STID3_Single and MTDL_STID3_Single with DL_Plan_STID3_Single and differs
        /// only in fetching through DBDL_DPR_STID3_Single. The same lst[0] rule holds, so an empty
        /// fetch ends in the catch.
        /// </summary>
        private static List<Task> DL_DPR_STID3_Single(SqlConnection DBConn, string xPhaseID, string xID, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DBDL_DPR_STID3_Single(DBConn, xPhaseID, xID, xSTId3);
                    MTUL_STID3_Single(xPhaseID, lst[0], xSTId3);
                }
                return MTDL_STID3_Single(xPhaseID, xID, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// From here on, the DPR STID3 variants fetch through DL_A_Tasks _DateAll_STType calls,
        /// which take no date argument. They still update and read through the same
        /// MTUL_STID3_/MTDL_STID3_ methods as the Plan variant with matching keys.
        /// </summary>
        private static List<Task> DL_DPR_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID69, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    // The _STType queries receive xSTId3 in the position where the STID9 methods
                    // pass xSTId9 to the _STId queries.
                    List<Task> lst = DL_A_Tasks.NonLin_SI_SWF_DateAll_STType(DBConn, xPhaseID, xItemId9, xWFID69, xSTId3, "");
                    MTUL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, lst, xSTId3);
                }
                return MTDL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// One item string with a WF list over all dates.
        /// </summary>
        private static List<Task> DL_DPR_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_SI_MWF_DateAll_STType(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTId3, "");
                    MTUL_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, lst, xSTId3);
                }
                return MTDL_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// One item string with no WF filter over all dates.
        /// </summary>
        private static List<Task> DL_DPR_STID3_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_SI_AWF_DateAll_STType(DBConn, xPhaseID, xItemId9, xSTId3, "");
                    MTUL_STID3_SI_AllWF(xPhaseID, xItemId9, lst, xSTId3);
                }
                return MTDL_STID3_SI_AllWF(xPhaseID, xItemId9, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// An item list with a single WF string over all dates.
        /// </summary>
        private static List<Task> DL_DPR_STID3_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID69, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_MI_SWF_DateAll_STType(DBConn, xPhaseID, xLstItemID9, xWFID69, xSTId3, "");
                    MTUL_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, lst, xSTId3);
                }
                return MTDL_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Item and WF lists over all dates, sharing MTUL_STID3_MI_MWF and MTDL_STID3_MI_MWF with
        /// the Plan method.
        /// </summary>
        private static List<Task> DL_DPR_STID3_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_MI_MWF_DateAll_STType(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId3, "");
                    MTUL_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, lst, xSTId3);
                }
                return MTDL_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// An item list with no WF filter over all dates.
        /// </summary>
        private static List<Task> DL_DPR_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_MI_AWF_DateAll_STType(DBConn, xPhaseID, xLstItemID9, xSTId3, "");
                    MTUL_STID3_MI_AllWF(xPhaseID, xLstItemID9, lst, xSTId3);
                }
                return MTDL_STID3_MI_AllWF(xPhaseID, xLstItemID9, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// A single WF string with no item filter over all dates.
        /// </summary>
        private static List<Task> DL_DPR_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID69, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_AI_SWF_DateAll_STType(DBConn, xPhaseID, xWFID69, xSTId3, "");
                    MTUL_STID3_AllI_SWF(xPhaseID, xWFID69, lst, xSTId3);
                }
                return MTDL_STID3_AllI_SWF(xPhaseID, xWFID69, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// A WF list with no item filter over all dates.
        /// </summary>
        private static List<Task> DL_DPR_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_AI_MWF_DateAll_STType(DBConn, xPhaseID, xLstWFID36, xSTId3, "");
                    MTUL_STID3_AllI_MWF(xPhaseID, xLstWFID36, lst, xSTId3);
                }
                return MTDL_STID3_AllI_MWF(xPhaseID, xLstWFID36, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Only the phase and xSTId3 narrow this all-date fetch.
        /// </summary>
        private static List<Task> DL_DPR_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_AI_AWF_DateAll_STType(DBConn, xPhaseID, xSTId3, "");
                    MTUL_STID3_AllI_AllWF(xPhaseID, lst, xSTId3);
                }
                return MTDL_STID3_AllI_AllWF(xPhaseID, xSTId3);
            }
            catch { return new List<Task>(); }
        }


        /// <summary>
        /// The day STID3 variants add xDate, call the _Date_STType queries, and use their own
        /// MTUL_Day_STID3_/MTDL_Day_STID3_ pair. The STID9 day methods, by contrast, call
        /// _Date_STId queries.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID3_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID69, string xDate, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    // The date string sits between the WF id and xSTId3, matching the argument
                    // order of the STID9 day queries.
                    List<Task> lst = DL_A_Tasks.NonLin_SI_SWF_Date_STType(DBConn, xPhaseID, xItemId9, xWFID69, xDate, xSTId3, "");
                    MTUL_Day_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xDate, lst, xSTId3);
                }
                return MTDL_Day_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xDate, xSTId3);
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// One item string with a WF list for a single date. As in every method here, a failure
        /// anywhere returns an empty list.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID3_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, string xSTId3)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lst = DL_A_Tasks.NonLin_SI_MWF_Date_STType(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTId3, "");
                    MTUL_Day_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, lst, xSTId3);
                }
                return MTDL_Day_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, xSTId3);
            }
            catch { return new List<Task>(); }
        }
    }
}
