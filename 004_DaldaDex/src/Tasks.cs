/*
 * Keeps a shared in-memory list of Task records in step with the database through MultiTasks. Each
 * Refresh method first removes the cached tasks that match a filter (phase, item IDs, xWFID9
 * values, day or month). It then appends whatever the matching MultiTasks download returns, so a
 * repeated refresh replaces entries instead of piling up copies. Getter methods return filtered
 * copies of that list, often checked against the gCur selection. The delete methods remove rows
 * from dbo.PTM_PrjTask1 and the matching cached entries. Most methods swallow exceptions and fall
 * back to an empty result or to no change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// All members are static, so every caller in the process shares one cache (mLst) and one
    /// selected phase value (mPhId).
    /// </summary>
    public class Tasks
    {
        public static bool mDataDL = false;
        #region Refresh
        /// <summary>
        /// Replaces the cached task that matches this phase and xID with the Task that
        /// MultiTasks.DL_Single loads. The removal runs first, so a repeated call does not
        /// duplicate the entry. If the download throws, the catch ends the call after the removal,
        /// and the pair stays absent from the cache until a later refresh.
        /// </summary>
        public static void Refresh_Single(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xID == xID);
                mLst.Add(MultiTasks.DL_Single(DBConn, xPhaseID, xID));
            }
            catch { }
        }

        /// <summary>
        /// A cached task is dropped only when its phase, xWFID9 and item ID all equal the
        /// arguments. The download for the same three values is then appended.
        /// </summary>
        public static void Refresh_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xWF9)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWF9 && p.xItemID == xItemID);
                mLst.AddRange(MultiTasks.DL_SI_SWF(DBConn, xPhaseID, xItemID, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Works like Refresh_SI_SWF, except that xWFID9 may be any value in xLstWF6. An empty list
        /// removes nothing from the cache, but the empty list is still passed to the download.
        /// </summary>
        public static void Refresh_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID, List<string> xLstWF6)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID && xLstWF6.Contains(p.xWFID9) == true);
                mLst.AddRange(MultiTasks.DL_SI_MWF(DBConn, xPhaseID, xItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Drops every cached task of the phase with this item ID, whatever its xWFID9, and then
        /// appends that item's tasks for the phase.
        /// </summary>
        public static void Refresh_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID);
                mLst.AddRange(MultiTasks.DL_SI_AllWF(DBConn, xPhaseID, xItemID));
            }
            catch { }
        }

        /// <summary>
        /// The item ID must be in xLstItemID and xWFID9 must equal xWF9. Example: with items A and
        /// B and workflow W, a cached A/W entry is replaced, while A/X and C/W stay.
        /// </summary>
        public static void Refresh_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xWF9)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true && p.xWFID9 == xWF9);
                mLst.AddRange(MultiTasks.DL_MI_SWF(DBConn, xPhaseID, xLstItemID, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Both filters are lists and are tested independently, not as pairs. Items {A,B} with
        /// workflows {W,X} therefore cover all four combinations.
        /// </summary>
        public static void Refresh_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, List<string> xLstWF6)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true && xLstWF6.Contains(p.xWFID9) == true);
                mLst.AddRange(MultiTasks.DL_MI_MWF(DBConn, xPhaseID, xLstItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Replaces every cached task of the phase whose item ID is in the list, for all xWFID9
        /// values.
        /// </summary>
        public static void Refresh_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true);
                mLst.AddRange(MultiTasks.DL_MI_AllWF(DBConn, xPhaseID, xLstItemID));
            }
            catch { }
        }

        /// <summary>
        /// Replaces all cached tasks of the phase that carry this one xWFID9, across every item.
        /// </summary>
        public static void Refresh_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWF9)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWF9);
                mLst.AddRange(MultiTasks.DL_AllI_SWF(DBConn, xPhaseID, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Replaces all cached tasks of the phase whose xWFID9 is in xLstWF6, across every item.
        /// </summary>
        public static void Refresh_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWF6)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstWF6.Contains(p.xWFID9) == true);
                mLst.AddRange(MultiTasks.DL_AllI_MWF(DBConn, xPhaseID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// The cache side is the same as in Refresh_Phase: every entry of the phase is removed.
        /// Only the MultiTasks download that is called differs.
        /// </summary>
        public static void Refresh_AllI_AllWF(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID);
                mLst.AddRange(MultiTasks.DL_AllI_AllWF(DBConn, xPhaseID));
            }
            catch { }
        }

        /// <summary>
        /// Filters items by the first character of xItemID. Elsewhere in this class, '1' selects
        /// the set that xGetListLinA returns and '2' the set that xGetListNonLinA returns. A longer
        /// LinOrNonLin never equals the one-character prefix, so nothing is removed, though the
        /// download is still appended. A cached task with an empty item ID makes Substring throw,
        /// which ends the call before the reload.
        /// </summary>
        public static void Refresh_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string LinOrNonLin)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID.Substring(0, 1) == LinOrNonLin);
                mLst.AddRange(MultiTasks.DL_LinOrNonLin(DBConn, xPhaseID, LinOrNonLin));
            }
            catch { }
        }

        /// <summary>
        /// Reloads one phase in full. Every cached entry of that phase is dropped, whatever its
        /// item, workflow or date, and DL_Phase's result takes its place.
        /// </summary>
        public static void Refresh_Phase(SqlConnection DBConn, string xPhaseID)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID);
                mLst.AddRange(MultiTasks.DL_Phase(DBConn, xPhaseID));
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the cache from nothing. It is cleared first, then DL_Phase runs once for each
        /// phase from Phases.xGetList6 whose ID does not start with '101', appending each phase's
        /// tasks in list order. An exception in any phase stops the loop, leaving only the phases
        /// loaded so far.
        /// </summary>
        public static void Refresh_All(SqlConnection DBConn)
        {
            try
            {
                mLst.Clear();
                var xLst = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) != "101");
                for (int i = 0; i < xLst.Count; i++)
                {
                    mLst.AddRange(MultiTasks.DL_Phase(DBConn, xLst[i].xID));
                }
            }
            catch { }
        }

        /// <summary>
        /// Day variants add an exact string match of xDateFrom against xDate. A date written in a
        /// different form from the cached xDateFrom removes nothing, but the download is still
        /// appended.
        /// </summary>
        public static void Refresh_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_Phase(DBConn, xPhaseID, xDate));
            }
            catch { }
        }

        public static void Refresh_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string LinOrNonLin, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID.Substring(0, 1) == LinOrNonLin && p.xDateFrom == xDate);
                // DL_Day_LinOrNonLin takes the date before the first-character filter, the reverse
                // of this method's own parameter order.
                mLst.AddRange(MultiTasks.DL_Day_LinOrNonLin(DBConn, xPhaseID, xDate, LinOrNonLin));
            }
            catch { }
        }

        /// <summary>
        /// Replaces the entries of one item and one xWFID9 that start on xDate.
        /// </summary>
        public static void Refresh_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xWF9, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWF9 && p.xItemID == xItemID && p.xDateFrom == xDate);
                // Every Day call to MultiTasks in this region passes xDate straight after
                // xPhaseID, ahead of the item and xWFID9 arguments, even though these methods take
                // the date last.
                mLst.AddRange(MultiTasks.DL_Day_SI_SWF(DBConn, xPhaseID, xDate, xItemID, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// An entry must start on xDate, match the item and have an xWFID9 in xLstWF6.
        /// </summary>
        public static void Refresh_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID, List<string> xLstWF6, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID && xLstWF6.Contains(p.xWFID9) == true && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_SI_MWF(DBConn, xPhaseID, xDate, xItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Replaces one item's entries for every workflow on the given day.
        /// </summary>
        public static void Refresh_Day_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_SI_AllWF(DBConn, xPhaseID, xDate, xItemID));
            }
            catch { }
        }

        /// <summary>
        /// Replaces the given day's entries that have this xWFID9 and any listed item.
        /// </summary>
        public static void Refresh_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xWF9, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true && p.xWFID9 == xWF9 && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_MI_SWF(DBConn, xPhaseID, xDate, xLstItemID, xWF9));
            }
            catch { }
        }

        public static void Refresh_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, List<string> xLstWF6, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true && xLstWF6.Contains(p.xWFID9) == true && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_MI_MWF(DBConn, xPhaseID, xDate, xLstItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Matches the given day and any listed item, with any xWFID9.
        /// </summary>
        public static void Refresh_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_MI_AllWF(DBConn, xPhaseID, xDate, xLstItemID));
            }
            catch { }
        }

        /// <summary>
        /// Matches the given day and one xWFID9, for every item of the phase.
        /// </summary>
        public static void Refresh_Day_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWF9, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWF9 && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_AllI_SWF(DBConn, xPhaseID, xDate, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Matches the given day and any xWFID9 from the list, for every item.
        /// </summary>
        public static void Refresh_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWF6, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstWF6.Contains(p.xWFID9) == true && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_AllI_MWF(DBConn, xPhaseID, xDate, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// The day form of Refresh_Phase: every entry of the phase that starts on xDate is
        /// replaced.
        /// </summary>
        public static void Refresh_Day_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_AllI_AllWF(DBConn, xPhaseID, xDate));
            }
            catch { }
        }

        /// <summary>
        /// Month variants compare the first six characters of xDateFrom with xMonth, so an xMonth
        /// of any other length never matches the cache. A cached xDateFrom shorter than six
        /// characters makes Substring throw, which ends the call before the reload. The MultiTasks
        /// month calls take xMonth right after xPhaseID.
        /// </summary>
        public static void Refresh_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_Phase(DBConn, xPhaseID, xMonth));
            }
            catch { }
        }

        /// <summary>
        /// Combines the first-character item filter with the month prefix.
        /// </summary>
        public static void Refresh_Month_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string LinOrNonLin, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID.Substring(0, 1) == LinOrNonLin && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_LinOrNonLin(DBConn, xPhaseID, xMonth, LinOrNonLin));
            }
            catch { }
        }

        /// <summary>
        /// Replaces one item and one xWFID9 within the month.
        /// </summary>
        public static void Refresh_Month_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xWF9, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWF9 && p.xItemID == xItemID && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_SI_SWF(DBConn, xPhaseID, xMonth, xItemID, xWF9));
            }
            catch { }
        }

        public static void Refresh_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID, List<string> xLstWF6, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID && xLstWF6.Contains(p.xWFID9) == true && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_SI_MWF(DBConn, xPhaseID, xMonth, xItemID, xLstWF6));
            }
            catch { }
        }

        public static void Refresh_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_SI_AllWF(DBConn, xPhaseID, xMonth, xItemID));
            }
            catch { }
        }

        /// <summary>
        /// Matches any listed item with one xWFID9 within the month.
        /// </summary>
        public static void Refresh_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xWF9, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true && p.xWFID9 == xWF9 && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_MI_SWF(DBConn, xPhaseID, xMonth, xLstItemID, xWF9));
            }
            catch { }
        }

        public static void Refresh_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, List<string> xLstWF6, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true && xLstWF6.Contains(p.xWFID9) == true && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_MI_MWF(DBConn, xPhaseID, xMonth, xLstItemID, xLstWF6));
            }
            catch { }
        }

        public static void Refresh_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) == true && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_MI_AllWF(DBConn, xPhaseID, xMonth, xLstItemID));
            }
            catch { }
        }

        /// <summary>
        /// Matches one xWFID9 for every item of the phase within the month.
        /// </summary>
        public static void Refresh_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWF9, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWF9 && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_AllI_SWF(DBConn, xPhaseID, xMonth, xWF9));
            }
            catch { }
        }

        public static void Refresh_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWF6, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstWF6.Contains(p.xWFID9) == true && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_AllI_MWF(DBConn, xPhaseID, xMonth, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// The month form of Refresh_Phase.
        /// </summary>
        public static void Refresh_Month_AllI_AllWF(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_AllI_AllWF(DBConn, xPhaseID, xMonth));
            }
            catch { }
        }

        /// <summary>
        /// Copies every row of dbo.PTM_PrjTask into dbo.PTM_PrjTask1 with one INSERT ... SELECT,
        /// but only while the count in the target is zero. mLst is not updated here.
        /// </summary>
        public static void TransferDataToNew(SqlConnection DBConn)
        {
            try
            {
                string xQry = "SELECT COUNT(xWFID9) FROM dbo.PTM_PrjTask1";
                // COUNT(xWFID9) ignores NULL values, so a target that holds only rows with a NULL
                // xWFID9 still counts as empty and gets the copy.
                int xCnt = CQSQL.ExeScaler(DBConn, xQry, false);
                if (xCnt > 0) { return; }

                xQry = "INSERT INTO dbo.PTM_PrjTask1(xPhaseID,xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xCTId,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,xTimeStamp,xIFileName,xLatLong,xCHByLatLong,xApproval1,xApproval2,xApproval,xAppRemark1,xAppRemark2,xAppRemark3,xRefDPRId)";
                // Columns are paired by position. Only xWFID9 is changed, being written as '101' +
                // xWFID9.
                xQry += "SELECT xPhaseID,'101' + xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xCTId,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,xTimeStamp,xIFileName,xLatLong,xCHByLatLong,xApproval1,xApproval2,xApproval,xAppRemark1,xAppRemark2,xAppRemark3,xRefDPRId FROM dbo.PTM_PrjTask";
                CQSQL.ExeNonQuery(DBConn, xQry, false);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Setting the property stores mPhId and writes gCur.PhSelID, but only when the new value
        /// differs from gCur.PhID. The other methods of this class read gCur.PhID, not this
        /// property.
        /// </summary>
        public static string PhID
        {
            get { return mPhId; }
            set { mPhId = value; if (gCur.PhID != mPhId) { gCur.PhSelID = mPhId; } }
        }

        static string mPhId;
        /// <summary>
        /// The shared cache that every Refresh, getter and delete method reads or changes. It holds
        /// tasks of several phases at once, told apart by xPhaseID.
        /// </summary>
        static List<Task> mLst = new List<Task>();

        /// <summary>
        /// This Sel method only forwards to its A counterpart, adding an extra empty-list fallback.
        /// </summary>
        public static List<Task> xGetListSel() { try { return xGetListA(); } catch { return new List<Task>(); } }

        /// <summary>
        /// ToList returns a new list, so callers can add or remove items without changing mLst. The
        /// Task objects themselves are the same instances as in the cache.
        /// </summary>
        public static List<Task> xGetListA() { try { return mLst.ToList(); } catch { return new List<Task>(); } }

        public static List<Task> xGetListLinSel() { try { return xGetListLinA(); } catch { return new List<Task>(); } }

        /// <summary>
        /// Returns cached tasks whose item ID starts with '1', that overlap the gCur RD range and
        /// that start within the gCur date range. It first removes entries with a null or empty
        /// item ID from mLst itself. This is a lasting change to the shared cache, and it ensures
        /// the Substring below cannot throw for such entries.
        /// </summary>
        public static List<Task> xGetListLinA()
        {
            try
            {
                mLst.RemoveAll(p => p.xItemID == null || p.xItemID == "");
                List<Task> xLst = mLst.FindAll(p => p.xItemID.Substring(0, 1) == "1").ToList();
                // Drops tasks lying wholly below the range, with both ends under gCur.RDFrom.
                // Example with RDFrom 10 and RDTo 20: a task from 5 to 8 goes, while 5 to 12 stays
                // because its end reaches into the range.
                xLst.RemoveAll(p => p.xRDFrom < gCur.RDFrom && p.xRDTo < gCur.RDFrom);
                // Drops tasks lying wholly above gCur.RDTo. With RDTo 20, a task from 25 to 30
                // goes and 18 to 25 stays. Together the two steps keep any task touching the
                // range, whichever of its ends is larger.
                xLst.RemoveAll(p => p.xRDFrom > gCur.RDTo && p.xRDTo > gCur.RDTo);
                return xLst.FindAll(p => Convert.ToDouble(gCur.DateFrom) <= Convert.ToDouble(p.xDateFrom) && Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(gCur.DateTo));
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Returns cached entries whose item ID starts with '2', with no range or date filter. An
        /// entry with a null or empty item ID throws inside FindAll, which yields an empty list.
        /// </summary>
        public static List<Task> xGetListNonLinA() { try { return mLst.FindAll(p => p.xItemID.Substring(0, 1) == "2"); } catch { return new List<Task>(); } }

        /// <summary>
        /// Exact item-ID match across every cached phase.
        /// </summary>
        public static List<Task> xGetListForItemA(string xItemID) { try { return mLst.FindAll(p => p.xItemID == xItemID).ToList(); } catch { return new List<Task>(); } }

        public static Task xGetByIDSel(string xID) { try { return xGetByIDA(xID); } catch { return new Task(); } }

        /// <summary>
        /// Returns the first cached task with this xID from any phase, or null when none matches.
        /// The new Task() fallback is used only when an exception is thrown.
        /// </summary>
        public static Task xGetByIDA(string xID) { try { return mLst.Find(p => p.xID == xID); } catch { return new Task(); } }

        /// <summary>
        /// For each phase whose ID starts with '101', loads its tasks through DL_Phase with a null
        /// connection. It sets xMajor to true on tasks of each group's major item IDs and to false
        /// on tasks of their minor IDs. Example: a group pairing major A with minors B and C marks
        /// A's tasks true and B's and C's tasks false. The flags are set only on the objects
        /// DL_Phase returns; nothing here saves them or adds them to mLst.
        /// </summary>
        public static void xUpdateMajorMinor(string xGrpID)
        {
            try
            {
                List<ItemMajorMinor> xLstMajorMinor = ItemMajorMinors.xGetGrpMembers(xGrpID);
                List<string> xLstPhID = Phases.xGetListAll().FindAll(p => p.xID.Substring(0, 3) == "101").Select(p => p.xID).ToList();
                List<string> xLstMajor = xLstMajorMinor.Select(p => p.xItemIDMajor).Distinct().ToList();
                for (int i = 0; i < xLstPhID.Count; i++)
                {
                    List<Task> xLst = MultiTasks.DL_Phase(null, xLstPhID[i]);
                    for (int j = 0; j < xLstMajor.Count; j++)
                    {
                        List<string> xLstMinor = xLstMajorMinor.FindAll(p => p.xItemIDMajor == xLstMajor[j]).Select(p => p.xItemIDMinor).Distinct().ToList();
                        xLst.FindAll(p => p.xItemID == xLstMajor[j]).ForEach(x => x.xMajor = true);
                        // For each major ID, minor marking runs after major marking. An item
                        // listed as both major and one of its own minors therefore ends up false.
                        // Across majors, the later one in xLstMajor decides.
                        xLst.FindAll(p => xLstMinor.Contains(p.xItemID)).ForEach(x => x.xMajor = false);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Looks up a task in any phase by loading that phase with DL_Phase and a null connection,
        /// so mLst is neither read nor changed. If the task is not found, Find sets xRet to null
        /// and the method returns false. If an exception is thrown, xRet stays as the empty Task
        /// created on entry.
        /// </summary>
        public static bool xGetTaskFromNonCurPhase(string xPhID, string xTaskID, out Task xRet)
        {
            xRet = new Task();
            try
            {
                List<Task> xLst = MultiTasks.DL_Phase(null, xPhID);
                xRet = xLst.Find(p => p.xID == xTaskID);
                if (xRet == null) { return false; } else { return true; }
            }
            catch { return false; }
        }

        /// <summary>
        /// Empties the shared cache, so reads return nothing until a Refresh reloads it.
        /// </summary>
        public static void xClearList() { try { xClearListA(); } catch { } }
        public static void xClearListA() { try { mLst.Clear(); } catch { } }


        #region Delete
        public static void xDelAllForSTIDSel(SqlConnection DBConn, string xSTID) { try { NonLin_DelAll_Single_A(DBConn, xSTID); } catch { } }

        /// <summary>
        /// Deletes from the database first, limited to gCur.PhID and this xSTId, and then from the
        /// cache. If the database call throws, the cache is left unchanged.
        /// </summary>
        public static void NonLin_DelAll_Single_A(SqlConnection DBConn, string xSTID)
        {
            try
            {
                MultiTasks.Del_STID9_Phase(DBConn, gCur.PhID, xSTID);
                // The cache removal matches xSTId in every phase, not only in gCur.PhID.
                mLst.RemoveAll(p => p.xSTId == xSTID);
            }
            catch { }
        }

        public static void Lin_DeleteAll(SqlConnection DBConn, string xPhaseId)
        {
            try
            {
                // Quotes in the phase ID are doubled before it is placed into the SQL text. The
                // filter uses the xPhaseId parameter.
                string xQry = "DELETE FROM dbo.PTM_PrjTask1 WHERE xPhaseID = '" + (xPhaseId ?? "").Replace("'", "''") + "' AND LEFT(xItemID,1) = '1'  ";
                // If the delete fails, the method stops and the cache is left as it was.
                if (CQSQL.ExeNonQuery(DBConn, xQry, false) == false) { return; }
                // Removes every cached entry of the phase, including entries whose item ID starts
                // with '2', and then reloads the whole phase. Those entries come back from the
                // database, while the deleted ones stay gone.
                mLst.RemoveAll(p => p.xPhaseID == xPhaseId);
                mLst.AddRange(MultiTasks.DL_Phase(DBConn, xPhaseId));
            }
            catch { }
        }

        /// <summary>
        /// Removes one row by numeric xID in the database only; mLst is not changed. Example: '42'
        /// yields WHERE xID = 42, while '4a' fails TryParse and returns false without a query. The
        /// result is ExeNonQuery's success flag, and any exception also returns false.
        /// </summary>
        public static bool DeleteByID(SqlConnection DBConn, string xID)
        {
            try
            {
                if (!long.TryParse(xID, out long xNumID)) { return false; }
                string xQry = "DELETE FROM dbo.PTM_PrjTask1 WHERE  xID = " + xNumID + " ";
                return CQSQL.ExeNonQuery(DBConn, xQry, false);
            }
            catch { return false; }
        }
        /// <summary>
        /// This overload also updates the cache, matching by xID alone in any phase. The entry is
        /// removed before the database call, so an exception from Del_Single still leaves it out of
        /// mLst.
        /// </summary>
        public static void DeleteByID(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);
                MultiTasks.Del_Single(DBConn, xPhaseID, xID);
            }
            catch { }
        }
        /// <summary>
        /// Deletes from the database first and then from the cache, so an exception from Del_LstID
        /// leaves mLst unchanged. The cache removal matches xID against the list in every phase.
        /// </summary>
        public static void DeleteByLstID(SqlConnection DBConn, string xPhaseId, List<string> xLstID)
        {
            try
            {
                MultiTasks.Del_LstID(DBConn, xPhaseId, xLstID);
                mLst.RemoveAll(p => xLstID.Contains(p.xID));
            }
            catch { }
        }



        #endregion


        /// <summary>
        /// Fills the tree with one root node per distinct xDateFrom in the whole cache, sorted and
        /// shown through CalenderDays.DBToDotDate. The tree is cleared first, so it stays empty
        /// when gCur.PhID is empty or '-9999'. gCur.PhID only decides whether anything is shown; it
        /// does not filter the dates.
        /// </summary>
        public static void xPopDateList(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                if (gCur.PhID == "") { return; }
                if (gCur.PhID == "-9999") { return; }
                List<string> xLst = new List<string>();
                // A TempWFID of '-9999' or empty means no workflow filter. Any other value keeps
                // only tasks whose xWFID9 equals it.
                if (CQBClasses.GVar.PTM.Sel.TempWFID == "-9999" || CQBClasses.GVar.PTM.Sel.TempWFID == "")
                {
                    xLst = mLst.Select(p => p.xDateFrom).Distinct().ToList();
                }
                else
                {
                    xLst = mLst.FindAll(p => p.xWFID9 == CQBClasses.GVar.PTM.Sel.TempWFID).Select(p => p.xDateFrom).Distinct().ToList();
                }
                // Sorting happens on the stored date strings before conversion, so the order
                // follows the stored text, not the displayed form.
                xLst.Sort();

                for (int i = 0; i < xLst.Count; i++)
                {
                    string xEDtl = CalenderDays.DBToDotDate(xLst[i]);
                    // The displayed text is also the node key.
                    TV.Nodes.Add(xEDtl, xEDtl);
                }
            }
            catch { }
        }
    }
}
