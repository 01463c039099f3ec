/*
 * Wraps pairs of fetch and lookup calls that return lists of Task rows: DPR by day or month, and
 * Plan and DPR keyed by an STID9 value, each narrowed by phase and by the SI/MI/AllI and
 * SWF/MWF/AllWF selectors in their names. Every method follows one path. When a connection is
 * given, it fetches rows through DL_A_Tasks or a DBDL_ method and hands that list to the matching
 * MTUL_ method. It then returns what the matching MTDL_ method yields for the same keys. Any
 * exception in these steps is swallowed and becomes a new empty list, so callers cannot tell a
 * failure from an empty result.
 */
using DaldaDex;
using CQWinApp.Modules;
using PeltaVel;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static System.Net.Mime.MediaTypeNames;
using CQBClasses;
using CQCydaNex;
using System.Runtime.Intrinsics.X86;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region [ DPR day all ]

        /// <summary>
        /// Day variant for a whole phase. The same xDate string goes to the fetch, to
        /// MTUL_Day_AllI_AllWF and to MTDL_Day_AllI_AllWF, so all three must agree on one date
        /// format; nothing here parses or checks it.
        /// </summary>
        private static List<Task> DL_DPR_Day_AllI_AllWF(
            SqlConnection DBConn,
            string xPhaseID, string xDate)
        {
            try
            {
                // With a null connection nothing is fetched and MTUL_Day_AllI_AllWF is not called,
                // but the MTDL_ result is still returned.
                if (DBConn != null) {
                    List<Task> lstAI = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, xPhaseID, xDate);

                    MTUL_Day_AllI_AllWF(xPhaseID, xDate, lstAI);
                }

                // The caller gets the MTDL_ result, never lstAI itself. This call comes after the
                // MTUL_ call, so that step has already finished when the lookup runs.
                return MTDL_Day_AllI_AllWF(xPhaseID, xDate);
            }
            catch
            {
                // The bare catch also covers exceptions thrown by the MTUL_ and MTDL_ calls.
                // Callers receive a fresh empty list, never null.
                return new List<Task>();
            }
        }

        #endregion

        #region [ DPR month by LinOrNonLin ]

        /// <summary>
        /// Fetches with the same AI_AWF_Month_CHAll call and arguments as DL_DPR_Month_AllI_AllWF
        /// further down. The two differ only in which MTUL_/MTDL_ pair receives and answers, so a
        /// change to one fetch usually belongs in both.
        /// </summary>
        private static List<Task> DL_DPR_Month_Phase(
            SqlConnection DBConn,
            string xPhaseID, string xMonth)
        {
            try
            {
                if (DBConn != null) {
                    // Month is the last argument to the fetch but the second to MTUL_Month_Phase
                    // and MTDL_Month_Phase. Keep that order when editing either call.
                    List<Task> lstAI = DL_A_Tasks.AI_AWF_Month_CHAll(DBConn, xPhaseID, xMonth);

                    MTUL_Month_Phase(xPhaseID, xMonth, lstAI);
                }

                return MTDL_Month_Phase(xPhaseID, xMonth);
            }
            catch {
                return new List<Task>(); }

        }

        /// <summary>
        /// Unlike the other month loaders, this one fetches through this class's
        /// DBDL_DPR_Month_LinOrNonLin. xLinOrNonLin is passed unchanged to the fetch, the MTUL_
        /// call and the MTDL_ call, with no check of its value here.
        /// </summary>
        private static List<Task> DL_DPR_Month_LinOrNonLin(
            SqlConnection DBConn,
            string xPhaseID, string xMonth, string xLinOrNonLin)
        {
            try
            {
                if (DBConn != null) 
                {
                    List<Task> lstAI = DBDL_DPR_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, xLinOrNonLin);

                    MTUL_Month_LinOrNonLin(xPhaseID, xMonth, xLinOrNonLin, lstAI);
                }

                return MTDL_Month_LinOrNonLin(xPhaseID, xMonth, xLinOrNonLin);
            }
            catch
            {
                return new List<Task>();
            }
        }

        #endregion

        #region [ DPR month by SI_SWF ]

        /// <summary>
        /// Single item and single WF for one month. The DL_A_Tasks call takes item, WF, then month,
        /// while the MTUL_ and MTDL_ calls take month first. Since all four keys are strings,
        /// swapping them still compiles and only shows up as wrong rows.
        /// </summary>
        private static List<Task> DL_DPR_Month_SI_SWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth, string xItemId9, string xWFID9)
        {
            try
            {
                if (DBConn != null) {
                    List<Task> lstAI = DL_A_Tasks.SI_SWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xWFID9, xMonth);

                    MTUL_Month_SI_SWF(xPhaseID, xMonth, xItemId9, xWFID9, lstAI);
                }

                return MTDL_Month_SI_SWF(xPhaseID, xMonth, xItemId9, xWFID9); }
            catch {
                return new List<Task>(); 
            }
        }

        #endregion

        #region [ DPR month by SI_MWF ]

        /// <summary>
        /// This method makes no copy of xLstWFID36, so the fetch, MTUL_Month_SI_MWF and
        /// MTDL_Month_SI_MWF all receive the same List&lt;string&gt; instance. A null list is not
        /// checked here; anything it causes ends in the catch.
        /// </summary>
        private static List<Task> DL_DPR_Month_SI_MWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth, string xItemId9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.SI_MWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36, xMonth);

                    MTUL_Month_SI_MWF(xPhaseID, xMonth, xItemId9, xLstWFID36, lstAI);
                }
                return MTDL_Month_SI_MWF(xPhaseID, xMonth, xItemId9, xLstWFID36);
            }
            catch
            {
                return new List<Task>();

            }
        }

        #endregion

        #region [ DPR month by SI_AllWF ]

        /// <summary>
        /// Single item across all WFs. The fetch takes the item before the month, but the MTUL_ and
        /// MTDL_ pair take the month before the item.
        /// </summary>
        private static List<Task> DL_DPR_Month_SI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth, string xItemId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.SI_AWF_Month_CHAll(DBConn, xPhaseID, xItemId9, xMonth);

                    MTUL_Month_SI_AllWF(xPhaseID, xMonth, xItemId9, lstAI);
                }

                return MTDL_Month_SI_AllWF(xPhaseID, xMonth, xItemId9); }
            catch {
                return new List<Task>(); }
        }

        #endregion

        #region [ DPR month by MI_SWF ]

        /// <summary>
        /// Several items, one WF. Here the WF parameter is xWFID rather than an STID9-style name.
        /// As in the other month loaders, month moves from last place in the fetch to second place
        /// in the MTUL_/MTDL_ calls.
        /// </summary>
        private static List<Task> DL_DPR_Month_MI_SWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth, List<string> xLstItemID9, string xWFID)
        {
            try
            {
                if (DBConn != null) {
                    List<Task> lstAI = DL_A_Tasks.MI_SWF_Month_CHAll(DBConn, xPhaseID, xLstItemID9, xWFID, xMonth);

                    MTUL_Month_MI_SWF(xPhaseID, xMonth, xLstItemID9, xWFID, lstAI);
                }

                return MTDL_Month_MI_SWF(xPhaseID, xMonth, xLstItemID9, xWFID); }
            catch {
                return new List<Task>(); }
        }


        #endregion

        #region [ DPR month by MI_MWF ]

        /// <summary>
        /// Several items and several WFs. Both lists go unchanged, as the same instances, to all
        /// three calls; no emptiness or null check happens here.
        /// </summary>
        private static List<Task> DL_DPR_Month_MI_MWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth, List<string> xLstItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null) {
                    List<Task> lstAI = DL_A_Tasks.MI_MWF_Month_CHAll(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xMonth);

                    MTUL_Month_MI_MWF(xPhaseID, xMonth, xLstItemID9, xLstWFID36, lstAI);
                }

                return MTDL_Month_MI_MWF(xPhaseID, xMonth, xLstItemID9, xLstWFID36); }
            catch {
                return new List<Task>(); }
        }

        #endregion

        #region [ DPR month by MI_AllWF ]

        /// <summary>
        /// Several items across all WFs for one month. Keys are phase, month and the item list for
        /// both the MTUL_ and MTDL_ calls.
        /// </summary>
        private static List<Task> DL_DPR_Month_MI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth, List<string> xLstItemID9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.MI_AWF_Month_CHAll(DBConn, xPhaseID, xLstItemID9, xMonth);

                    MTUL_Month_MI_AllWF(xPhaseID, xMonth, xLstItemID9, lstAI);
                }

                return MTDL_Month_MI_AllWF(xPhaseID, xMonth, xLstItemID9);
            }
            catch {
                return new List<Task>();
            }
        }

        #endregion

        #region [ DPR month by AllI_SWF ]

        /// <summary>
        /// All items, one WF, for one month. The fetch takes the WF before the month; the
        /// MTUL_/MTDL_ pair takes the month first.
        /// </summary>
        private static List<Task> DL_DPR_Month_AllI_SWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth, string xWFID)
        {
            try
            {
                if (DBConn != null)
                {
                    System.Collections.Generic.List<CQBClasses.Task> lstAI = DL_A_Tasks.AI_SWF_Month_CHAll(DBConn, xPhaseID, xWFID, xMonth);

                    MTUL_Month_AllI_SWF(xPhaseID, xMonth, xWFID, lstAI);
                }
                return MTDL_Month_AllI_SWF(xPhaseID, xMonth, xWFID);
            }
            catch
            {
                // Both returns compile against the List<Task> return type only because Task in
                // this file is CQBClasses.Task, which these fully qualified names spell out.
                return new System.Collections.Generic.List<CQBClasses.Task>();
            }
        }

        #endregion

        #region [ DPR month by AllI_MWF ]

        /// <summary>
        /// All items across a list of WFs for one month. The list instance is shared, uncopied, by
        /// the fetch and both MTUL_/MTDL_ calls.
        /// </summary>
        private static List<Task> DL_DPR_Month_AllI_MWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xMonth, List<string> xLstWFID36)
        {
            try {
                if (DBConn != null) 
                {
                    List<Task> lstAI = DL_A_Tasks.AI_MWF_Month_CHAll(DBConn, xPhaseID, xLstWFID36, xMonth);

                    MTUL_Month_AllI_MWF(xPhaseID, xMonth, xLstWFID36, lstAI);
                }

                return MTDL_Month_AllI_MWF(xPhaseID, xMonth, xLstWFID36); }
            catch {
                return new List<Task>(); }
        }

        #endregion

        #region [ DPR month by AllI_AllWF ]

        /// <summary>
        /// Whole phase for one month. It uses the same fetch as DL_DPR_Month_Phase but feeds
        /// MTUL_Month_AllI_AllWF and reads MTDL_Month_AllI_AllWF instead.
        /// </summary>
        private static List<Task> DL_DPR_Month_AllI_AllWF(
            SqlConnection DBConn,
            string xPhaseID, string xMonth)
        {
            try
            {
                if (DBConn != null) {
                    List<Task> lstAI = DL_A_Tasks.AI_AWF_Month_CHAll(DBConn, xPhaseID, xMonth);

                    MTUL_Month_AllI_AllWF(xPhaseID, xMonth, lstAI);
                }

                return MTDL_Month_AllI_AllWF(xPhaseID, xMonth);
            }
            catch
            {
                return new System.Collections.Generic.List<Task>();
            }
        }

        #endregion

        #region [ DPR month by AllPhase ]

        /// <summary>
        /// Takes no phase ID. The fetch goes through this class's DBDL_DPR_Month_AllPhase, and the
        /// MTUL_/MTDL_ pair is keyed by the month string alone.
        /// </summary>
        private static List<Task> DL_DPR_Month_AllPhase(SqlConnection DBConn, string xMonth)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_DPR_Month_AllPhase(DBConn, xMonth);

                    MTUL_Month_AllPhase(xMonth, lstAI);
                }

                return MTDL_Month_AllPhase(xMonth); }
            catch {
                return new List<Task>(); }
        }

        #endregion

        #region [ Plan STID9 (Single) ]

        /// <summary>
        /// xID reaches the fetch and MTDL_STID9_Single, but MTUL_STID9_Single receives only the
        /// first fetched task in its place. Any further rows in lstAI are ignored.
        /// </summary>
        private static List<Task> DL_Plan_STID9_Single(
            SqlConnection DBConn,
            string xPhaseID, string xID, string xSTId9)
        {
            try {
                if(DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_Single(DBConn, xPhaseID, xID, xSTId9);

                    // An empty result makes lstAI[0] throw ArgumentOutOfRangeException, and a null
                    // result throws NullReferenceException. Either one lands in the catch, so a
                    // missing row returns an empty list and MTDL_STID9_Single is never called.
                    MTUL_STID9_Single(xPhaseID, lstAI[0], xSTId9);
                }

                return MTDL_STID9_Single(xPhaseID, xID, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ Plan STID9 by SI_SWF ]

        /// <summary>
        /// Plan rows come from DBDL_Plan_STID9_SI_SWF, yet they go to the same MTUL_STID9_SI_SWF
        /// and MTDL_STID9_SI_SWF that DL_DPR_STID9_SI_SWF calls with identical key arguments. A
        /// signature change to that pair affects both methods.
        /// </summary>
        private static List<Task> DL_Plan_STID9_SI_SWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xItemId9, string xWFID69, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID69, xSTId9);

                    // In the MTUL_STID9_ calls the fetched list sits just before xSTId9, which is
                    // always last; the MTDL_STID9_ call drops the list and keeps the key order.
                    MTUL_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, lstAI, xSTId9);
                }

                return MTDL_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ Plan STID9 by SI_MWF ]

        /// <summary>
        /// Plan rows for one item and a WF list. The MTUL_/MTDL_ pair is the one
        /// DL_DPR_STID9_SI_MWF also calls, with the same keys.
        /// </summary>
        private static List<Task> DL_Plan_STID9_SI_MWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xItemID9, List<string> xLstWFID36, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xSTId9);

                    MTUL_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, lstAI, xSTId9);
                }

                return MTDL_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ Plan STID9 by SI_AllWF ]

        /// <summary>
        /// Plan rows for one item across all WFs. MTUL_STID9_SI_AllWF and MTDL_STID9_SI_AllWF are
        /// shared with DL_DPR_STID9_SI_AllWF.
        /// </summary>
        private static List<Task> DL_Plan_STID9_SI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xItemId9, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemId9, xSTId9);

                    MTUL_STID9_SI_AllWF(xPhaseID, xItemId9, lstAI, xSTId9);
                }

                return MTDL_STID9_SI_AllWF(xPhaseID, xItemId9, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ Plan STID9 by MI_SWF ]

        /// <summary>
        /// Plan rows for an item list and one WF. Only the fetch differs from DL_DPR_STID9_MI_SWF;
        /// the MTUL_/MTDL_ calls match it argument for argument.
        /// </summary>
        private static List<Task> DL_Plan_STID9_MI_SWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, string xWFID69, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemID9, xWFID69, xSTId9);

                    MTUL_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, lstAI, xSTId9);
                }

                return MTDL_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }


        #endregion

        #region [ Plan STID9 by MI_MWF ]

        /// <summary>
        /// Plan rows for an item list and a WF list. Both lists are passed through uncopied to the
        /// fetch and to the shared MTUL_STID9_MI_MWF and MTDL_STID9_MI_MWF.
        /// </summary>
        private static List<Task> DL_Plan_STID9_MI_MWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, List<string> xLstWFID36, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId9);

                    MTUL_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, lstAI, xSTId9);
                }

                return MTDL_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ Plan STID9 by MI_AllWF ]

        /// <summary>
        /// Plan rows for an item list across all WFs. The pair MTUL_STID9_MI_AllWF and
        /// MTDL_STID9_MI_AllWF is shared with DL_DPR_STID9_MI_AllWF.
        /// </summary>
        private static List<Task> DL_Plan_STID9_MI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_MI_AllWF(DBConn, xPhaseID, xLstItemID9,  xSTId9);

                    MTUL_STID9_MI_AllWF(xPhaseID, xLstItemID9,  lstAI, xSTId9);
                }

                return MTDL_STID9_MI_AllWF(xPhaseID, xLstItemID9, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ Plan STID9 by AllI_SWF ]

        /// <summary>
        /// Plan rows for all items and one WF. Keys after the phase are the WF and then xSTId9, in
        /// the same order in all three calls.
        /// </summary>
        private static List<Task> DL_Plan_STID9_AllI_SWF(
           SqlConnection DBConn,
           string xPhaseID, string xWFID69, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID69, xSTId9);

                    MTUL_STID9_AllI_SWF(xPhaseID, xWFID69, lstAI, xSTId9);
                }
                return MTDL_STID9_AllI_SWF(xPhaseID, xWFID69, xSTId9);
            }
            catch
            {
                return new System.Collections.Generic.List<CQBClasses.Task>();
            }
        }

        #endregion

        #region [ Plan STID9 by AllI_MWF ]

        /// <summary>
        /// Plan rows for all items and a WF list. The same list instance goes to the fetch and to
        /// both MTUL_/MTDL_ calls.
        /// </summary>
        private static List<Task> DL_Plan_STID9_AllI_MWF(
            SqlConnection DBConn,
            string xPhaseID, List<string> xLstWFID36, string xSTId9)
        {
            try {
                if(DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xSTId9);

                    MTUL_STID9_AllI_MWF(xPhaseID, xLstWFID36, lstAI, xSTId9);
                }

                return MTDL_STID9_AllI_MWF(xPhaseID, xLstWFID36, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ Plan STID9 by AllI_AllWF ]

        /// <summary>
        /// Plan rows for a whole phase, keyed by phase and xSTId9 only. It shares its MTUL_/MTDL_
        /// pair with DL_DPR_STID9_AllI_AllWF.
        /// </summary>
        private static List<Task> DL_Plan_STID9_AllI_AllWF(
            SqlConnection DBConn,
            string xPhaseID, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_AllI_AllWF(DBConn, xPhaseID, xSTId9);

                    MTUL_STID9_AllI_AllWF(xPhaseID, lstAI, xSTId9);
                }

                return MTDL_STID9_AllI_AllWF(xPhaseID, xSTId9);
            }

            catch
            {
                return new List<Task>();
            }
        }

        #endregion

        #region [ Plan STID9 by Phase ]

        /// <summary>
        /// Phase-level Plan loader. It uses its own DBDL_Plan_STID9_Phase fetch and the
        /// MTUL_STID9_Phase/MTDL_STID9_Phase pair, which DL_DPR_STID9_Phase also calls.
        /// </summary>
        private static List<Task> DL_Plan_STID9_Phase(
            SqlConnection DBConn,
            string xPhaseID, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_Plan_STID9_Phase(DBConn, xPhaseID, xSTId9);

                    MTUL_STID9_Phase(xPhaseID, lstAI, xSTId9);
                }

                return MTDL_STID9_Phase(xPhaseID, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 (Single) ]

        /// <summary>
        /// DPR counterpart of DL_Plan_STID9_Single. Only the fetch differs; it ends in the same
        /// MTUL_STID9_Single and MTDL_STID9_Single calls with the same keys.
        /// </summary>
        private static List<Task> DL_DPR_STID9_Single(
            SqlConnection DBConn,
            string xPhaseID, string xID, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DBDL_DPR_STID9_Single(DBConn, xPhaseID, xID, xSTId9);

                    // As in the Plan variant, an empty or null lstAI throws here, and the catch
                    // returns an empty list without consulting MTDL_STID9_Single.
                    MTUL_STID9_Single(xPhaseID, lstAI[0], xSTId9);
                }

                return MTDL_STID9_Single(xPhaseID, xID, xSTId9);
            }
            catch { 
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 by SI_SWF ]

        /// <summary>
        /// DPR rows for one item and WF across all dates come from NonLin_SI_SWF_DateAll_STId. Its
        /// argument order matches the MTUL_ call apart from the inserted list.
        /// </summary>
        private static List<Task> DL_DPR_STID9_SI_SWF(
             SqlConnection DBConn,
            string xPhaseID,
            string xItemId9, string xWFID69, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_SI_SWF_DateAll_STId(
                        DBConn, xPhaseID, xItemId9, xWFID69, xSTId9);

                    MTUL_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, lstAI, xSTId9);
                }

                return MTDL_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 by SI_MWF ]

        /// <summary>
        /// DPR rows for one item and a WF list across all dates. xLstWFID36 is handed on uncopied.
        /// </summary>
        private static List<Task> DL_DPR_STID9_SI_MWF(
             SqlConnection DBConn,
            string xPhaseID,
            string xItemID9, List<string> xLstWFID36, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_SI_MWF_DateAll_STId(
                        DBConn, xPhaseID, xItemID9, xLstWFID36, xSTId9);

                    MTUL_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, lstAI, xSTId9);
                }

                return MTDL_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 by SI_AllWF ]

        /// <summary>
        /// DPR rows for one item across all WFs and dates, from NonLin_SI_AWF_DateAll_STId.
        /// </summary>
        private static List<Task> DL_DPR_STID9_SI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xItemId9, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_SI_AWF_DateAll_STId(
                        DBConn, xPhaseID, xItemId9, xSTId9);

                    MTUL_STID9_SI_AllWF(xPhaseID, xItemId9, lstAI, xSTId9);
                }

                return MTDL_STID9_SI_AllWF(xPhaseID, xItemId9, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 by MI_SWF ]

        /// <summary>
        /// DPR rows for an item list and one WF across all dates. The keys are in the same order in
        /// the fetch and in the MTUL_/MTDL_ calls.
        /// </summary>
        private static List<Task> DL_DPR_STID9_MI_SWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, string xWFID69, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_MI_SWF_DateAll_STId(
                        DBConn, xPhaseID, xLstItemID9, xWFID69, xSTId9);

                    MTUL_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, lstAI, xSTId9);
                }

                return MTDL_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 by MI_MWF ]

        /// <summary>
        /// DPR rows for an item list and a WF list across all dates. Neither list is checked for
        /// null or emptiness before use.
        /// </summary>
        private static List<Task> DL_DPR_STID9_MI_MWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, List<string> xLstWFID36, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_MI_MWF_DateAll_STId(
                        DBConn, xPhaseID, xLstItemID9, xLstWFID36, xSTId9);

                    MTUL_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, lstAI, xSTId9);
                }

                return MTDL_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 by MI_AllWF ]

        /// <summary>
        /// DPR rows for an item list across all WFs and dates, from NonLin_MI_AWF_DateAll_STId.
        /// </summary>
        private static List<Task> DL_DPR_STID9_MI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_MI_AWF_DateAll_STId(
                        DBConn, xPhaseID, xLstItemID9, xSTId9);

                    MTUL_STID9_MI_AllWF(xPhaseID, xLstItemID9, lstAI, xSTId9);
                }

                return MTDL_STID9_MI_AllWF(xPhaseID, xLstItemID9, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 by AllI_SWF ]

        /// <summary>
        /// DPR rows for all items and one WF across all dates. xWFID69 precedes xSTId9 in every
        /// call.
        /// </summary>
        private static List<Task> DL_DPR_STID9_AllI_SWF(
            SqlConnection DBConn,
            string xPhaseID, string xWFID69, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_AI_SWF_DateAll_STId(
                        DBConn, xPhaseID, xWFID69, xSTId9);

                    MTUL_STID9_AllI_SWF(xPhaseID, xWFID69, lstAI, xSTId9);
                }

                return MTDL_STID9_AllI_SWF(xPhaseID, xWFID69, xSTId9);
            }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>();
            }
        }

        #endregion

        #region [ DPR STID9 by AllI_MWF ]

        /// <summary>
        /// The WF list parameter here is named xLstWFID6, and it is passed exactly where the other
        /// methods pass xLstWFID36.
        /// </summary>
        private static List<Task> DL_DPR_STID9_AllI_MWF(
            SqlConnection DBConn,
            string xPhaseID, List<string> xLstWFID6, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_AI_MWF_DateAll_STId(
                        DBConn, xPhaseID, xLstWFID6, xSTId9);

                    MTUL_STID9_AllI_MWF(xPhaseID, xLstWFID6, lstAI, xSTId9);
                }

                return MTDL_STID9_AllI_MWF(xPhaseID, xLstWFID6, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR STID9 by AllI_AllWF ]

        /// <summary>
        /// DPR rows for a whole phase across all dates, keyed only by phase and xSTId9.
        /// </summary>
        private static List<Task> DL_DPR_STID9_AllI_AllWF(
            SqlConnection DBConn,
            string xPhaseID, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(
                        DBConn, xPhaseID, xSTId9);

                    MTUL_STID9_AllI_AllWF(xPhaseID, lstAI, xSTId9);
                }

                return MTDL_STID9_AllI_AllWF(xPhaseID, xSTId9);
            }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>();
            }
        }

        #endregion

        #region [ DPR STID9 by Phase ]

        /// <summary>
        /// Makes the same NonLin_AI_AWF_DateAll_STId call with the same arguments as
        /// DL_DPR_STID9_AllI_AllWF. The two differ only in using the
        /// MTUL_STID9_Phase/MTDL_STID9_Phase pair.
        /// </summary>
        private static List<Task> DL_DPR_STID9_Phase(
            SqlConnection DBConn,
            string xPhaseID, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_AI_AWF_DateAll_STId(
                        DBConn, xPhaseID, xSTId9);
                    MTUL_STID9_Phase(xPhaseID, lstAI, xSTId9);
                }

                return MTDL_STID9_Phase(xPhaseID, xSTId9);
            }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>();
            }
        }



        #endregion

        #region [ DPR day STID9 by SI_SWF ]

        /// <summary>
        /// Day-level DPR for one item and WF. It uses the Date_STId fetch instead of DateAll_STId,
        /// so xDate joins the keys. xDate comes before xSTId9 in all three calls and before the
        /// list in the MTUL_ call.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_SI_SWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xItemId9, string xWFID69, string xDate, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_SI_SWF_Date_STId(
                        DBConn, xPhaseID, xItemId9, xWFID69, xDate, xSTId9
                        );

                    MTUL_Day_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, xDate, lstAI, xSTId9);
                }

                return MTDL_Day_STID9_SI_SWF(xPhaseID, xItemId9, xWFID69, xDate, xSTId9);
            }
            catch
            {
                return new System.Collections.Generic.List<CQBClasses.Task>();
            }
        }

        #endregion

        #region [ DPR day STID9 by SI_MWF ]

        /// <summary>
        /// Day-level DPR for one item and a WF list. Item, list and date keep the same order in the
        /// fetch, MTUL_ and MTDL_ calls.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_SI_MWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xItemID9, List<string> xLstWFID36, string xDate, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_SI_MWF_Date_STId(
                        DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTId9);

                    MTUL_Day_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, lstAI, xSTId9);
                }

                return MTDL_Day_STID9_SI_MWF(xPhaseID, xItemID9, xLstWFID36, xDate, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR day STID9 by SI_AllWF ]

        /// <summary>
        /// Day-level DPR for one item across all WFs. The keys are phase, item, date and xSTId9
        /// throughout.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_SI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            string xItemId9, string xDate, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_SI_AWF_Date_STId(
                        DBConn, xPhaseID, xItemId9, xDate, xSTId9);

                    MTUL_Day_STID9_SI_AllWF(xPhaseID, xItemId9, xDate, lstAI, xSTId9);
                }

                return MTDL_Day_STID9_SI_AllWF(xPhaseID, xItemId9, xDate, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR day STID9 by MI_SWF ]

        /// <summary>
        /// Day-level DPR for an item list and one WF. The item list is shared, uncopied, by all
        /// three calls.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_MI_SWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, string xWFID69, string xDate, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_MI_SWF_Date_STId(
                        DBConn, xPhaseID, xLstItemID9, xWFID69, xDate, xSTId9);

                    MTUL_Day_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xDate, lstAI, xSTId9);
                }

                return MTDL_Day_STID9_MI_SWF(xPhaseID, xLstItemID9, xWFID69, xDate, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR day STID9 by MI_MWF ]

        /// <summary>
        /// Day-level DPR for an item list and a WF list. The order is phase, items, WFs, date and
        /// then xSTId9, with the fetched list placed before xSTId9 in the MTUL_ call.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_MI_MWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, List<string> xLstWFID36, string xDate, string xSTId9)
        {
            try {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_MI_MWF_Date_STId(
                        DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId9);

                    MTUL_Day_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, lstAI, xSTId9);
                }

                return MTDL_Day_STID9_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, xDate, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }

        #endregion

        #region [ DPR day STID9 by MI_AllWF ]

        /// <summary>
        /// Day-level DPR for an item list across all WFs. As in every loader here, any exception
        /// from the fetch or from either MTUL_/MTDL_ call ends in an empty list.
        /// </summary>
        private static List<Task> DL_DPR_Day_STID9_MI_AllWF(
            SqlConnection DBConn,
            string xPhaseID,
            List<string> xLstItemID9, string xDate, string xSTId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<Task> lstAI = DL_A_Tasks.NonLin_MI_AWF_Date_STId(
                        DBConn, xPhaseID, xLstItemID9, xDate, xSTId9);

                    MTUL_Day_STID9_MI_AllWF(xPhaseID, xLstItemID9, xDate, lstAI, xSTId9);
                }

                return MTDL_Day_STID9_MI_AllWF(xPhaseID, xLstItemID9, xDate, xSTId9); }
            catch {
                return new System.Collections.Generic.List<CQBClasses.Task>(); }
        }


        #endregion
    }
}
