/*
 * Deletes cached task entries from the shared mLst collection, where each element groups one
 * phase's tasks in xLstTask. Every method takes the same path: it looks up the phase by xPhaseID,
 * creates and appends an empty phase entry if none exists, and then calls RemoveAll with a
 * predicate built from its arguments. The methods differ only in which fields that predicate
 * tests. It can compare the whole xSTId or just its first three characters, and an exact xDateFrom
 * or just its first six characters. Item and WF ids can each be filtered by a single value, by a
 * list, or not at all. Any exception is caught and reported as false; otherwise the result is
 * true, even when nothing matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Removes the phase's tasks whose xItemID, xWFID9, xDateFrom and full xSTId all equal the
        /// given values. C# string == is an ordinal, case-sensitive comparison, so "a1" and "A1"
        /// are different ids. The result is true whether zero or many tasks were removed, so a
        /// caller cannot tell from it whether anything was deleted.
        /// </summary>
        private static Boolean MTDel_Day_STID9_SI_SWF(String xPhaseID, String xItemID, String xWFID, String xDate, String xSTID9)
        {
            try
            {
                // Find with a predicate yields one phase entry, or null when no entry has this
                // xPhaseID. Only that entry's tasks are filtered below.
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                // A missing phase is created and added before the delete runs. So even a delete
                // that can match nothing leaves a new, empty phase entry in mLst, and later
                // lookups for the same id find that entry instead of null.
                if(x==null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // The four tests are joined with &&, so a task is removed only when every one
                // holds. Evaluation stops at the first false test.
                x.xLstTask.RemoveAll(p => p.xItemID==xItemID && p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId == xSTID9 );
                return true;
            }
            catch
            {
                // Any exception raised by the lookup, the creation or the predicate ends up here
                // and becomes false; its type and message are not kept.
                return false;
            }
        }
        /// <summary>
        /// Same as the single-WF version, except that a task's xWFID9 only has to appear in
        /// xLstWFID.
        /// </summary>
        private static Boolean MTDel_Day_STID9_SI_MWF(String xPhaseID, String xItemID, List<String> xLstWFID, String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // An empty xLstWFID matches nothing, so nothing is removed and the result is true.
                // The item test runs first, so a null list is dereferenced, and the call returns
                // false, only if some task already has the requested xItemID.
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9)  && p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Drops the WF filter. Every task of this item with this exact date and xSTId is removed,
        /// whatever its xWFID9.
        /// </summary>
        private static Boolean MTDel_Day_STID9_SI_AllWF(String xPhaseID, String xItemID ,String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The item filter becomes a list and the WF filter stays a single value.
        /// </summary>
        private static Boolean MTDel_Day_STID9_MI_SWF(String xPhaseID, List<String> xLstItemID, String xWFID, String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // Contains runs first, so with an empty xLstItemID no other field of any task is
                // read and nothing is removed.
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9==xWFID && p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both item and WF ids are given as lists. A task must appear in both lists and also match
        /// the date and xSTId.
        /// </summary>
        private static Boolean MTDel_Day_STID9_MI_MWF(String xPhaseID, List<String> xLstItemID, List<String> xLstWFID, String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // Each Contains is a linear scan of its list, so the work grows with the task
                // count times the list lengths. For example, 1,000 tasks checked against 50 item
                // ids can take up to 50,000 item comparisons before the WF list is even consulted.
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Any number of listed items, with no WF restriction.
        /// </summary>
        private static Boolean MTDel_Day_STID9_MI_AllWF(String xPhaseID, List<String> xLstItemID, String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// No item restriction. Every task with this xWFID9, exact date and xSTId is removed,
        /// whichever item it belongs to.
        /// </summary>
        private static Boolean MTDel_Day_STID9_AllI_SWF(String xPhaseID, String xWFID, String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// No item restriction; the task's xWFID9 must be one of xLstWFID.
        /// </summary>
        private static Boolean MTDel_Day_STID9_AllI_MWF(String xPhaseID, List<String> xLstWFID, String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only the exact date and the full xSTId decide, so all items and WFs of the phase are
        /// affected.
        /// </summary>
        private static Boolean MTDel_Day_STID9_AllI_AllWF(String xPhaseID, String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses exactly the same predicate as MTDel_Day_STID9_AllI_AllWF, so the two calls remove
        /// the same tasks for the same arguments.
        /// </summary>
        private static Boolean MTDel_Day_STID9_Phase(String xPhaseID, String xDate, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The month variants compare only the first six characters of xDateFrom and xMonth. For
        /// example, xMonth "123456zz" removes tasks whose xDateFrom is "123456ab" or exactly
        /// "123456". Characters after the sixth are ignored on both sides.
        /// </summary>
        private static Boolean MTDel_Month_STID9_SI_SWF(String xPhaseID, String xItemID, String xWFID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // Substring(0, 6) throws on any string shorter than six characters or on null, and
                // the call then returns false. xMonth is cut inside the predicate, once per task
                // that reaches this test, not once per call. So a short xMonth fails the call only
                // when some task passes the item and WF tests first. With an empty task list, or
                // no such task, it returns true.
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom.Substring(0,6) == xMonth.Substring(0,6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month match with one item and a list of WF ids. The short-string rule above applies to
        /// tasks that pass both id tests.
        /// </summary>
        private static Boolean MTDel_Month_STID9_SI_MWF(String xPhaseID, String xItemID, List<String> xLstWFID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month match for one item across all WFs, so a task with a short xDateFrom fails the call
        /// as soon as its item id matches.
        /// </summary>
        private static Boolean MTDel_Month_STID9_SI_AllWF(String xPhaseID, String xItemID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month match for listed items and one WF id.
        /// </summary>
        private static Boolean MTDel_Month_STID9_MI_SWF(String xPhaseID, List<String> xLstItemID, String xWFID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month match requiring membership in both the item list and the WF list before the date
        /// prefix is cut.
        /// </summary>
        private static Boolean MTDel_Month_STID9_MI_MWF(String xPhaseID, List<String> xLstItemID, List<String> xLstWFID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month match for listed items, with any WF.
        /// </summary>
        private static Boolean MTDel_Month_STID9_MI_AllWF(String xPhaseID, List<String> xLstItemID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month match for one WF across all items.
        /// </summary>
        private static Boolean MTDel_Month_STID9_AllI_SWF(String xPhaseID, String xWFID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Month match for listed WFs across all items.
        /// </summary>
        private static Boolean MTDel_Month_STID9_AllI_MWF(String xPhaseID, List<String> xLstWFID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private static Boolean MTDel_Month_STID9_AllI_AllWF(String xPhaseID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // Only the month prefix and xSTId decide here. The date test comes first, so every
                // task is cut to six characters, and a single task with a shorter xDateFrom makes
                // the whole call return false.
                x.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same predicate as MTDel_Month_STID9_AllI_AllWF, with the same results and
        /// failure cases.
        /// </summary>
        private static Boolean MTDel_Month_STID9_Phase(String xPhaseID, String xMonth, String xSTID9)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The STID3 methods match xSTId by its first three characters only. With xSTID3 "ABCxyz",
        /// tasks whose xSTId is "ABC123" or exactly "ABC" are removed, since the argument is also
        /// cut to three characters. If either string is shorter than three characters, Substring
        /// throws and the call returns false. This version selects tasks by their xID rather than
        /// by item or WF.
        /// </summary>
        private static Boolean MTDel_STID3_Single(String xPhaseID, String xID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // The xID test runs first, so xSTId is cut only for the task or tasks carrying the
                // requested xID.
                x.xLstTask.RemoveAll(p => p.xID == xID  && p.xSTId.Substring(0,3)==xSTID3.Substring(0,3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same as MTDel_STID3_Single, but any task whose xID is in xLstID qualifies. An empty list
        /// removes nothing.
        /// </summary>
        private static Boolean MTDel_STID3_LstID(String xPhaseID, List<String> xLstID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstID.Contains(p.xID) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One item and one WF id, with the three-character xSTId prefix.
        /// </summary>
        private static Boolean MTDel_STID3_SI_SWF(String xPhaseID, String xItemID, String xWFID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // The prefix test comes last, so a short xSTId causes a false result only on a
                // task that already matches both ids.
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID  && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item and a list of WF ids, with the three-character xSTId prefix.
        /// </summary>
        private static Boolean MTDel_STID3_SI_MWF(String xPhaseID, String xItemID, List<String> xLstWFID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9)  && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Here the item test is itself a prefix. The first nine characters of each task's xItemID
        /// are compared with xItemID9, which is not cut, so xItemID9 must be exactly nine
        /// characters to match anything. For example, "123456789" matches the task ids "123456789"
        /// and "123456789AB".
        /// </summary>
        private static Boolean MTDel_STID3_SI_AllWF(String xPhaseID, String xItemID9, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // This test runs on every task, so any task whose xItemID is shorter than nine
                // characters throws and the whole call returns false, even if its xSTId would not
                // have matched.
                x.xLstTask.RemoveAll(p => p.xItemID.Substring(0,9) == xItemID9 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Listed items and one WF id, with the xSTId prefix.
        /// </summary>
        private static Boolean MTDel_STID3_MI_SWF(String xPhaseID, List<String> xLstItemID, String xWFID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID  && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Listed items and listed WF ids, with the xSTId prefix. Both lists are scanned before the
        /// prefix is cut.
        /// </summary>
        private static Boolean MTDel_STID3_MI_MWF(String xPhaseID, List<String> xLstItemID, List<String> xLstWFID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9)  && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Listed items with any WF, with the xSTId prefix.
        /// </summary>
        private static Boolean MTDel_STID3_MI_AllWF(String xPhaseID, List<String> xLstItemID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID)  && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One WF id across all items, with the xSTId prefix.
        /// </summary>
        private static Boolean MTDel_STID3_AllI_SWF(String xPhaseID, String xWFID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Listed WF ids across all items, with the xSTId prefix.
        /// </summary>
        private static Boolean MTDel_STID3_AllI_MWF(String xPhaseID, List<String> xLstWFID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9)  && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        private static Boolean MTDel_STID3_AllI_AllWF(String xPhaseID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // The only test is the three-character prefix, so every task in the phase is cut.
                // One task with an xSTId shorter than three characters turns the whole call into
                // false.
                x.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same predicate as MTDel_STID3_AllI_AllWF, so both remove the same tasks and
        /// fail on the same short ids.
        /// </summary>
        private static Boolean MTDel_STID3_Phase(String xPhaseID, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        
        /// <summary>
        /// Combines an exact xDateFrom match with the three-character xSTId prefix, for one item
        /// and one WF id.
        /// </summary>
        private static Boolean MTDel_Day_STID3_SI_SWF(String xPhaseID, String xItemID, String xWFID, String xDate, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                // The date is compared exactly here, not by its first six characters. The xSTId
                // prefix comes last, so it is cut only for tasks that already match item, WF and
                // date.
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item, a list of WF ids, the exact date and the xSTId prefix.
        /// </summary>
        private static Boolean MTDel_Day_STID3_SI_MWF(String xPhaseID, String xItemID, List<String> xLstWFID, String xDate, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// One item with any WF, the exact date and the xSTId prefix.
        /// </summary>
        private static Boolean MTDel_Day_STID3_SI_AllWF(String xPhaseID, String xItemID, String xDate, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Listed items and one WF id, the exact date and the xSTId prefix.
        /// </summary>
        private static Boolean MTDel_Day_STID3_MI_SWF(String xPhaseID, List<String> xLstItemID, String xWFID, String xDate, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Listed items and listed WF ids, the exact date and the xSTId prefix. An empty item list
        /// short-circuits before the WF list is read.
        /// </summary>
        private static Boolean MTDel_Day_STID3_MI_MWF(String xPhaseID, List<String> xLstItemID, List<String> xLstWFID, String xDate, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Listed items with any WF, the exact date and the xSTId prefix.
        /// </summary>
        private static Boolean MTDel_Day_STID3_MI_AllWF(String xPhaseID, List<String> xLstItemID, String xDate, String xSTID3)
        {
            try
            {
                CQBClasses.MultiTask x = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (x == null)
                {
                    x = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(x);
                }
                x.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

}
