/*
 * Loads plan and daily-progress task lists filtered by phase, item, workflow, date, month, user or
 * other keys, and deletes a month's progress rows, all as private static helpers of MultiTasks.
 * Most loaders take the same path: when a SqlConnection is given, they fetch rows through a DBDL_
 * method or a DL_A_Tasks query, pass them to the matching MTUL_ writer, and then return whatever
 * the matching MTDL_ reader yields. The returned list therefore comes from that reader and not
 * straight from the query. With a null connection the fetch and write are skipped and the reader
 * is consulted alone. Each delete runs its DBDel_ step before its MTDel_ step and stops if the
 * first reports failure. Exceptions are swallowed: list loaders give an empty list, single-task
 * loaders a new Task, and bool methods false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

using DevExpress.XtraGantt;
using DGantt = DevExpress.XtraGantt;
using DaldaDex;
using CQBClasses;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region >>><<<Delete DPR
        /// <summary>
        /// Delete Daily Progress Report
        /// </summary>
        private static bool Del_DPR_Month_STID3_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID3)
        {
            try
            {
                // The database delete runs first, and the MTDel_ step only runs when it returns
                // true, so a false here leaves the MTDel_ side untouched. If MTDel_ then returns
                // false, the method still returns false even though DBDel_ has already reported
                // success.
                if (!DBDel_DPR_Month_STID3_MI_AllWF(DBConn, xPhaseID, xLstItemID9, xMonth, xSTID3))
                { return false; }
                return MTDel_Month_STID3_MI_AllWF(xPhaseID, xLstItemID9, xMonth, xSTID3);
            }
            catch
            {
                // An exception from either step yields false, the same value as a reported
                // failure, so callers cannot tell the two apart from the result.
                return false;
            }
        }
        /// <summary>
        /// Same DBDel_-then-MTDel_ sequence as above, with xWFID passed to both steps in place of
        /// an item list.
        /// </summary>
        private static bool Del_DPR_Month_STID3_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTID3))
                { return false; }
                return MTDel_Month_STID3_AllI_SWF(xPhaseID, xWFID, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same sequence; both steps receive identical arguments, including the xLstWFID36 list
        /// unchanged.
        /// </summary>
        private static bool Del_DPR_Month_STID3_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_AllI_MWF(DBConn, xPhaseID, xLstWFID36, xMonth, xSTID3))
                { return false; }
                return MTDel_Month_STID3_AllI_MWF(xPhaseID, xLstWFID36, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same sequence narrowed only by phase, month and xSTID3; a false from DBDel_ means MTDel_
        /// is never called.
        /// </summary>
        private static bool Del_DPR_Month_STID3_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth, string xSTID3)
        {
            try
            {
                if (!DBDel_DPR_Month_STID3_AllI_AllWF(DBConn, xPhaseID, xMonth, xSTID3))
                { return false; }
                return MTDel_Month_STID3_AllI_AllWF(xPhaseID, xMonth, xSTID3);
            }
            catch
            {
                return false;
            }
        }
        #endregion


        #region >>><<<Daily Plan
        /// <summary>
        /// Worked case: with a live connection, rows from DBDL_Plan_SI_SWF go to MTUL_SI_SWF and
        /// the result is MTDL_SI_SWF for the same three keys. With DBConn null the first two calls
        /// are skipped and MTDL_SI_SWF answers alone, so the method still returns a list without
        /// touching the database.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId69, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_SI_SWF(DBConn, xPhaseID, xItemId69, xWFID69);
                    MTUL_SI_SWF(xPhaseID, xItemId69, xWFID69, LstX);
                }
                // The read sits outside the null check so that the online and offline paths both
                // return from the same reader.
                return MTDL_SI_SWF(xPhaseID, xItemId69, xWFID69);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }


        }
        /// <summary>
        /// Same fetch, write and read path, keyed by one item and the xLstWFID36 list, which is
        /// passed unchanged to all three calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36);
                    MTUL_SI_MWF(xPhaseID, xItemID9, xLstWFID36, LstX);
                }
                return MTDL_SI_MWF(xPhaseID, xItemID9, xLstWFID36);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Keyed by phase and one item only; no workflow argument reaches the query, the writer or
        /// the reader.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_SI_AllWF(DBConn, xPhaseID, xItemID9);
                    MTUL_SI_AllWF(xPhaseID, xItemID9, LstX);
                }
                return MTDL_SI_AllWF(xPhaseID, xItemID9);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// xLstItemId69 and xWFID69 reach DBDL_, MTUL_ and MTDL_ in the same order, so the writer
        /// and reader are given the same keys the query used.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_MI_SWF(DBConn, xPhaseID, xLstItemId69, xWFID69);
                    MTUL_MI_SWF(xPhaseID, xLstItemId69, xWFID69, LstX);
                }
                return MTDL_MI_SWF(xPhaseID, xLstItemId69, xWFID69);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }
        /// <summary>
        /// Both lists are handed through untouched; an empty list is passed on as is, and what it
        /// selects is decided by the called methods.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_MI_MWF(DBConn, xPhaseID, xLstItemId69, xLstWFID36);
                    MTUL_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36, LstX);
                }
                return MTDL_MI_MWF(xPhaseID, xLstItemId69, xLstWFID36);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-list variant without a workflow key; same null-connection fallback as its
        /// neighbours.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_MI_AllWF(DBConn, xPhaseID, xLstItemId69);
                    MTUL_MI_AllWF(xPhaseID, xLstItemId69, LstX);
                }
                return MTDL_MI_AllWF(xPhaseID, xLstItemId69);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Workflow-only variant: the phase and xWFID are the only keys for all three calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_AllI_SWF(DBConn, xPhaseID, xWFID);
                    MTUL_AllI_SWF(xPhaseID, xWFID, LstX);
                }
                return MTDL_AllI_SWF(xPhaseID, xWFID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Workflow-list variant of the above, passing xLstWFID36 to the fetch, writer and reader.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_AllI_MWF(DBConn, xPhaseID, xLstWFID36);
                    MTUL_AllI_MWF(xPhaseID, xLstWFID36, LstX);
                }
                return MTDL_AllI_MWF(xPhaseID, xLstWFID36);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Widest loader of this group: only xPhaseID narrows the query, the write and the read.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_AllI_AllWF(DBConn, xPhaseID);
                    MTUL_AllI_AllWF(xPhaseID, LstX);
                }
                return MTDL_AllI_AllWF(xPhaseID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// The fetched task is wrapped in a one-element list; after Add the count is always 1, so
        /// the check never skips MTUL_Single when a connection is present.
        /// </summary>
        private static CQBClasses.Task DL_Plan_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = new List<CQBClasses.Task>();
                    LstX.Add(DBDL_Plan_Single(DBConn, xPhaseID, xID));
                    if (LstX.Count > 0)
                    {
                        MTUL_Single(xPhaseID, LstX[0]);
                    }
                }
                CQBClasses.Task x = MTDL_Single(xPhaseID, xID);

                // A null from MTDL_Single is replaced by a new Task, so callers always receive an
                // object, whether the reader found the ID or not.
                return x ?? new CQBClasses.Task();
            }
            catch
            {
                return new CQBClasses.Task();
            }
        }
        private static List<CQBClasses.Task> DL_Plan_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            try
            {
                return new List<CQBClasses.Task>();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// xLinOrNonLin is passed as given to the fetch, the writer and the reader; no check of its
        /// value is made here.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                    MTUL_LinOrNonLin(xPhaseID, xLinOrNonLin, LstX);
                }
                return MTDL_LinOrNonLin(xPhaseID, xLinOrNonLin);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Reads the whole phase back through MTDL_Phase; DL_Plan_All calls this once for each
        /// matching phase.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_Phase(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_Phase(DBConn, xPhaseID);
                    MTUL_Phase(xPhaseID, LstX);
                }
                return MTDL_Phase(xPhaseID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Unlike the other loaders, a null connection returns false here rather than falling back
        /// to reads. After DBDL_Plan_All runs, each phase from Phases.xGetList6 whose ID starts
        /// with "101" is loaded in turn, and true is returned only when every step completes
        /// without an exception.
        /// </summary>
        private static bool DL_Plan_All(SqlConnection DBConn)
        {
            try
            {
                if (DBConn == null)
                { return false; }
                DBDL_Plan_All(DBConn);
                // Substring(0, 3) throws for an ID shorter than three characters; that exception
                // lands in the catch, returns false and skips the remaining phases. Example: IDs
                // "10105", "10201" and "1010" yield a list holding "10105" and "1010".
                List<CQBClasses.Phase> LstPhase = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) == "101");
                for (int i = 0; i < LstPhase.Count; i++)
                {
                    List<CQBClasses.Task> LstX = DL_Plan_Phase(DBConn, LstPhase[i].xID);
                    // DL_Plan_Phase has already passed the fetched rows to MTUL_Phase; this call
                    // writes the list it returned, which MTDL_Phase produced, through MTUL_Phase a
                    // second time for the same phase.
                    MTUL_Phase(LstPhase[i].xID, LstX);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// MTUL_TimeStamp receives only the phase and the rows, not xTimeStamp, while
        /// MTDL_TimeStamp is given xTimeStamp for the read.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_TimeStamp(SqlConnection DBConn, string xPhaseID, string xTimeStamp)
        {
            List<CQBClasses.Task> LstX;
            try
            {
                if (DBConn != null)
                {
                    LstX = DBDL_Plan_TimeStamp(DBConn, xPhaseID, xTimeStamp);
                    MTUL_TimeStamp(xPhaseID, LstX);
                }
                return MTDL_TimeStamp(xPhaseID, xTimeStamp);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Fetches with DBDL_Plan_Day but writes and reads through the _Day_Phase pair, the same
        /// pair that DL_DPR_Day_Phase uses.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_Day(DBConn, xPhaseID, xDate);
                    MTUL_Day_Phase(xPhaseID, xDate, LstX);
                }
                return MTDL_Day_Phase(xPhaseID, xDate);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Month counterpart: DBDL_Plan_Month fetch, MTUL_Month_Phase write and MTDL_Month_Phase
        /// read, all keyed by xPhaseID and xMonth.
        /// </summary>
        private static List<CQBClasses.Task> DL_Plan_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_Plan_Month(DBConn, xPhaseID, xMonth);
                    MTUL_Month_Phase(xPhaseID, xMonth, LstX);
                }
                return MTDL_Month_Phase(xPhaseID, xMonth);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion


        #region >>><<<DPR
        /// <summary>
        /// Each DPR loader reuses the Plan loader's MTUL_/MTDL_ pair with the same arguments and
        /// differs only in the fetch, which goes through DL_A_Tasks. Within these calls the phase
        /// ID is therefore the only argument that separates a plan read from a progress read, and
        /// the two All methods select phases by the prefixes "101" and "102" respectively.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.SI_SWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9, xWFID69, "");
                    MTUL_SI_SWF(xPhaseID, xItemId9, xWFID69, LstX);
                }
                return MTDL_SI_SWF(xPhaseID, xItemId9, xWFID69);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }
        /// <summary>
        /// Single item with the xLstWFID36 list; the same three values reach the DL_A_Tasks query,
        /// MTUL_SI_MWF and MTDL_SI_MWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID912, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.SI_MWF_DateAll_CHAll(DBConn, xPhaseID, xItemID912, xLstWFID36, "");
                    MTUL_SI_MWF(xPhaseID, xItemID912, xLstWFID36, LstX);
                }
                return MTDL_SI_MWF(xPhaseID, xItemID912, xLstWFID36);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// All-workflow form for one item; the DL_A_Tasks query has AWF in its name where the
        /// writer and reader use AllWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.SI_AWF_DateAll_CHAll(DBConn, xPhaseID, xItemId9, "");
                    MTUL_SI_AllWF(xPhaseID, xItemId9, LstX);
                }
                return MTDL_SI_AllWF(xPhaseID, xItemId9);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-list and single-workflow form; the argument order matches DL_Plan_MI_SWF for the
        /// writer and reader.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.MI_SWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemID9, xWFID69, "");
                    MTUL_MI_SWF(xPhaseID, xLstItemID9, xWFID69, LstX);
                }
                return MTDL_MI_SWF(xPhaseID, xLstItemID9, xWFID69);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }
        /// <summary>
        /// Both lists go unchanged to the query, the writer and the reader.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.MI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemID9, xLstWFID36, "");
                    MTUL_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36, LstX);
                }
                return MTDL_MI_MWF(xPhaseID, xLstItemID9, xLstWFID36);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-list form without a workflow key, sharing MTUL_MI_AllWF and MTDL_MI_AllWF with
        /// DL_Plan_MI_AllWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.MI_AWF_DateAll_CHAll(DBConn, xPhaseID, xLstItemID9, "");
                    MTUL_MI_AllWF(xPhaseID, xLstItemID9, LstX);
                }
                return MTDL_MI_AllWF(xPhaseID, xLstItemID9);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }
        /// <summary>
        /// Single-workflow form across the phase, sharing its writer and reader with
        /// DL_Plan_AllI_SWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWFID69)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.AI_SWF_DateAll_CHAll(DBConn, xPhaseID, xWFID69, "");
                    MTUL_AllI_SWF(xPhaseID, xWFID69, LstX);
                }
                return MTDL_AllI_SWF(xPhaseID, xWFID69);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Workflow-list form across the phase, sharing its writer and reader with
        /// DL_Plan_AllI_MWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.AI_MWF_DateAll_CHAll(DBConn, xPhaseID, xLstWFID36, "");
                    MTUL_AllI_MWF(xPhaseID, xLstWFID36, LstX);
                }
                return MTDL_AllI_MWF(xPhaseID, xLstWFID36);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Phase-wide progress load through DL_A_Tasks.AI_AWF_DateAll_CHAll, returned through
        /// MTDL_AllI_AllWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.AI_AWF_DateAll_CHAll(DBConn, xPhaseID, "");
                    MTUL_AllI_AllWF(xPhaseID, LstX);
                }
                return MTDL_AllI_AllWF(xPhaseID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Unlike DL_Plan_Single, the fetched task goes straight to MTUL_Single without a list, and
        /// MTDL_Single's result is returned as is, so a null from the reader reaches the caller;
        /// only an exception produces a new Task.
        /// </summary>
        private static CQBClasses.Task DL_DPR_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                if (DBConn != null)
                {
                    CQBClasses.Task xx = DBDL_DPR_Single(DBConn, xPhaseID, xID);
                    MTUL_Single(xPhaseID, xx);
                }
                return MTDL_Single(xPhaseID, xID);
            }
            catch
            {
                return new CQBClasses.Task();
            }
        }
        /// <summary>
        /// The result follows the order of xLstID, leaves out IDs whose MTDL_Single lookup is null
        /// and repeats a task for a repeated ID. Example: IDs A, B, A with B not found give A, A.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_LstID(SqlConnection DBConn, string xPhaseID, List<string> xLstID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_DPR_Lst(DBConn, xPhaseID, xLstID);
                    MTUL_Lst(xPhaseID, LstX);
                }
                // The fetched tasks update the cache, and the result is read back from the cache
                // by ID, with or without a connection.
                List<CQBClasses.Task> LstR = new List<CQBClasses.Task>();
                // A null xLstID makes this loop throw, and the catch then returns an empty list,
                // whether or not a connection was given.
                foreach (string xID in xLstID)
                {
                    CQBClasses.Task x = MTDL_Single(xPhaseID, xID);
                    if (x != null) { LstR.Add(x); }
                }
                return LstR;
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// The date and RD bounds narrow only the fetch; the write goes through MTUL_Phase and the
        /// result is read with MTDL_Phase by phase ID alone, so this code applies no date or RD
        /// filter to what is returned.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Range(SqlConnection DBConn, string xPhaseID, string xDateFrom, string xDateTo, double RDFrom, double RDTo)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_DPR_Range(DBConn, xPhaseID, xDateFrom, xDateTo, RDFrom, RDTo);
                    MTUL_Phase(xPhaseID, LstX);
                }
                return MTDL_Phase(xPhaseID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Progress counterpart of DL_Plan_LinOrNonLin, sharing its MTUL_ and MTDL_ pair with only
        /// the fetch changed.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_DPR_LinOrNonLin(DBConn, xPhaseID, xLinOrNonLin);
                    MTUL_LinOrNonLin(xPhaseID, xLinOrNonLin, LstX);
                }
                return MTDL_LinOrNonLin(xPhaseID, xLinOrNonLin);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// MTUL_Phase_User takes the user ID after the task list, while DBDL_ and MTDL_ take it
        /// right after the phase; keep that order when editing these calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Phase_User(SqlConnection DBConn, string xPhaseID, string xUserID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_DPR_Phase_User(DBConn, xPhaseID, xUserID);
                    MTUL_Phase_User(xPhaseID, LstX, xUserID);
                }
                return MTDL_Phase_User(xPhaseID, xUserID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Phase-wide progress load; DL_DPR_All calls this once for each matching phase.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Phase(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_DPR_Phase(DBConn, xPhaseID);
                    MTUL_Phase(xPhaseID, LstX);
                }
                return MTDL_Phase(xPhaseID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Same shape as DL_Plan_All: false for a null connection, then DBDL_DPR_All, then a
        /// per-phase load, with true only when no step throws.
        /// </summary>
        private static bool DL_DPR_All(SqlConnection DBConn)
        {
            try
            {
                if (DBConn == null)
                { return false; }
                DBDL_DPR_All(DBConn);
                // Same prefix filter as DL_Plan_All but with "102"; an ID shorter than three
                // characters throws into the catch and returns false.
                List<CQBClasses.Phase> LstPhase = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) == "102");
                for (int i = 0; i < LstPhase.Count; i++)
                {
                    List<CQBClasses.Task> LstX = DL_DPR_Phase(DBConn, LstPhase[i].xID);
                    // As in DL_Plan_All, DL_DPR_Phase has already written the fetched rows, and
                    // this second MTUL_Phase call writes back the list read from MTDL_Phase.
                    MTUL_Phase(LstPhase[i].xID, LstX);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// As in DL_Plan_TimeStamp, the writer receives no timestamp and the reader filters by
        /// xTimeStamp.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_TimeStamp(SqlConnection DBConn, string xPhaseID, string xTimeStamp)
        {
            List<CQBClasses.Task> LstX;
            try
            {
                if (DBConn != null)
                {
                    LstX = DBDL_DPR_TimeStamp(DBConn, xPhaseID, xTimeStamp);
                    MTUL_TimeStamp(xPhaseID, LstX);
                }
                return MTDL_TimeStamp(xPhaseID, xTimeStamp);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }
        /// <summary>
        /// Keyed by xDate alone, so the fetch, the write and the read are not limited to any single
        /// phase.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_AllPhase(SqlConnection DBConn, string xDate)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_DPR_Day_AllPhase(DBConn, xDate);
                    MTUL_Day_AllPhase(xDate, LstX);
                }
                return MTDL_Day_AllPhase(xDate);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }
        /// <summary>
        /// Shares MTUL_Day_Phase and MTDL_Day_Phase with DL_Plan_Day_Phase but fetches through
        /// DL_A_Tasks.AI_AWF_Day_CHAll.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, xPhaseID, xDate, "");
                    MTUL_Day_Phase(xPhaseID, xDate, LstX);
                }
                return MTDL_Day_Phase(xPhaseID, xDate);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day form of the xLinOrNonLin loader; the date comes before xLinOrNonLin in all three
        /// calls.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string xDate, string xLinOrNonLin)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DBDL_DPR_Day_LinOrNonLin(DBConn, xPhaseID, xDate, xLinOrNonLin);
                    MTUL_Day_LinOrNonLin(xPhaseID, xDate, xLinOrNonLin, LstX);
                }
                return MTDL_Day_LinOrNonLin(xPhaseID, xDate, xLinOrNonLin);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Day variants pass xDate to DL_A_Tasks after the item and workflow keys, but to the
        /// MTUL_Day_ and MTDL_Day_ pair right after xPhaseID. Keep that order when adding a
        /// variant, since every argument is a string or a string list and a swap would still
        /// compile.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, string xWFID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.SI_SWF_Date_CHAll(DBConn, xPhaseID, xItemId9, xWFID, xDate, "");
                    MTUL_Day_SI_SWF(xPhaseID, xDate, xItemId9, xWFID, LstX);
                }
                return MTDL_Day_SI_SWF(xPhaseID, xDate, xItemId9, xWFID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Workflow-list day form; xLstWFID36 is passed unchanged to the query, the writer and the
        /// reader.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.SI_MWF_Date_CHAll(DBConn, xPhaseID, xItemId9, xLstWFID36, xDate, "");
                    MTUL_Day_SI_MWF(xPhaseID, xDate, xItemId9, xLstWFID36, LstX);
                }
                return MTDL_Day_SI_MWF(xPhaseID, xDate, xItemId9, xLstWFID36);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }
        /// <summary>
        /// The all-workflow day query is a _Day_ method (SI_AWF_Day_CHAll), while the single and
        /// multi-workflow queries use _Date_ methods; all take xDate in the same position.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, string xItemId9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.SI_AWF_Day_CHAll(DBConn, xPhaseID, xItemId9, xDate, "");
                    MTUL_Day_SI_AllWF(xPhaseID, xDate, xItemId9, LstX);
                }
                return MTDL_Day_SI_AllWF(xPhaseID, xDate, xItemId9);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }
        /// <summary>
        /// Item-list day form with one workflow, using MI_SWF_Date_CHAll and the MTUL_Day_MI_SWF
        /// and MTDL_Day_MI_SWF pair.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, string xWFID)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.MI_SWF_Date_CHAll(DBConn, xPhaseID, xLstItemID9, xWFID, xDate, "");
                    MTUL_Day_MI_SWF(xPhaseID, xDate, xLstItemID9, xWFID, LstX);
                }
                return MTDL_Day_MI_SWF(xPhaseID, xDate, xLstItemID9, xWFID);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-list and workflow-list day form; both lists pass through unchanged, and a null
        /// connection reads from MTDL_Day_MI_MWF alone.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID36)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.MI_MWF_Date_CHAll(DBConn, xPhaseID, xLstItemID9, xLstWFID36, xDate, "");
                    MTUL_Day_MI_MWF(xPhaseID, xDate, xLstItemID9, xLstWFID36, LstX);
                }
                return MTDL_Day_MI_MWF(xPhaseID, xDate, xLstItemID9, xLstWFID36);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Item-list day form without a workflow key, fetched through MI_AWF_Day_CHAll and returned
        /// through MTDL_Day_MI_AllWF.
        /// </summary>
        private static List<CQBClasses.Task> DL_DPR_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate, List<string> xLstItemID9)
        {
            try
            {
                if (DBConn != null)
                {
                    List<CQBClasses.Task> LstX = DL_A_Tasks.MI_AWF_Day_CHAll(DBConn, xPhaseID, xLstItemID9, xDate, "");
                    MTUL_Day_MI_AllWF(xPhaseID, xDate, xLstItemID9, LstX);
                }
                return MTDL_Day_MI_AllWF(xPhaseID, xDate, xLstItemID9);
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion
    }
}
