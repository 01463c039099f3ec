/*
 * Keeps an in-memory cache of Task records in one static list and reloads slices of it from the
 * database through the MultiTasks loaders. Each Refresh_ method first removes the cached tasks
 * that match a phase plus optional item, workflow, day or month filters, then appends what the
 * matching loader returns, so tasks outside that slice stay. Readers hand out new lists built from
 * the cache, and xGetListLinA also trims by the road-distance and date window held in gCur. Delete
 * methods change both the database and the cache, though not all in the same order. Every public
 * method swallows exceptions, so failures show only as missing or unchanged data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public class Tasks
    {
        /// <summary>
        /// Public flag; nothing in this class reads or sets it.
        /// </summary>
        public static bool mDataDL = false;
        /// <summary>
        /// The single cache that every Refresh_, getter and delete method reads or edits. Being
        /// static, it is shared by all callers. Entries are told apart by xPhaseID, xItemID,
        /// xWFID9, xDateFrom, xSTId and xID.
        /// </summary>
        private static List<Task> mLst = new List<Task>();
        /// <summary>
        /// Backing field for PhID. The getter returns it as stored.
        /// </summary>
        private static string mPhId;


        /// <summary>
        /// Replaces one cached task, matched by phase and ID, with a fresh copy from
        /// MultiTasks.DL_Single. Removal comes first, so if the loader throws, the catch leaves the
        /// task absent from the cache until a later refresh.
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
        /// Same remove-then-append pattern for one item and one workflow. The match on xWFID9 is
        /// exact string equality with xWF9.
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
        /// One item across a list of workflows. A cached task is dropped only when its xWFID9
        /// appears in xLstWF6. The same list is passed to the loader, so the removed and reloaded
        /// sets line up.
        /// </summary>
        public static void Refresh_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID, List<string> xLstWF6)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID && xLstWF6.Contains(p.xWFID9));
                mLst.AddRange(MultiTasks.DL_SI_MWF(DBConn, xPhaseID, xItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// One item, every workflow in the phase: the filter ignores xWFID9 entirely.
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
        /// Several items, one workflow. Item membership is tested with List.Contains, so IDs must
        /// match exactly, including case.
        /// </summary>
        public static void Refresh_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xWF9)
        {
            try
            {
                mLst.RemoveAll(p =>p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWF9);
                mLst.AddRange(MultiTasks.DL_MI_SWF(DBConn, xPhaseID, xLstItemID, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Several items across several workflows. A task is replaced only if both its item and its
        /// workflow are in the given lists.
        /// </summary>
        public static void Refresh_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, List<string> xLstWF6)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) && xLstWF6.Contains(p.xWFID9));
                mLst.AddRange(MultiTasks.DL_MI_MWF(DBConn, xPhaseID, xLstItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Several items, every workflow.
        /// </summary>
        public static void Refresh_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID));
                mLst.AddRange(MultiTasks.DL_MI_AllWF(DBConn, xPhaseID, xLstItemID));
            }
            catch { }
        }

        /// <summary>
        /// Every item in the phase that carries the given workflow.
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
        /// Every item in the phase whose workflow is in xLstWF6.
        /// </summary>
        public static void Refresh_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWF6)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstWF6.Contains(p.xWFID9));
                mLst.AddRange(MultiTasks.DL_AllI_MWF(DBConn, xPhaseID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Reloads the whole phase. The filter is the same as Refresh_Phase, though the loader
        /// differs.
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
        /// LinOrNonLin is compared with the first character of xItemID. Elsewhere in this class "1"
        /// selects linear items and "2" non-linear ones. A cached task with a null or empty xItemID
        /// makes Substring throw, and the catch ends the refresh.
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
        /// Replaces every cached task of one phase with the result of MultiTasks.DL_Phase.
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
        /// Rebuilds the whole cache phase by phase from Phases.xGetList6. Phases whose ID starts
        /// with "101" are skipped. xUpdateMajorMinor does the opposite and uses only those.
        /// </summary>
        public static void Refresh_All(SqlConnection DBConn)
        {
            try
            {
                // The cache is emptied before any load. If a later load throws, the cache holds
                // only the phases loaded before the failure.
                mLst.Clear();
                // Each phase ID needs at least three characters, or Substring throws and nothing
                // is loaded.
                List<CQBClasses.Phase> Lst = Phases.xGetList6().FindAll(p => p.xID.Substring(0, 3) != "101");
                for (int i = 0; i < Lst.Count; i++)
                {
                    mLst.AddRange(MultiTasks.DL_Phase(DBConn, Lst[i].xID));
                }
            }
            catch { }
        }

        /// <summary>
        /// Day slices match on exact equality between xDateFrom and xDate, so xDate must be in the
        /// same stored form as the tasks' dates.
        /// </summary>
        public static void Refresh_Day_Phase(SqlConnection DBConn, string xPhaseID, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xDateFrom == xDate);
                // The RemoveAll is followed by appending the loaded day list, so cached tasks
                // from other phases and days are kept.
                mLst.AddRange(MultiTasks.DL_Day_Phase(DBConn, xPhaseID, xDate));
            }
            catch { }
        }

        public static void Refresh_Day_LinOrNonLin(SqlConnection DBConn, string xPhaseID, string LinOrNonLin, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID.Substring(0, 1) == LinOrNonLin && p.xDateFrom == xDate);
                // The Day loaders take the date before the item, workflow or LinOrNonLin
                // arguments. That is the reverse of this method's own parameter order.
                mLst.AddRange(MultiTasks.DL_Day_LinOrNonLin(DBConn, xPhaseID, xDate, LinOrNonLin));
            }
            catch { }
        }

        /// <summary>
        /// Day slice for one item and one workflow. The date argument is passed to the loader ahead
        /// of the item and workflow.
        /// </summary>
        public static void Refresh_Day_SI_SWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xWF9, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWF9 && p.xItemID == xItemID && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_SI_SWF(DBConn, xPhaseID, xDate, xItemID, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Day slice for one item across the listed workflows.
        /// </summary>
        public static void Refresh_Day_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID, List<string> xLstWF6, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID && xLstWF6.Contains(p.xWFID9) && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_SI_MWF(DBConn, xPhaseID, xDate, xItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Day slice for one item and every workflow.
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
        /// Day slice for several items and one workflow.
        /// </summary>
        public static void Refresh_Day_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xWF9, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWF9 && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_MI_SWF(DBConn, xPhaseID, xDate, xLstItemID, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Day slice for several items and several workflows. All four conditions must hold for a
        /// cached task to be replaced.
        /// </summary>
        public static void Refresh_Day_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, List<string> xLstWF6, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) && xLstWF6.Contains(p.xWFID9) && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_MI_MWF(DBConn, xPhaseID, xDate, xLstItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Day slice for several items and every workflow.
        /// </summary>
        public static void Refresh_Day_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_MI_AllWF(DBConn, xPhaseID, xDate, xLstItemID));
            }
            catch { }
        }

        /// <summary>
        /// Day slice for every item with one workflow.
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
        /// Day slice for every item whose workflow is in the list.
        /// </summary>
        public static void Refresh_Day_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWF6, string xDate)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstWF6.Contains(p.xWFID9) && p.xDateFrom == xDate);
                mLst.AddRange(MultiTasks.DL_Day_AllI_MWF(DBConn, xPhaseID, xDate, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Day slice for the whole phase. It removes the same tasks as Refresh_Day_Phase but loads
        /// through a different MultiTasks method.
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
        /// Month slices compare the first six characters of xDateFrom with xMonth. xMonth must
        /// therefore be exactly those leading characters of the stored date. A cached xDateFrom
        /// shorter than six characters makes Substring throw.
        /// </summary>
        public static void Refresh_Month_Phase(SqlConnection DBConn, string xPhaseID, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID  && p.xDateFrom.Substring(0, 6) == xMonth);
                // As in Refresh_Day_Phase, the loaded month list is appended, so tasks from other
                // phases and months survive this call.
                mLst.AddRange(MultiTasks.DL_Month_Phase(DBConn, xPhaseID, xMonth));
            }
            catch { }
        }

        /// <summary>
        /// Month slice narrowed to linear or non-linear items by the first character of xItemID.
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
        /// Month slice for one item and one workflow. As with the Day loaders, the month goes to
        /// the loader before the item and workflow.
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

        /// <summary>
        /// Month slice for one item across the listed workflows.
        /// </summary>
        public static void Refresh_Month_SI_MWF(SqlConnection DBConn, string xPhaseID, string xItemID, List<string> xLstWF6, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID && xLstWF6.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_SI_MWF(DBConn, xPhaseID, xMonth, xItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Month slice for one item and every workflow.
        /// </summary>
        public static void Refresh_Month_SI_AllWF(SqlConnection DBConn, string xPhaseID, string xItemID, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xItemID == xItemID  && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_SI_AllWF(DBConn, xPhaseID, xMonth, xItemID));
            }
            catch { }
        }


        /// <summary>
        /// Month slice for several items and one workflow.
        /// </summary>
        public static void Refresh_Month_MI_SWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xWF9, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWF9 && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_MI_SWF(DBConn, xPhaseID, xMonth, xLstItemID, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Month slice for several items and several workflows.
        /// </summary>
        public static void Refresh_Month_MI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, List<string> xLstWF6, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) && xLstWF6.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_MI_MWF(DBConn, xPhaseID, xMonth, xLstItemID, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Month slice for several items and every workflow.
        /// </summary>
        public static void Refresh_Month_MI_AllWF(SqlConnection DBConn, string xPhaseID, List<string> xLstItemID, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstItemID.Contains(p.xItemID) && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_MI_AllWF(DBConn, xPhaseID, xMonth, xLstItemID));
            }
            catch { }
        }

        /// <summary>
        /// Month slice for every item with one workflow.
        /// </summary>
        public static void Refresh_Month_AllI_SWF(SqlConnection DBConn, string xPhaseID, string xWF9, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && p.xWFID9 == xWF9 &&  p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_AllI_SWF(DBConn, xPhaseID, xMonth, xWF9));
            }
            catch { }
        }

        /// <summary>
        /// Month slice for every item whose workflow is in the list.
        /// </summary>
        public static void Refresh_Month_AllI_MWF(SqlConnection DBConn, string xPhaseID, List<string> xLstWF6, string xMonth)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID && xLstWF6.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth);
                mLst.AddRange(MultiTasks.DL_Month_AllI_MWF(DBConn, xPhaseID, xMonth, xLstWF6));
            }
            catch { }
        }

        /// <summary>
        /// Month slice for the whole phase.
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
        /// Copies every row of dbo.PTM_PrjTask into dbo.PTM_PrjTask1, but only while the target has
        /// no rows counted. Once a copy has run, later calls return at once. The cache is not
        /// touched.
        /// </summary>
        public static void TransferDataToNew(SqlConnection DBConn)
        {
            try
            {
                // COUNT(column) counts only non-null values, so target rows whose xWFID9 is null
                // do not stop the copy.
                string xQry = "SELECT COUNT(xWFID9) FROM dbo.PTM_PrjTask1";
                if (CQSQL.ExeScaler(DBConn, xQry, false) > 0)
                {
                    return;
                }

                xQry = "INSERT INTO dbo.PTM_PrjTask1(xPhaseID,xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xCTId,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,xTimeStamp,xIFileName,xLatLong,xCHByLatLong,xApproval1,xApproval2,xApproval,xAppRemark1,xAppRemark2,xAppRemark3,xRefDPRId)";
                // The column lists are paired by position. xWFID9 gains a "101" prefix in the
                // copy, and xID is not in either list.
                xQry += "SELECT xPhaseID,'101' + xWFID9,xItemID,xDateFrom,xDateTo,xRDFrom,xRDTo,xKMtrFrom,xKMtrTo,xQuantity,xAQuantity,xCompositionName,xCTId,xSTId,xL,xW,xD,xNo,xUserId,xRemark,xIsComplete,V1,V2,V3,V4,V5,V6,V7,V8,V9,xTimeStamp,xIFileName,xLatLong,xCHByLatLong,xApproval1,xApproval2,xApproval,xAppRemark1,xAppRemark2,xAppRemark3,xRefDPRId FROM dbo.PTM_PrjTask";
                CQSQL.ExeNonQuery(DBConn, xQry, false);
            }
            catch { }

        }

        /// <summary>
        /// Setting the phase also pushes the value into gCur.PhSelID whenever it differs from
        /// gCur.PhID. Reading it returns only the stored value.
        /// </summary>
        public static string PhID
        {
            get { return Tasks.mPhId; }
            set
            {
                Tasks.mPhId = value;
                if (gCur.PhID != mPhId)
                {
                    gCur.PhSelID = mPhId;
                }
            }
        }

        /// <summary>
        /// Thin wrapper over xGetListA.
        /// </summary>
        public static List<Task> xGetListSel()
        {
            try
            {
                return xGetListA();
            }
            catch
            {
                return new List<Task>();
            }
        }

        public static List<Task> xGetListA()
        {
            try
            {
                // ToList gives the caller its own list, so adding or removing entries does not
                // touch the cache. The Task objects inside are still the cached ones.
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Thin wrapper over xGetListLinA.
        /// </summary>
        public static List<Task> xGetListLinSel()
        {
            try
            {
                return xGetListLinA();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Returns the linear tasks (xItemID starting with "1") that fall inside the road-distance
        /// range and date range held in gCur. Unlike the other getters, this one edits the cache
        /// itself: tasks with a null or empty xItemID are removed from mLst for good. Any
        /// exception, such as a non-numeric date, yields an empty list.
        /// </summary>
        public static List<Task> xGetListLinA()
        {
            try
            {   
                // To Clear Garbage From Linear Task List For Example's Segment An Outside Seg Task....
                // Outside Seg Task Given In Linear List Although It's Not Linear.
                mLst.RemoveAll(p => p.xItemID == null || p.xItemID == "");

                // The extra ToList copy keeps the RemoveAll calls below working on W, not on the
                // cache.
                var W = mLst.FindAll(p => p.xItemID.Substring(0, 1) == "1").ToList();

                // A task is dropped only when both of its ends lie outside the window on the same
                // side. Overlapping tasks stay. With gCur range 10 to 20, a task from 5 to 12 is
                // kept, while one from 2 to 8 falls on this line and one from 22 to 30 on the
                // next.
                W.RemoveAll(p => p.xRDFrom < gCur.RDFrom && p.xRDTo < gCur.RDFrom);
                W.RemoveAll(p => p.xRDFrom > gCur.RDTo && p.xRDTo > gCur.RDTo);
                return W.FindAll(p => Convert.ToDouble(gCur.DateFrom) <= Convert.ToDouble(p.xDateFrom) && Convert.ToDouble(p.xDateFrom) <= Convert.ToDouble(gCur.DateTo));
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Returns the non-linear tasks, those whose xItemID starts with "2". No empty-ID cleanup
        /// runs here, so one null xItemID in the cache makes this return an empty list.
        /// </summary>
        public static List<Task> xGetListNonLinA()
        {
            try
            {
                return mLst.FindAll(p => p.xItemID.Substring(0, 1) == "2");

            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Exact match on xItemID across all cached phases.
        /// </summary>
        public static List<Task> xGetListForItemA(string xItemID)
        {
            try
            {
                return mLst.FindAll(p => p.xItemID == xItemID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Thin wrapper over xGetByIDA.
        /// </summary>
        public static Task xGetByIDSel(string xID)
        {
            try
            {
                return xGetByIDA(xID);
            }
            catch
            {
                return new Task();
            }
        }

        /// <summary>
        /// List.Find returns null when no task has the ID. A new Task comes back only if the search
        /// throws, so callers must handle null.
        /// </summary>
        public static Task xGetByIDA(string xID)
        {
            try
            {
                return mLst.Find(p => p.xID == xID);
            }
            catch
            {
                return new Task();
            }
        }


        /// <summary>
        /// For each phase whose ID starts with "101", it loads the phase's tasks and sets xMajor
        /// from the group's major-to-minor pairs returned by ItemMajorMinors.xGetGrpMembers. Major
        /// items are set to true and then their minors to false. If an item appears as both major
        /// and minor for the same major, it ends up false. The tasks are loaded through DL_Phase
        /// with a null connection, not taken from the cache.
        /// </summary>
        public static void xUpdateMajorMinor(string xGrpID)
        {
            try
            {
                // Get All Active Grp's  xItemID Major & Minor's  List For Provided Grp
                List<CQBClasses.ItemMajorMinor> LMMin = DaldaDex.ItemMajorMinors.xGetGrpMembers(xGrpID);

                // Get All Active Phases

                List<string> LPhID = new List<string>();
                LPhID.AddRange(Phases.xGetListAll().FindAll(p => p.xID.Substring(0, 3) == "101").Select(p => p.xID));
                // Make List Of Active Grps Respective Major XItemIDs

                var xLstMajor = LMMin.Select(p => p.xItemIDMajor).Distinct().ToList();
                for (int i = 0; i < LPhID.Count; i++)
                {
                    // Get All Task List For Selected Phase

                    List<Task> LTask = MultiTasks.DL_Phase(null, LPhID[i]);
                    for (int j = 0; j < xLstMajor.Count; j++)
                    {
                        // Get List Of Minor XItemID Respective Major XItemId

                        var xLstMinor = LMMin.FindAll(p => p.xItemIDMajor == xLstMajor[j]).Select(p => p.xItemIDMinor).Distinct().ToList();

                        // For That Major XItemID We Found In XItemID Should Be Marked Major

                        LTask.FindAll(p => p.xItemID == xLstMajor[j]).ForEach(x => x.xMajor = true);

                        // For That Minor XItemID We Found In XItemID Should Be Marked Minor

                        LTask.FindAll(p => xLstMinor.Contains(p.xItemID)).ForEach(x => x.xMajor = false);
                    }
                }

             

            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up a task in any phase by loading that phase straight from MultiTasks, bypassing
        /// the cache. It returns false with xRet null when the ID is not found. If the load throws,
        /// it returns false and xRet keeps the new Task set at entry. Callers should trust xRet
        /// only when the result is true.
        /// </summary>
        public static bool xGetTaskFromNonCurPhase(string xPhID, string xTaskID, out Task xRet)
        {
            xRet = new Task();
            try
            {
                List<Task> LTask = MultiTasks.DL_Phase(null, xPhID);
                xRet = LTask.Find(p => p.xID == xTaskID);
                if (xRet == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Thin wrapper over xClearListA.
        /// </summary>
        public static void xClearList()
        {
            try
            {
                xClearListA();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties the whole cache. Nothing is reloaded.
        /// </summary>
        public static void xClearListA()
        {
            try
            {
                mLst.Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Thin wrapper over NonLin_DelAll_Single_A.
        /// </summary>
        public static void xDelAllForSTIDSel(SqlConnection DBConn, string xSTID)
        {
            try
            {
                NonLin_DelAll_Single_A(DBConn, xSTID);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Deletes in the database every task with this xSTId in the current phase, gCur.PhID. It
        /// then removes every cached task with that xSTId, whatever its phase.
        /// </summary>
        public static void NonLin_DelAll_Single_A(SqlConnection DBConn, string xSTID)
        {
            try
            {
                // The database delete runs first, so if it throws, the cache is left as it was.
                MultiTasks.Del_STID9_Phase(DBConn, gCur.PhID, xSTID);
                mLst.RemoveAll(p => p.xSTId == xSTID);
            }
            catch
            {
            }
        }

        public static void Lin_DeleteAll(SqlConnection DBConn, string xPhaseId)
        {
            try
            {
                // The delete uses the xPhaseId argument, and it runs only on linear items, those
                // whose xItemID starts with "1". Single quotes are doubled to keep the phase ID
                // inside the string literal.
                if (!CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTask1 WHERE xPhaseID = '" + (xPhaseId ?? "").Replace("'", "''") + "' AND LEFT(xItemID,1) = '1'  ", false))
                {
                    // A false result from the delete leaves the cache untouched.
                    return;
                }

                // The cached tasks of this phase are replaced by a fresh load of the phase; other
                // phases stay in the cache.
                mLst.RemoveAll(p => p.xPhaseID == xPhaseId);

                mLst.AddRange(MultiTasks.DL_Phase(DBConn, xPhaseId));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes one row by numeric ID and returns the command's result. Only IDs that parse as a
        /// long reach the SQL, so anything else returns false. This overload does not change the
        /// cache.
        /// </summary>
        public static bool DeleteByID(SqlConnection DBConn, string xID)
        {
            try
            {
                long xIDNum;
                if (!long.TryParse(xID, out xIDNum))
                {
                    return false;
                }
                return CQSQL.ExeNonQuery(DBConn, "DELETE FROM dbo.PTM_PrjTask1 WHERE  xID = " + xIDNum + " ", false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the other delete methods, this one removes the cached task before the database
        /// delete. If the delete throws, the task stays missing from the cache even though its row
        /// may still exist.
        /// </summary>
        public static void DeleteByID(SqlConnection DBConn, string xPhaseID, string xID)
        {
            try
            {
                mLst.RemoveAll(p => p.xID == xID);
                MultiTasks.Del_Single(DBConn, xPhaseID, xID);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the listed IDs in the database, then drops them from the cache. Only the
        /// database call is scoped by xPhaseId; the cache removal matches IDs in any phase.
        /// </summary>
        public static void DeleteByLstID(SqlConnection DBConn, string xPhaseId, List<string> xLstID)
        {
            try
            {
                MultiTasks.Del_LstID(DBConn, xPhaseId, xLstID);
                mLst.RemoveAll(p => xLstID.Contains(p.xID));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the tree with one node per distinct start date in the cache. Both the node key and
        /// its text come from CalenderDays.DBToDotDate.
        /// </summary>
        public static void xPopDateList(TreeView TV)
        {
            try
            {
                // The tree is cleared before the checks, so an empty or "-9999" phase leaves it
                // with no nodes.
                TV.Nodes.Clear();
                if (gCur.PhID == "")
                {
                    return;
                }
                if (gCur.PhID == "-9999")
                {
                    return;
                }
                List<string> xDates = new List<string>();

                // A TempWFID of "-9999" or empty means no workflow filter, so dates from all
                // cached tasks are listed.
                if (CQBClasses.GVar.PTM.Sel.TempWFID == "-9999" || CQBClasses.GVar.PTM.Sel.TempWFID == "")
                {
                    xDates = mLst.Select(p => p.xDateFrom).Distinct().ToList();
                }
                else
                {
                    xDates = mLst.FindAll(p => p.xWFID9 == CQBClasses.GVar.PTM.Sel.TempWFID).Select(p => p.xDateFrom).Distinct().ToList();
                }

                // Sorting happens on the raw stored strings before conversion, so display order
                // follows the text order of the stored dates.
                xDates.Sort();
                for (int i = 0; i < xDates.Count; i++)
                {
                    string xDMY = CalenderDays.DBToDotDate(xDates[i]);
                    TV.Nodes.Add(xDMY, xDMY);
                }
            }
            catch
            {
            }
        }

    }
}
