/*
 * Loads CQBClasses.Task lists for a phase and an STId value, and every method follows the same
 * sequence. If a SqlConnection is given, it fetches rows through DL_A_Tasks or a DBDL_ helper and
 * hands them to the matching MTUL_ method with the same key arguments. It then returns whatever
 * the matching MTDL_ method gives for those keys. Variants differ only in scope: by day, by month
 * or with no date, and by one item, an item list or all items, crossed with one WF id, a WF id
 * list or all. A null connection skips the fetch and MTUL_ but still returns the MTDL_ result, and
 * any exception yields a new empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CQBClasses;
using System.Data.SqlClient;


namespace DaldaDex
{
    //*****************************************Class MultiTasks Start******************************************


    public partial class MultiTasks
    {
        /// <summary>
        /// Returns the MTDL_Day_STID9_AllI_SWF result for the phase, WF id, date and STId9, never
        /// the fetched list itself; that list is only passed to MTUL_Day_STID9_AllI_SWF beforehand.
        /// With a live connection the steps run fetch, then MTUL_, then MTDL_; with DBConn null
        /// only MTDL_ runs.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID69, String xDate, String xSTId9)
        {
            // This initial empty list is overwritten by the fetch and is returned on no path, so
            // its value never reaches the caller.
            List<Task> xList = new List<Task>();
            // The try covers the fetch, MTUL_ and MTDL_ alike, so a failure in any of them, even
            // in MTDL_ after a successful fetch, gives the caller an empty list with no sign of
            // the error.
            try
            {
                // Without a connection the database is not read and MTUL_ is not called, yet the
                // method still falls through to MTDL_ rather than returning an empty list.
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_AI_SWF_Date_STId(DBConn, xPhaseID, xWFID69, xDate, xSTId9, "");
                    // MTUL_ runs before MTDL_ with the same key arguments; MTDL_ takes no list
                    // parameter, so the fetched rows are not handed to it directly.
                    MTUL_Day_STID9_AllI_SWF(xPhaseID, xWFID69, xDate, xList, xSTId9);
                }
                return MTDL_Day_STID9_AllI_SWF(xPhaseID, xWFID69, xDate, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Same flow as DL_DPR_Day_STID9_AllI_SWF but with a list of WF ids; xLstWFID36 is passed
        /// unchanged to the fetch, MTUL_ and MTDL_ calls and is not checked here for null or
        /// emptiness.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstWFID36, String xDate, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_AI_MWF_Date_STId(DBConn, xPhaseID, xLstWFID36, xDate, xSTId9, "");
                    MTUL_Day_STID9_AllI_MWF(xPhaseID, xLstWFID36, xDate, xList, xSTId9);
                }
                // Called whether or not the fetch ran, with the same WF list reference given to
                // MTUL_ above.
                return MTDL_Day_STID9_AllI_MWF(xPhaseID, xLstWFID36, xDate, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Day load with no item or WF filter: only phase, date and STId9 travel through
        /// NonLin_AI_AWF_Date_STId, MTUL_Day_STID9_AllI_AllWF and MTDL_Day_STID9_AllI_AllWF.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xDate, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, xPhaseID, xDate, xSTId9, "");
                    MTUL_Day_STID9_AllI_AllWF(xPhaseID, xDate, xList, xSTId9);
                }
                return MTDL_Day_STID9_AllI_AllWF(xPhaseID, xDate, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Fetches with exactly the same DL_A_Tasks.NonLin_AI_AWF_Date_STId call and arguments as
        /// DL_DPR_Day_STID9_AllI_AllWF; only the MTUL_/MTDL_ pair differs, using the _Phase forms,
        /// so a change to that fetch affects both methods.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_Phase(SqlConnection DBConn, String xPhaseID, String xDate, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_AI_AWF_Date_STId(DBConn, xPhaseID, xDate, xSTId9, "");
                    // Receives the same rows the AllI_AllWF day load would fetch, but under the
                    // _Phase helper.
                    MTUL_Day_STID9_Phase(xPhaseID, xDate, xList, xSTId9);
                }
                return MTDL_Day_STID9_Phase(xPhaseID, xDate, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month counterpart for one item id and one WF id: xMonth takes the place of a date and is
        /// passed as given to NonLin_SI_SWF_Month_STId, MTUL_ and MTDL_; nothing here parses or
        /// checks its format.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_SI_SWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xWFID69, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_SI_SWF_Month_STId(DBConn, xPhaseID, xItemId9, xWFID69, xMonth, xSTId9, "");
                    MTUL_Month_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month load for one item id and a list of WF ids; xItemID9 and xLstWFID36 flow unchanged
        /// through the fetch, MTUL_ and MTDL_.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_SI_MWF(SqlConnection DBConn, String xPhaseID, String xItemID9, List<String> xLstWFID36, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_SI_MWF_Month_STId(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTId9, "");
                    MTUL_Month_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month load for one item id across all WF ids, so no WF argument appears in any of the
        /// three calls.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_SI_AWF_Month_STId(DBConn, xPhaseID, xItemId9, xMonth, xSTId9, "");
                    MTUL_Month_STID9_SI_AllWF(xPhaseID, xItemId9, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_SI_AllWF(xPhaseID, xItemId9, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month load for a list of item ids with one WF id; the item list is forwarded as given,
        /// with no null or empty check here.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_MI_SWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xWFID69, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_MI_SWF_Month_STId(DBConn, xPhaseID, xLstItemID9, xWFID69, xMonth, xSTId9, "");
                    MTUL_Month_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month load filtered by both an item list and a WF list, the widest argument set in the
        /// month family: phase, items, WFs, month and STId9.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_MI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, List<String> xLstWFID36, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_MI_MWF_Month_STId(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId9, "");
                    MTUL_Month_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month load for an item list across all WF ids.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_MI_AllWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_MI_AWF_Month_STId(DBConn, xPhaseID, xLstItemID9, xMonth, xSTId9, "");
                    MTUL_Month_STID9_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month load for all items and one WF id.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID69, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_AI_SWF_Month_STId(DBConn, xPhaseID, xWFID69, xMonth, xSTId9, "");
                    MTUL_Month_STID9_AllI_SWF(xPhaseID, xWFID69, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_AllI_SWF(xPhaseID, xWFID69, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month load for all items and a WF id list.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstWFID36, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_AI_MWF_Month_STId(DBConn, xPhaseID, xLstWFID36, xMonth, xSTId9, "");
                    MTUL_Month_STID9_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Month load with only phase, month and STId9 as filters.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, xPhaseID, xMonth, xSTId9, "");
                    MTUL_Month_STID9_AllI_AllWF(xPhaseID, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_AllI_AllWF(xPhaseID, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Fetches with the same NonLin_AI_AWF_Month_STId call and arguments as
        /// DL_DPR_Month_STID9_AllI_AllWF, then uses the _Phase MTUL_/MTDL_ pair, just as the day
        /// _Phase load pairs with its AllI_AllWF counterpart.
        /// </summary>
        private static List<Task> DL_DPR_Month_STID9_Phase(SqlConnection DBConn, String xPhaseID, String xMonth, String xSTId9)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                {
                    xList = DL_A_Tasks.NonLin_AI_AWF_Month_STId(DBConn, xPhaseID, xMonth, xSTId9, "");
                    MTUL_Month_STID9_Phase(xPhaseID, xMonth, xList, xSTId9);
                }
                return MTDL_Month_STID9_Phase(xPhaseID, xMonth, xSTId9);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Loads by a single xID through DBDL_Plan_STID3_Single. Only xList[0] is handed to
        /// MTUL_STID3_Single, so rows after the first are ignored. If the fetch returns null or an
        /// empty list, the indexing throws, the catch returns an empty list and MTDL_STID3_Single
        /// is never reached.
        /// </summary>
        private static List<Task> DL_Plan_STID3_Single(SqlConnection DBConn, String xPhaseID, String xID, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_Single(DBConn, xPhaseID, xID, xSTId3); MTUL_STID3_Single(xPhaseID, xList[0], xSTId3); }
                // DL_DPR_STID3_Single uses the same MTUL_STID3_Single and MTDL_STID3_Single, so
                // Plan and DPR single loads with equal arguments differ only in their DBDL_ fetch.
                return MTDL_STID3_Single(xPhaseID, xID, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// Plan load for one item and one WF id with no date. The fetch goes through
        /// DBDL_Plan_STID3_SI_SWF in this class, and the MTUL_STID3_SI_SWF/MTDL_STID3_SI_SWF pair
        /// that follows is the one DL_DPR_STID3_SI_SWF also uses.
        /// </summary>
        private static List<Task> DL_Plan_STID3_SI_SWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xWFID69, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID69, xSTId3); MTUL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xList, xSTId3); }
                return MTDL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan load for one item and a WF list; it shares MTUL_STID3_SI_MWF and MTDL_STID3_SI_MWF
        /// with DL_DPR_STID3_SI_MWF.
        /// </summary>
        private static List<Task> DL_Plan_STID3_SI_MWF(SqlConnection DBConn, String xPhaseID, String xItemID9, List<String> xLstWFID36, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTId3); MTUL_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xList, xSTId3); }
                return MTDL_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan load for one item across all WF ids; it shares its MTUL_/MTDL_ pair with
        /// DL_DPR_STID3_SI_AllWF.
        /// </summary>
        private static List<Task> DL_Plan_STID3_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId3); MTUL_STID3_SI_AllWF(xPhaseID, xItemId9, xList, xSTId3); }
                return MTDL_STID3_SI_AllWF(xPhaseID, xItemId9, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan load for an item list and one WF id; it shares helpers with DL_DPR_STID3_MI_SWF.
        /// </summary>
        private static List<Task> DL_Plan_STID3_MI_SWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xWFID69, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID69, xSTId3); MTUL_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xList, xSTId3); }
                return MTDL_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan load for an item list and a WF list; it shares helpers with DL_DPR_STID3_MI_MWF.
        /// </summary>
        private static List<Task> DL_Plan_STID3_MI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, List<String> xLstWFID36, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId3); MTUL_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xList, xSTId3); }
                return MTDL_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan load for an item list across all WF ids; it shares helpers with
        /// DL_DPR_STID3_MI_AllWF.
        /// </summary>
        private static List<Task> DL_Plan_STID3_MI_AllWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xSTId3); MTUL_STID3_MI_AllWF(xPhaseID, xLstItemID9, xList, xSTId3); }
                return MTDL_STID3_MI_AllWF(xPhaseID, xLstItemID9, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan load for all items and one WF id; it shares helpers with DL_DPR_STID3_AllI_SWF.
        /// </summary>
        private static List<Task> DL_Plan_STID3_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID69, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_AllI_SWF(DBConn, xPhaseID, xWFID69, xSTId3); MTUL_STID3_AllI_SWF(xPhaseID, xWFID69, xList, xSTId3); }
                return MTDL_STID3_AllI_SWF(xPhaseID, xWFID69, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan load for all items and a WF list; it shares helpers with DL_DPR_STID3_AllI_MWF.
        /// </summary>
        private static List<Task> DL_Plan_STID3_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstWFID36, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId3); MTUL_STID3_AllI_MWF(xPhaseID, xLstWFID36, xList, xSTId3); }
                return MTDL_STID3_AllI_MWF(xPhaseID, xLstWFID36, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// Plan load filtered only by phase and STId3; it shares MTUL_STID3_AllI_AllWF and
        /// MTDL_STID3_AllI_AllWF with DL_DPR_STID3_AllI_AllWF.
        /// </summary>
        private static List<Task> DL_Plan_STID3_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_Plan_STID3_AllI_AllWF(DBConn, xPhaseID, xSTId3); MTUL_STID3_AllI_AllWF(xPhaseID, xList, xSTId3); }
                return MTDL_STID3_AllI_AllWF(xPhaseID, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR counterpart of DL_Plan_STID3_Single. It fetches through DBDL_DPR_STID3_Single and
        /// then behaves identically: only xList[0] is passed on, and an empty list is returned when
        /// that element does not exist.
        /// </summary>
        private static List<Task> DL_DPR_STID3_Single(SqlConnection DBConn, String xPhaseID, String xID, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DBDL_DPR_STID3_Single(DBConn, xPhaseID, xID, xSTId3); MTUL_STID3_Single(xPhaseID, xList[0], xSTId3); }
                return MTDL_STID3_Single(xPhaseID, xID, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }
        /// <summary>
        /// DPR load for one item and one WF id with no date filter, fetched through
        /// DL_A_Tasks.NonLin_SI_SWF_DateAll_STType. The STID3 loads call the _STType DL_A_Tasks
        /// methods where the STID9 loads call _STId ones. Its MTUL_/MTDL_ pair is shared with
        /// DL_Plan_STID3_SI_SWF.
        /// </summary>
        private static List<Task> DL_DPR_STID3_SI_SWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xWFID69, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_SI_SWF_DateAll_STType(DBConn, xPhaseID, xItemId9, xWFID69, xSTId3, ""); MTUL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xList, xSTId3); }
                return MTDL_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR load for one item and a WF list, via NonLin_SI_MWF_DateAll_STType, reusing the STID3
        /// SI_MWF helpers of the Plan load.
        /// </summary>
        private static List<Task> DL_DPR_STID3_SI_MWF(SqlConnection DBConn, String xPhaseID, String xItemID9, List<String> xLstWFID36, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_SI_MWF_DateAll_STType(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTId3, ""); MTUL_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xList, xSTId3); }
                return MTDL_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR load for one item across all WF ids, via NonLin_SI_AWF_DateAll_STType.
        /// </summary>
        private static List<Task> DL_DPR_STID3_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_SI_AWF_DateAll_STType(DBConn, xPhaseID, xItemId9, xSTId3, ""); MTUL_STID3_SI_AllWF(xPhaseID, xItemId9, xList, xSTId3); }
                return MTDL_STID3_SI_AllWF(xPhaseID, xItemId9, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR load for an item list and one WF id, via NonLin_MI_SWF_DateAll_STType.
        /// </summary>
        private static List<Task> DL_DPR_STID3_MI_SWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xWFID69, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_MI_SWF_DateAll_STType(DBConn, xPhaseID, xLstItemID9, xWFID69, xSTId3, ""); MTUL_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xList, xSTId3); }
                return MTDL_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR load for an item list and a WF list, via NonLin_MI_MWF_DateAll_STType.
        /// </summary>
        private static List<Task> DL_DPR_STID3_MI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, List<String> xLstWFID36, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_MI_MWF_DateAll_STType(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId3, ""); MTUL_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xList, xSTId3); }
                return MTDL_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR load for an item list across all WF ids, via NonLin_MI_AWF_DateAll_STType.
        /// </summary>
        private static List<Task> DL_DPR_STID3_MI_AllWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_MI_AWF_DateAll_STType(DBConn, xPhaseID, xLstItemID9, xSTId3, ""); MTUL_STID3_MI_AllWF(xPhaseID, xLstItemID9, xList, xSTId3); }
                return MTDL_STID3_MI_AllWF(xPhaseID, xLstItemID9, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR load for all items and one WF id, via NonLin_AI_SWF_DateAll_STType.
        /// </summary>
        private static List<Task> DL_DPR_STID3_AllI_SWF(SqlConnection DBConn, String xPhaseID, String xWFID69, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_AI_SWF_DateAll_STType(DBConn, xPhaseID, xWFID69, xSTId3, ""); MTUL_STID3_AllI_SWF(xPhaseID, xWFID69, xList, xSTId3); }
                return MTDL_STID3_AllI_SWF(xPhaseID, xWFID69, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR load for all items and a WF list, via NonLin_AI_MWF_DateAll_STType.
        /// </summary>
        private static List<Task> DL_DPR_STID3_AllI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstWFID36, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_AI_MWF_DateAll_STType(DBConn, xPhaseID, xLstWFID36, xSTId3, ""); MTUL_STID3_AllI_MWF(xPhaseID, xLstWFID36, xList, xSTId3); }
                return MTDL_STID3_AllI_MWF(xPhaseID, xLstWFID36, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        /// <summary>
        /// DPR load filtered only by phase and STId3, via NonLin_AI_AWF_DateAll_STType; its
        /// MTUL_/MTDL_ pair is shared with DL_Plan_STID3_AllI_AllWF.
        /// </summary>
        private static List<Task> DL_DPR_STID3_AllI_AllWF(SqlConnection DBConn, String xPhaseID, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_AI_AWF_DateAll_STType(DBConn, xPhaseID, xSTId3, ""); MTUL_STID3_AllI_AllWF(xPhaseID, xList, xSTId3); }
                return MTDL_STID3_AllI_AllWF(xPhaseID, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

        //Day 


        private static List<Task> DL_DPR_Day_STID3_SI_SWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xWFID69, String xDate, String xSTId3)
        {
            // Day DPR load for one item and one WF id with STId3. The date goes both to
            // NonLin_SI_SWF_Date_STType and to the Day_STID3 MTUL_/MTDL_ pair, which, unlike the
            // undated STID3 helpers, also take xDate.
            List<Task> xList = new List<Task>();
            try
            {
                // A null DBConn skips this block, so the result then comes from
                // MTDL_Day_STID3_SI_SWF alone.
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_SI_SWF_Date_STType(DBConn, xPhaseID, xItemId9, xWFID69, xDate, xSTId3, ""); MTUL_Day_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xDate, xList, xSTId3); }
                return MTDL_Day_STID3_SI_SWF(xPhaseID, xItemId9, xWFID69, xDate, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }



        /// <summary>
        /// Day load for one item and a WF list, with xDate forwarded to the fetch, MTUL_ and MTDL_
        /// alike.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID3_SI_MWF(SqlConnection DBConn, String xPhaseID, String xItemID9, List<String> xLstWFID36, String xDate, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_SI_MWF_Date_STType(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTId3, ""); MTUL_Day_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, xList, xSTId3); }
                return MTDL_Day_STID3_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }



        /// <summary>
        /// Day load for one item across all WF ids.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID3_SI_AllWF(SqlConnection DBConn, String xPhaseID, String xItemId9, String xDate, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_SI_AWF_Date_STType(DBConn, xPhaseID, xItemId9, xDate, xSTId3, ""); MTUL_Day_STID3_SI_AllWF(xPhaseID, xItemId9, xDate, xList, xSTId3); }
                return MTDL_Day_STID3_SI_AllWF(xPhaseID, xItemId9, xDate, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }



        /// <summary>
        /// Day load for an item list and one WF id.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID3_MI_SWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, String xWFID69, String xDate, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_MI_SWF_Date_STType(DBConn, xPhaseID, xLstItemID9, xWFID69, xDate, xSTId3, ""); MTUL_Day_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xDate, xList, xSTId3); }
                return MTDL_Day_STID3_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xDate, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }



        /// <summary>
        /// Day load for an item list and a WF list, the widest day STID3 argument set.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID3_MI_MWF(SqlConnection DBConn, String xPhaseID, List<String> xLstItemID9, List<String> xLstWFID36, String xDate, String xSTId3)
        {
            List<Task> xList = new List<Task>();
            try
            {
                if (DBConn != null)
                { xList = DL_A_Tasks.NonLin_MI_MWF_Date_STType(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId3, ""); MTUL_Day_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xList, xSTId3); }
                // Like the other loads here, this returns the MTDL_ result, or an empty list if
                // anything inside the try throws.
                return MTDL_Day_STID3_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId3);
            }
            catch
            { return new List<CQBClasses.Task>(); }
        }

    }
    //*****************************************Class MultitTasks Ends*******************************************

}
