/*
 * Keeps a per-phase cache of task records in the shared static list mLst, with filtered reads (the
 * MTDL methods) and scoped replacements (the MTUL methods) over it. Every method first looks up
 * the MultiTask whose xPhaseID matches, and adds an empty one if none exists, so even a read
 * leaves an entry for that phase behind. Reads narrow that phase's xLstTask by xDateFrom (exact
 * day or six-character month), by the first three characters or the whole of xSTId, by the first
 * nine characters of xItemID and by xWFID9, and return a new list. Updates remove the cached tasks
 * in a given item and workflow scope, then append the supplied tasks. No method lets an exception
 * escape: each failure becomes an empty list or false.
 */
using CQClasses;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region multi-Tasks Dowload
        /// <summary>
        /// Day query for several items and several workflows. A task is kept when xDateFrom equals
        /// xDate exactly, the first three characters of xSTId equal those of xSTID3, the first nine
        /// characters of xItemID are in xLstItemID9, and xWFID9 is in xLstWFID. An empty list in
        /// either argument gives an empty result.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Day_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xDate, string xSTID3)
        { 
            try
            {
                // This find-or-create step is repeated in every method. A phase with no entry gets
                // an empty MultiTask, so the filter that follows runs on an empty list and returns
                // nothing.
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    // These methods only add to mLst and never remove from it, so it gains one
                    // entry for each new phase ID that any of them receives.
                    mLst.Add(xMT);
                }   
                // Only the first three characters of xSTID3 count, so a longer argument such as
                // "ABC123" matches every task whose xSTId starts with "ABC". A null xSTId or
                // xItemID, or one shorter than its cut, makes Substring throw. Because the
                // conditions are joined with &&, that only happens for a task that has already
                // passed the earlier tests.
                return xMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                // Any exception above ends the whole query with an empty list. This covers the
                // lookup, a short or null ID, and a null list argument, so a caller cannot tell a
                // failure from a query with no matches.
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Same filter as MTDL_Day_STID3_MI_MWF without the workflow test, so tasks of every xWFID9
        /// pass.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Day_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Single-workflow day query over all items. xWFID9 must equal xWFID as a whole string,
        /// while xSTId is still compared on its first three characters only.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Day_STID3_AllI_SWF(string xPhaseID, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// All items, several workflows. xItemID is never read here, so a short item ID cannot make
        /// this query fail; an empty xLstWFID still returns nothing.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Day_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }  
                return xMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Broadest day query with a type prefix. Only the exact date and the three-character xSTId
        /// prefix are tested.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Day_STID3_AllI_AllWF(string xPhaseID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// The month queries start here. Instead of an exact date, the first six characters of
        /// xDateFrom are compared with xMonth, so xMonth must be exactly six characters long to
        /// match anything. For example, an xDateFrom of "ABCDEFGH" is cut to "ABCDEF". An xDateFrom
        /// shorter than six characters throws, and the query returns empty.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_SI_SWF(string xPhaseID, string xItemID9, string xWFID3, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }
                // Single item and single workflow. The nine-character item prefix must equal
                // xItemID9, and xWFID9 must equal xWFID3 in full.
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID3).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// One item over several workflows. xWFID9 must appear in xLstWFID, so an empty list yields
        /// no tasks.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// One item, every workflow. Only the month, the type prefix and the item prefix are
        /// tested.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_SI_AllWF(string xPhaseID, string xItemID9, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Several items, one workflow. Membership in xLstItemID9 is checked on the first nine
        /// characters of xItemID, so the list must hold nine-character values.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Several items and several workflows in a month. Both list tests must pass, so an empty
        /// list in either argument returns nothing.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Several items, every workflow, month granularity.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// All items, one workflow. xWFID9 is compared with xWFID3 as a whole string, not as a
        /// prefix.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_AllI_SWF(string xPhaseID, string xWFID3, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xWFID9 == xWFID3).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// All items, workflows from xLstWFID. xItemID is not read, so only xDateFrom and xSTId can
        /// throw on a short value.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }  
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Broadest month query. Only the six-character month and the three-character type prefix
        /// are tested.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID3_AllI_AllWF(string xPhaseID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Exact-ID day query. xSTId must equal xSTID9 in full, so unlike the STID3 methods no
        /// Substring is taken on it, and a short ID simply fails to match.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Day_STID9(string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }
                // Both tests are plain equality, so a null xSTId on a cached task just fails to
                // match instead of throwing.
                return xMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Same filter as MTDL_Day_STID3_AllI_AllWF; only the first three characters of xSTTypeID
        /// are used, so xSTTypeID shorter than three characters makes the query return empty.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Day_STType(string xPhaseID, string xDate, string xSTTypeID)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }  
                return xMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Returns every task of the phase whose xDateFrom equals xDate exactly, with no test on
        /// type, item or workflow.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Day_STAll(string xPhaseID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom == xDate).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Month query on the exact xSTId. The month cut still throws for an xDateFrom shorter than
        /// six characters.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STID9(string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Month query on the three-character type prefix, matching the way
        /// MTDL_Month_STID3_AllI_AllWF filters.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STType(string xPhaseID, string xMonth, string xSTTypeID)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Returns every task of the phase whose xDateFrom begins with the six characters in
        /// xMonth.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_Month_STAll(string xPhaseID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// No date test. Returns every task of the phase with exactly this xSTId, on any date.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_STID9(string xPhaseID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.FindAll(p =>  p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// No date test. Keeps tasks whose first three xSTId characters equal those of xSTTypeID.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_STType(string xPhaseID, string xSTTypeID)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }  
                return xMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Returns the phase's whole cache as a new list, so adding to or removing from the result
        /// leaves the cached list itself unchanged.
        /// </summary>
        private static List<CQBClasses.Task> MTDL_STAll(string xPhaseID)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                return xMT.xLstTask.ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion
        #region multi-Tasks Update
        /// <summary>
        /// Update for one item and one workflow. Cached tasks whose nine-character item prefix
        /// equals xItemId9 and whose xWFID9 equals xWFID3 are dropped, then the supplied tasks are
        /// appended.
        /// </summary>
        private static bool MTUL_SI_SWF(string xPhaseID,string xItemId9, string xWFID3, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                // Only this update filters the incoming tasks by phase, so tasks of another phase
                // are dropped before they reach the cache. The filtered copy is assigned to the
                // parameter, leaving the caller's list as it was. A null xLstTask throws here,
                // before anything is removed.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID).ToList();
                // Removal has to come before AddRange. In the other order, any new task that falls
                // in the same item and workflow scope would be removed again.
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3);
                xMT.xLstTask.AddRange(xLstTask);
                // true only means that no exception was thrown. It does not report how many tasks
                // were removed or added.
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item over the workflows in xLstWFID6. An empty list removes nothing, but xLstTask is
        /// still appended, so matching tasks can end up cached twice.
        /// </summary>
        private static bool MTUL_SI_MWF(string xPhaseID,string xItemId912, List<string> xLstWFID6, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId912 && xLstWFID6.Contains(p.xWFID9));
                // From here on, incoming tasks are appended as given, without filtering by phase,
                // item or workflow. A null xLstTask makes AddRange throw after RemoveAll has
                // already run, so the method returns false with the scope already emptied.
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces every task of one item across all workflows, using the nine-character xItemID
        /// prefix.
        /// </summary>
        private static bool MTUL_SI_AllWF(string xPhaseID,string xItemId9, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }  
                // A cached task whose xItemID is shorter than nine characters makes Substring
                // throw inside RemoveAll, and the method then returns false.
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9);
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Several items, one workflow. A task is removed only when its item prefix is listed and
        /// its xWFID9 equals xWFID36 exactly.
        /// </summary>
        private static bool MTUL_MI_SWF(string xPhaseID,List<string> xLstItemId9, string xWFID36, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36);
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Several items and several workflows. Removal needs both list tests to pass, so an empty
        /// list in either argument removes nothing, yet the new tasks are still appended.
        /// </summary>
        private static bool MTUL_MI_MWF(string xPhaseID,List<string> xLstItemId9, List<string> xLstWFID6, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }   
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID6.Contains(p.xWFID9));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Several items, every workflow. Every task whose nine-character item prefix is in
        /// xLstItemId9 is replaced.
        /// </summary>
        private static bool MTUL_MI_AllWF(string xPhaseID,List<string> xLstItemId9, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }  
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Every item, one workflow. xItemID is not read, so short item IDs cannot make this update
        /// fail.
        /// </summary>
        private static bool MTUL_AllI_SWF(string xPhaseID,string xWFID3, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }  
                xMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3);
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Every item, workflows from xLstWFID36. Tasks whose xWFID9 is listed are removed before
        /// the supplied tasks are appended.
        /// </summary>
        private static bool MTUL_AllI_MWF(string xPhaseID,List<string> xLstWFID36, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }  
                xMT.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces every cached task of the phase with xLstTask, so passing the same tasks twice
        /// stores them once.
        /// </summary>
        private static bool MTUL_AllI_AllWF(string xPhaseID, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null)
                {
                    xMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(xMT);
                }
                // The copy is made before Clear so that the items survive when xLstTask is the
                // cached list itself; clearing first would leave the phase empty. A null xLstTask
                // throws here, before Clear, so on that failure the cache keeps its old contents.
                List<CQBClasses.Task> xNewLst = xLstTask.ToList();
                xMT.xLstTask.Clear();
                xMT.xLstTask.AddRange(xNewLst);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
