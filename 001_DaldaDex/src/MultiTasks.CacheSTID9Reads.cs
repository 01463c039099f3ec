/*
 * Answers filtered reads over the in-memory task lists kept per phase in the shared static mLst.
 * Every method first looks up the MultiTask whose xPhaseID matches. If none exists, it creates an
 * empty one and adds it to mLst, so a read for an unknown phase leaves a new entry behind and
 * returns nothing. It then keeps the tasks in that entry that pass a chain of conditions: a date
 * key (the whole xDateFrom for day reads, its first six characters for month reads), a status key
 * (the whole xSTId, or its first three characters against the first three of the argument), and
 * optional filters on the first nine characters of xItemID and on xWFID9, each given as one value,
 * a list or not at all. Any exception raised while filtering is caught, and the whole call then
 * returns an empty list.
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
        /// Day read for one item prefix across every workflow: keeps tasks whose xDateFrom equals
        /// xDate exactly, whose xSTId equals xSTID9 exactly, and whose first nine xItemID
        /// characters equal xItemID9.
        /// </summary>
        private static List<Task> MTDL_Day_STID9_SI_AllWF(string xPhaseID, string xItemID9, string xDate, string xSTID9)
        {
            // The catch covers the whole lookup and filter, so one bad task (a null field, or an
            // xItemID shorter than nine characters making Substring throw) empties the result
            // instead of being skipped.
            try
            {
                // Finding and adding happen without any lock, and later calls for the same phase
                // reuse the entry added here.
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                // A phase seen for the first time gets an empty MultiTask registered, so the
                // FindAll below yields an empty list rather than a null dereference.
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                // The && chain short-circuits left to right: a task on another date is rejected
                // before its xItemID is cut. A task with the matching date and status whose
                // xItemID has only five characters throws in Substring(0, 9) and ends the whole
                // call with an empty list.
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Day read for a set of item prefixes with one workflow: a task passes when its first nine
        /// xItemID characters appear in xLstItemID9 and its xWFID9 equals xWFID.
        /// </summary>
        private static List<Task> MTDL_Day_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                // List.Contains compares with string equality, so the entries of xLstItemID9 must
                // be exactly nine characters to ever match. A null xLstItemID9 throws only once
                // some task has passed the date and status checks.
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();

            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Day read taking both a list of item prefixes and a list of workflow IDs. A task must
        /// match an entry in each list as well as the exact date and status.
        /// </summary>
        private static List<Task> MTDL_Day_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Day read for a set of item prefixes across every workflow, with no condition on xWFID9.
        /// </summary>
        private static List<Task> MTDL_Day_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();

            }
            catch { return new List<Task>(); }
        }


        /// <summary>
        /// Day read across all items for one workflow: xItemID is never cut here, so short item IDs
        /// cannot make this query throw.
        /// </summary>
        private static List<Task> MTDL_Day_STID9_AllI_SWF(string xPhaseID, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && p.xWFID9 == xWFID).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Day read across all items, keeping tasks whose xWFID9 appears in xLstWFID; an empty
        /// xLstWFID matches nothing.
        /// </summary>
        private static List<Task> MTDL_Day_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && xLstWFID.Contains(p.xWFID9)).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Day read with only the date and exact-status conditions, returning every such task in
        /// the phase.
        /// </summary>
        private static List<Task> MTDL_Day_STID9_AllI_AllWF(string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9).ToList();

            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Applies the same date and exact-status filter as MTDL_Day_STID9_AllI_AllWF, under a
        /// phase-named entry point.
        /// </summary>
        private static List<Task> MTDL_Day_STID9_Phase(string xPhaseID,  string xDate, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9).ToList();

            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Month read for one item prefix and one workflow: a task's month is the first six
        /// characters of its xDateFrom, compared with xMonth as a whole string.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_SI_SWF(string xPhaseID, string xItemID9, string xWFID3, string xMonth, string xSTID9)
        {
            try
            {

                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                // A task whose xDateFrom has fewer than six characters throws in Substring(0, 6).
                // Because this test comes first, such a task empties the result even if it would
                // fail every other condition.
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID3).ToList();

            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Month read for one item prefix, keeping tasks whose xWFID9 is any entry of xLstWFID.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Month read for one item prefix across every workflow.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_SI_AllWF(string xPhaseID, string xItemID9, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9).ToList();

            }
            catch { return new List<Task>(); }
        }





        /// <summary>
        /// Month read for a set of item prefixes with one workflow; the order of conditions matches
        /// the day variant, with the month cut in place of the exact date.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Month read that needs a task to match both an entry of xLstItemID9 and an entry of
        /// xLstWFID, plus the month and exact status.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Month read for a set of item prefixes across every workflow.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();

            }
            catch { return new List<Task>(); }
        }


        /// <summary>
        /// Month read across all items for the workflow xWFID3, compared exactly with each task's
        /// xWFID9.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_AllI_SWF(string xPhaseID, string xWFID3, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && p.xWFID9 == xWFID3).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Month read across all items, keeping tasks whose xWFID9 appears in xLstWFID.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && xLstWFID.Contains(p.xWFID9)).ToList();

            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Month read with only the month-prefix and exact-status conditions.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_AllI_AllWF(string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9).ToList();

            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Applies the same month and exact-status filter as MTDL_Month_STID9_AllI_AllWF.
        /// </summary>
        private static List<Task> MTDL_Month_STID9_Phase(string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9).ToList();

            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Reads with no date condition: keeps tasks whose xSTId shares its first three characters
        /// with xSTID3 and whose xID equals xID exactly.
        /// </summary>
        private static List<Task> MTDL_STID3_Single(string xPhaseID, string xID, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                // Only the first three characters of xSTID3 count: with xSTID3 "ABCDE", a task
                // with xSTId "ABCxyz" matches and one with "ABD" does not. If xSTID3 or any xSTId
                // checked is shorter than three characters, Substring throws and the call returns
                // an empty list; an empty task list never runs the lambda, so it also returns
                // empty.
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xID == xID).ToList();
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Status-prefix read for one item prefix and one workflow, with no date condition.
        /// </summary>
        private static List<Task> MTDL_STID3_SI_SWF(string xPhaseID, string xItemID9, string xWFID, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                // The status prefix is tested first, so only tasks that pass it have their xItemID
                // cut to nine characters.
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Status-prefix read for one item prefix, keeping tasks whose xWFID9 is listed in
        /// xLstWFID.
        /// </summary>
        private static List<Task> MTDL_STID3_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Status-prefix read for one item prefix across every workflow.
        /// </summary>
        private static List<Task> MTDL_STID3_SI_AllWF(string xPhaseID, string xItemID9, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Status-prefix read for a set of item prefixes with one workflow.
        /// </summary>
        private static List<Task> MTDL_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Status-prefix read that needs matches in both xLstItemID9 and xLstWFID.
        /// </summary>
        private static List<Task> MTDL_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Status-prefix read for a set of item prefixes across every workflow.
        /// </summary>
        private static List<Task> MTDL_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Status-prefix read across all items for one workflow; no item ID is cut, so only the
        /// status and workflow fields can throw.
        /// </summary>
        private static List<Task> MTDL_STID3_AllI_SWF(string xPhaseID, string xWFID, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xWFID9 == xWFID).ToList();
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Status-prefix read across all items, keeping tasks whose xWFID9 appears in xLstWFID.
        /// </summary>
        private static List<Task> MTDL_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Broadest status-prefix read, returning every task in the phase whose xSTId starts with
        /// the first three characters of xSTID3.
        /// </summary>
        private static List<Task> MTDL_STID3_AllI_AllWF(string xPhaseID, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3)).ToList();
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Day read combining the exact xDateFrom match with the three-character status prefix, one
        /// item prefix and one workflow.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_SI_SWF(string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                // The date is compared first, so tasks on other dates are rejected before either
                // Substring call can throw on them.
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();

            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Day read with the status prefix and one item prefix, keeping tasks whose xWFID9 is any
        /// entry of xLstWFID.
        /// </summary>
        private static List<Task> MTDL_Day_STID3_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask oMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (oMT == null)
                {
                    oMT = new MultiTask(xPhaseID);
                    mLst.Add(oMT);
                }
                return oMT.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();

            }
            catch { return new List<Task>(); }
        }
    }
}
