/*
 * Keeps an in-memory task cache, grouped by phase in the shared static list mLst, in step with
 * freshly loaded task lists. Each method looks up the MultiTask entry whose xPhaseID matches,
 * adding a new one when none exists. It then removes the cached tasks in a scope (workflow IDs,
 * task IDs, item-ID prefix, user, day or month) and appends the new tasks. Removal always comes
 * before the append, so the incoming tasks are never removed by their own scope. Methods report
 * success as a bool rather than throwing, but they differ on empty input: some clear the scope,
 * while others return early and leave the cache untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Replaces the cached tasks of one workflow in a phase: every task whose xWFID9 equals
        /// xWFID3 is dropped, then all of xLstTask is appended as given, with no check of its
        /// workflow or phase. Any exception, for example a null xLstTask, is swallowed and reported
        /// as false.
        /// </summary>
        private static bool MTUL_AllI_SWF(string xPhaseID, string xWFID3, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                // Lookup is by exact, case-sensitive string equality on the phase ID. A missing
                // entry is created and added to mLst before any task work, so it stays in mLst
                // even if a later step throws.
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                // Removal must run before AddRange; in the other order, the just-added tasks
                // carrying the same workflow ID would be deleted again. There is no early return,
                // so an empty xLstTask leaves the workflow with no cached tasks.
                oM.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3);
                oM.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same replace step for a set of workflow IDs. Example: cached tasks with xWFID9 A, B, C
        /// and xLstWFID36 [A, C] leave only B before the append. A null xLstWFID36 throws inside
        /// the predicate only when the entry already holds tasks, and the catch turns that into
        /// false.
        /// </summary>
        private static bool MTUL_AllI_MWF(string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9));
                oM.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Appends without removing anything. Calling it twice with the same tasks therefore stores
        /// each task twice, because nothing compares xID or workflow.
        /// </summary>
        private static bool MTUL_AllI_AllWF(string xPhaseID, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Upserts one task by xID. Every cached task with that xID is removed, and xTask is added
        /// at the end of the list, so an updated task moves to the last position.
        /// </summary>
        private static bool MTUL_Single(string xPhaseID, CQBClasses.Task xTask)
        {
            try
            {
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xID == xTask.xID);
                oM.xLstTask.Add(xTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Batch upsert by xID. The ID list inside the predicate is rebuilt with Select and ToList
        /// for every cached task tested, so the work grows with cached count times batch size.
        /// Example: cached IDs 1, 2, 3 and batch IDs 2, 4 leave 1, 3, and the append gives 1, 3, 2,
        /// 4.
        /// </summary>
        private static bool MTUL_Lst(string xPhaseID, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => xLstTask.Select(q => q.xID).ToList().Contains(p.xID));
                oM.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the part of a phase whose item IDs start with the single character
        /// xLinOrNonLin. When Phases.IDExists returns false, the method returns true with the cache
        /// untouched and no entry created, so a call for an unrecognised phase still counts as
        /// success.
        /// </summary>
        private static bool MTUL_LinOrNonLin(string xPhaseID, string xLinOrNonLin, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (Phases.IDExists(xPhaseID) == false)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                // This runs before the empty check, so an empty xLstNew clears the slice instead
                // of keeping it. A cached task with an empty xItemID makes Substring throw, and
                // the call returns false.
                oM.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin);
                if (xLstNew.Count==0)
                {
                    return true;
                }
                // Only tasks of this phase are appended. They are not filtered by first character,
                // so a task with another prefix in xLstNew is added as well.
                xLstNew = xLstNew.FindAll(p => p.xPhaseID == xPhaseID);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same pattern keyed by user: every cached task of the phase whose xUserId equals xUserId
        /// is removed. Then only new tasks matching both the phase and that user are appended.
        /// Tasks for other users in xLstNew are dropped without notice. An empty list clears the
        /// user's tasks.
        /// </summary>
        private static bool MTUL_Phase_User(string xPhaseID, List<CQBClasses.Task> xLstNew, string xUserId)
        {
            try
            {
                if (Phases.IDExists(xPhaseID) == false)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xUserId== xUserId);
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                xLstNew = xLstNew.FindAll(p => p.xPhaseID == xPhaseID && p.xUserId==xUserId);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Full replacement of a phase's tasks once Phases.IDExists accepts the ID. Clear runs
        /// before the empty check, so an empty xLstNew leaves the entry in mLst with no tasks
        /// rather than removing the entry.
        /// </summary>
        private static bool MTUL_Phase(string xPhaseID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (Phases.IDExists(xPhaseID) == false)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.Clear();
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                // Filtering by phase means a mixed list can be passed to each phase in turn, and
                // each entry keeps only its own tasks.
                xLstNew=xLstNew.FindAll (p=>p.xPhaseID == xPhaseID);
                oM.xLstTask.AddRange (xLstNew);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same steps as MTUL_Lst: cached tasks whose xID appears in xLstTask are replaced, and
        /// matching is by xID only. Example: a batch holding IDs 5 and 7 removes cached 5 and 7,
        /// then appends the batch.
        /// </summary>
        private static bool MTUL_TimeStamp(string xPhaseID, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => xLstTask.Select(q => q.xID).ToList().Contains(p.xID));
                oM.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// From here on, each Day and Month method returns true before touching mLst when xLstNew
        /// is empty. An empty reload therefore keeps the old tasks for that scope and creates no
        /// phase entry. A task is removed when xDateFrom equals xDate exactly, the first nine
        /// characters of xItemID equal xItemID9, and xWFID9 equals xWFID.
        /// </summary>
        private static bool MTUL_Day_SI_SWF(string xPhaseID, string xDate,string xItemID9, string xWFID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count==0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                // Because && short-circuits, Substring is only called for tasks on the same date.
                // Example: for xItemID9 'ABCDEFGHI', a same-day task with item 'ABCDEFGHIJK' is
                // tested and matches. A same-day item shorter than nine characters throws, and the
                // catch below handles it.
                oM.xLstTask.RemoveAll(p => p.xDateFrom ==xDate && p.xItemID.Substring(0,9)== xItemID9 && p.xWFID9 == xWFID);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch(Exception ex)
            {
                // Unlike the silent catches above, this shows the exception message in a modal
                // Windows Forms box, which blocks the calling thread until closed, and then
                // reports false.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same day and item prefix, but the workflow must be one of xLstWFID. Example: with
        /// xLstWFID [W1, W2], a same-day task of workflow W3 survives. The new tasks are appended
        /// without any filter.
        /// </summary>
        private static bool MTUL_Day_SI_MWF(string xPhaseID, string xDate, string xItemID9, List<string> xLstWFID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9));
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removes every workflow's tasks for one day and one nine-character item prefix, then
        /// appends xLstNew unfiltered.
        /// </summary>
        private static bool MTUL_Day_SI_AllWF(string xPhaseID, string xDate, string xItemId9, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if(xLstNew.Count==0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemId9);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Several item prefixes and one workflow. Example: with xLstItemID9 ['AAAAAAAAA',
        /// 'BBBBBBBBB'], a cached task dated xDate with item 'BBBBBBBBB01' and workflow xWFID is
        /// removed, while one with item 'CCCCCCCCC01' stays.
        /// </summary>
        private static bool MTUL_Day_MI_SWF(string xPhaseID, string xDate, List<string> xLstItemID9, string xWFID, List<CQBClasses.Task> xLstNew)
        {
            try 
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate && xLstItemID9.Contains(p.xItemID.Substring(0,9)) && p.xWFID9== xWFID);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        private static bool MTUL_Day_MI_MWF(string xPhaseID, string xDate, List<string> xLstItemID9, List<string> xLstWFID, List<CQBClasses.Task> xLstNew)
        {
            // This check sits outside the try, so a null prefix list reaches the caller as an
            // ArgumentNullException instead of becoming a message box and false. A null xLstNew or
            // xLstWFID still lands in the catch.
            if (xLstItemID9 == null)
            {
                throw new ArgumentNullException(nameof(xLstItemID9));
            }

            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                // Requires all three matches on the same day: a listed item prefix and a listed
                // workflow.
                oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9));
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Drops the day's tasks for any of the listed item prefixes, across all workflows.
        /// </summary>
        private static bool MTUL_Day_MI_AllWF(string xPhaseID, string xDate, List<string> xLstItemID9, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count==0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom==xDate && xLstItemID9.Contains(p.xItemID.Substring(0,9)));
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Drops the day's tasks of one workflow across all items, so the item-ID Substring is
        /// never evaluated and short item IDs cannot fail here.
        /// </summary>
        private static bool MTUL_Day_AllI_SWF(string xPhaseID, string xDate, string xWFID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xWFID9 == xWFID);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Drops the day's tasks whose workflow is in xLstWFID36, across all items; a null
        /// xLstWFID36 fails only when a same-day task is tested.
        /// </summary>
        private static bool MTUL_Day_AllI_MWF(string xPhaseID, string xDate, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom== xDate && xLstWFID36.Contains(p.xWFID9));
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
       
        /// <summary>
        /// Replaces the whole day in one phase: every cached task with that xDateFrom is removed,
        /// whatever its item or workflow.
        /// </summary>
        private static bool MTUL_Day_AllI_AllWF(string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Removal is by date alone, the same as in MTUL_Day_AllI_AllWF. Every task of that day in
        /// the phase is replaced whatever its first item-ID character, and xLstNew is appended
        /// unfiltered.
        /// </summary>
        private static bool MTUL_Day_LinOrNonLin(string xPhaseID, string xDate, string xLinOrNonLin, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Date-only removal for one phase. Unlike MTUL_Phase, the new tasks are not filtered by
        /// phase before the append.
        /// </summary>
        private static bool MTUL_Day_Phase(string xPhaseID, string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces one day across the phases named in the new tasks. Example: new tasks of phases
        /// P1, P1 and P2 give xLstPhase [P1, P2]. P1 loses its tasks for that day and gains two
        /// tasks, and P2 loses its tasks and gains one.
        /// </summary>
        private static bool MTUL_Day_AllPhase(string xDate, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                List<string> xLstPhase=xLstNew.Select(p => p.xPhaseID).Distinct().ToList();
                for(int i = 0; i < xLstPhase.Count; i++)
                {
                    // The lambdas capture i, but Find, RemoveAll and FindAll all run before i
                    // advances, so each one sees the current phase ID.
                    CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xLstPhase[i]);
                    if (oM == null)
                    {
                        oM = new CQBClasses.MultiTask(xLstPhase[i]);
                        mLst.Add(oM);
                    }
                    // Phases with no task in xLstNew are not visited, so they keep their tasks for
                    // that day.
                    oM.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                    oM.xLstTask.AddRange(xLstNew.FindAll(p=>p.xPhaseID==xLstPhase[i]));
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Month scope compares the first six characters of xDateFrom and xMonth. Example:
        /// xDateFrom '123456xx' matches xMonth '123456'. The xDateFrom Substring is the first test,
        /// so it runs for every cached task, and one stored date shorter than six characters makes
        /// the whole call fail with a message box.
        /// </summary>
        private static bool MTUL_Month_SI_SWF(string xPhaseID, string xMonth, string xItemID9, string xWFID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if(xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                // xMonth.Substring is evaluated again for each cached task. An xMonth shorter than
                // six characters throws on the first task tested, but not when the entry holds no
                // tasks.
                oM.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0,6) == xMonth.Substring(0, 6) &&  p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Month, one item prefix and a set of workflows. A task is removed only when all three
        /// match, and xLstNew is appended unfiltered.
        /// </summary>
        private static bool MTUL_Month_SI_MWF(string xPhaseID, string xMonth, string xItemID9, List<string> xLstWFID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9));
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Month and one item prefix across all workflows. The item Substring runs only for tasks
        /// whose month matches.
        /// </summary>
        private static bool MTUL_Month_SI_AllWF(string xPhaseID, string xMonth, string xItemId9, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xItemID.Substring(0, 9) == xItemId9);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Month, several item prefixes and one workflow. Example: with prefixes ['AAAAAAAAA'], a
        /// same-month task with item 'AAAAAAAAA7' and workflow xWFID is removed.
        /// </summary>
        private static bool MTUL_Month_MI_SWF(string xPhaseID, string xMonth, List<string> xLstItemID9, string xWFID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && xLstItemID9.Contains(p.xItemID.Substring(0,9)) && p.xWFID9 == xWFID);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Month with lists of both item prefixes and workflows. A null list fails only when a task
        /// reaches that test, and that failure ends in false.
        /// </summary>
        private static bool MTUL_Month_MI_MWF(string xPhaseID, string xMonth, List<string> xLstItemID9, List<string> xLstWFID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9));
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Month and several item prefixes across all workflows.
        /// </summary>
        private static bool MTUL_Month_MI_AllWF(string xPhaseID, string xMonth, List<string> xLstItemID9, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)));
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Month and one workflow across all items, so item IDs are never cut here.
        /// </summary>
        private static bool MTUL_Month_AllI_SWF(string xPhaseID, string xMonth, string xWFID, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xWFID9 == xWFID);
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Month and a set of workflows across all items. The month test still runs on every cached
        /// task before the workflow check.
        /// </summary>
        private static bool MTUL_Month_AllI_MWF(string xPhaseID, string xMonth, List<string> xLstWFID36, List<CQBClasses.Task> xLstNew)
        {
            try
            {
                if (xLstNew.Count == 0)
                {
                    return true;
                }
                CQBClasses.MultiTask oM = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oM == null)
                {
                    oM = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(oM);
                }
                oM.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && xLstWFID36.Contains(p.xWFID9));
                oM.xLstTask.AddRange(xLstNew);
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
