/*
 * Keeps the shared static list MultiTasks.mLst, which holds one MultiTask per phase ID, up to date
 * by replacing slices of each phase's task list with tasks passed in by the caller. Every method
 * follows the same steps. It finds the MultiTask whose xPhaseID matches, creates and appends one
 * if none exists, removes the existing tasks that fall in the slice, then appends the new tasks. A
 * slice is chosen by month, by ST ID, or by ST ID combined with nine-character item-ID prefixes,
 * xWFID9 values, an exact xDateFrom day or a month. Each method returns true on success and false
 * when it catches an exception, and because find-or-create runs first, a phase entry can be added
 * even when a later step fails.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Replaces every task of the phase whose xDateFrom shares its first six characters with
        /// xMonth, whatever its item, workflow or ST ID. For example, xMonth "ABCDEFxx" removes a
        /// task dated "ABCDEF01" but keeps one dated "ABCDEG01".
        /// </summary>
        private static bool MTUL_Month_AllI_AllWF(string xPhaseID, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                // An empty list returns true at once, so the phase is neither created nor cleared.
                // A null list throws on Count, and the method returns false.
                if (xLstNew.Count == 0) { return true; }
                // The new MultiTask goes into mLst before any removal, so it stays there even if a
                // later step throws.
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                // A task date or month string shorter than six characters makes Substring throw.
                // The catch then returns false, and no new tasks are appended.
                mMT.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                // The new tasks are appended as given, and their own xPhaseID and xDateFrom are
                // not compared with xPhaseID or xMonth.
                mMT.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception mEx)
            {
                // The STID9 methods below return false silently, while the month-only methods show
                // the exception text before returning false.
                System.Windows.Forms.MessageBox.Show(mEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes and appends in the same way as MTUL_Month_AllI_AllWF: the phase's tasks for the
        /// month go, then xLstNew is appended.
        /// </summary>
        private static bool MTUL_Month_LinOrNonLin(string xPhaseID, string xMonth, string xLinOrNonLin, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0) { return true; }
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                // The query builds a new list that holds the same task objects, so later changes
                // to xLstNew's membership do not affect what was appended.
                List<CQBClasses.Task> xLstSel = (from p in xLstNew select p).ToList();
                mMT.xLstTask.AddRange(xLstSel);
                return true;
            }
            catch (Exception mEx)
            {
                System.Windows.Forms.MessageBox.Show(mEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Same removal and append as the two month methods above, scoped to the given phase.
        /// </summary>
        private static bool MTUL_Month_Phase(string xPhaseID, string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0) { return true; }
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                List<CQBClasses.Task> xLstSel = (from p in xLstNew select p).ToList();
                mMT.xLstTask.AddRange(xLstSel);
                return true;
            }
            catch (Exception mEx)
            {
                System.Windows.Forms.MessageBox.Show(mEx.Message);
                return false;
            }
        }
        /// <summary>
        /// Updates several phases in one call, taking the phases from the tasks themselves rather
        /// than from a parameter.
        /// </summary>
        private static bool MTUL_Month_AllPhase(string xMonth, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0) { return true; }
                // Phase IDs come out distinct, in first-seen order. For tasks with phases A, A, B
                // the loop runs twice, once for A and once for B, and a phase with no task in
                // xLstNew keeps its tasks for the month.
                List<string> xLstPhase = (xLstNew.Select(p => p.xPhaseID)).Distinct().ToList();
                for (int i = 0; i < xLstPhase.Count; i++)
                {
                    // Each phase gets its own find-or-create. If the loop throws partway through,
                    // phases handled earlier keep their replaced tasks and later phases stay
                    // unchanged.
                    CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xLstPhase[i]);
                    if (mMT == null)
                    {
                        mMT = new CQBClasses.MultiTask(xLstPhase[i]);
                        MultiTasks.mLst.Add(mMT);
                    }
                    // As in the other month methods, both sides compare only their first six
                    // characters.
                    mMT.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                    // Only tasks tagged with the current phase are appended, so in the A, A, B
                    // example A receives two tasks and B receives one.
                    List<CQBClasses.Task> xLstSel = (from p in xLstNew where p.xPhaseID == xLstPhase[i] select p).ToList();
                    mMT.xLstTask.AddRange(xLstSel);
                }
                return true;
            }
            catch (Exception mEx)
            {
                System.Windows.Forms.MessageBox.Show(mEx.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces one task: any task in the phase with the same xID and with xSTId equal to
        /// xSTID9 is removed, then xNew is appended. The match uses the xSTID9 argument, not
        /// xNew.xSTId, and if nothing matched, xNew is simply added.
        /// </summary>
        private static bool MTUL_STID9_Single(string xPhaseID, CQBClasses.Task xNew, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xID == xNew.xID && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(new List<CQBClasses.Task>() { xNew });
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Removes the phase's tasks whose first nine xItemID characters equal xItemId9, whose
        /// xWFID9 equals xWFID3 and whose xSTId equals xSTID9, then appends the new tasks. Here and
        /// in every STID9 method below, an exception is swallowed and false is the only signal.
        /// </summary>
        private static bool MTUL_STID9_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                // Keeps only the incoming tasks of this phase. FindAll returns a new list, so the
                // caller's list is not changed, and a null list throws here before anything is
                // removed.
                xLstTask = (xLstTask.FindAll(p => p.xPhaseID == xPhaseID));
                // Example: xItemId9 "ABCDEFGHI" matches an xItemID of "ABCDEFGHI0001". An existing
                // task whose xItemID is shorter than nine characters makes Substring throw, so the
                // method returns false without appending.
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Like MTUL_STID9_SI_SWF, except that the workflow test is membership in xLstWFID3 and the
        /// incoming tasks are appended without a phase filter. An empty xLstWFID3 matches nothing,
        /// so the tasks are only appended.
        /// </summary>
        private static bool MTUL_STID9_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                // Unlike the month methods, the STID9 methods have no empty-list check. An empty
                // xLstTask still removes the matching tasks and leaves the slice empty, and a null
                // xLstTask is only detected by AddRange, after the removal.
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Drops the workflow test, so every task of the phase that has the item prefix and the ST
        /// ID is replaced.
        /// </summary>
        private static bool MTUL_STID9_SI_AllWF(string xPhaseID, string xItemId9, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Handles several item prefixes and one workflow. A task is removed when its
        /// nine-character prefix is in xLstItemId9, its xWFID9 equals xWFID36 and its xSTId equals
        /// xSTID9.
        /// </summary>
        private static bool MTUL_STID9_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                // List.Contains scans the list for each task, so the work grows with the number of
                // tasks times the number of prefixes.
                mMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Takes both item prefixes and workflows as lists. A task must match one entry of each and
        /// the ST ID, so if either list is empty nothing is removed.
        /// </summary>
        private static bool MTUL_STID9_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Handles several item prefixes with any workflow; the ST ID must still match.
        /// </summary>
        private static bool MTUL_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemId9, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Covers every item and one workflow. No xItemID is read, so a short item ID cannot make
        /// this method throw.
        /// </summary>
        private static bool MTUL_STID9_AllI_SWF(string xPhaseID, string xWFID3, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Covers every item with workflows taken from xLstWFID36.
        /// </summary>
        private static bool MTUL_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Widest STID9 slice: every task of the phase with xSTId equal to xSTID9 is replaced,
        /// whatever its item, workflow or date.
        /// </summary>
        private static bool MTUL_STID9_AllI_AllWF(string xPhaseID, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Like MTUL_STID9_AllI_AllWF, but it first narrows the incoming list to tasks that carry
        /// xSTID9, so every appended task has the ST ID that was cleared.
        /// </summary>
        private static bool MTUL_STID9_Phase(string xPhaseID, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                // The value "-" is rejected before anything changes, and no phase entry is
                // created.
                if (xSTID9 == "-") { return false; }
                // RemoveAll works on the caller's own list, so afterwards the caller's xLstTask
                // holds only tasks whose xSTId equals xSTID9.
                xLstTask.RemoveAll(p => p.xSTId != xSTID9);
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xSTId == xSTID9);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Day version of MTUL_STID9_SI_SWF. The removal also needs xDateFrom to equal xDate as a
        /// whole string, whereas the month methods compare only six characters.
        /// </summary>
        private static bool MTUL_Day_STID9_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                xLstTask = (xLstTask.FindAll(p => p.xPhaseID == xPhaseID));
                // Only tasks on that exact day are removed, and tasks with the same item, workflow
                // and ST ID on other days stay.
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Day version with a list of workflows; the incoming tasks are appended without a phase
        /// filter.
        /// </summary>
        private static bool MTUL_Day_STID9_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Day version for one item prefix and any workflow.
        /// </summary>
        private static bool MTUL_Day_STID9_SI_AllWF(string xPhaseID, string xItemId9, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Day version for several item prefixes and one workflow.
        /// </summary>
        private static bool MTUL_Day_STID9_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Day version for lists of both item prefixes and workflows; if either list is empty
        /// nothing is removed.
        /// </summary>
        private static bool MTUL_Day_STID9_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Day version for several item prefixes and any workflow.
        /// </summary>
        private static bool MTUL_Day_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemId9, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Day version for every item and one workflow; xItemID is not read.
        /// </summary>
        private static bool MTUL_Day_STID9_AllI_SWF(string xPhaseID, string xWFID3, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Day version for every item and the workflows in xLstWFID36.
        /// </summary>
        private static bool MTUL_Day_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Clears all of the phase's tasks with the ST ID on that exact day, then appends xLstTask.
        /// </summary>
        private static bool MTUL_Day_STID9_AllI_AllWF(string xPhaseID, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Removes and appends exactly as MTUL_Day_STID9_AllI_AllWF does. Unlike MTUL_STID9_Phase,
        /// it neither rejects "-" nor filters the incoming tasks by ST ID.
        /// </summary>
        private static bool MTUL_Day_STID9_Phase(string xPhaseID, string xDate, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom == xDate);
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Month version of MTUL_STID9_SI_SWF. The slice is the item prefix, workflow and ST ID on
        /// every day whose xDateFrom shares its first six characters with xMonth.
        /// </summary>
        private static bool MTUL_Month_STID9_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                // As in the other SI_SWF methods, the incoming tasks are narrowed to this phase in
                // a new list.
                xLstTask = (xLstTask.FindAll(p => p.xPhaseID == xPhaseID));
                // Example: with xMonth "ABCDEFxx", a matching task dated "ABCDEF15" is removed and
                // one dated "ABCDEG15" is kept. A date, month or item ID that is too short makes
                // the method return false.
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId == xSTID9 && p.xDateFrom.Substring(0,6) == xMonth.Substring(0, 6));
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Month version for one item prefix and a list of workflows; the incoming tasks are not
        /// filtered by phase.
        /// </summary>
        private static bool MTUL_Month_STID9_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Month version for one item prefix and any workflow.
        /// </summary>
        private static bool MTUL_Month_STID9_SI_AllWF(string xPhaseID, string xItemId9, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Month version for several item prefixes and one workflow. Every other condition must
        /// also hold for a task to be removed.
        /// </summary>
        private static bool MTUL_Month_STID9_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mMT = MultiTasks.mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMT == null)
                {
                    mMT = new CQBClasses.MultiTask(xPhaseID);
                    MultiTasks.mLst.Add(mMT);
                }
                mMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                mMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
    }
}
