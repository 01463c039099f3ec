/*
 * Loads planning and DPR tasks through a cache. When given a connection, each loader fetches the
 * matching tasks from the database through a DBDL_ method or a DL_A_Tasks query, passes them to
 * the matching MTUL_ method to store in the cache, and then answers from the cache through the
 * matching MTDL_ method. With a null connection the fetch is skipped and only what is already
 * cached for the same key comes back. Selectors take one item ID, a list of item IDs or none,
 * combined with one WF ID, a list or none, and are sometimes narrowed by a date or month. The
 * planning and DPR loaders share the same MTUL_/MTDL_ pair for a given selector, and every method
 * converts any exception into an empty list, a new Task or false.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading.Tasks;


namespace DaldaDex
{
    public partial class MultiTasks
    {

        #region Detailsheet
        /// <summary>
        /// Deletes a month's entries for the given STID3 and WF IDs in two steps. The database
        /// delete runs first, and only if it reports success does the cache delete run; its result
        /// becomes the return value. A false can therefore mean a database failure with the cache
        /// untouched, a cache failure after the database rows are already gone, or an exception at
        /// either step.
        /// </summary>
        private static bool Del_DPR_Month_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, string xSTID3)
        {
            try
            {
                // Returning here keeps the cache from dropping entries that the database delete
                // did not confirm.
                if (!DBDel_DPR_Month_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID3)) { return false; }
                return MTDel_Month_STID3_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xSTID3);
            }
            catch { return false; }
        }
        /// <summary>
        /// Same two-step delete as Del_DPR_Month_STID3_AllI_MWF, with no WF ID list passed to
        /// either step, so the scope is set by phase, month and STID3 alone.
        /// </summary>
        private static bool Del_DPR_Month_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTID3)) { return false; }
                return MTDel_Month_STID3_AllI_AllWF(xPhaseID, xMonth, xSTID3);
            }
            catch { return false; }
        }
        #endregion


        #region Planning
        /// <summary>
        /// Given one item ID and one WF ID, fetches and stores through MTUL_SI_SWF, then returns
        /// what MTDL_SI_SWF reads back for the same key. The result is therefore the cache's
        /// content after the store, not the raw query rows. An empty list can mean no cached match
        /// or an exception anywhere in the three calls.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID69)
        {
            try
            {
                // A null connection skips the fetch without raising anything, so the read below
                // serves whatever the cache already holds, possibly nothing.
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID69);
                    MTUL_SI_SWF(xPhaseID, xItemId69, xWFID69, xLst);
                }
                // This read runs whether or not the fetch happened, so the return value never
                // comes straight from the query.
                return MTDL_SI_SWF(xPhaseID, xItemId69, xWFID69);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// The same WF ID list object is handed to the fetch, the store and the read, so the cache
        /// is filled and queried under one key.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36);
                    MTUL_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xLst);
                }
                return MTDL_SI_MWF(xPhaseID, xItemID9, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Single item ID with no WF filter: the item ID alone keys the fetch, the store and the
        /// read-back.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_SI_AllWF(DBConn, xPhaseID, xItemID9);
                    MTUL_SI_AllWF(xPhaseID, xItemID9, xLst);
                }
                return MTDL_SI_AllWF(xPhaseID, xItemID9);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// Takes a list of item IDs with one WF ID. A null list goes to the fetch as is, and any
        /// exception this causes ends in an empty list.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID69);
                    MTUL_MI_SWF(xPhaseID, xLstItemId69, xWFID69, xLst);
                }
                return MTDL_MI_SWF(xPhaseID, xLstItemId69, xWFID69);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Both selectors are lists here, and both are passed through unchanged to all three calls.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36);
                    MTUL_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, xLst);
                }
                return MTDL_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Item ID list with no WF filter; follows the same fetch, store and read-back order as the
        /// other loaders.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69);
                    MTUL_MI_AllWF(xPhaseID, xLstItemId69, xLst);
                }
                return MTDL_MI_AllWF(xPhaseID, xLstItemId69);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// Phase-wide with one WF ID: no item selector reaches either the fetch or the cache calls.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID);
                    MTUL_AllI_SWF(xPhaseID, xWFID, xLst);
                }
                return MTDL_AllI_SWF(xPhaseID, xWFID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Phase-wide with a WF ID list, stored and read back under that list.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36);
                    MTUL_AllI_MWF(xPhaseID, xLstWFID36, xLst);
                }
                return MTDL_AllI_MWF(xPhaseID, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Widest planning selector: only the phase ID keys the fetch and the cache.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_AllI_AllWF(DBConn, xPhaseID);
                    MTUL_AllI_AllWF(xPhaseID,  xLst);
                }
                return MTDL_AllI_AllWF(xPhaseID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }


        /// <summary>
        /// Fetches one plan task by ID, stores it, then reads it back from the cache. A cache miss
        /// yields a new, default-constructed Task rather than null, and so does any exception.
        /// </summary>
        private static DaldaDex.CQBClasses.Task DL_Plan_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLstTask = new List<DaldaDex.CQBClasses.Task> { DBDL_Plan_Single(DBConn, xPhaseID, xID) };

                    if (xLstTask.Count > 0) { MTUL_Single(xPhaseID, xLstTask[0]); }
                }
                DaldaDex.CQBClasses.Task xTask = MTDL_Single(xPhaseID, xID);
                // Example: with no connection and an ID that is not cached, if MTDL_Single gives
                // null, the caller receives a new Task instead.
                return (xTask == null) ? new DaldaDex.CQBClasses.Task() : xTask;
            }
            catch { return new DaldaDex.CQBClasses.Task(); }
        }
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            try
            {
                return new List<DaldaDex.CQBClasses.Task>();
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// The xLinOrNonLin value is passed unchanged to the fetch and to both cache calls, so it
        /// acts as the cache key together with the phase ID.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                    MTUL_LinOrNonLin(xPhaseID, xLinOrNonLin, xLst);
                }
                return MTDL_LinOrNonLin(xPhaseID, xLinOrNonLin);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Loads every plan task of one phase. DL_Plan_All calls this once per matching phase.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_Phase(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_Phase(DBConn, xPhaseID);
                    MTUL_Phase(xPhaseID, xLst);
                }
                return MTDL_Phase(xPhaseID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Refreshes all plan data. Returns false at once without a connection; otherwise it runs
        /// DBDL_Plan_All and then reloads each phase whose ID begins with "101" through
        /// DL_Plan_Phase. True means the loop ran to the end, not that any rows were found.
        /// </summary>
        private static bool DL_Plan_All(SqlConnection DBConn)
        {
            try
            {
                if (DBConn == null) { return false; }
                DBDL_Plan_All(DBConn);

                // Substring(0, 3) throws for an ID shorter than three characters. The catch turns
                // that into false, after DBDL_Plan_All has run but before any phase is reloaded,
                // because FindAll tests every phase before the loop starts.
                List<DaldaDex.CQBClasses.Phase> xLst = DaldaDex.Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) == "101");
                for (int i = 0; i < xLst.Count; i++)
                {
                    List<DaldaDex.CQBClasses.Task> xLstTask = DL_Plan_Phase(DBConn, xLst[i].xID);
                    // Stores the list that DL_Plan_Phase read back from the cache, under the same
                    // phase ID, after DL_Plan_Phase has itself stored the fetched rows.
                    MTUL_Phase(xLst[i].xID, xLstTask);
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Only the phase ID and the rows reach the store call, while the read-back also filters by
        /// xTimeStamp. The timestamp therefore shapes the fetch and the read, but not how rows are
        /// stored.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_TimeStamp(SqlConnection DBConn, string xPhaseID, string xTimeStamp)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_TimeStamp(DBConn, xPhaseID, xTimeStamp);
                    MTUL_TimeStamp(xPhaseID, xLst);
                }
                return MTDL_TimeStamp(xPhaseID, xTimeStamp);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// Day view of plan tasks for one phase: xDate goes to DBDL_Plan_Day and keys both cache
        /// calls.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_Day(DBConn, xPhaseID, xDate);
                    MTUL_Day_Phase(xPhaseID, xDate, xLst);
                }
                return MTDL_Day_Phase(xPhaseID, xDate);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Month view of plan tasks for one phase, keyed by phase ID and xMonth in both cache
        /// calls.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_Plan_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_Plan_Month(DBConn, xPhaseID, xMonth);
                    MTUL_Month_Phase(xPhaseID, xMonth, xLst);
                }
                return MTDL_Month_Phase(xPhaseID, xMonth);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        #endregion

        #region DPR

        /// <summary>
        /// DPR counterpart of DL_Plan_SI_SWF. The fetch goes to DL_A_Tasks instead of a DBDL_
        /// method, but storing and reading use the same MTUL_SI_SWF and MTDL_SI_SWF calls, so
        /// planning and DPR rows share that cache scope for a given phase ID.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.SI_SWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9, xWFID69);
                    MTUL_SI_SWF(xPhaseID, xItemId9, xWFID69, xLst);
                }
                return MTDL_SI_SWF(xPhaseID, xItemId9, xWFID69);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Same shape as DL_DPR_SI_SWF with a WF ID list; the item ID here is named xItemID912 but
        /// is passed on exactly like the other item IDs.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID912, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.SI_MWF_DateAll_CHAll(DBConn, xPhaseID, xItemID912, xLstWFID36);
                    MTUL_SI_MWF(xPhaseID, xItemID912, xLstWFID36, xLst);
                }
                return MTDL_SI_MWF(xPhaseID, xItemID912, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// DL_A_Tasks names this scope SI_AWF, while the cache methods use SI_AllWF; the two names
        /// cover the same arguments.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.SI_AWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9);
                    MTUL_SI_AllWF(xPhaseID, xItemId9, xLst);
                }
                return MTDL_SI_AllWF(xPhaseID, xItemId9);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// Item ID list with one WF ID, fetched from DL_A_Tasks and cached under the shared MI_SWF
        /// key.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.MI_SWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemID9, xWFID69);
                    MTUL_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xLst);
                }
                return MTDL_MI_SWF(xPhaseID, xLstItemID9, xWFID69);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Both selectors are lists and are passed unchanged to the fetch and both cache calls.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.MI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemID9, xLstWFID36);
                    MTUL_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xLst);
                }
                return MTDL_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Item ID list with no WF filter; the DL_A_Tasks query uses AWF for the same scope as the
        /// cache's AllWF.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.MI_AWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemID9);
                    MTUL_MI_AllWF(xPhaseID, xLstItemID9, xLst);
                }
                return MTDL_MI_AllWF(xPhaseID, xLstItemID9);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// Phase-wide with one WF ID; DL_A_Tasks uses AI where the cache methods use AllI.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.AI_SWF_DateAll_CHAll(DBConn, xPhaseID, xWFID69);
                    MTUL_AllI_SWF(xPhaseID, xWFID69, xLst);
                }
                return MTDL_AllI_SWF(xPhaseID, xWFID69);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Phase-wide with a WF ID list, cached under the same key that DL_Plan_AllI_MWF uses.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.AI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstWFID36);
                    MTUL_AllI_MWF(xPhaseID, xLstWFID36, xLst);
                }
                return MTDL_AllI_MWF(xPhaseID, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Widest DPR selector before date filtering: only the phase ID reaches the fetch and the
        /// cache.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.AI_AWF_DateAll_CHAll(DBConn, xPhaseID);
                    MTUL_AllI_AllWF(xPhaseID,  xLst);
                }
                return MTDL_AllI_AllWF(xPhaseID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }


        /// <summary>
        /// Unlike DL_Plan_Single, the fetched task goes to MTUL_Single directly without a list
        /// wrapper. The read-back is returned exactly as MTDL_Single gives it, with no replacement
        /// for null; only an exception produces a new Task.
        /// </summary>
        private static DaldaDex.CQBClasses.Task DL_DPR_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                if (DBConn != null)
                {
                    DaldaDex.CQBClasses.Task xTask1 = DBDL_DPR_Single(DBConn, xPhaseID, xID);
                    MTUL_Single(xPhaseID, xTask1);
                }
                return MTDL_Single(xPhaseID, xID);
                
            }
            catch { return new DaldaDex.CQBClasses.Task(); }
        }
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_DPR_Lst(DBConn, xPhaseID, xLstID);
                    MTUL_Lst(xPhaseID, xLst);
                }
                // The fetched tasks update the cache, and the result is read back from the cache
                // by ID, with or without a connection.
                List<DaldaDex.CQBClasses.Task> LstR = new List<DaldaDex.CQBClasses.Task>();
                // The result follows the order of xLstID. IDs with no cached task are left out,
                // and a repeated ID adds an entry for each occurrence. A null xLstID throws and
                // ends in an empty list.
                foreach (string xID in xLstID)
                {
                    DaldaDex.CQBClasses.Task x = MTDL_Single(xPhaseID, xID);
                    if (x != null) { LstR.Add(x); }
                }
                return LstR;
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Fetches DPR tasks between the two dates and between RDFrom and RDTo, and stores them
        /// under the phase. It then reads back by phase ID alone, so the bounds limit only what is
        /// fetched. With a null connection, or once other rows of the phase are cached, the result
        /// is the whole cached phase.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Range(SqlConnection DBConn, string xPhaseID, string xDateFrom, string xDateTo, double RDFrom, double RDTo)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_DPR_Range(DBConn, xPhaseID, xDateFrom, xDateTo, RDFrom, RDTo);
                    MTUL_Phase(xPhaseID, xLst);
                }
                return MTDL_Phase(xPhaseID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// DPR load by the xLinOrNonLin selector; it shares MTUL_LinOrNonLin and MTDL_LinOrNonLin
        /// with the planning loader.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                    MTUL_LinOrNonLin(xPhaseID, xLinOrNonLin, xLst);
                }
                return MTDL_LinOrNonLin(xPhaseID, xLinOrNonLin);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Per-user DPR load. The store call takes the row list before the user ID, while the
        /// read-back takes the phase ID and then the user ID.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Phase_User(SqlConnection DBConn, string xPhaseID, string xUserID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_DPR_Phase_User(DBConn, xPhaseID, xUserID);
                    MTUL_Phase_User(xPhaseID, xLst,  xUserID);
                }
                return MTDL_Phase_User(xPhaseID,  xUserID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Loads every DPR task of one phase. DL_DPR_All calls this once per matching phase.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Phase(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_DPR_Phase(DBConn, xPhaseID);
                    MTUL_Phase(xPhaseID, xLst);
                }
                return MTDL_Phase(xPhaseID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// DPR version of DL_Plan_All: after DBDL_DPR_All it reloads each phase whose ID begins
        /// with "102". A missing connection gives false, and a phase ID shorter than three
        /// characters makes Substring throw, which also gives false.
        /// </summary>
        private static bool DL_DPR_All(SqlConnection DBConn)
        {
            try
            {
                if (DBConn == null) { return false; }
                DBDL_DPR_All(DBConn);

                List<DaldaDex.CQBClasses.Phase> xLst = DaldaDex.Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) == "102");
                for (int i = 0; i < xLst.Count; i++)
                {
                    List<DaldaDex.CQBClasses.Task> xLstTask = DL_DPR_Phase(DBConn, xLst[i].xID);
                    // Stores the read-back list again under the same phase ID, after DL_DPR_Phase
                    // has already stored the fetched rows.
                    MTUL_Phase(xLst[i].xID, xLstTask);
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// As in the planning timestamp loader, the store call gets no timestamp, and the read-back
        /// filters by xTimeStamp.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_TimeStamp(SqlConnection DBConn, string xPhaseID, string xTimeStamp)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_DPR_TimeStamp(DBConn, xPhaseID, xTimeStamp);
                    MTUL_TimeStamp(xPhaseID, xLst);
                }
                return MTDL_TimeStamp(xPhaseID, xTimeStamp);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// Spans all phases for one date: no phase ID reaches the fetch or either cache call, so
        /// the date alone keys this cache scope.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_AllPhase(SqlConnection DBConn, string xDate)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_DPR_Day_AllPhase(DBConn,xDate);
                    MTUL_Day_AllPhase(xDate, xLst);
                }
                return MTDL_Day_AllPhase(xDate);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Fetches through DL_A_Tasks.AI_AWF_Day_CHAll, whereas the planning day loader uses
        /// DBDL_Plan_Day; both store and read through MTUL_Day_Phase and MTDL_Day_Phase.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, xPhaseID, xDate);
                    MTUL_Day_Phase(xPhaseID, xDate, xLst);
                }
                return MTDL_Day_Phase(xPhaseID, xDate);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Day view narrowed by the xLinOrNonLin selector; the phase ID, date and selector key both
        /// cache calls.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DBDL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin);
                    MTUL_Day_LinOrNonLin(xPhaseID, xDate, xLinOrNonLin, xLst);
                }
                return MTDL_Day_LinOrNonLin(xPhaseID, xDate, xLinOrNonLin);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// DL_A_Tasks takes the date as its last argument, while the cache methods take it second,
        /// right after the phase ID. This reordering has to be kept when the call is edited.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, string xWFID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.SI_SWF_Date_CHAll(DBConn, xPhaseID, xItemId9, xWFID, xDate);
                    MTUL_Day_SI_SWF(xPhaseID, xDate, xItemId9, xWFID, xLst);
                }
                return MTDL_Day_SI_SWF(xPhaseID, xDate, xItemId9, xWFID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Day view with one item ID and a WF ID list; the date again moves to the last argument of
        /// the DL_A_Tasks call.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.SI_MWF_Date_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate);
                    MTUL_Day_SI_MWF(xPhaseID, xDate, xItemId9, xLstWFID36, xLst);
                }
                return MTDL_Day_SI_MWF(xPhaseID, xDate, xItemId9, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Day view for one item ID with no WF filter. The fetch uses the Day-named query
        /// SI_AWF_Day_CHAll rather than a Date-named one, and the date is still passed last.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.SI_AWF_Day_CHAll(DBConn, xPhaseID, xItemId9, xDate);
                    MTUL_Day_SI_AllWF(xPhaseID, xDate, xItemId9, xLst);
                }
                return MTDL_Day_SI_AllWF(xPhaseID, xDate, xItemId9);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// Day view for an item ID list with one WF ID, keyed in the cache by phase ID, date, item
        /// list and WF ID.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, string xWFID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.MI_SWF_Date_CHAll(DBConn, xPhaseID, xLstItemID9, xWFID, xDate);
                    MTUL_Day_MI_SWF(xPhaseID, xDate, xLstItemID9, xWFID, xLst);
                }
                return MTDL_Day_MI_SWF(xPhaseID, xDate, xLstItemID9, xWFID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Day view with both selectors as lists. The same two list objects go to the fetch and
        /// both cache calls.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.MI_MWF_Date_CHAll(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate);
                    MTUL_Day_MI_MWF(xPhaseID, xDate, xLstItemID9, xLstWFID36, xLst);
                }
                return MTDL_Day_MI_MWF(xPhaseID, xDate, xLstItemID9, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Day view for an item ID list with no WF filter, using the Day-named MI_AWF_Day_CHAll
        /// query.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.MI_AWF_Day_CHAll(DBConn, xPhaseID, xLstItemID9, xDate);
                    MTUL_Day_MI_AllWF(xPhaseID, xDate, xLstItemID9, xLst);
                }
                return MTDL_Day_MI_AllWF(xPhaseID, xDate, xLstItemID9);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        /// <summary>
        /// Phase-wide day view with one WF ID; no item selector reaches either the fetch or the
        /// cache.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, string xWFID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.AI_SWF_Date_CHAll(DBConn, xPhaseID, xWFID, xDate);
                    MTUL_Day_AllI_SWF(xPhaseID, xDate, xWFID, xLst);
                }
                return MTDL_Day_AllI_SWF(xPhaseID, xDate, xWFID);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }
        /// <summary>
        /// Phase-wide day view with a WF ID list. As in the other day loaders, an exception in any
        /// step returns an empty list, which looks the same as no matching rows.
        /// </summary>
        private static List<DaldaDex.CQBClasses.Task> DL_DPR_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<DaldaDex.CQBClasses.Task> xLst = DaldaDex.DL_A_Tasks.AI_MWF_Date_CHAll(DBConn, xPhaseID, xLstWFID36, xDate);
                    MTUL_Day_AllI_MWF(xPhaseID, xDate, xLstWFID36, xLst);
                }
                return MTDL_Day_AllI_MWF(xPhaseID, xDate, xLstWFID36);
            }
            catch { return new List<DaldaDex.CQBClasses.Task>(); }
        }

        #endregion

    }
}
