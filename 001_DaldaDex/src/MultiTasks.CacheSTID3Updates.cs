/*
 * Replaces parts of a per-phase task cache held in mLst. Each method finds or creates the
 * MultiTask for a phase ID, deletes the cached tasks that match a filter, then appends a task list
 * from the caller. The filters always test xSTId, either by full equality (the STID9 methods) or
 * by the first three characters (the STID3 methods). Depending on the method they also test the
 * item-ID prefix, xWFID9 (as one value or a list), an exact day, or a six-character month prefix.
 * Every method returns true on success and false if anything throws. Removal always runs before
 * appending, so a failed call can leave matching tasks removed with nothing added, and a newly
 * created MultiTask stays in mLst.
 */
using System.Collections.Generic;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Removes cached tasks that pass four tests: the first nine xItemID characters are in
        /// xLstItemId9, xWFID9 is in xLstWFID36, xSTId equals xSTID9 exactly, and xDateFrom shares
        /// its first six characters with xMonth. For example, xMonth "ABCDEF99" matches xDateFrom
        /// "ABCDEFxy". An empty list removes nothing, but xLstTask is still appended.
        /// </summary>
        private static bool MTUL_Month_STID9_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            // Every exception is swallowed and reported only as false, so callers learn nothing
            // about the cause. A short xItemID, xDateFrom or xMonth makes Substring throw. A null
            // xLstTask makes AddRange throw after RemoveAll has already run.
            try
            {
                // Find returns the first match, so if mLst held two MultiTask entries with the
                // same xPhaseID, only the first would be updated.
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                // The new entry is registered before any filtering, so it stays in mLst even when
                // a later step throws and the method returns false.
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                // Incoming tasks are appended as given. They are not checked against the removal
                // filter, so a task outside it is added next to the cached tasks that were kept.
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Same as the method above but without the xWFID9 test. Every xWFID9 value for the listed
        /// item prefixes, in that month and with that exact xSTID9, is replaced.
        /// </summary>
        private static bool MTUL_Month_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemId9, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// No item test here. xWFID9 must equal xWFID3 exactly, together with the exact xSTID9 and
        /// the six-character month prefix.
        /// </summary>
        private static bool MTUL_Month_STID9_AllI_SWF(string xPhaseID, string xWFID3, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Takes a list of xWFID9 values in place of one. An empty xLstWFID3 removes nothing, and
        /// the call then only appends.
        /// </summary>
        private static bool MTUL_Month_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID3, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstWFID3.Contains(p.xWFID9) && p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Filters only on xSTId and month. With xSTID9 "K", every task whose xSTId is exactly "K"
        /// and whose xDateFrom starts with xMonth's first six characters is dropped, whatever its
        /// item or xWFID9.
        /// </summary>
        private static bool MTUL_Month_STID9_AllI_AllWF(string xPhaseID, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Its removal filter is identical to that of MTUL_Month_STID9_AllI_AllWF, so for the same
        /// arguments both replace the same set of tasks.
        /// </summary>
        private static bool MTUL_Month_STID9_Phase(string xPhaseID, string xMonth, List<Task> xLstTask, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xSTId == xSTID9 && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces a single task. Every cached task with xNew's xID whose xSTId starts with the
        /// same three characters as xSTID3 is removed, then xNew is added once. With xSTID3 "ABCD",
        /// a task with the same xID and xSTId "ABCx" is removed.
        /// </summary>
        private static bool MTUL_STID3_Single(string xPhaseID, Task xNew, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                // The && evaluates the xID test first, so only tasks with a matching xID reach the
                // Substring on xSTId.
                xMT.xLstTask.RemoveAll(p => p.xID == xNew.xID && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                xMT.xLstTask.AddRange(new List<Task> { xNew });
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces the tasks of one item prefix and one exact xWFID9 value within the xSTID3
        /// prefix group. The incoming list is first narrowed to this phase.
        /// </summary>
        private static bool MTUL_STID3_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }

                // FindAll builds a new list, so the caller's list is untouched and tasks of other
                // phases are not cached here. Only this method and its Day and Month counterparts
                // narrow the list this way. If xLstTask is null, this line throws before anything
                // is removed.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);

                //xItemIdとxWFIDで初期化するほうがよい
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                xMT.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// One item prefix with a list of xWFID9 values. An empty xLstWFID3 removes nothing, and
        /// xLstTask is still appended.
        /// </summary>
        private static bool MTUL_STID3_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));


                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Drops every task of the item prefix in the xSTID3 group, whatever its xWFID9.
        /// </summary>
        private static bool MTUL_STID3_SI_AllWF(string xPhaseID, string xItemId9, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }

                //xItemIdで初期化すればよい
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                xMT.xLstTask.AddRange(xLstTask);

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Takes a list of item prefixes and a single xWFID9 value, which must equal xWFID36
        /// exactly.
        /// </summary>
        private static bool MTUL_STID3_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Both lists are searched with List.Contains, a linear scan, once per cached task that
        /// reaches that test, so the cost grows with cache size times list length.
        /// </summary>
        private static bool MTUL_STID3_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Replaces all tasks of the listed item prefixes within the xSTID3 group, whatever their
        /// xWFID9.
        /// </summary>
        private static bool MTUL_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemId9, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Every item whose xWFID9 equals xWFID3 and whose xSTId shares the xSTID3 prefix is
        /// replaced.
        /// </summary>
        private static bool MTUL_STID3_AllI_SWF(string xPhaseID, string xWFID3, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// The list form of the method above. An empty xLstWFID36 turns the call into a plain
        /// append.
        /// </summary>
        private static bool MTUL_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID36, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// This is the widest STID3 filter. With xSTID3 "PQR7", every task of the phase whose xSTId
        /// starts with "PQR" is replaced. Any cached xSTId shorter than three characters makes
        /// Substring throw, and the call returns false without appending.
        /// </summary>
        private static bool MTUL_STID3_AllI_AllWF(string xPhaseID, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }



        //日付含め
        private static bool MTUL_Day_STID3_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                // Each Day method adds xDateFrom == xDate. No prefix is taken here, so xDateFrom
                // must equal xDate character for character, including length.
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                // Narrows the incoming list to this phase, as MTUL_STID3_SI_SWF does. A null
                // xLstTask throws here before any removal.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);

                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// One item prefix, a list of xWFID9 values, and an exact day.
        /// </summary>
        private static bool MTUL_Day_STID3_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Removes every xWFID9 for the item prefix on that exact xDateFrom.
        /// </summary>
        private static bool MTUL_Day_STID3_SI_AllWF(string xPhaseID, string xItemId9, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Takes a list of item prefixes with one exact xWFID9 and an exact day.
        /// </summary>
        private static bool MTUL_Day_STID3_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Both the item and xWFID9 tests use lists. If either list is empty, nothing is removed.
        /// </summary>
        private static bool MTUL_Day_STID3_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID36, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Takes a list of item prefixes for one day, whatever their xWFID9.
        /// </summary>
        private static bool MTUL_Day_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemId9, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);

                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// All items with xWFID9 equal to xWFID3 on that day.
        /// </summary>
        private static bool MTUL_Day_STID3_AllI_SWF(string xPhaseID, string xWFID3, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);

                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// The list form of the method above, for one day.
        /// </summary>
        private static bool MTUL_Day_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID36, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstWFID36.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);

                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Clears one xSTID3 prefix group for a single exact xDateFrom across all items and xWFID9
        /// values, then appends.
        /// </summary>
        private static bool MTUL_Day_STID3_AllI_AllWF(string xPhaseID, string xDate, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom == xDate);

                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Month counterpart of MTUL_Day_STID3_SI_SWF. It compares six-character prefixes of
        /// xDateFrom and xMonth, alongside the three-character xSTID3 prefix. With xSTID3 "AB9z"
        /// and xMonth "MNOPQR12", a task with xSTId "AB9" and xDateFrom "MNOPQRst" is removed.
        /// </summary>
        private static bool MTUL_Month_STID3_SI_SWF(string xPhaseID, string xItemId9, string xWFID3, string xMonth, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                // Same phase narrowing of the incoming list. The caller's list is left as it was.
                xLstTask = xLstTask.FindAll(p => p.xPhaseID == xPhaseID);

                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xWFID9 == xWFID3 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        private static bool MTUL_Month_STID3_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID3, string xMonth, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID3.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Removes every xWFID9 value for the item prefix within the month and xSTID3 group.
        /// </summary>
        private static bool MTUL_Month_STID3_SI_AllWF(string xPhaseID, string xItemId9, string xMonth, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemId9 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Takes a list of item prefixes with one exact xWFID9, within the month and the xSTID3
        /// prefix group.
        /// </summary>
        private static bool MTUL_Month_STID3_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID36, string xMonth, List<Task> xLstTask, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask xMT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (xMT == null) { xMT = new CQBClasses.MultiTask(xPhaseID); mLst.Add(xMT); }
                xMT.xLstTask.RemoveAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID36 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                xMT.xLstTask.AddRange(xLstTask);
                return true;
            }
            catch { return false; }
        }
    }
}
