/*
 * Answers in-memory task queries for one phase at a time. Each method finds the MultiTask in the
 * shared mLst whose xPhaseID matches, adds a new one when none exists, and filters that entry's
 * xLstTask with FindAll. The methods differ only in their predicates, which combine four kinds of
 * condition. The date condition is an exact day match on xDateFrom, a six-character month prefix,
 * or none. The xSTId condition is either a full match or a three-character prefix. The item and
 * workflow conditions each test one value, membership in a list, or nothing. Every method catches
 * any exception raised during the search and returns an empty list in its place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

using CQBClasses;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region Private
        /// <summary>
        /// Returns the tasks dated exactly xDate whose xSTId equals xSTID9 in full, whose first
        /// nine xItemID characters appear in xLstItemID9, and whose xWFID9 appears in xLstWFID. An
        /// empty list for either list argument therefore yields no tasks.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xDate, string xSTID9)
        {
            try
            {
                // Find returns the first entry with this phase, so if mLst ever held two entries
                // for one phase, the later one would never be searched here or in any method
                // below.
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    // A missing phase is created and added rather than reported, so even a query
                    // registers the phase in mLst. A later call for the same phase finds this
                    // entry instead of creating another.
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                // The && chain runs left to right, so Substring(0, 9) only runs for tasks that
                // already match the date and xSTId. Such a task with an xItemID shorter than nine
                // characters throws ArgumentOutOfRangeException. FindAll already builds a new
                // list, so changing the result never changes xLstTask.
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                // One failing task aborts the whole search. The caller gets an empty list, not the
                // matches found before the exception, and cannot tell it apart from a genuine
                // empty result.
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Same as the day query above but without a workflow condition: date, full xSTId and
        /// item-prefix membership in xLstItemID9 only.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Single workflow and all items. xWFID is compared with xWFID9 exactly, and no item
        /// condition is applied, so no Substring runs and a short xItemID cannot trigger the empty
        /// fallback.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_STID9_AllI_SWF(string xPhaseID, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Like the single-workflow variant, but xWFID9 must be one of xLstWFID. A null xLstWFID
        /// only throws once some task passes the date and xSTId checks, and that is then turned
        /// into an empty result.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Only day and full xSTId are tested, so every task of the phase on that day carrying that
        /// xSTId is returned, whatever its item or workflow.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_STID9_AllI_AllWF(string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Its predicate is the same as that of MTDL_Day_STID9_AllI_AllWF, so both return the same
        /// tasks for the same arguments.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_STID9_Phase(string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Month queries compare xDateFrom.Substring(0, 6) with xMonth, so xMonth must be exactly
        /// six characters to match anything. With xMonth "ABCDEF", a task whose xDateFrom is
        /// "ABCDEF12" matches and one with "ABCDEG12" does not.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_SI_SWF(string xPhaseID, string xItemID9, string xWFID3, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                // The month test comes first and takes Substring(0, 6) of every task in the phase.
                // A single task whose xDateFrom is shorter than six characters therefore makes
                // every month query for this phase return an empty list.
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID3).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Single item prefix with a workflow list. xItemID9 is compared with exactly nine
        /// characters of xItemID, so an xItemID9 of any other length never matches and the result
        /// is empty without an exception.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                // The item and workflow conditions only run for tasks already in the month with
                // the right xSTId, so a short xItemID elsewhere in the phase is never examined.
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Drops the workflow condition: month prefix, full xSTId and the nine-character item
        /// prefix must all match.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_SI_AllWF(string xPhaseID, string xItemID9, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// The item prefix must be in xLstItemID9 and xWFID9 must equal xWFID. List.Contains and ==
        /// both use ordinal string equality, so case differences prevent a match.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Both lists must contain the task's values. Duplicates in either list change nothing,
        /// since Contains only asks whether a value is present.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Month, full xSTId and item-prefix membership. Any workflow is accepted.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// All items, one workflow. The parameter named xWFID3 is still compared with the whole
        /// xWFID9 value, not with a three-character prefix.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_AllI_SWF(string xPhaseID, string xWFID3, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && p.xWFID9 == xWFID3).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// All items, with xWFID9 required to be in xLstWFID. An empty xLstWFID returns no tasks
        /// rather than all of them.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Only the month prefix and the full xSTId are tested.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_AllI_AllWF(string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Same predicate as MTDL_Month_STID9_AllI_AllWF, so the two return identical results for
        /// identical arguments.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Month_STID9_Phase(string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom.Substring(0, 6) == xMonth && p.xSTId == xSTID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// SINGLE ID, 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xID"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_Single(string xPhaseID, string xID, string xSTID3)
        {
            // Has no date condition and matches the task's xID exactly rather than an item prefix.
            // Only the first three characters of xSTId and xSTID3 are compared, so with xSTID3
            // "ABC99" any task whose xSTId begins with "ABC" matches.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                // xSTId.Substring(0, 3) runs first for every task in the phase, so one task with
                // fewer than three xSTId characters empties this and every other undated
                // three-character query. An xSTID3 shorter than three characters does the same
                // whenever the phase has any task.
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xID == xID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// SINGLE ID,SINGLE WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xWFID"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_SI_SWF(string xPhaseID, string xItemID9, string xWFID, string xSTID3)
        {
            // Adds a nine-character item prefix and an exact workflow match to the three-character
            // xSTId prefix. No date is checked, so tasks from every date are returned.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                // The item Substring only runs for tasks whose xSTId prefix matches, so a short
                // xItemID matters only among those tasks.
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// SINGLE ID,MULTI WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xLstWFID"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xSTID3)
        {
            // Same as the single-workflow variant, but xWFID9 must appear in xLstWFID.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// SINGLE ID,ALL WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_SI_AllWF(string xPhaseID, string xItemID9, string xSTID3)
        {
            // Three-character xSTId prefix and nine-character item prefix. Any workflow and any
            // date are accepted.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// MULTI ID,SINGLE WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemID9"></param>
        /// <param name="xWFID"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xSTID3)
        {
            // Item prefix must be in xLstItemID9 and xWFID9 must equal xWFID, across all dates.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// MULTI ID,MULTI WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemID9"></param>
        /// <param name="xLstWFID"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID9, List<string> xLstWFID, string xSTID3)
        {
            // Both item prefix and workflow must appear in their lists. If either list is empty,
            // no task qualifies.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// MULTI ID,ALL WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemID9"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID9, string xSTID3)
        {
            // Item-prefix membership under the three-character xSTId prefix, with no workflow or
            // date condition.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// ALL ID,SINGLE WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xWFID"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_AllI_SWF(string xPhaseID, string xWFID, string xSTID3)
        {
            // Every task whose xSTId prefix matches and whose xWFID9 equals xWFID. No item
            // Substring runs, so xItemID length is irrelevant here.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// ALL ID,MULTI WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstWFID"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xSTID3)
        {
            // Every task whose xSTId prefix matches and whose xWFID9 is in xLstWFID.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// ALL ID,ALL WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_STID3_AllI_AllWF(string xPhaseID, string xSTID3)
        {
            // The broadest three-character query: every task in the phase whose first three xSTId
            // characters match those of xSTID3.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        ///  SINGLE ID DAYLY,SINGLE WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xWFID"></param>
        /// <param name="xDate"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_Day_STID3_SI_SWF(string xPhaseID, string xItemID9, string xWFID, string xDate, string xSTID3)
        {
            // Dated three-character queries test xDateFrom == xDate first. The Substring calls
            // therefore only run for tasks on that day, and a short xSTId on another day does not
            // empty the result.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                // For a task on the day, the xSTId prefix, the nine-character item prefix and the
                // exact workflow must all match. An xSTID3 shorter than three characters throws on
                // the first task dated xDate.
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// SINGLE ID DAYLY,MULTI WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xLstWFID"></param>
        /// <param name="xDate"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_Day_STID3_SI_MWF(string xPhaseID, string xItemID9, List<string> xLstWFID, string xDate, string xSTID3)
        {
            // Same day and prefix conditions as above, with xWFID9 required to be in xLstWFID.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// SINGLE ID DAYLY,ALL WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xItemID9"></param>
        /// <param name="xDate"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_Day_STID3_SI_AllWF(string xPhaseID, string xItemID9, string xDate, string xSTID3)
        {
            // Day, xSTId prefix and item prefix only. Any workflow is accepted.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        ///  MULTI ID DAYLY,SINGLE WF 3 STUID
        /// </summary>
        /// <param name="xPhaseID"></param>
        /// <param name="xLstItemID9"></param>
        /// <param name="xWFID"></param>
        /// <param name="xDate"></param>
        /// <param name="xSTID3"></param>
        /// <returns></returns>
        static List<CQBClasses.Task> MTDL_Day_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID9, string xWFID, string xDate, string xSTID3)
        {
            // Day and xSTId prefix, with item-prefix membership in xLstItemID9 and an exact
            // workflow match.
            try
            {
                MultiTask mMultiTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mMultiTask == null)
                {
                    mMultiTask = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mMultiTask);
                }
                // A null xLstItemID9 only throws when some task on the day passes the xSTId prefix
                // test. The exception is then swallowed below and returned as an empty list.
                return mMultiTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && xLstItemID9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        #endregion Private
    }
}
