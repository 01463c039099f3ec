/*
 * Removes, uploads and reads task records for a phase, mostly by passing the arguments on to
 * Del_DPR_*, UL_Plan_*, UL_DPR_* and DL_* routines chosen by the shape of those arguments. Each
 * forwarding method first reads the first three characters of the phase ID. An ID starting with
 * "101" is refused by the delete paths and by the Day and Month upload paths, and the plain upload
 * paths send it to the UL_Plan_* routines; any other ID goes to the DPR routines. Four methods run
 * SQL directly against PTM_PrjLinkTask and PTM_PrjTaskPlanning, and they take the phase (and
 * sometimes workflow or range) from the shared gCur object. The static mLst list holds one
 * MultiTask per phase ID, and its xLstTask list is trimmed after or instead of a database delete.
 * Nearly every body swallows exceptions, so a failure shows up only as false or an empty list.
 */
using CQBClasses;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region Delete
        #region DPR Data
        #region 001 STID
        /// <summary>
        /// Deletes one day's records for xSTID9 and a single item across all workflows. A "101"
        /// phase returns false without deleting. A null phase ID, or one shorter than three
        /// characters, makes Substring throw, and the catch also returns false, so a caller cannot
        /// tell a refusal from an error.
        /// </summary>
        public static bool Del_Day_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// Same guard and flow as Del_Day_STID9_SI, but the day delete is scoped to one workflow ID
        /// across all items.
        /// </summary>
        public static bool Del_Day_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xDate, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// Narrows the day delete to one item and one workflow at once. A "101" phase still
        /// short-circuits before any database work.
        /// </summary>
        public static bool Del_Day_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xDate, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// The SIMW, MISW and MIMW variants take lists of workflow or item IDs. Those lists go to
        /// the Del_DPR routine unchanged, so this layer does no checking for empty, null or
        /// duplicate entries.
        /// </summary>
        public static bool Del_Day_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xSTID9);
            }
            catch { return false; }
        }

        public static bool Del_Day_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xDate, xSTID9);
            }
            catch { return false; }
        }

        public static bool Del_Day_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xDate, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// Phase-wide day delete for xSTID9 with no item or workflow scope. It uses the same "101"
        /// refusal as the rest of the family.
        /// </summary>
        public static bool Del_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// The Month family mirrors the Day family one for one. It passes xMonth where the Day
        /// methods pass xDate and keeps the same "101" refusal and the same false-on-exception
        /// behaviour.
        /// </summary>
        public static bool Del_Month_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xSTID9);
            }
            catch { return false; }
        }

        public static bool Del_Month_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID, xMonth, xSTID9);
            }
            catch { return false; }
        }

        public static bool Del_Month_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemID9, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemID9, xWFID, xMonth, xSTID9);
            }
            catch { return false; }
        }

        public static bool Del_Month_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xSTID9);
            }
            catch { return false; }
        }

        public static bool Del_Month_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xMonth, xSTID9);
            }
            catch { return false; }
        }

        public static bool Del_Month_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xMonth, xSTID9);
            }
            catch { return false; }
        }

        public static bool Del_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, string xLinOrNonLin, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return Del_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xSTID9);
            }
            catch { return false; }
        }

        #region Insert_DPR_Data
        /// <summary>
        /// Uploads a single Task. A "101" phase goes to UL_Plan_STID9_Single and any other phase to
        /// UL_DPR_STID9_Single. Unlike the Day and Month uploads below, the prefix here picks a
        /// different target instead of causing a refusal.
        /// </summary>
        public static bool UL_STID9_Single(SqlConnection DBConn, string xPhaseID, Task xNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return UL_Plan_STID9_Single(DBConn, xPhaseID, xNew, xSTID9);
                else return UL_DPR_STID9_Single(DBConn, xPhaseID, xNew, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_STID9_Lst(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9)
        {
            try
            {

                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// The list uploads scoped by workflow, by item, or by both all follow the same Plan/DPR
        /// split on the phase prefix. xLstNew is passed on as given, and no task in it is checked
        /// here against the item or workflow scope.
        /// </summary>
        public static bool UL_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID3, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return UL_Plan_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xLstNew, xSTID9);
                else return UL_DPR_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xLstNew, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return UL_Plan_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xLstNew, xSTID9);
                else return UL_DPR_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xLstNew, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return UL_Plan_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew, xSTID9);
                else return UL_DPR_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xLstNew, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return UL_Plan_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xLstNew, xSTID9);
                else return UL_DPR_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xLstNew, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return UL_Plan_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xLstNew, xSTID9);
                else return UL_DPR_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xLstNew, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return UL_Plan_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xLstNew, xSTID9);
                else return UL_DPR_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xLstNew, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// Phase-wide upload with the same split: "101" goes to UL_Plan_STID9_Phase, anything else
        /// to UL_DPR_STID9_Phase.
        /// </summary>
        public static bool UL_STID9_Phase(SqlConnection DBConn, string xPhaseID, List<Task> xLstNew, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return UL_Plan_STID9_Phase(DBConn, xPhaseID, xLstNew, xSTID9);
                else return UL_DPR_STID9_Phase(DBConn, xPhaseID, xLstNew, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// Day-scoped uploads have no Plan counterpart. A "101" phase returns false without
        /// writing, and any other phase goes to the matching UL_DPR_Day_* routine together with
        /// xDate.
        /// </summary>
        public static bool UL_Day_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID3, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Day_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xDate, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Day_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Day_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xDate, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Day_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Day_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xDate, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Day_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Day_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xDate, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Day_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Day_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xDate, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Day_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Day_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xDate, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Day_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xDate, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Day_STID9_Phase(DBConn, xPhaseID, xDate, xLst, xSTID9);
            }
            catch { return false; }
        }

        /// <summary>
        /// Month-scoped uploads repeat the Day rules, passing xMonth instead of a date.
        /// </summary>
        public static bool UL_Month_STID9_SI(SqlConnection DBConn, string xPhaseID, string xItemID9, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Month_STID9_SI_AllWF(DBConn, xPhaseID, xItemID9, xMonth, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Month_STID9_SW(SqlConnection DBConn, string xPhaseID, string xWFID3, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Month_STID9_AllI_SWF(DBConn, xPhaseID, xWFID3, xMonth, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Month_STID9_SISW(SqlConnection DBConn, string xPhaseID, string xItemId9, string xWFID36, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Month_STID9_SI_SWF(DBConn, xPhaseID, xItemId9, xWFID36, xMonth, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Month_STID9_MISW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Month_STID9_MI_SWF(DBConn, xPhaseID, xLstItemId9, xWFID36, xMonth, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Month_STID9_SIMW(SqlConnection DBConn, string xPhaseID, string xItemID9, List<string> xLstWFID36, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Month_STID9_SI_MWF(DBConn, xPhaseID, xItemID9, xLstWFID36, xMonth, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Month_STID9_MIMW(SqlConnection DBConn, string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Month_STID9_MI_MWF(DBConn, xPhaseID, xLstItemId9, xLstWFID36, xMonth, xLst, xSTID9);
            }
            catch { return false; }
        }

        public static bool UL_Month_STID9_Phase(SqlConnection DBConn, string xPhaseID, string xMonth, List<Task> xLst, string xSTID9)
        {
            try
            {
                if (xPhaseID.Substring(0, 3) == "101") return false;
                return UL_DPR_Month_STID9_Phase(DBConn, xPhaseID, xMonth, xLst, xSTID9);
            }
            catch { return false; }
        }
        #endregion

        #endregion
        #endregion

        #region Link
        #region 002 Link
        /// <summary>
        /// Deletes link rows in PTM_PrjLinkTask whose xTaskID column equals xID. The phase filter
        /// comes from gCur.PhID, so the rows touched belong to whatever phase gCur currently holds.
        /// </summary>
        public static bool Del_Links_ID(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                // A false result from ExeNonQuery is returned as false. Otherwise true is
                // returned, and no in-memory list is changed by this method.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjLinkTask WHERE PhaseID  = '" + SqlText(gCur.PhID) + "' AND xTaskID = '" + SqlText(xID) + "'", false))
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes only the links whose TaskID equals xID and whose xParentTaskID equals xPTaskID,
        /// within gCur.PhID. Other links of the same task, under a different parent, remain.
        /// </summary>
        public static bool Del_Links_TaskIDAndPTaskID(SqlConnection DBConn, string xPhaseID, string xID, string xPTaskID)
        {
            try
            {
                
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjLinkTask WHERE PhaseID  = '" + SqlText(gCur.PhID) + "' AND TaskID = '" + SqlText(xID) + "' AND xParentTaskID = '" + SqlText(xPTaskID) + "'", false))
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each apostrophe, so it's
        /// becomes it''s. A null input returns null, and concatenating null into the query yields
        /// an empty literal ''.
        /// </summary>
        private static string SqlText(string xValue)
        {
            return xValue?.Replace("'", "''");
        }


        #endregion
        #endregion

        #endregion

        #region Update
        #region 101 Update
        /// <summary>
        /// Changes the cache only; no SQL runs, so this call leaves database rows untouched. Every
        /// cached task whose xSTId equals xSTID is removed. If the phase has no MultiTask yet, an
        /// empty one is added first, so mLst holds an entry for xPhaseID after the call.
        /// </summary>
        public static bool Del_STID(SqlConnection DBConn, string xPhaseID, string xSTID)
        {
            try
            {
                MultiTask a = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (a == null)
                {
                    a = new MultiTask(xPhaseID);
                    mLst.Add(a);
                }
                a.xLstTask.RemoveAll(p => p.xSTId == xSTID);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Deletes the planning rows of gCur.PhID whose xWFID differs from gCur.WFID9, then keeps
        /// in the cache only tasks whose xWFID9 equals xWFID.
        /// </summary>
        public static bool Del_OtherWFID(SqlConnection DBConn, string xPhaseID, string xWFID)
        {
            try
            {                
                // The cache is trimmed only after this SQL returns true, so a failed delete
                // returns false and leaves memory as it was.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTaskPlanning WHERE xPhaseID = '" + SqlText(gCur.PhID) + "' AND xWFID != '" + SqlText(gCur.WFID9) + "'  ", false))
                    return false;
                MultiTask a = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (a == null)
                {
                    a = new MultiTask(xPhaseID);
                    mLst.Add(a);
                }
                // Removes every task whose xWFID9 is not xWFID, which leaves the cache holding a
                // single workflow for the phase.
                a.xLstTask.RemoveAll(p => p.xWFID9 != xWFID);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Drops planning rows that lie wholly before or wholly after an RD range, first in the
        /// database and then in the phase cache. The SQL takes phase and bounds from gCur.PhID,
        /// gCur.RDFrom and gCur.RDTo. The in-memory pass uses the xPhaseID, xRDFrom and xRDTo
        /// arguments.
        /// </summary>
        public static bool Del_BeyoundRange(SqlConnection DBConn, string xPhaseID, double xRDFrom, double xRDTo )
        {
            // Both SQL deletes run before the try block, so an exception from either reaches the
            // caller instead of becoming false. The second delete runs only if the first returned
            // true.
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTaskPlanning WHERE xPhaseID = '" + SqlText(gCur.PhID) + "' AND xRDFrom < '" + gCur.RDFrom.ToString()+ "' AND xRDTo < '" + gCur.RDFrom.ToString() + "'  ", false))
                return false;
            if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTaskPlanning WHERE xPhaseID = '" + SqlText(gCur.PhID) + "' AND xRDFrom > '" + gCur.RDTo.ToString() + "' AND xRDTo > '" + gCur.RDTo.ToString() + "'  ", false))
                return false;

            try
            {
                MultiTask a = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (a == null)
                {
                    a = new MultiTask(xPhaseID);
                    mLst.Add(a);
                }
                // A task is removed only when both of its ends fall outside the same bound. With
                // xRDFrom 100 and xRDTo 200, a task spanning 40–90 is removed by this line and
                // 250–300 by the next. Tasks spanning 90–150 or 180–260 stay, because one end is
                // within or past the bound.
                a.xLstTask.RemoveAll(p => p.xRDFrom < xRDFrom && p.xRDTo < xRDFrom);
                a.xLstTask.RemoveAll(p => p.xRDFrom > xRDTo && p.xRDTo > xRDTo);
                return true;
            }
            catch { return false; }
        }


        /// <summary>
        /// Stores a new composition for one task ID, reloads that task from the database, and
        /// places the reloaded copy in the phase cache.
        /// </summary>
        public static bool UL_Comp_ID(SqlConnection DBConn, string xPhaseID, string xID, string xComposition)
        {
            try
            {
                // If the database write fails, false is returned before the reload, so the cache
                // keeps its old copy.
                if (!DBUL_Comp_ID(DBConn, xPhaseID, xID, xComposition))
                    return false;

                // Reloading with DBDL_Plan_Single, rather than editing the cached task in place,
                // makes the cache reflect the row as it was written. MTUL_Single's result becomes
                // the method's result.
                Task a = DBDL_Plan_Single(DBConn, xPhaseID, xID);
                return MTUL_Single(xPhaseID, a);
            }
            catch { return false; }
            
        }
        #endregion

        #endregion

        #region Get
        /// <summary>
        /// Returns tasks for the listed items and workflows in the gCur.PhID phase. Only an empty
        /// xTimeRangeTo is handled; any other value skips the dispatch and returns the empty list
        /// created above.
        /// </summary>
        public static List<Task> GetLstDPR(string xTimeRangeFrom, string xTimeRangeTo, List<string> xLstItem, List<string> xLstWF)
        {
            List<Task> aLst = new List<Task>();
            try
            {
                if (xTimeRangeTo == "")
                {
                    // The length of xTimeRangeFrom picks the loader: 8 characters the day loader,
                    // 6 the month loader, 0 the unrestricted loader. A length such as 7 falls
                    // through to the empty list. A null xTimeRangeFrom throws on Length, and the
                    // catch returns a new empty list.
                    if (xTimeRangeFrom.Length == 8) return DL_Day_MI_MWF(null, gCur.PhID, xTimeRangeFrom, xLstItem, xLstWF);
                    else if (xTimeRangeFrom.Length == 6) return DL_Month_MI_MWF(null, gCur.PhID, xTimeRangeFrom, xLstItem, xLstWF);
                    else if (xTimeRangeFrom.Length == 0) return DL_MI_MWF(null, gCur.PhID, xLstItem, xLstWF);
                }
                return aLst;
            }
            catch { return new List<Task>(); }

        }

        /// <summary>
        /// Two-level dispatch. The length of xTimeRange picks day (8), month (6) or all time (0),
        /// and the chosen helper then picks a loader by the length of xStrRange.
        /// </summary>
        public static List<Task> GetLstDPRNonLin(string xTimeRange, string xStrRange)
        {
            List<Task> aLst = new List<Task>();
            try
            {
                // Any other length, for example 4, returns the empty list without calling a
                // helper.
                if (xTimeRange.Length == 8) return GetDPRNonLinListDay(xTimeRange, xStrRange);
                else if (xTimeRange.Length == 6) return GetDPRNonLinListMonth(xTimeRange, xStrRange);
                else if (xTimeRange.Length == 0) return GetDPRNonLinListAll(xStrRange);
                return aLst;
            }
            catch { return new List<Task>(); }

        }

        /// <summary>
        /// Day-level dispatch on xStrRange for the gCur.PhID phase.
        /// </summary>
        public static List<Task> GetDPRNonLinListDay(string xTimeRange, string xStrRange)
        {
            List<Task> aLst = new List<Task>();
            try
            {
                // A 9-character xStrRange goes to DL_Day_STID9, a 3-character one to
                // DL_Day_STType, and an empty one to DL_Day_STAll. A 5-character string matches
                // none of these and yields an empty list.
                if (xStrRange.Length == 9) return DL_Day_STID9(null, gCur.PhID, xTimeRange, xStrRange);
                else if (xStrRange.Length == 3) return DL_Day_STType(null, gCur.PhID, xTimeRange, xStrRange);
                else if (xStrRange.Length == 0) return DL_Day_STAll(null, gCur.PhID, xTimeRange);
                return aLst;
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Month counterpart of GetDPRNonLinListDay, with the same 9/3/0 length rule and the
        /// DL_Month_* loaders.
        /// </summary>
        public static List<Task> GetDPRNonLinListMonth(string xTimeRange, string xStrRange)
        {
            List<Task> aLst = new List<Task>();
            try
            {
                if (xStrRange.Length == 9) return DL_Month_STID9(null, gCur.PhID, xTimeRange, xStrRange);
                else if (xStrRange.Length == 3) return DL_Month_STType(null, gCur.PhID, xTimeRange, xStrRange);
                else if (xStrRange.Length == 0) return DL_Month_STAll(null, gCur.PhID, xTimeRange);
                return aLst;
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// All-time counterpart with no time argument. It uses the same length rule with DL_STID9,
        /// DL_STType and DL_STAll.
        /// </summary>
        public static List<Task> GetDPRNonLinListAll(string xStrRange)
        {
            List<Task> aLst = new List<Task>();
            try
            {
                if (xStrRange.Length == 9) return DL_STID9(null, gCur.PhID, xStrRange);
                else if (xStrRange.Length == 3) return DL_STType(null, gCur.PhID, xStrRange);
                else if (xStrRange.Length == 0) return DL_STAll(null, gCur.PhID);
                return aLst;
            }
            catch { return new List<Task>(); }
        }


        #endregion

        #region MultiTask

        
        /// <summary>
        /// Cache-only removal of the tasks whose xID equals the given ID. An absent phase gets an
        /// empty MultiTask first. Because RemoveAll tests every element, duplicate IDs are all
        /// removed.
        /// </summary>
        private static bool MTDel_Single(string xPhaseID, string xID)
        {
            try
            {
                MultiTask a = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (a == null)
                {
                    a = new MultiTask(xPhaseID);
                    mLst.Add(a);
                }
                a.xLstTask.RemoveAll(p => p.xID == xID);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Removes every cached task whose xID appears in xLstID. An empty xLstID removes nothing.
        /// </summary>
        private static bool MTDel_LstID(string xPhaseID, List<string> xLstID)
        {
            try
            {
                MultiTask a = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (a == null)
                {
                    a = new MultiTask(xPhaseID);
                    mLst.Add(a);
                }
                // Each cached task costs a linear scan of xLstID through List.Contains. A null
                // xLstID throws as soon as a task is tested, and the catch returns false.
                a.xLstTask.RemoveAll(p => xLstID.Contains(p.xID));
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Removes only tasks that match both the item ID and xWFID9 exactly; a task matching just
        /// one of them stays.
        /// </summary>
        private static bool MTDel_SI_SWF(string xPhaseID, string xItemID, string xWFID)
        {
            try
            {
                MultiTask a = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (a == null)
                {
                    a = new MultiTask(xPhaseID);
                    mLst.Add(a);
                }
                a.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Same as MTDel_SI_SWF, except the workflow can be any entry of xLstWFID.
        /// </summary>
        private static bool MTDel_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID)
        {
            try
            {
                MultiTask a = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (a == null)
                {
                    a = new MultiTask(xPhaseID);
                    mLst.Add(a);
                }
                a.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9));
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Removes every cached task of the phase whose item ID starts with the given nine
        /// characters, whatever its workflow.
        /// </summary>
        private static bool MTDel_SI_AllWF(string xPhaseID, string xItemID9)
        {
            try
            {
                MultiTask a = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (a == null)
                {
                    a = new MultiTask(xPhaseID);
                    mLst.Add(a);
                }
                // Only the first 9 characters of each cached item ID are compared, so xItemID9
                // ABCDEFGHI removes tasks with item ID ABCDEFGHIXY as well as ABCDEFGHI. A cached
                // item ID shorter than 9 characters makes Substring throw, and the catch returns
                // false.
                a.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemID9);
                return true;
            }
            catch { return false; }
        }

        #endregion
    }
}
