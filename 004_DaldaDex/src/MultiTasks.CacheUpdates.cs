/*
 * Keeps an in-memory cache of tasks grouped by phase and updates it by replacing everything that
 * matches a key. Each MTUL method finds the MultiTask for a phase in the shared static list mLst,
 * creating and appending one when missing, removes the cached tasks that match its key, and
 * appends the new ones. Keys range from a task ID, the first item-ID character or a user ID up to
 * a whole phase; the day and month variants use a date or the first six characters of xDateFrom,
 * optionally narrowed by a nine-character item-ID prefix and by one, several or all xWFID9 values.
 * Each method returns true when it applied the change or chose to skip it, and false when an
 * exception was caught; the day and month methods also show the exception message in a message
 * box. Some phase-level methods first ask Phases.IDExists and leave the cache alone for unknown
 * phases.
 */
using CQBClasses;
using CQLN;
using CQTask;
using DevExpress.XtraGantt.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// Holds the phase-keyed task cache and the methods that rewrite parts of it; every member is
    /// static, so there is no per-instance state.
    /// </summary>
    public class MultiTasks
    {
        /// <summary>
        /// The methods here add an entry only when Find returns none for the phase, so they never
        /// add a second entry for a phase ID; the list must be assigned before any lookup runs, and
        /// while it is null a call that reaches Find ends in its catch and returns false.
        /// </summary>
        static List<MultiTask> mLst;

        #region Single Task Insert / Update / Log Management

        /// <summary>
        /// Upserts one task by xID: any cached task of the phase with the same xID is removed and
        /// xTask is appended, so it ends up last in the list. The phase is not checked with
        /// Phases.IDExists, so an unknown phase ID still gets an entry.
        /// </summary>
        static bool MTUL_Single(string xPhaseID, Task xTask)
        {
            try
            {
                // Find returns the first entry whose phase ID is equal by ordinal string
                // comparison; on a miss a new MultiTask is appended, so the steps below always
                // have a list to write into.
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // Removing first means a repeated call with the same task leaves one copy of that
                // xID, not two.
                xMultiTask.xLstTask.RemoveAll(p => p.xID == xTask.xID);
                xMultiTask.xLstTask.Add(xTask);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Upserts a batch: every cached task whose xID appears in xLstTask is dropped, then the
        /// whole batch is appended in its given order; duplicate IDs inside xLstTask are not
        /// merged, so each of them is added.
        /// </summary>
        static bool MTUL_Lst(string xPhaseID, List<Task> xLstTask)
        {
            try
            {
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // The ID list is built again by the query for each cached task checked. Example:
                // cached IDs a, b, c and batch IDs b, d leave a, c and then give a, c, b, d.
                xMultiTask.xLstTask.RemoveAll(p => (from q in xLstTask select q.xID).ToList().Contains(p.xID));
                xMultiTask.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces one line-type slice of a phase: tasks whose item ID starts with the character
        /// xLinOrNonLin are dropped, and this phase's tasks from xLstNew are appended in their
        /// place.
        /// </summary>
        static bool MTUL_LinOrNonLin(string xPhaseID, string xLinOrNonLin, List<Task> xLstNew)
        {
            try
            {
                // An unknown phase is not treated as an error: the method reports success without
                // touching mLst, so no empty entry is created for it.
                if (!Phases.IDExists(xPhaseID))
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // Only the first item-ID character is compared, so an xLinOrNonLin longer than one
                // character matches nothing. An empty xItemID makes Substring(0, 1) throw, which
                // ends in the catch with false.
                xMultiTask.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin);
                // The removal above runs before this check, so an empty xLstNew clears that slice
                // of the phase.
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                // The filter checks the phase only, not the first item-ID character, so the
                // caller's list decides which line type is appended.
                xLstNew = xLstNew.FindAll(p => p.xPhaseID == xPhaseID);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces one user's tasks within a phase: the user's cached tasks are dropped, and only
        /// tasks of xLstNew matching both the phase and xUserId are added, so other users' tasks in
        /// the list are ignored.
        /// </summary>
        static bool MTUL_Phase_User(string xPhaseID, List<Task> xLstNew, string xUserId)
        {
            try
            {
                if (!Phases.IDExists(xPhaseID))
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // As in MTUL_LinOrNonLin, removal comes before the empty check, so an empty list
                // wipes this user's tasks in the phase.
                xMultiTask.xLstTask.RemoveAll(p => p.xUserId == xUserId);
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                xLstNew = xLstNew.FindAll(p => p.xPhaseID == xPhaseID && p.xUserId == xUserId);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole task list of a phase with the entries of xLstNew that carry this
        /// phase ID; an empty xLstNew leaves the phase in mLst with no tasks.
        /// </summary>
        static bool MTUL_Phase(string xPhaseID, List<Task> xLstNew)
        {
            try
            {
                if (!Phases.IDExists(xPhaseID))
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // Clear empties the existing list in place, so the MultiTask keeps the same list
                // object.
                xMultiTask.xLstTask.Clear();
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                // Example: with tasks of phases P1 and P2 in xLstNew and xPhaseID P1, only the P1
                // tasks are appended, so one mixed list can feed calls for several phases.
                xLstNew = xLstNew.FindAll(p => p.xPhaseID == xPhaseID);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same steps as MTUL_Lst: upsert by xID with the batch appended after the removal. There
        /// is neither a phase existence check nor a phase filter, so the tasks are stored under
        /// xPhaseID whatever their own xPhaseID holds.
        /// </summary>
        static bool MTUL_TimeStamp(string xPhaseID, List<Task> xLstTask)
        {
            try
            {
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => (from q in xLstTask select q.xID).ToList().Contains(p.xID));
                xMultiTask.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion Single Task Insert / Update / Log Management

        #region Multiple Tasks Insert / Update / Log Management

        /// <summary>
        /// Day replace for one item prefix and one workflow: cached tasks whose xDateFrom equals
        /// xDate exactly, whose first nine item-ID characters equal xItemID9 and whose xWFID9
        /// equals xWFID give way to xLstNew.
        /// </summary>
        static bool MTUL_Day_SI_SWF(string xPhaseID, string xDate, string xItemID9, string xWFID, List<Task> xLstNew)
        {
            try
            {
                // Here and in every later method the empty check comes first, so an empty xLstNew
                // leaves the cache as it was, unlike MTUL_LinOrNonLin and MTUL_Phase_User where an
                // empty list clears the slice.
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // The date is compared first, so Substring(0, 9) runs only for tasks on xDate;
                // such a task with an item ID shorter than nine characters throws and the catch
                // reports it. Example: an item ID ABCDEFGHIJK gives the prefix ABCDEFGHI.
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID);
                // The new tasks are appended without checking their date, item or workflow, so
                // what is added is decided by the caller's list, not by the removal key.
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                // Unlike the methods above, a failure here is shown in a message box before false
                // is returned; a phase entry created above stays in mLst.
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Same as MTUL_Day_SI_SWF, but the workflow test is membership in xLstWFID, so one call
        /// replaces several workflows of one item prefix on one day.
        /// </summary>
        static bool MTUL_Day_SI_MWF(string xPhaseID, string xDate, string xItemID9, List<string> xLstWFID, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // xLstWFID is read only when the date and prefix already match, so an empty
                // xLstWFID matches nothing and the call only appends.
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the MTUL_Day_SI_SWF key without the xWFID9 test, so every workflow of one item
        /// prefix on xDate is removed before the append.
        /// </summary>
        static bool MTUL_Day_SI_AllWF(string xPhaseID, string xDate, string xItemId9, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemId9);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Several item prefixes, one workflow: a cached task matches when its date is xDate, its
        /// nine-character item prefix is in xLstItemID9 and its xWFID9 equals xWFID.
        /// </summary>
        static bool MTUL_Day_MI_SWF(string xPhaseID, string xDate, List<string> xLstItemID9, string xWFID, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Several item prefixes and several workflows on one day; a task must match the date, one
        /// of the prefixes and one of the workflow values.
        /// </summary>
        static bool MTUL_Day_MI_MWF(string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID, List<Task> xLstNew)
        {
            // This check sits outside the try, so a null xLstItemID9 throws ArgumentNullException
            // to the caller instead of showing a message and returning false, and it fires even
            // when xLstNew is empty.
            if (xLstItemID9 is null)
            {
                throw new ArgumentNullException(nameof(xLstItemID9));
            }

            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // xLstWFID has no such check; it is read only once a task matches the date and an
                // item prefix, and any exception there is caught below.
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Every workflow of the listed item prefixes on xDate is removed before the append.
        /// </summary>
        static bool MTUL_Day_MI_AllWF(string xPhaseID, string xDate, List<string> xLstItemID9, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && xLstItemID9.Contains(p.xItemID.Substring(0, 9)));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// All items, one workflow: only the date and xWFID9 are compared, so no Substring call is
        /// made and short item IDs cannot throw here.
        /// </summary>
        static bool MTUL_Day_AllI_SWF(string xPhaseID, string xDate, string xWFID, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xWFID9 == xWFID);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// All items, several workflows: xLstWFID36 is matched against each task's xWFID9 with
        /// Contains, an exact string comparison.
        /// </summary>
        static bool MTUL_Day_AllI_MWF(string xPhaseID, string xDate, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && xLstWFID36.Contains(p.xWFID9));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces every task of the phase dated xDate, whatever its item or workflow.
        /// </summary>
        static bool MTUL_Day_AllI_AllWF(string xPhaseID, string xDate, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Like MTUL_LinOrNonLin limited to xDate, but the empty check returns before any lookup,
        /// so an empty list clears nothing, and no Phases.IDExists check is made.
        /// </summary>
        static bool MTUL_Day_LinOrNonLin(string xPhaseID, string xDate, string xLinOrNonLin, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // The removal uses the date and the line type, so every task of the phase on that
                // day whose item ID starts with xLinOrNonLin is replaced.
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 1) == xLinOrNonLin);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Same removal and append as MTUL_Day_AllI_AllWF: every task of the phase dated xDate
        /// gives way to xLstNew.
        /// </summary>
        static bool MTUL_Day_Phase(string xPhaseID, string xDate, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Day replace across phases: the phases come from the tasks themselves, so each phase
        /// named in xLstNew loses its tasks on xDate and receives its own tasks from the list,
        /// while phases not named in xLstNew are left alone.
        /// </summary>
        static bool MTUL_Day_AllPhase(string xDate, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                // Distinct keeps the first-seen order of phase IDs. Example: tasks of phases A, B,
                // A give the list A, B and two passes of the loop.
                List<string> xLstPhase = (from p in xLstNew select p.xPhaseID).Distinct().ToList();
                for (int j = 0; j < xLstPhase.Count; j++)
                {
                    // Phases are processed one at a time, so an exception in a later pass leaves
                    // the earlier phases already updated.
                    MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xLstPhase[j]);
                    if (xMultiTask == null)
                    {
                        xMultiTask = new(xLstPhase[j]);
                        mLst.Add(xMultiTask);
                    }
                    // The lambdas read xLstPhase[j] while j still holds this pass's value, because
                    // RemoveAll and FindAll run before the loop moves on.
                    xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                    xMultiTask.xLstTask.AddRange(xLstNew.FindAll(p => p.xPhaseID == xLstPhase[j]));
                }
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Month replace, one item prefix and one workflow: the month is the first six characters
        /// of xDateFrom compared with the first six of xMonth. Example: an xMonth of 123456zz
        /// matches every task whose xDateFrom begins with 123456.
        /// </summary>
        static bool MTUL_Month_SI_SWF(string xPhaseID, string xMonth, string xItemID9, string xWFID, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // xMonth.Substring(0, 6) is evaluated for each task checked, so an xMonth shorter
                // than six characters throws once the phase has any task, as does a task whose
                // xDateFrom is shorter than six; either way the catch shows the message and
                // returns false.
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Month form of MTUL_Day_SI_MWF: several workflows of one item prefix, matched by
        /// membership in xLstWFID.
        /// </summary>
        static bool MTUL_Month_SI_MWF(string xPhaseID, string xMonth, string xItemID9, List<string> xLstWFID, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Every workflow of one item prefix in the month is removed; the prefix is compared on the
        /// first nine item-ID characters.
        /// </summary>
        static bool MTUL_Month_SI_AllWF(string xPhaseID, string xMonth, string xItemId9, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xItemID.Substring(0, 9) == xItemId9);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Month, several item prefixes, one workflow.
        /// </summary>
        static bool MTUL_Month_MI_SWF(string xPhaseID, string xMonth, List<string> xLstItemID9, string xWFID, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // The month test runs first, so the nine-character prefix is taken only from tasks
                // in that month.
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Month, several item prefixes and several workflows; unlike MTUL_Day_MI_MWF, a null
        /// xLstItemID9 is not checked up front and fails inside the try only when a task of the
        /// month is reached.
        /// </summary>
        static bool MTUL_Month_MI_MWF(string xPhaseID, string xMonth, List<string> xLstItemID9, List<string> xLstWFID, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Month, several item prefixes, any workflow.
        /// </summary>
        static bool MTUL_Month_MI_AllWF(string xPhaseID, string xMonth, List<string> xLstItemID9, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Month, all items, one workflow; no item-ID Substring is taken.
        /// </summary>
        static bool MTUL_Month_AllI_SWF(string xPhaseID, string xMonth, string xWFID, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xWFID9 == xWFID);
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Month, all items, workflows listed in xLstWFID36.
        /// </summary>
        static bool MTUL_Month_AllI_MWF(string xPhaseID, string xMonth, List<string> xLstWFID36, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && xLstWFID36.Contains(p.xWFID9));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces every task of the phase in the month given by xMonth; an xMonth longer than six
        /// characters is accepted because only its first six are used.
        /// </summary>
        static bool MTUL_Month_AllI_AllWF(string xPhaseID, string xMonth, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMultiTask.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Month replace for one line type; as with the other day and month methods, an empty
        /// xLstNew returns at once and clears nothing.
        /// </summary>
        static bool MTUL_Month_LinOrNonLin(string xPhaseID, string xMonth, string xLinOrNonLin, List<Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                MultiTask xMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMultiTask == null)
                {
                    xMultiTask = new(xPhaseID);
                    mLst.Add(xMultiTask);
                }
                // The removal uses the month and the line type, so every task of the phase in that
                // month whose item ID starts with xLinOrNonLin is replaced.
                xMultiTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xItemID.Substring(0, 1) == xLinOrNonLin);
                // ToList builds a new list from xLstNew and that list is appended; the cached
                // result is the same as appending xLstNew directly.
                xMultiTask.xLstTask.AddRange(xLstNew.ToList());
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        #endregion
    }
}
