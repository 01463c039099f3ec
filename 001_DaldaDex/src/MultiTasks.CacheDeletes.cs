/*
 * Removes cached tasks from the shared static list mLst, which holds CQBClasses.MultiTask entries
 * keyed by xPhaseID, each with its own xLstTask list. Most methods look up the phase entry, add a
 * newly constructed one if the lookup misses, then call List.RemoveAll on its tasks with a
 * predicate built from item IDs, xWFID9 values, xDateFrom, xID or xSTId. The regions differ only
 * in the extra filter: none, an exact xDateFrom match, a six-character month prefix, or an xSTId
 * match. Every method catches all exceptions and returns false, so true means only that nothing
 * threw, not that any task was removed. Because a missed lookup inserts an entry, a delete for an
 * unknown phase grows mLst by one entry.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region MasterTask
        /// <summary>
        /// Removes tasks whose xItemID equals xItemID exactly and whose xWFID9 is in xLstWFID. An
        /// empty xLstWFID matches nothing. A null xLstWFID throws only when some task already
        /// matches the item ID, because &amp;&amp; skips the Contains call otherwise; the call then
        /// returns false.
        /// </summary>
        private static bool MTDel_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                // Creating the entry on a miss keeps tmpMT non-null for the RemoveAll below, so
                // the removal step never needs its own null check.
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                // RemoveAll tests the predicate once per task and returns how many it removed;
                // that count is discarded here and in every method below.
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9));
                return true;
            }
            catch
            {
                // Any exception from the lookup, the constructor or the predicate ends here and is
                // neither logged nor rethrown.
                return false;
            }

        }
        /// <summary>
        /// Matches only the first nine characters of each task's xItemID, whatever its xWFID9, so
        /// one call removes every task sharing that prefix. Example: xItemID9 "ABCDEFGHI" removes
        /// tasks with item IDs "ABCDEFGHI" and "ABCDEFGHI01".
        /// </summary>
        private static bool MTDel_SI_AllWF(string xPhaseID, string xItemID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                // Substring(0, 9) throws for any task whose xItemID is null or shorter than nine
                // characters, which sends the call to the catch and returns false. An argument
                // that is not exactly nine characters long can never equal the substring, so it
                // removes nothing.
                tmpMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks whose whole xItemID is one of xLstItemID and whose xWFID9 equals xWFID.
        /// Contains is a linear scan, so the work grows with task count times list length.
        /// </summary>
        private static bool MTDel_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }

                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A task goes only when its xItemID is in xLstItemID and its xWFID9 is in xLstWFID3, so
        /// every existing pair from the two lists' cross product is removed. Example: items {A, B}
        /// and values {X, Y} remove A/X, A/Y, B/X and B/Y but keep C/X and A/Z.
        /// </summary>
        private static bool MTDel_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID3)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID3.Contains(p.xWFID9));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Ignores xWFID9 and removes every task whose whole xItemID is listed. Unlike
        /// MTDel_SI_AllWF, it compares full IDs, not nine-character prefixes, so it takes no
        /// substring and short IDs cannot throw.
        /// </summary>
        private static bool MTDel_MI_AllWF(string xPhaseID, List<string> xLstItemID)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Ignores item IDs and removes every task in the phase whose xWFID9 equals xWFID by exact
        /// ordinal comparison; a null xWFID matches only tasks whose xWFID9 is also null.
        /// </summary>
        private static bool MTDel_AllI_SWF(string xPhaseID, string xWFID)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes every task in the phase whose xWFID9 appears in xLstWFID3. Contains runs once
        /// per task, so a null list throws, and the call returns false, only when the phase holds
        /// at least one task.
        /// </summary>
        private static bool MTDel_AllI_MWF(string xPhaseID, List<string> xLstWFID3)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstWFID3.Contains(p.xWFID9));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Ensures an entry for xPhaseID exists in mLst and returns true; the task list is not
        /// touched. Compare MTDel_Phase, which removes the phase's entry from mLst.
        /// </summary>
        private static bool MTDel_AllI_AllWF(string xPhaseID)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The string "0" drops the whole phase entry from mLst, tasks included. Any other value is
        /// used as a one-character prefix of xItemID. Example: "1" removes item IDs starting with
        /// "1" and keeps those starting with "2". A value of two or more characters can never equal
        /// a one-character substring, so it removes nothing.
        /// </summary>
        private static bool MTDel_LinOrNonLin(string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                // This branch creates no entry for a missing phase, unlike the other branch, and
                // RemoveAll drops every entry with this phase ID if mLst holds more than one.
                if (xLinOrNonLin == "0")
                {
                    mLst.RemoveAll(p => p.xPhaseID == xPhaseID);
                    return true;
                }
                else
                {
                    CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                    if (tmpMT is null)
                    {
                        tmpMT = new CQBClasses.MultiTask(xPhaseID);
                        mLst.Add(tmpMT);

                    }
                    // A task whose xItemID is empty or null throws at Substring(0, 1), and the
                    // method returns false.
                    tmpMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin);
                    return true;
                }

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes every entry in mLst with this phase ID, together with its task list. Nothing is
        /// looked up or inserted, so a phase that is not present leaves mLst unchanged and still
        /// returns true.
        /// </summary>
        private static bool MTDel_Phase(string xPhaseID)
        {
            try
            {
                mLst.RemoveAll(p => p.xPhaseID == xPhaseID);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Splits mLst by the first three characters of each phase ID. "Plan" removes phases
        /// starting with "101"; any other value, null included, removes all phases that do not. The
        /// branches are complements, so if no phase ID is shorter than three characters, one call
        /// with "Plan" and one with any other value together empty mLst.
        /// </summary>
        private static bool MTDelAll(string xPlanOrDPR)
        {
            try
            {
                if (xPlanOrDPR == "Plan")
                {
                    // The comparison is exact and case-sensitive, so "plan" takes the else branch.
                    mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) == "101");
                }
                else
                {
                    // A phase ID shorter than three characters throws ArgumentOutOfRangeException
                    // in either branch; it is caught and reported as false.
                    mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) != "101");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
        #region Day Task
        /// <summary>
        /// Day variants add an exact ordinal match on xDateFrom to the filters of the matching
        /// methods above, so xDate must use the same text form the tasks store; a differently
        /// formatted string for the same day matches nothing.
        /// </summary>
        private static bool MTDel_Day_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                // All three conditions must hold. A null xDate matches only tasks whose xDateFrom
                // is also null, because string == treats two nulls as equal.
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes the tasks of one whole item ID on xDate whose xWFID9 is in xLstWFID; an empty
        /// xLstWFID removes nothing.
        /// </summary>
        private static bool MTDel_Day_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes one item's tasks on one date regardless of xWFID9. Unlike MTDel_SI_AllWF, it
        /// matches the whole item ID, not a nine-character prefix, so xItemID must be the full ID.
        /// </summary>
        private static bool MTDel_Day_SI_AllWF(string xPhaseID, string xItemID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes tasks dated exactly xDate whose whole xItemID is in xLstItemID and whose xWFID9
        /// equals xWFID.
        /// </summary>
        private static bool MTDel_Day_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }

                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Each listed item paired with each listed xWFID9 value is removed only for tasks dated
        /// exactly xDate; tasks of the same pairs on other dates stay.
        /// </summary>
        private static bool MTDel_Day_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }

                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes every task of the listed items on xDate, whatever its xWFID9; items not listed
        /// keep their tasks on that date.
        /// </summary>
        private static bool MTDel_Day_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes, across all items in the phase, the tasks with this xWFID9 on this date. The
        /// predicate takes no substring, so short IDs or dates cannot make it throw.
        /// </summary>
        private static bool MTDel_Day_AllI_SWF(string xPhaseID, string xWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }

                tmpMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks on xDate whose xWFID9 is in xLstWFID. As with the other list filters, a
        /// null list throws only if the phase holds at least one task.
        /// </summary>
        private static bool MTDel_Day_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }

                tmpMT.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Like MTDel_AllI_AllWF, it only ensures that a phase entry exists; xDate is not read.
        /// MTDel_Day_Phase removes all of a phase's tasks on one date.
        /// </summary>
        private static bool MTDel_Day_AllI_AllWF(string xPhaseID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Unlike MTDel_LinOrNonLin, it has no "0" case. "0" is just another one-character prefix
        /// here and removes tasks on xDate whose item ID starts with '0'.
        /// </summary>
        private static bool MTDel_Day_LinOrNonLin(string xPhaseID, string xDate, string xLinOrNonLin)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                // The prefix is tested before the date, so an empty or null xItemID throws even
                // for a task on another date, and the call returns false.
                tmpMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes every task in the phase dated exactly xDate, whatever its item or xWFID9, and
        /// keeps the entry itself in mLst.
        /// </summary>
        private static bool MTDel_Day_Phase(string xPhaseID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region MonthTask
        /// <summary>
        /// Month variants compare the first six characters of each task's xDateFrom with the first
        /// six of xMonth, so any later characters in either string are ignored. Example: xDateFrom
        /// "12345607" and xMonth "12345601" share "123456" and match; "12345707" does not.
        /// </summary>
        private static bool MTDel_Month_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                // The month prefix is tested last, so a short xMonth or xDateFrom throws only for
                // a task that already passed the item and xWFID9 tests. If no task does, a short
                // xMonth is never examined and the call returns true.
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes tasks of one whole item ID whose xWFID9 is in xLstWFID and whose xDateFrom
        /// shares xMonth's six-character prefix.
        /// </summary>
        private static bool MTDel_Month_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes one item's tasks in the month, whatever their xWFID9; the whole item ID is
        /// compared, not a nine-character prefix.
        /// </summary>
        private static bool MTDel_Month_SI_AllWF(string xPhaseID, string xItemID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes tasks in the month whose whole xItemID is in xLstItemID and whose xWFID9 equals
        /// xWFID.
        /// </summary>
        private static bool MTDel_Month_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Every listed item and value pair is removed, but only for tasks whose xDateFrom falls in
        /// xMonth's six-character prefix.
        /// </summary>
        private static bool MTDel_Month_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }

                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes all tasks of the listed items in the month. The month test runs only for tasks
        /// whose item ID is listed, so that is where short dates can throw.
        /// </summary>
        private static bool MTDel_Month_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks with this xWFID9 in the month across all items in the phase.
        /// </summary>
        private static bool MTDel_Month_AllI_SWF(string xPhaseID, string xWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks in the month whose xWFID9 is in xLstWFID; an empty list removes nothing
        /// and never reaches the month test.
        /// </summary>
        private static bool MTDel_Month_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// xMonth is not read; as with MTDel_AllI_AllWF, the call only ensures that a phase entry
        /// exists and returns true.
        /// </summary>
        private static bool MTDel_Month_AllI_AllWF(string xPhaseID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both substring tests must succeed. An empty or null xItemID throws at the prefix test;
        /// when the prefix matches, an xDateFrom or xMonth under six characters throws at the month
        /// test. Either case returns false.
        /// </summary>
        private static bool MTDel_Month_LinOrNonLin(string xPhaseID, string xMonth, string xLinOrNonLin)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The month test is the only condition, so every task in the phase evaluates it. Any task
        /// with an xDateFrom under six characters, or an xMonth under six characters while the
        /// phase has tasks, makes the call return false.
        /// </summary>
        private static bool MTDel_Month_Phase(string xPhaseID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region STID9
        /// <summary>
        /// STID9 variants also require xSTId to equal xSTID9. This one selects tasks by xID instead
        /// of item ID and removes those whose xID equals xID and whose xSTId equals xSTID9.
        /// </summary>
        private static bool MTDel_STID9_Single(string xPhaseID, string xID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xID == xID && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes tasks whose xID is in xLstID and whose xSTId equals xSTID9; an empty xLstID
        /// removes nothing.
        /// </summary>
        private static bool MTDel_STID9_LstID(string xPhaseID, List<string> xLstID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstID.Contains(p.xID) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes tasks of one whole item ID whose xWFID9 equals xWFID and whose xSTId equals
        /// xSTID9; all three tests are exact ordinal comparisons.
        /// </summary>
        private static bool MTDel_STID9_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Same as MTDel_SI_MWF, further limited to tasks whose xSTId equals xSTID9.
        /// </summary>
        private static bool MTDel_STID9_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Like MTDel_SI_AllWF, it matches the first nine characters of xItemID, so item IDs under
        /// nine characters throw and return false. The xSTId test follows the prefix test and is
        /// skipped for tasks whose prefix differs.
        /// </summary>
        private static bool MTDel_STID9_SI_AllWF(string xPhaseID, string xItemID9, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemID9 && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes tasks whose whole xItemID is listed, whose xWFID9 equals xWFID and whose xSTId
        /// equals xSTID9.
        /// </summary>
        private static bool MTDel_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Covers every pair from the item and value lists, limited to tasks with xSTId equal to
        /// xSTID9; matching pairs with any other xSTId stay.
        /// </summary>
        private static bool MTDel_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes all tasks of the listed items that carry xSTID9 in xSTId, whatever their xWFID9.
        /// </summary>
        private static bool MTDel_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes, across all items in the phase, tasks whose xWFID9 equals xWFID and whose xSTId
        /// equals xSTID9.
        /// </summary>
        private static bool MTDel_STID9_AllI_SWF(string xPhaseID, string xWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xSTId == xSTID9);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks whose xWFID9 is in xLstWFID and whose xSTId equals xSTID9; a null list
        /// throws only when the phase holds at least one task.
        /// </summary>
        private static bool MTDel_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask tmpMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tmpMT is null)
                {
                    tmpMT = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(tmpMT);

                }
                tmpMT.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xSTId == xSTID9);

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
