/*
 * Keeps a per-phase task cache in mLst current by replacing slices of it. Every method first finds
 * the MultiTask whose xPhaseID equals the given phase, creating and appending one if none exists.
 * It then removes the cached tasks that match its filter and appends the supplied tasks in their
 * place. Each filter pairs a full or three-character xSTId match with item-prefix, xWFID9, day or
 * month conditions; each condition takes a single value, a list, or is left out. Each method
 * returns true on success and false when any exception is thrown, without undoing steps already
 * done.
 */
using CQCoreLib;
using CQKCOLib;
using RalvaTiaLib.CQBVM;
using System;
using System.Collections.Generic;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        //Month_
        #region MWF - Month__STID__I__WF__WF_Multi Tasks_UL
        private static bool MTUL_Month_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID3, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                // Find-or-create: the lookup takes the first MultiTask with this phase and appends
                // a new one only when none matches, so later calls for the same phase reuse it. If
                // a later step throws, the new empty entry stays in mLst even though the method
                // returns false.
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // Removes tasks whose xWFID9 is in the list, whose xSTId equals xSTID9 exactly,
                // and whose xDateFrom shares its first six characters with xMonth; e.g. "ABCDEF12"
                // and "ABCDEF99" both give "ABCDEF" and match. Because && short-circuits,
                // Substring runs only for tasks that passed the earlier checks, so a shorter
                // string throws only then and lands in the catch. An empty xLstWFID3 removes
                // nothing.
                thisMulTsks.xLstTask.RemoveAll(p => xLstWFID3.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                // Supplied tasks are appended as given and are not checked against the filter
                // above. A null xLstTask throws here, after the removal has already happened.
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                // Any exception, including ArgumentOutOfRangeException from Substring, ends here,
                // and the caller sees only false, not which step failed.
                return false;
            }
        }
        /// <summary>
        /// Replaces one month of tasks for one exact xSTId across all xWFID9 values of the phase:
        /// with no workflow condition, every task with xSTId equal to xSTID9 and a matching
        /// six-character xDateFrom prefix is removed.
        /// </summary>
        private static bool MTUL_Month_STID9_AllI_AllWF(string xPhaseID, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // xMonth.Substring is evaluated inside the predicate once per tested task. If
                // xMonth is under six characters, the call fails only when some cached task
                // already passes the xSTId check; on an empty cache it succeeds.
                thisMulTsks.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Step for step the same as MTUL_Month_STID9_AllI_AllWF: same lookup, same removal by
        /// exact xSTId and month prefix, same append.
        /// </summary>
        private static bool MTUL_Month_STID9_Phase(string xPhaseID, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                // An empty xLstTask leaves that month's tasks for xSTID9 removed with nothing
                // added, which clears the slice.
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region IWF - STID3__Single_UL
        /// <summary>
        /// Replaces a single task: any cached task with the same xID and the same first three xSTId
        /// characters is removed, then xNew is added. A second call with the same xID and xSTID3
        /// replaces rather than duplicates only if xNew's own xSTId starts with those three
        /// characters.
        /// </summary>
        private static bool MTUL_STID3_Single(string xPhaseID, CQBClasses.Task xNew, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // Three-character prefix compare: xSTID3 "ABC" matches xSTId "ABC" and "ABC456". A
                // cached xSTId shorter than three characters throws only when that task's xID
                // already matched, since && stops earlier otherwise.
                thisMulTsks.xLstTask.RemoveAll(p => p.xID == xNew.xID && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                // The new task is appended at the end of xLstTask, after whatever the removal
                // left.
                thisMulTsks.xLstTask.AddRange(new List<CQBClasses.Task>() { xNew });

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the tasks for one item prefix, one xWFID9 and a three-character xSTId group.
        /// Unlike most methods here, it first narrows the incoming tasks to the target phase.
        /// </summary>
        private static bool MTUL_STID3_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // FindAll returns a new list holding only tasks whose xPhaseID equals xPhaseID.
                // The caller's list is left unchanged, and tasks of other phases are dropped
                // rather than cached under this phase.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);
                // Only the first nine characters of xItemID are compared, so "ABCDEFGHI-2" matches
                // xItemId9 "ABCDEFGHI". This is the first condition, so any cached task of the
                // phase with a shorter xItemID throws and the method returns false.
                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Like MTUL_STID3_SI_SWF, but a task's xWFID9 need only appear in xLstWFID3, and the
        /// incoming tasks are appended without phase filtering.
        /// </summary>
        private static bool MTUL_STID3_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // List.Contains uses string equality, so an xWFID9 must equal a list entry
                // exactly. Duplicates in xLstWFID3 change nothing, and an empty list removes
                // nothing while the supplied tasks are still added.
                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Drops the workflow condition: for one item prefix, every cached task in the
        /// three-character xSTId group is replaced whatever its xWFID9.
        /// </summary>
        private static bool MTUL_STID3_SI_AllWF(string xPhaseID, string xItemId9, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                // No phase filter is applied here, so tasks of other phases in xLstTask are
                // appended to this phase too.
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Several items, one workflow: a cached task is removed when its nine-character item
        /// prefix is in xLstItemId9, its xWFID9 equals xWFID36 and its xSTId prefix matches.
        /// </summary>
        private static bool MTUL_STID3_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // Entries in xLstItemId9 are compared with a nine-character Substring, so an entry
                // of any other length, such as "ABCDEFGHIJ", never matches anything.
                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both item and workflow conditions are list memberships, and a task must satisfy both
        /// plus the xSTId prefix to be removed. An empty list in either position makes the removal
        /// a no-op, while the append still runs.
        /// </summary>
        private static bool MTUL_STID3_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Several items, all workflows: every cached task whose item prefix is listed and whose
        /// xSTId falls in the group is replaced.
        /// </summary>
        private static bool MTUL_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemId9, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // The membership check comes first, so every cached task of the phase has its
                // xItemID cut to nine characters and must be at least that long, or the call
                // fails.
                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// All items, one workflow: removal matches only on exact xWFID9 and the xSTId group, so
        /// xItemID is never cut and its length does not matter.
        /// </summary>
        private static bool MTUL_STID3_AllI_SWF(string xPhaseID, string xWFID3, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // The parameter named xWFID3 is compared whole with xWFID9, not by a
                // three-character prefix.
                thisMulTsks.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// All items, several workflows: removes tasks whose xWFID9 is in xLstWFID36 and whose
        /// first three xSTId characters equal those of xSTID3.
        /// </summary>
        private static bool MTUL_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID36, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Widest STID3 replacement: every cached task of the phase in the three-character xSTId
        /// group is removed before the supplied tasks are appended, whatever its item, workflow or
        /// date.
        /// </summary>
        private static bool MTUL_STID3_AllI_AllWF(string xPhaseID, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // xSTID3 must have at least three characters. If it is shorter and the phase holds
                // any cached task, Substring throws and the method returns false.
                thisMulTsks.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Day version of MTUL_STID3_SI_SWF: same item, workflow and xSTId conditions plus an exact
        /// match of xDateFrom against xDate. The incoming tasks are again narrowed to the target
        /// phase.
        /// </summary>
        private static bool MTUL_Day_STID3_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // As in MTUL_STID3_SI_SWF, FindAll builds a new list and leaves the caller's list
                // untouched.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);
                // xDateFrom is compared whole, not by prefix, so a task is replaced only when its
                // string equals xDate exactly. A value differing in any character or in length is
                // kept.
                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day, one item, several workflows. Incoming tasks are appended without phase filtering.
        /// </summary>
        private static bool MTUL_Day_STID3_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day, one item, all workflows: xWFID9 is not checked.
        /// </summary>
        private static bool MTUL_Day_STID3_SI_AllWF(string xPhaseID, string xItemId9, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // The date check comes last, so a cached task is compared with xDate only after
                // its item and xSTId prefixes match. String == treats two nulls as equal, so a
                // null xDate matches tasks whose xDateFrom is null.
                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day, several items, one workflow.
        /// </summary>
        private static bool MTUL_Day_STID3_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                // The predicate spans two lines; the xDate condition on the second line is part of
                // the same && chain.
                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3)
                && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day, several items, several workflows: all four conditions must hold for a task to be
        /// removed.
        /// </summary>
        private static bool MTUL_Day_STID3_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day, several items, all workflows.
        /// </summary>
        private static bool MTUL_Day_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemId9, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day, all items, one workflow: xItemID is never read, so its length does not matter.
        /// </summary>
        private static bool MTUL_Day_STID3_AllI_SWF(string xPhaseID, string xWFID3, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Day, all items, several workflows. An empty xLstWFID36 removes nothing, but xLstTask is
        /// still appended.
        /// </summary>
        private static bool MTUL_Day_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID36, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces every task of the phase in the xSTId group whose xDateFrom equals xDate,
        /// regardless of item or workflow.
        /// </summary>
        private static bool MTUL_Day_STID3_AllI_AllWF(string xPhaseID, string xDate, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Month version of MTUL_STID3_SI_SWF: the date condition compares six-character prefixes
        /// of xDateFrom and xMonth instead of an exact xDate match. Incoming tasks are narrowed to
        /// the phase first.
        /// </summary>
        private static bool MTUL_Month_STID3_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);
                // With xMonth "ABCDEF", xDateFrom "ABCDEF07" matches. An xDateFrom of "ABCDE"
                // would throw, but only for a task whose item, workflow and xSTId conditions
                // already hold.
                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month, one item, several workflows. Incoming tasks are not phase-filtered.
        /// </summary>
        private static bool MTUL_Month_STID3_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month, one item, all workflows.
        /// </summary>
        private static bool MTUL_Month_STID3_SI_AllWF(string xPhaseID, string xItemId9, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month, several items, one workflow.
        /// </summary>
        private static bool MTUL_Month_STID3_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                thisMulTsks.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month, several items, several workflows: all four conditions must hold, and an empty
        /// list in either membership position removes nothing.
        /// </summary>
        private static bool MTUL_Month_STID3_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month, several items, all workflows.
        /// </summary>
        private static bool MTUL_Month_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemId9, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                thisMulTsks.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month, all items, one workflow: xItemID is not read, and xWFID3 is compared whole with
        /// xWFID9.
        /// </summary>
        private static bool MTUL_Month_STID3_AllI_SWF(string xPhaseID, string xWFID3, string xMonth, List<CQBClasses.Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask thisMulTsks = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (thisMulTsks == null)
                {
                    thisMulTsks = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(thisMulTsks);
                }

                thisMulTsks.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                thisMulTsks.xLstTask.AddRange(xLstTask);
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
