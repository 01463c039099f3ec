/*
 * Keeps a static in-memory cache of tasks grouped by phase ID, and each method replaces one slice
 * of one group with a new batch. Every method finds the phase's MultiTask in mLst, or creates and
 * appends one when none exists. It then removes the cached tasks that match its filter (month
 * prefix, task ID, item prefix, workflow, STId or exact date) and appends the supplied tasks. Each
 * returns true on success and false when an exception is caught. Only the two month methods
 * without an STId argument also show the exception message. mLst must be assigned before any call,
 * or every method returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Shared by every method here. Because a group is only added after Find returns null, each
        /// phase ID normally has one entry; Find would use the first if there were two.
        /// </summary>
        private static List<MultiTask> mLst;

        /// <summary>
        /// Replaces all cached tasks of one phase whose xDateFrom shares its first six characters
        /// with xMonth. The new tasks are appended as given, without checking their phase or month.
        /// If xMonth or any cached xDateFrom is shorter than six characters, Substring throws, the
        /// message is shown and false is returned.
        /// </summary>
        private static bool MTUL_Month_Phase(string xPhaseID, string xMonth, List<Task> xLstNew)
        {
            try
            {
                // An empty batch returns before the cache is touched, so no group is created and
                // the month's existing tasks stay. An empty result therefore never clears a month
                // here.
                if (xLstNew.Count == 0)
                {
                    return true;
                }

                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                // Removal runs before the append, so the new tasks are never caught by this
                // filter.
                xTemp.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                // ToList gives the cache its own list of the tasks, so later adds or removes on
                // the caller's list do not change what the cache holds.
                xTemp.xLstTask.AddRange(xLstNew.ToList());

                return true;
            }
            catch (Exception e)
            {
                // Unlike the STId methods below, this failure is shown to the user, not only
                // reported through the return value.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Same month replacement as MTUL_Month_Phase, but the phases come from the batch itself.
        /// For a batch with tasks of phases A, A and B, xLstPhase is {A, B}. A's tasks for the
        /// month are replaced by the two A tasks and B's by the one B task. Phases with no task in
        /// the batch keep their tasks for that month.
        /// </summary>
        private static bool MTUL_Month_AllPhase(string xMonth, List<Task> xLstNew)
        {
            try
            {
                // As in MTUL_Month_Phase, an empty batch leaves the cache untouched, since there
                // is no phase to clear.
                if (xLstNew.Count == 0) { return true; }

                List<string> xLstPhase = xLstNew.Select(p => p.xPhaseID).Distinct().ToList();

                for (int i = 0; i < xLstPhase.Count; i++)
                {
                    // Find runs at once, so the lambda reads the current i before the loop moves
                    // on.
                    MultiTask xTemp = mLst.Find(p => p.xPhaseID == xLstPhase[i]);
                    if (xTemp == null)
                    {
                        xTemp = new MultiTask(xLstPhase[i]);
                        mLst.Add(xTemp);
                    }

                    // As in the other month methods, both sides compare only their first six
                    // characters.
                    xTemp.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                    // Each group receives only its own phase's tasks from the batch.
                    xTemp.xLstTask.AddRange(xLstNew.FindAll(p => p.xPhaseID == xLstPhase[i]));
                }
                return true;
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }


        /// <summary>
        /// Replaces one task: removes tasks of this phase with xNew's ID and an STId equal to
        /// xSTID9, then appends xNew. The removal uses xSTID9, not xNew.xSTId. If the two differ,
        /// an older entry carrying xNew's own STId is left in place.
        /// </summary>
        private static bool MTUL_STID9_Single(string xPhaseID, Task xNew, string xSTID9)
        {
            try
            {
                // The group is created even when nothing is later removed, so a failing call can
                // still leave a new, empty group in mLst.
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xID == xNew.xID && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(new List<Task> { xNew });

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Single item, single workflow: removes tasks whose first nine xItemID characters equal
        /// xItemId9, whose xWFID9 equals xWFID3 and whose STId equals xSTID9. An xItemID shorter
        /// than nine characters makes Substring throw, and the method returns false before anything
        /// is appended.
        /// </summary>
        private static bool MTUL_STID9_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                // Reassigning the parameter builds a new list, so the caller's list is not
                // trimmed. Only tasks of this phase are appended. Unlike the SI_MWF and SI_AllWF
                // variants, this drops batch tasks of other phases.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);
                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Single item, several workflows: a cached task is removed when its xWFID9 appears
        /// anywhere in xLstWFID3. The batch is appended unfiltered.
        /// </summary>
        private static bool MTUL_STID9_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Single item, any workflow: removal ignores xWFID9 and matches only the nine-character
        /// item prefix and the STId.
        /// </summary>
        private static bool MTUL_STID9_SI_AllWF(string xPhaseID, string xItemId9, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Several items, one workflow: a cached task is removed when its nine-character item
        /// prefix is one of xLstItemId9. Contains scans the list once per cached task.
        /// </summary>
        private static bool MTUL_STID9_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Several items, several workflows: both the item prefix and xWFID9 must appear in their
        /// lists, and the STId must equal xSTID9.
        /// </summary>
        private static bool MTUL_STID9_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Several items, any workflow: removal checks only the item prefix list and the STId.
        /// </summary>
        private static bool MTUL_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemId9, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Any item, one workflow: removal checks only xWFID9 and the STId, so no xItemID is read
        /// and short item IDs cannot throw here.
        /// </summary>
        private static bool MTUL_STID9_AllI_SWF(string xPhaseID, string xWFID3, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Any item, several workflows: removal checks the workflow list and the STId only.
        /// </summary>
        private static bool MTUL_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID36, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Replaces every task of the phase that has STId xSTID9, whatever its item, workflow or
        /// date. Tasks of other STIds in the same phase are kept.
        /// </summary>
        private static bool MTUL_STID9_AllI_AllWF(string xPhaseID, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same replacement as MTUL_STID9_AllI_AllWF, with two differences. It refuses the STId "-"
        /// by returning false without changes, and it drops batch tasks of other STIds before
        /// appending.
        /// </summary>
        private static bool MTUL_STID9_Phase(string xPhaseID, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                if (xSTID9 == "-") { return false; }

                // This trims the caller's list in place. After the call, the caller's list holds
                // only tasks with STId xSTID9, even if a later step fails.
                xLstTask.RemoveAll(p => p.xSTId != xSTID9);
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                // Every appended task now has STId xSTID9, so the next call with the same
                // arguments removes exactly what this one added.
                xTemp.xLstTask.RemoveAll(p => p.xSTId == xSTID9);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day variant of MTUL_STID9_SI_SWF: a cached task must also have an xDateFrom equal to
        /// xDate as a whole string. The month methods compare only six characters.
        /// </summary>
        private static bool MTUL_Day_STID9_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                // As in the non-day single-item, single-workflow method, only batch tasks of this
                // phase are appended.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);
                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day filter with one item and several workflows; the batch is appended without a phase
        /// filter.
        /// </summary>
        private static bool MTUL_Day_STID9_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day filter with one item and any workflow: removes tasks matching the item prefix, STId
        /// and exact xDateFrom.
        /// </summary>
        private static bool MTUL_Day_STID9_SI_AllWF(string xPhaseID, string xItemId9, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day filter with several items and one workflow.
        /// </summary>
        private static bool MTUL_Day_STID9_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day filter with several items and several workflows; all four conditions must hold for a
        /// cached task to be removed.
        /// </summary>
        private static bool MTUL_Day_STID9_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day filter with several items and any workflow.
        /// </summary>
        private static bool MTUL_Day_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemId9, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day filter with any item and one workflow: no item prefix is taken, so short item IDs do
        /// not throw.
        /// </summary>
        private static bool MTUL_Day_STID9_AllI_SWF(string xPhaseID, string xWFID3, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Day filter with any item and several workflows.
        /// </summary>
        private static bool MTUL_Day_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID36, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Removes every task of the phase with STId xSTID9 on exactly xDate. Tasks of the same
        /// STId on other dates are kept.
        /// </summary>
        private static bool MTUL_Day_STID9_AllI_AllWF(string xPhaseID, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Same removal as MTUL_Day_STID9_AllI_AllWF. Unlike MTUL_STID9_Phase, it has no "-" guard
        /// and does not filter the batch by STId.
        /// </summary>
        private static bool MTUL_Day_STID9_Phase(string xPhaseID, string xDate, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom == xDate);
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Month variant of the single-item, single-workflow method: the six-character xDateFrom
        /// prefix replaces the exact date match. xMonth must have at least six characters, or every
        /// call returns false.
        /// </summary>
        private static bool MTUL_Month_STID9_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                // Only batch tasks of this phase are appended, matching the other single-item,
                // single-workflow methods.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);
                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        private static bool MTUL_Month_STID9_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                // The month test comes last in the condition, so && skips Substring on xDateFrom
                // for tasks that already fail the item, workflow or STId checks.
                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Month filter with one item and any workflow.
        /// </summary>
        private static bool MTUL_Month_STID9_SI_AllWF(string xPhaseID, string xItemId9, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Month filter with several items and one workflow.
        /// </summary>
        private static bool MTUL_Month_STID9_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Month filter with several items and several workflows; a cached task must pass all four
        /// checks to be removed.
        /// </summary>
        private static bool MTUL_Month_STID9_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Month filter with several items and any workflow.
        /// </summary>
        private static bool MTUL_Month_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemId9, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Month filter with any item and one workflow. Because the workflow and STId checks come
        /// first, xMonth.Substring runs only for tasks that pass them. With no such task, a short
        /// xMonth does not throw.
        /// </summary>
        private static bool MTUL_Month_STID9_AllI_SWF(string xPhaseID, string xWFID3, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                MultiTask xTemp = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xTemp == null)
                {
                    xTemp = new MultiTask(xPhaseID);
                    mLst.Add(xTemp);
                }

                xTemp.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xTemp.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
