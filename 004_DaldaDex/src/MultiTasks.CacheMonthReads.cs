/*
 * Filters the task lists kept in the shared mLst collection, where each entry holds the tasks of
 * one phase ID, and returns the matching tasks as new lists. Each query picks one phase, or in the
 * all-phase variants every phase whose ID does not begin with "101". It then tests each task
 * against a mix of xDateFrom (the whole value for a day, the first six characters for a month),
 * the first nine characters of xItemID, xWFID9, xSTId and xID. A single-phase query that finds no
 * entry for its phase ID creates one and appends it to mLst, so reads also grow the shared list.
 * Every method catches any exception and returns an empty list, so a caller cannot tell a failure
 * from a query with no matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using CQBClasses;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Day query over all items, limited to the workflow IDs in xLstWFID36. A task matches when
        /// xDateFrom equals xDate exactly and its xWFID9 is one of the list entries, so an empty
        /// list matches nothing.
        /// </summary>
        static List<Task> MTDL_Day_AllI_MWF(string xPhaseID, string xDate, List<string> xLstWFID36)
        {
            try
            {
                // Find returns the first entry with this phase ID, so only that entry is ever
                // searched even if mLst holds more than one with the same ID.
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                // An unknown phase is registered here instead of being reported, so later calls
                // with the same ID find this entry rather than adding another.
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                // The date is tested first, and && stops there for tasks of other days, so
                // Contains runs only on tasks of the requested day. FindAll already builds a new
                // list, and ToList copies it once more.
                return xx.xLstTask.FindAll(p => p.xDateFrom == xDate && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                // Any exception lands here and yields an empty result instead of propagating.
                // Examples are a null xLstWFID36 once some task matches the day, or a null task
                // list.
                return new List<Task>();
            }
        }
        /// <summary>
        /// Returns every task of the phase whose xDateFrom equals xDate, whatever its item or
        /// workflow. The filter is the same as the one in MTDL_Day_Phase.
        /// </summary>
        static List<Task> MTDL_Day_AllI_AllWF(string xPhaseID, string xDate)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom == xDate).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Day query that keeps tasks by the first character of their item ID.
        /// </summary>
        static List<Task> MTDL_Day_LinOrNonLin(string xPhaseID, string xDate, string xLinOrNonLin)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                // Only the first character of xItemID is compared, so xLinOrNonLin must be a
                // one-character string to match anything. An empty xItemID on a task of the
                // requested day makes Substring throw, and the whole call then returns an empty
                // list.
                return xx.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 1) == xLinOrNonLin).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Same filter as MTDL_Day_AllI_AllWF: exact date match within one phase.
        /// </summary>
        static List<Task> MTDL_Day_Phase(string xPhaseID, string xDate)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom == xDate).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Gathers one day's tasks across phases and, unlike the single-phase queries, never
        /// creates a phase entry.
        /// </summary>
        static List<Task> MTDL_Day_AllPhase(string xDate)
        {
            try
            {
                List<Task> xLstRtn = new List<Task>();
                for (int i = 0; i < mLst.Count; i++)
                {
                    // Phases whose ID starts with "101" are skipped. An ID shorter than three
                    // characters makes Substring throw, which discards the tasks already gathered
                    // and returns an empty list.
                    if (mLst[i].xPhaseID.Substring(0, 3) != "101")
                    {
                        // Results are appended in mLst order, so the output is grouped phase by
                        // phase.
                        xLstRtn.AddRange(mLst[i].xLstTask.FindAll(p => p.xDateFrom == xDate).ToList());
                    }
                }
                return xLstRtn;
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Month query for one item and one workflow.
        /// </summary>
        static List<Task> MTDL_Month_SI_SWF(string xPhaseID, string xMonth, string xItemID9, string xWFID)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                // The month test compares the first six characters of xDateFrom, so xMonth must be
                // exactly six characters long to match. For example, a five-character xMonth never
                // equals a six-character prefix. Because && evaluates left to right, xItemID is
                // cut to nine characters only for tasks already in the month. A short xItemID on
                // another month's task is therefore harmless, but one inside the month throws and
                // empties the whole result. An xDateFrom shorter than six characters throws on the
                // first test.
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Month query for one item and any of several workflows. Membership uses List.Contains
        /// with ordinary string equality.
        /// </summary>
        static List<Task> MTDL_Month_SI_MWF(string xPhaseID, string xMonth, string xItemID9, List<string> xLstWFID36)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Month query for one item and any workflow. Matches need the same six-character month and
        /// nine-character item prefixes as the single-workflow version.
        /// </summary>
        static List<Task> MTDL_Month_SI_AllWF(string xPhaseID, string xMonth, string xItemID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Month query for several items and one workflow. Items are compared by the first nine
        /// characters of xItemID.
        /// </summary>
        static List<Task> MTDL_Month_MI_SWF(string xPhaseID, string xMonth, List<string> xLstItemId9, string xWFID)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                // The nine-character prefix of each month task's xItemID is looked up in
                // xLstItemId9 by a linear scan. List entries therefore only ever match if they are
                // nine characters long.
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Month query for several items and several workflows. Both lists must be non-null once
        /// some task passes the month test, or the call returns empty.
        /// </summary>
        static List<Task> MTDL_Month_MI_MWF(string xPhaseID, string xMonth, List<string> xLstItemId9, List<string> xLstWFID36)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Month query for several items and any workflow.
        /// </summary>
        static List<Task> MTDL_Month_MI_AllWF(string xPhaseID, string xMonth, List<string> xLstItemId9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && xLstItemId9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }

        /// <summary>
        /// Month query for all items and one workflow. Only the month prefix and xWFID9 are
        /// compared.
        /// </summary>
        static List<Task> MTDL_Month_AllI_SWF(string xPhaseID, string xMonth, string xWFID)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Month query for all items restricted to the listed workflows.
        /// </summary>
        static List<Task> MTDL_Month_AllI_MWF(string xPhaseID, string xMonth, List<string> xLstWFID36)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Returns every task of the phase in the six-character month xMonth.
        /// </summary>
        static List<Task> MTDL_Month_AllI_AllWF(string xPhaseID, string xMonth)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Takes a full date rather than a month and derives the month from it before filtering.
        /// </summary>
        static List<Task> MTDL_Month_LinOrNonLin(string xPhaseID, string xDate, string xLinOrNonLin)
        {
            try
            {
                // The month is cut from xDate before mLst is touched. An xDate shorter than six
                // characters therefore throws here and returns an empty list without registering
                // the phase.
                string xMonth = xDate.Substring(0, 6);
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                // Combines the month prefix test with the one-character xItemID prefix test used
                // by the day version.
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xItemID.Substring(0, 1) == xLinOrNonLin).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Same order of steps as MTDL_Month_LinOrNonLin. The result equals MTDL_Month_AllI_AllWF
        /// called with the first six characters of xDate.
        /// </summary>
        static List<Task> MTDL_Month_Phase(string xPhaseID, string xDate)
        {
            try
            {
                string xMonth = xDate.Substring(0, 6);
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Month counterpart of MTDL_Day_AllPhase. It takes a six-character month directly and also
        /// skips phases whose ID starts with "101".
        /// </summary>
        static List<Task> MTDL_Month_AllPhase(string xMonth)
        {
            try
            {
                List<Task> xLstRtn = new List<Task>();
                for (int i = 0; i < mLst.Count; i++)
                {
                    // A phase ID shorter than three characters throws here and drops everything
                    // collected so far.
                    if (mLst[i].xPhaseID.Substring(0, 3) != "101")
                    {
                        xLstRtn.AddRange(mLst[i].xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth).ToList());
                    }
                }
                return xLstRtn;
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Matches on xSTId and xID together, with no date, item or workflow test.
        /// </summary>
        static List<Task> MTDL_STID9_Single(string xPhaseID, string xID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xID == xID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// The STID9 queries carry no date test, so they span every date held for the phase. This
        /// one adds one item prefix and one workflow.
        /// </summary>
        static List<Task> MTDL_STID9_SI_SWF(string xPhaseID, string xItemID9, string xWFID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                // xSTId is tested first, so the nine-character item prefix is taken only for tasks
                // with that xSTId.
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Same as the single-workflow version, except xWFID9 must appear in xLstWFID.
        /// </summary>
        static List<Task> MTDL_STID9_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xItemID.Substring(0, 9)== xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Tasks with the given xSTId whose item ID starts with xItemID9, for any workflow.
        /// </summary>
        static List<Task> MTDL_STID9_SI_AllWF(string xPhaseID, string xItemID9, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Tasks with the given xSTId whose nine-character item prefix is listed in xLstItemID9 and
        /// whose workflow equals xWFID.
        /// </summary>
        static List<Task> MTDL_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Both list lookups run only for tasks that already have the given xSTId.
        /// </summary>
        static List<Task> MTDL_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Tasks with the given xSTId and any listed item prefix, for any workflow.
        /// </summary>
        static List<Task> MTDL_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Tasks with the given xSTId and one workflow, for any item.
        /// </summary>
        static List<Task> MTDL_STID9_AllI_SWF(string xPhaseID, string xWFID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Tasks with the given xSTId whose workflow is in xLstWFID, for any item.
        /// </summary>
        static List<Task> MTDL_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Every task of the phase with the given xSTId. The filter is the same as the one in
        /// MTDL_STID9_Phase.
        /// </summary>
        static List<Task> MTDL_STID9_AllI_AllWF(string xPhaseID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Same filter as MTDL_STID9_AllI_AllWF.
        /// </summary>
        static List<Task> MTDL_STID9_Phase(string xPhaseID, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Narrowest query: exact day, xSTId, nine-character item prefix and one workflow must all
        /// match.
        /// </summary>
        static List<Task> MTDL_Day_STID9_SI_SWF(string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                // The cheap string equalities on date and xSTId run before the Substring call. A
                // task with a short xItemID only throws when it already matches both.
                return xx.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Day and xSTId query for one item with the workflow taken from a list.
        /// </summary>
        static List<Task> MTDL_Day_STID9_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Day and xSTId query for one item, any workflow.
        /// </summary>
        static List<Task> MTDL_Day_STID9_SI_AllWF(string xPhaseID, string xItemID9, string xDate, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                return xx.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
        /// <summary>
        /// Day and xSTId query for several items and one workflow.
        /// </summary>
        static List<Task> MTDL_Day_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask xx = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xx == null)
                {
                    xx = new MultiTask(xPhaseID);
                    mLst.Add(xx);
                }
                // Checks run in order: date, xSTId, item-prefix membership, workflow. A failure in
                // any of them returns an empty list for the whole call.
                return xx.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<Task>();
            }
        }
    }
}
