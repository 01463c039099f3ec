/*
 * Keeps a shared static list of Task records, mLst, and fills it from a phase's serialized .cqd
 * file or from MultiTasks download calls chosen by phase, item and workflow ids. Loaders clear
 * mLst unless told to append, add a Task built from each fetched task and its phase id, then drop
 * tasks outside a chainage range (RDFrom/RDTo) and a date window. Query methods such as
 * xGetSTRTasks and xRepGetWFItemStQty read whatever the last loader left in mLst, so a load must
 * come first. xRepGetTaskInCHRange narrows a task list to a chainage window and, when asked, clips
 * each task's ends, dates and quantity to that window. Every method catches exceptions and answers
 * with an empty list, zero, false or nothing; two of them first show the message in a MessageBox.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Replaces mLst with the tasks stored in the file "Task&lt;PhaseId&gt;.cqd" and returns
        /// that same list object, not a copy, so changes the caller makes to it reach mLst.
        /// </summary>
        public static List<Task> xBinDeserialize(string PhaseId)
        {
            try
            {
                string path = "Task" + PhaseId + ".cqd";
                // mLst is reset before reading, so a failed read leaves it empty rather than
                // holding the previous phase's tasks.
                mLst = new List<Task>();
                mLst = PTMFunctions.xBinDeSerialize<Task>(path);
                return mLst;
            }
            catch
            {
                // On any read failure the caller gets a fresh empty list, while mLst keeps the
                // empty list set above.
                return new List<Task>();
            }
        }

        /// <summary>
        /// Returns the loaded tasks whose xSTId equals xSTID exactly; FindAll builds a new list, so
        /// removing entries from the result leaves mLst untouched.
        /// </summary>
        public static List<Task> xGetSTRTasks(string xSTID)
        {
            try
            {
                return mLst.FindAll(p => p.xSTId == xSTID);
            }
            catch
            {
                return new List<Task>();
            }
        }



        /// <summary>
        /// ToList gives the caller a separate list over the same Task objects, so adding or
        /// removing entries does not change mLst, but editing a task's fields does.
        /// </summary>
        public static List<Task> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }

        /// <summary>
        /// Sums xQuantity over loaded tasks matching phase, workflow, item and xSTId. Example:
        /// "ABCDEFGHI" with IncludeActivity matches item ids "ABCDEFGHI" and "ABCDEFGHI01" alike;
        /// with IncludeActivity false, or a 12-character id, only an exact match counts.
        /// </summary>
        public static double xRepGetWFItemStQty(string xPhaseId, string xWFID9, string xItemId912, string StrId, bool IncludeActivity = true)
        {
            try
            {
                // A 9-character id combined with IncludeActivity switches to prefix matching on
                // the first 9 characters of each task's item id.
                if (xItemId912.Length == 9 & IncludeActivity)
                {
                    // Substring(0, 9) is reached only for tasks already matching phase and
                    // workflow; if one of those has an item id shorter than 9 characters it
                    // throws, and the whole result becomes 0.
                    return mLst.FindAll(p => p.xPhaseID == xPhaseId && p.xWFID9 == xWFID9 && p.xItemID.Substring(0, 9) == xItemId912 && p.xSTId == StrId).Select(p => p.xQuantity).Sum();
                }
                else
                {
                    return mLst.FindAll(p => p.xPhaseID == xPhaseId && p.xWFID9 == xWFID9 && p.xItemID == xItemId912 && p.xSTId == StrId).Select(p => p.xQuantity).Sum();
                }
            }
            catch
            {
                // Any exception yields 0, which callers cannot tell apart from a real zero
                // quantity.
                return 0;
            }
        }

        /// <summary>
        /// Reloads mLst for one phase, keeps tasks overlapping both the chainage range RDFrom..RDTo
        /// and the date window xDateFrom..xDateTo, and returns a copy.
        /// </summary>
        public static List<Task> xDownLoad(string PhaseId, double RDFrom, double RDTo, string xDateFrom, string xDateTo)
        {
            try
            {
                mLst.Clear();
                // Phase ids starting "101" go to DLTaskP, others to DLTask; an id shorter than 3
                // characters throws here and the method returns an empty list.
                if (PhaseId.Substring(0, 3) == "101")
                {
                    DLTaskP((PhaseId));
                }
                else
                {
                    DLTask((PhaseId));
                }
                // Drops tasks lying wholly at or before RDFrom, whichever way the task runs.
                // Example: with RDFrom 100, a task 50–100 or 100–40 goes, while 90–150 stays
                // because one end passes 100.
                mLst.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                // Mirror of the step above for the far end: with RDTo 200, a task 200–260 goes and
                // 150–260 stays, so a task touching the range only at an end point is excluded.
                mLst.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                // Date strings are converted to double, so both sides must be numeric strings; a
                // task starting after xDateTo, or ending before xDateFrom on the next line, is
                // dropped, and a non-numeric date throws into the catch.
                mLst.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                mLst.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Runs the single-phase download, then keeps only tasks whose item id and workflow id
        /// appear in the given lists; an empty list in either removes every task.
        /// </summary>
        public static List<Task> xDownLoad(string PhaseId, double RDFrom, double RDTo, string xDateFrom, string xDateTo, List<string> xLstWF, List<string> xLstItems)
        {
            try
            {
                // The returned copy is not used; the filters below work on mLst as this call left
                // it.
                xDownLoad(PhaseId, RDFrom, RDTo, xDateFrom, xDateTo);
                // Item ids must match in full here; there is no 9-character prefix matching.
                mLst.RemoveAll(p => !xLstItems.Contains(p.xItemID));
                mLst.RemoveAll(p => !xLstWF.Contains(p.xWFID9));
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Loads one item's tasks across all workflows of a phase with no chainage or date filter;
        /// with xClrList false they are appended to whatever mLst already holds, so repeated calls
        /// can collect several items.
        /// </summary>
        public static List<Task> xDownLoadByPhAndItem(string PhaseId, string xItemID, bool xClrList)
        {
            try
            {
                if (xClrList)
                {
                    mLst.Clear();
                }
                if (PhaseId.Substring(0, 3) == "101")
                {
                    DLTaskPlanningByPhAndItem(PhaseId, xItemID, xClrList);
                }
                else
                {
                    DLTaskByPhANDItem(PhaseId, xItemID, xClrList);
                }
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Loads several phases into mLst and applies the chainage and date filters once to the
        /// combined list; with xClrList false, tasks from earlier calls are kept and filtered too.
        /// </summary>
        public static List<Task> xDownLoadMulPh(List<string> xLstPhaseId, double RDFrom, double RDTo, string xDateFrom, string xDateTo, bool xClrList)
        {
            try
            {
                if (xClrList)
                {
                    mLst.Clear();
                    // mLstItemCompVer is cleared together with mLst only when the caller asks for
                    // a clean start.
                    mLstItemCompVer.Clear();
                }
                for (int i = 0; i < xLstPhaseId.Count; i++)
                {
                    if (xLstPhaseId[i].Substring(0, 3) == "101")
                    {
                        // false makes each phase append, so tasks from every phase in xLstPhaseId
                        // accumulate. A phase id shorter than 3 characters aborts the loop, and
                        // the method returns an empty list while mLst keeps the phases already
                        // loaded.
                        DLTaskP(xLstPhaseId[i], false);
                    }
                    else
                    {
                        DLTask(xLstPhaseId[i], false);
                    }
                }
                mLst.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                mLst.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                mLst.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                mLst.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }


        /// <summary>
        /// Fetches all tasks of a phase through MultiTasks.DL_Phase and adds to mLst a new Task
        /// built from each fetched task and xPhaseID. Errors are swallowed, so a failed fetch
        /// leaves mLst cleared, unchanged or partly filled, with no signal to the caller.
        /// </summary>
        public static void DLTaskP(string xPhaseID, bool xClr = true)
        {
            try
            {
                if (xClr)
                {
                    mLst.Clear();
                }
                List<CQBClasses.Task> xList = MultiTasks.DL_Phase(null, xPhaseID);
                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new CQBClasses.Task(xList[i], xPhaseID));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same pattern as DLTaskP, but fetches one item's tasks across all workflows via
        /// DL_SI_AllWF.
        /// </summary>
        public static void DLTaskPlanningByPhAndItem(string xPhaseID, string xItemID, bool xClr = true)
        {
            try
            {
                if (xClr)
                {
                    mLst.Clear();
                }
                List<CQBClasses.Task> xList = MultiTasks.DL_SI_AllWF(null, xPhaseID, xItemID);

                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new CQBClasses.Task(xList[i], xPhaseID));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Clears mLst, fetches through DL_SI_MWF, filters the fetched tasks by chainage and date
        /// before storing them, and returns a copy of mLst. The date bounds are doubles here,
        /// unlike the string bounds of xDownLoad.
        /// </summary>
        public static List<Task> DLTaskP_SP_SI_MW_Temp(string xPhaseID, string xItemID, List<string> xLstWFID, double RDFrom, double RDTo, double xDateFrom, double xDateTo)
        {
            try
            {
                // mLst is cleared unconditionally, so this method and the similar ones below
                // always replace rather than append.
                mLst.Clear();

                List<Task> xList = MultiTasks.DL_SI_MWF(null, xPhaseID, xItemID, xLstWFID);

                // Filtering runs on the fetched list before the tasks are added, so only surviving
                // tasks reach mLst; the rules are the same as in xDownLoad.
                xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new Task(xList[i], xPhaseID));
                }
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Same steps as above but through DL_MI_MWF with a list of items; an exception is shown to
        /// the user in a MessageBox before the empty list is returned.
        /// </summary>
        public static List<Task> DLTaskP_SP_MI_MW_Temp(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID9, double RDFrom, double RDTo, double xDateFrom, double xDateTo)
        {
            try
            {
                mLst.Clear();

                List<Task> xList = MultiTasks.DL_MI_MWF(null, xPhaseID, xLstItemID, xLstWFID9);

                xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new Task(xList[i], xPhaseID));
                }
                return mLst.ToList();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return new List<Task>(); }
        }

        /// <summary>
        /// Loops over phases, fetching the listed items and workflows for each, filtering each
        /// batch and appending the survivors with that batch's phase id; mLst is cleared once
        /// before the loop so all phases end up together.
        /// </summary>
        public static List<Task> DLTaskP_MP_MI_MW_Temp(List<string> xLstPhaseID, List<string> xLstItemID, List<string> xLstWFID9, double RDFrom, double RDTo, double xDateFrom, double xDateTo)
        {
            try
            {
                mLst.Clear();
                for (int i = 0; i < xLstPhaseID.Count; i++)
                {
                    List<Task> xList = MultiTasks.DL_MI_MWF(null, xLstPhaseID[i], xLstItemID, xLstWFID9);

                    xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                    xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                    xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                    xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                    for (int ii = 0; ii < xList.Count; ii++)
                    {
                        mLst.Add(new Task(xList[ii], xLstPhaseID[i]));
                    }

                }
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Like the method above but with one item per phase via DL_SI_MWF; if a later phase fails,
        /// mLst keeps the earlier phases while the caller gets an empty list.
        /// </summary>
        public static List<Task> DLTaskP_MP_SI_MW_Temp(List<string> xLstPhaseID, string xItemID, List<string> xLstWFID, double RDFrom, double RDTo, double xDateFrom, double xDateTo)
        {
            try
            {
                mLst.Clear();
                for (int i = 0; i < xLstPhaseID.Count; i++)
                {
                    List<Task> xList = MultiTasks.DL_SI_MWF(null, xLstPhaseID[i], xItemID, xLstWFID);

                    xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                    xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                    xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                    xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                    for (int ii = 0; ii < xList.Count; ii++)
                    {
                        mLst.Add(new Task(xList[ii], xLstPhaseID[i]));
                    }
                }
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Same steps as DLTaskP: all tasks of a phase via DL_Phase, appended to mLst, which is
        /// cleared first when xClr is true; errors are swallowed.
        /// </summary>
        public static void DLTask(string xPhaseID, bool xClr = true)
        {
            try
            {
                if (xClr)
                {
                    mLst.Clear();
                }
                List<CQBClasses.Task> xList = MultiTasks.DL_Phase(null, xPhaseID);

                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new Task(xList[i], xPhaseID));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same steps as DLTaskPlanningByPhAndItem, used for phases not starting "101": one item
        /// across all workflows via DL_SI_AllWF.
        /// </summary>
        public static void DLTaskByPhANDItem(string xPhaseID, string xItemID, bool xClr = true)
        {
            try
            {
                if (xClr)
                {
                    mLst.Clear();
                }
                List<CQBClasses.Task> xList = MultiTasks.DL_SI_AllWF(null, xPhaseID, xItemID);

                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new Task(xList[i], xPhaseID));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// One phase, one item and one workflow via DL_SI_SWF, followed by the usual chainage and
        /// date filters; mLst is cleared first.
        /// </summary>
        public static List<Task> DLTask_SP_SI_SW_Temp(string xPhaseID, string xItemID, string xWFID9, double RDFrom, double RDTo, double xDateFrom, double xDateTo, bool xClr)
        {
            try
            {
                mLst.Clear();

                List<Task> xList = MultiTasks.DL_SI_SWF(null, xPhaseID, xItemID, xWFID9);

                xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new Task(xList[i], xPhaseID));
                }
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Same steps as DLTaskP_SP_SI_MW_Temp, also through DL_SI_MWF, with xItemID9 passed on as
        /// given.
        /// </summary>
        public static List<Task> DLTask_SP_SI_MW_Temp(string xPhaseID, string xItemID9, List<string> xLstWFID, double RDFrom, double RDTo, double xDateFrom, double xDateTo)
        {
            try
            {
                mLst.Clear();

                List<Task> xList = MultiTasks.DL_SI_MWF(null, xPhaseID, xItemID9, xLstWFID);

                xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new Task(xList[i], xPhaseID));
                }
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Same steps as DLTaskP_SP_MI_MW_Temp, without the MessageBox on error.
        /// </summary>
        public static List<Task> DLTask_SP_MI_MW_Temp(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID9, double RDFrom, double RDTo, double xDateFrom, double xDateTo)
        {
            try
            {
                mLst.Clear();

                List<Task> xList = MultiTasks.DL_MI_MWF(null, xPhaseID, xLstItemID, xLstWFID9);

                xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                for (int i = 0; i < xList.Count; i++)
                {
                    mLst.Add(new Task(xList[i], xPhaseID));
                }
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Per-phase loop as in DLTaskP_MP_MI_MW_Temp; each phase's tasks are filtered separately
        /// and appended, so the order of xLstPhaseID sets the order in mLst.
        /// </summary>
        public static List<Task> DLTask_MP_MI_MW_Temp(List<string> xLstPhaseID, List<string> xLstItemID, List<string> xLstWFID9, double RDFrom, double RDTo, double xDateFrom, double xDateTo)
        {
            try
            {
                mLst.Clear();

                for (int i = 0; i < xLstPhaseID.Count; i++)
                {
                    List<Task> xList = MultiTasks.DL_MI_MWF(null, xLstPhaseID[i], xLstItemID, xLstWFID9);

                    xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                    xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                    xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                    xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                    for (int ii = 0; ii < xList.Count; ii++)
                    {
                        mLst.Add(new Task(xList[ii], xLstPhaseID[i]));
                    }
                }
                return mLst.ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Per-phase loop over DL_SI_MWF; on error the message is shown in a MessageBox and an
        /// empty list is returned, while mLst keeps the phases loaded before the failure.
        /// </summary>
        public static List<Task> DLTask_MP_SI_MW_Temp(List<string> xLstPhaseID, string xItemID9, List<string> xLstWFID, double RDFrom, double RDTo, double xDateFrom, double xDateTo)
        {
            try
            {
                mLst.Clear();
                for (int i = 0; i < xLstPhaseID.Count; i++)
                {
                    List<Task> xList = MultiTasks.DL_SI_MWF(null, xLstPhaseID[i], xItemID9, xLstWFID);

                    xList.RemoveAll(p => p.xRDFrom <= RDFrom && p.xRDTo <= RDFrom);
                    xList.RemoveAll(p => p.xRDFrom >= RDTo && p.xRDTo >= RDTo);
                    xList.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xDateTo));
                    xList.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(xDateFrom));

                    for (int ii = 0; ii < xList.Count; ii++)
                    {
                        mLst.Add(new Task(xList[ii], xLstPhaseID[i]));
                    }
                }
                return mLst.ToList();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return new List<Task>(); }
        }

        /// <summary>
        /// Selects loaded tasks of one item, phase and workflow and hands a copy to
        /// xRepGetTaskInCHRange. Returns false when nothing matches or on error, otherwise true,
        /// whatever the range step leaves in xLstRangeTask, which may be empty.
        /// </summary>
        public static bool xRepGetItemTaskInCHRange(string xItemId912, string xPhaseId, string xWFID9, double xCHFrom, double xCHTo, bool xTrim, out List<Task> xLstRangeTask, bool IncludeActivity = true)
        {
            // Assigned before the try so callers always receive a non-null list, even on an early
            // false.
            xLstRangeTask = new List<Task>();
            try
            {
                List<Task> xList;
                // Same 9-character prefix rule as xRepGetWFItemStQty, but here the item check runs
                // first, so any loaded task with an item id shorter than 9 characters throws and
                // the method returns false.
                if (xItemId912.Length == 9 & IncludeActivity)
                {
                    xList = mLst.FindAll(p => p.xItemID.Substring(0, 9) == xItemId912 && p.xPhaseID == xPhaseId && p.xWFID9 == xWFID9);
                }
                else
                {
                    xList = mLst.FindAll(p => p.xItemID == xItemId912 && p.xPhaseID == xPhaseId && p.xWFID9 == xWFID9);
                }
                if (xList.Count == 0)
                {
                    return false;
                }
                // ToList passes a separate list because xRepGetTaskInCHRange removes entries from
                // its argument; without it those removals would shrink mLst.
                xRepGetTaskInCHRange(xList.ToList(), xCHFrom, xCHTo, xTrim, out xLstRangeTask);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fetches a phase's tasks directly through DL_LinOrNonLin, keeps those whose first 9
        /// item-id characters and workflow id appear in the lists, then trims them to
        /// xRDFrom..xRDTo; mLst is neither read nor changed.
        /// </summary>
        public static bool xRepGetTaskInCHRangeLstItemsLstWF(string xPhaseId, List<string> LstItemId9, List<string> LstWFID9, double xRDFrom, double xRDTo, out List<Task> xLstRangeTask)
        {
            xLstRangeTask = new List<Task>();
            try
            {
                List<Task> xList;
                xList = MultiTasks.DL_LinOrNonLin(null, xPhaseId, "1");
                xList.RemoveAll(p => LstItemId9.Contains(p.xItemID.Substring(0, 9)) == false);
                xList.RemoveAll(p => LstWFID9.Contains(p.xWFID9) == false);
                if (xList.Count == 0)
                {
                    return false;
                }
                xRepGetTaskInCHRange(xList, xRDFrom, xRDTo, true, out xLstRangeTask);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Removes from xLst, in place, tasks outside xCHFrom..xCHTo and outside the date window in
        /// gCur, plus tasks whose xID is "000000", then fills xLstRangeTask; the caller's list is
        /// changed by these removals.
        /// </summary>
        public static bool xRepGetTaskInCHRange(List<Task> xLst, double xCHFrom, double xCHTo, bool xTrim, out List<Task> xLstRangeTask)
        {
            xLstRangeTask = new List<Task>();
            try
            {
                string xDateTemp;
                xLst.RemoveAll(p => p.xRDFrom <= xCHFrom && p.xRDTo <= xCHFrom);
                xLst.RemoveAll(p => p.xRDFrom >= xCHTo && p.xRDTo >= xCHTo);

                // The date window comes from gCur.DateFrom and gCur.DateTo rather than a
                // parameter, so they must hold numeric strings before the call.
                xLst.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(gCur.DateTo));
                xLst.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(gCur.DateFrom));

                xLst.RemoveAll(p => p.xID == "000000");

                double xQty = 0;
                // Untrimmed results are the same Task objects as in xLst, so editing them edits
                // the source.
                if (!xTrim)
                {
                    xLstRangeTask.AddRange(xLst);
                    return true;
                }
                for (int i = 0; i < xLst.Count; i++)
                {
                    // Trimming works on a copy made by xCopyTask, so the source tasks keep their
                    // original ends, dates and quantities.
                    Task xTask = new Task();
                    PTMFunctions.xCopyTask(xLst[i], out xTask);
                    // Tasks run either upward (xRDFrom < xRDTo) or downward; each direction moves
                    // its low end to xCHFrom and its high end to xCHTo, taking the date from
                    // CalDateForCH and the quantity from xIntTaskQty. An end moves only when
                    // CalDateForCH returns true. Equal ends fall into the else branch but never
                    // move, since the filters above keep such a task only when its value lies
                    // strictly inside the range.
                    if (xTask.xRDFrom < xTask.xRDTo)
                    {
                        // Upward example: task 0–1000, range 200–500; the start 0 is below 200, so
                        // the quantity becomes xIntTaskQty(xTask, 200, 1000) and xRDFrom becomes
                        // 200.
                        if (xTask.xRDFrom < xCHFrom && CalenderDays.CalDateForCH(xTask, xCHFrom, out xDateTemp))
                        {
                            xQty = xIntTaskQty(xTask, xCHFrom, xTask.xRDTo);
                            xTask.xRDFrom = xCHFrom;
                            xTask.xDateFrom = xDateTemp;
                            xTask.xQuantity = xQty;
                        }
                        // This check uses the already moved start, so in the example the quantity
                        // is taken over 200–500, not 0–500; swapping the two blocks would change
                        // the quantity of tasks crossing both edges.
                        if (xTask.xRDTo > xCHTo && CalenderDays.CalDateForCH(xTask, xCHTo, out xDateTemp))
                        {
                            xQty = xIntTaskQty(xTask, xTask.xRDFrom, xCHTo);
                            xTask.xRDTo = xCHTo;
                            xTask.xDateTo = xDateTemp;
                            xTask.xQuantity = xQty;
                        }
                    }
                    else
                    {
                        // Downward example: task 1000–0, range 200–500; the end 0 is below 200, so
                        // the quantity becomes xIntTaskQty(xTask, 1000, 200) and xRDTo becomes
                        // 200.
                        if (xTask.xRDTo < xCHFrom && CalenderDays.CalDateForCH(xTask, xCHFrom, out xDateTemp))
                        {
                            xQty = xIntTaskQty(xTask, xTask.xRDFrom, xCHFrom);
                            xTask.xRDTo = xCHFrom;
                            xTask.xDateTo = xDateTemp;
                            xTask.xQuantity = xQty;
                        }
                        // Next, the start 1000 is above 500, so the quantity is recomputed over
                        // 500–200 on the already clipped task and xRDFrom becomes 500.
                        if (xTask.xRDFrom > xCHTo && CalenderDays.CalDateForCH(xTask, xCHTo, out xDateTemp))
                        {
                            xQty = xIntTaskQty(xTask, xCHTo, xTask.xRDTo);
                            xTask.xRDFrom = xCHTo;
                            xTask.xDateFrom = xDateTemp;
                            xTask.xQuantity = xQty;
                        }
                    }
                    xLstRangeTask.Add(xTask);
                }
                return true;
            }
            catch
            {
                // Any exception returns false; xLstRangeTask then holds only the tasks trimmed
                // before the failure, and xLst may already be partly filtered.
                return false;
            }
        }
    }
}
