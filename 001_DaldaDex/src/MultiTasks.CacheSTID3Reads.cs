/*
 * Reads and replaces tasks in the static per-phase cache mLst, where each MultiTask holds one
 * phase's xLstTask. Each MTDL_ read method first finds the phase entry, adding a new MultiTask
 * built from the phase ID when none exists. It then returns a new list of that entry's tasks,
 * filtered by some mix of: day (exact xDateFrom) or month (first six characters of xDateFrom); the
 * first three characters of xSTId, or the whole xSTId; the first nine characters of xItemID; and
 * xWFID9. Each MTUL_ write method removes the cached tasks of the given items and workflows, then
 * appends the supplied tasks in their place. Any exception makes a read return an empty list and a
 * write return false.
 */
using CQBClasses;
using System.Collections.Generic;
using System.Linq;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Returns the phase's tasks dated exactly xDate, of any workflow, whose xSTId starts with
        /// the same three characters as xSTID3 and whose xItemID starts with xItemID9. xItemID9 is
        /// compared whole against a nine-character prefix, so it matches only when it is itself
        /// nine characters long. xSTID3 is cut to three characters instead, so 'ABCxyz' and 'ABC'
        /// select the same tasks.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_SI_AllWF(string xPhaseID, string xItemID9, string xDate, string xSTID3)
        {
            try
            {
                // Looks the phase up by xPhaseID. An unknown phase gets a new MultiTask added to
                // mLst, so a read can grow the cache, and the filter then runs over that new
                // entry's xLstTask.
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // The conditions are joined with && and run left to right, so the Substring calls
                // run only on tasks whose date already matches. A task with a matching date throws
                // if its xSTId is shorter than three characters, its xItemID is shorter than nine,
                // or either is null. The catch then discards the whole result, not just that task.
                // An xSTID3 shorter than three characters throws in the same way.
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    p.xItemID.Substring(0, 9) == xItemID9).ToList();
                // FindAll already builds a new list and ToList copies it once more, so callers can
                // add to or remove from the result without changing the cached xLstTask.
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the same day and three-character type filter, limited to tasks whose
        /// nine-character item prefix is in xLstItemID9 and whose xWFID9 equals xWFID exactly. A
        /// null xLstItemID9 throws only once a task gets past the date and type tests.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // Contains uses string equality, so entries of xLstItemID9 that are not nine
                // characters long never match. Duplicate entries in the list do not duplicate
                // results.
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    xLstItemID9.Contains(p.xItemID.Substring(0, 9)) &&
                    p.xWFID9 == xWFID).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Works like MTDL_Day_STID3_MI_SWF, but the workflow may be any entry of xLstWFID. An
        /// empty xLstWFID or xLstItemID9 yields an empty list.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // Each task passing the date and type tests is checked with two linear Contains
                // scans, so cost grows with the task count times the list lengths.
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    xLstItemID9.Contains(p.xItemID.Substring(0, 9)) &&
                    xLstWFID.Contains(p.xWFID9)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the day and type filter over a set of items with no workflow test, so every
        /// workflow of those items is returned.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the day and type filter for one workflow across all items. xItemID is never cut
        /// here, so tasks with short item IDs cannot throw in this method.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_AllI_SWF(string xPhaseID, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    p.xWFID9 == xWFID).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the day and type filter for any workflow in xLstWFID across all items. Like
        /// MTDL_Day_STID3_AllI_SWF, it never touches xItemID.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    xLstWFID.Contains(p.xWFID9)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Returns every task of the phase on xDate whose xSTId shares its first three characters
        /// with xSTID3, whatever its item or workflow. MTDL_Day_STType applies the same test.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_AllI_AllWF(string xPhaseID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Month variant: a task matches when the first six characters of its xDateFrom equal
        /// xMonth, so xMonth must itself be six characters. For example, an xDateFrom of 'xxxxyyzz'
        /// matches xMonth 'xxxxyy'. Here one item and one workflow must both match, with xWFID3
        /// compared whole against xWFID9.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_SI_SWF(string xPhaseID, string xItemID9, string xWFID3, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // The date test comes first and calls Substring on every task. A single xDateFrom
                // that is null or shorter than six characters therefore throws and empties the
                // whole month result, even when the other tasks belong to other months.
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    p.xItemID.Substring(0, 9) == xItemID9 &&
                    p.xWFID9 == xWFID3).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the month filter for one item across the workflows listed in xLstWFID.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    p.xItemID.Substring(0, 9) == xItemID9 &&
                    xLstWFID.Contains(p.xWFID9)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the month filter for one item and every workflow.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_SI_AllWF(string xPhaseID, string xItemID9, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    p.xItemID.Substring(0, 9) == xItemID9).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the month filter for the items in xLstItemID9 with the single exact workflow
        /// xWFID.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    xLstItemID9.Contains(p.xItemID.Substring(0, 9)) &&
                    p.xWFID9 == xWFID).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the month filter, requiring both the item prefix to be in xLstItemID9 and xWFID9
        /// to be in xLstWFID.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    xLstItemID9.Contains(p.xItemID.Substring(0, 9)) &&
                    xLstWFID.Contains(p.xWFID9)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the month filter for the listed items across all workflows.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the month filter for one workflow across all items, with xWFID3 compared whole
        /// against xWFID9.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_AllI_SWF(string xPhaseID, string xWFID3, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    p.xWFID9 == xWFID3).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies the month filter for any workflow in xLstWFID across all items.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) &&
                    xLstWFID.Contains(p.xWFID9)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Applies only the month and three-character type filter. It gives the same result as
        /// MTDL_Month_STType with the same arguments.
        /// </summary>
        private static List<Task> MTDL_Month_STID3_AllI_AllWF(string xPhaseID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Filters by day on the full xSTId. Unlike the STID3 reads, nothing is cut, so xSTID9 must
        /// equal xSTId exactly and no Substring runs on either.
        /// </summary>
        private static List<Task> MTDL_Day_STID9(string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                    p.xSTId == xSTID9).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Filters by day on the first three characters of xSTId, ignoring item and workflow.
        /// </summary>
        private static List<Task> MTDL_Day_STType(string xPhaseID, string xDate, string xSTTypeID)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate) &&
                    p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Returns every task of the phase dated exactly xDate. Only string equality is used, so no
        /// string length can throw here.
        /// </summary>
        private static List<Task> MTDL_Day_STAll(string xPhaseID, string xDate)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom == xDate)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Filters by month on the full xSTId. A task with a short xDateFrom still throws and
        /// empties the result.
        /// </summary>
        private static List<Task> MTDL_Month_STID9(string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId == xSTID9).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Filters by month on the first three characters of xSTId, ignoring item and workflow.
        /// </summary>
        private static List<Task> MTDL_Month_STType(string xPhaseID, string xMonth, string xSTTypeID)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth) &&
                    p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Returns every task of the phase whose xDateFrom starts with the six characters in
        /// xMonth.
        /// </summary>
        private static List<Task> MTDL_Month_STAll(string xPhaseID, string xMonth)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xDateFrom.Substring(0, 6) == xMonth)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Returns the phase's tasks whose xSTId equals xSTID9 exactly, on any date.
        /// </summary>
        private static List<Task> MTDL_STID9(string xPhaseID, string xSTID9)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xSTId == xSTID9)).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Returns the phase's tasks of the three-character type of xSTTypeID on any date. An
        /// xSTTypeID shorter than three characters throws, giving an empty list whenever the phase
        /// has tasks.
        /// </summary>
        private static List<Task> MTDL_STType(string xPhaseID, string xSTTypeID)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                List<Task> xLst = mtask.xLstTask.FindAll(
                    p => (p.xSTId.Substring(0, 3) == xSTTypeID.Substring(0, 3))).ToList();
                return xLst;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Returns the whole cached task list of the phase, unfiltered.
        /// </summary>
        private static List<Task> MTDL_STAll(string xPhaseID)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // ToList copies the list, so adding to or removing from the result leaves the
                // cached list unchanged.
                return mtask.xLstTask.ToList();
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Replaces one item's tasks for one workflow. Cached tasks whose nine-character item
        /// prefix equals xItemId9 and whose xWFID9 equals xWFID3 are removed, then the supplied
        /// tasks are appended. Returns true when nothing throws.
        /// </summary>
        private static bool MTUL_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, List<Task> xLstTask)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // Only this write drops supplied tasks of other phases before storing. Reassigning
                // the parameter binds it to a new filtered list, so the caller's list keeps its
                // contents. A null xLstTask throws here, before anything is removed.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);
                // Removal must come before AddRange; otherwise supplied tasks matching the key
                // would be removed again. A cached task whose xItemID is shorter than nine
                // characters throws here, so nothing is added and false is returned.
                mtask.xLstTask.RemoveAll(p =>
                     p.xItemID.Substring(0, 9) == xItemId9 &&
                     p.xWFID9 == xWFID3);
                // AddRange does not check for duplicates. Supplied tasks for other items or
                // workflows are appended next to any equal tasks already cached.
                mtask.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces one item's tasks for the workflows in xLstWFID6. The supplied tasks are
        /// appended without a phase check, so a task with another xPhaseID ends up in this phase's
        /// list.
        /// </summary>
        private static bool MTUL_SI_MWF(string xPhaseID, string xItemId912, List<string> xLstWFID6, List<Task> xLstTask)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                mtask.xLstTask.RemoveAll(p =>
                p.xItemID.Substring(0, 9) == xItemId912 &&
                xLstWFID6.Contains(p.xWFID9));
                // If xLstTask is null, AddRange throws after the removal has run, so false is
                // returned with the old tasks already gone.
                mtask.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces every workflow of one item: all cached tasks whose nine-character item prefix
        /// equals xItemId9 are removed, then xLstTask is appended as given.
        /// </summary>
        private static bool MTUL_SI_AllWF(string xPhaseID, string xItemId9, List<Task> xLstTask)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // A cached task whose xItemID is shorter than nine characters throws here, so the
                // supplied tasks are not added and false is returned.
                mtask.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9);
                mtask.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces the tasks of the listed items for the single workflow xWFID36. Tasks of those
        /// items under other workflows stay in the cache.
        /// </summary>
        private static bool MTUL_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, List<Task> xLstTask)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // The item test runs first, so xWFID9 is compared only for tasks of listed items.
                mtask.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36);
                mtask.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces the tasks of each listed item under each listed workflow, covering every item
        /// and workflow pair. An empty list on either side removes nothing, yet xLstTask is still
        /// appended.
        /// </summary>
        private static bool MTUL_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID6, List<Task> xLstTask)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                mtask.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID6.Contains(p.xWFID9));
                mtask.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Replaces all workflows of the listed items: every cached task whose nine-character item
        /// prefix is in xLstItemId9 is removed before xLstTask is appended.
        /// </summary>
        private static bool MTUL_MI_AllWF(string xPhaseID, List<string> xLstItemId9, List<Task> xLstTask)
        {
            try
            {
                MultiTask mtask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mtask == null)
                {
                    mtask = new MultiTask(xPhaseID);
                    mLst.Add(mtask);
                }
                // An empty xLstItemId9 removes nothing, so the call only appends. Supplied tasks
                // of items outside the list are appended too, with no duplicate check.
                mtask.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)));
                mtask.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
    }
}
