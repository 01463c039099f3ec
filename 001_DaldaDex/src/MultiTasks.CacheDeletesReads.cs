/*
 * Removes and reads CQBClasses.Task entries that are grouped by phase in the shared static mLst
 * list of CQBClasses.MultiTask objects. Every method first looks up the MultiTask whose xPhaseID
 * equals the given phase. If there is none, it creates an empty one and appends it to mLst, so
 * even a read or a delete on an unknown phase leaves a new phase entry behind. The MTDel methods
 * call RemoveAll on that phase's xLstTask with a predicate built from a day or month, a
 * three-character xSTId prefix and optional item and workflow filters; they return true on success
 * and false if any exception is thrown. The MTDL methods return a new list of matching tasks, or
 * an empty list (a new Task for the single lookup) when an exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Removes tasks of the phase whose xItemID is in xLstItemID, whose xWFID9 is in xLstWFID,
        /// whose xDateFrom equals xDate exactly, and whose first three xSTId characters equal the
        /// first three of xSTID3. For example, xSTID3 "ABCDE" removes a task with xSTId "ABCZZ",
        /// because only "ABC" is compared. The Substring calls run inside the predicate for each
        /// task, so when the phase has no tasks, even an xSTID3 shorter than three characters
        /// returns true.
        /// </summary>
        static bool MTDel_Day_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                // Get-or-create step, repeated the same way in every method here: a phase missing
                // from mLst is added before filtering, so its task list is empty and nothing is
                // removed or found.
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                // Item IDs are matched by whole-string equality through Contains, unlike the MTDL
                // readers, which compare only the first nine characters of xItemID.
                m.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                // Any exception ends here and is reported only as false, including
                // ArgumentOutOfRangeException from an xSTId or xSTID3 shorter than three
                // characters on a task that passed the earlier checks.
                return false;
            }
        }

        /// <summary>
        /// Same filter as the previous method but without the workflow condition, so every workflow
        /// of the listed items on xDate with the matching xSTId prefix is removed.
        /// </summary>
        static bool MTDel_Day_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks of any item whose xWFID9 equals the single xWFID, on exactly xDate, with a
        /// matching three-character xSTId prefix.
        /// </summary>
        static bool MTDel_Day_STID3_AllI_SWF(string xPhaseID, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Like the single-workflow variant, but xWFID9 must be one of xLstWFID; an empty xLstWFID
        /// removes nothing, because Contains is false for every task.
        /// </summary>
        static bool MTDel_Day_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Drops every task dated exactly xDate whose xSTId prefix matches, whatever its item or
        /// workflow.
        /// </summary>
        static bool MTDel_Day_STID3_AllI_AllWF(string xPhaseID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same predicate as MTDel_Day_STID3_AllI_AllWF, so both remove the same tasks for
        /// the same arguments.
        /// </summary>
        static bool MTDel_Day_STID3_Phase(string xPhaseID, string xDate, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The month variants compare the first six characters of xDateFrom with the first six of
        /// xMonth instead of requiring an exact day. For example, xMonth "123456" removes tasks
        /// whose xDateFrom starts with "123456", whatever follows. Here both a single xItemID and a
        /// single xWFID9 must match. Because &amp;&amp; short-circuits, only tasks that pass those
        /// two checks have xDateFrom cut. If such a task has fewer than six characters, or xMonth
        /// is that short, the method returns false.
        /// </summary>
        static bool MTDel_Month_STID3_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Needs a single item, a workflow in xLstWFID, the month prefix and the xSTId prefix all
        /// to match.
        /// </summary>
        static bool MTDel_Month_STID3_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Handles a single item across every workflow, removing that item's tasks in the month
        /// that have the matching xSTId prefix.
        /// </summary>
        static bool MTDel_Month_STID3_SI_AllWF(string xPhaseID, string xItemID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes items from xLstItemID by whole-string match, with one workflow xWFID.
        /// </summary>
        static bool MTDel_Month_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes both items and workflows from lists; an empty list on either side removes nothing.
        /// </summary>
        static bool MTDel_Month_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Handles the listed items across all workflows, filtered by month and xSTId prefix.
        /// </summary>
        static bool MTDel_Month_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Handles all items with a single workflow, filtered by month and xSTId prefix.
        /// </summary>
        static bool MTDel_Month_STID3_AllI_SWF(string xPhaseID, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Handles all items with workflows from xLstWFID, filtered by month and xSTId prefix.
        /// </summary>
        static bool MTDel_Month_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Filters on month and xSTId prefix only. Since the date check comes first, every task in
        /// the phase is cut to six xDateFrom characters, so one shorter value anywhere makes the
        /// call return false.
        /// </summary>
        static bool MTDel_Month_STID3_AllI_AllWF(string xPhaseID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same predicate as MTDel_Month_STID3_AllI_AllWF.
        /// </summary>
        static bool MTDel_Month_STID3_Phase(string xPhaseID, string xMonth, string xSTID3)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                m.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns tasks whose first nine xItemID characters equal xItemID9 and whose xWFID9 equals
        /// xWFID. Because of the nine-character cut, xItemID9 must itself be nine characters long
        /// to match anything. Any task with an xItemID shorter than nine makes Substring throw, and
        /// the catch then returns an empty list even if other tasks matched.
        /// </summary>
        static List<CQBClasses.Task> MTDL_SI_SWF(string xPhaseID, string xItemID9, string xWFID)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                // FindAll already builds a new list and ToList copies it again, so adding to or
                // removing from the result does not change xLstTask.
                return m.xLstTask.FindAll(p => p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Uses the nine-character item prefix, with xWFID9 required to be in xLstWFID36.
        /// </summary>
        static List<CQBClasses.Task> MTDL_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID36)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Covers every workflow for one nine-character item prefix; every task in the phase is cut
        /// to nine characters, so one short xItemID empties the result.
        /// </summary>
        static List<CQBClasses.Task> MTDL_SI_AllWF(string xPhaseID, string xItemID9)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Takes nine-character item prefixes from xLstItemId9, with one workflow xWFID3. The item
        /// test runs first, so every task's xItemID must be at least nine characters long, or the
        /// result is empty.
        /// </summary>
        static List<CQBClasses.Task> MTDL_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID3)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID3).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Unlike the other readers, this one skips tasks whose xItemID is under nine characters.
        /// The Length test precedes Substring, and &amp;&amp; short-circuits, so they are passed
        /// over instead of throwing.
        /// </summary>
        static List<CQBClasses.Task> MTDL_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID3)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xItemID.Length >= 9 && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID3.Contains(p.xWFID9)).ToList();
            }
            catch (Exception x)
            {
                // An exception that still occurs is shown in a message box. The caller still
                // receives an empty list, which looks the same as having no matches.
                MessageBox.Show(x.Message);
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Covers every workflow for the listed item prefixes; each task's xItemID is cut to nine
        /// characters, so any shorter one makes the whole call return an empty list.
        /// </summary>
        static List<CQBClasses.Task> MTDL_MI_AllWF(string xPhaseID, List<string> xLstItemId9)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Covers all items with one workflow, comparing xWFID9 by whole-string equality only.
        /// </summary>
        static List<CQBClasses.Task> MTDL_AllI_SWF(string xPhaseID, string xWFID)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Covers all items with workflows from xLstWFID36; an empty xLstWFID36 yields an empty
        /// result.
        /// </summary>
        static List<CQBClasses.Task> MTDL_AllI_MWF(string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Returns a copy of the phase's whole task list, the same result as MTDL_Phase.
        /// </summary>
        static List<CQBClasses.Task> MTDL_AllI_AllWF(string xPhaseID)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Returns the first task whose xID equals xID. List.Find gives the default value of Task
        /// when nothing matches, while an exception yields a newly constructed Task. A non-null
        /// result alone therefore does not show that a match was found.
        /// </summary>
        static CQBClasses.Task MTDL_Single(string xPhaseID, string xID)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.Find(p => p.xID == xID);
            }
            catch
            {
                return new CQBClasses.Task();
            }

        }

        /// <summary>
        /// Keeps tasks whose first xItemID character equals xLinOrNonLin. Because the comparison is
        /// whole-string, xLinOrNonLin must be exactly one character to match anything. A task with
        /// an empty xItemID makes Substring throw, and the call then returns an empty list.
        /// </summary>
        static List<CQBClasses.Task> MTDL_LinOrNonLin(string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }

        /// <summary>
        /// Filters on exact equality of xUserId with xUserID.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Phase_User(string xPhaseID, string xUserID)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xUserId == xUserID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }

        /// <summary>
        /// Returns a copy of every task in the phase, identical in effect to MTDL_AllI_AllWF.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Phase(string xPhaseID)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }

        }

        static List<CQBClasses.Task> MTDL_TimeStamp(string xPhaseID, string xTimeStamp)
        {
            try
            {
                CQBClasses.MultiTask m;
                m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xTimeStamp.Length >= 12 && Convert.ToDouble(p.xTimeStamp.Substring(0, 12)) > Convert.ToDouble(xTimeStamp)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// The day readers add exact equality of xDateFrom to xDate on top of the item and workflow
        /// filters. xDateFrom is checked first, so only tasks on that day have xItemID cut to nine
        /// characters, and short IDs on other days cause no exception.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_SI_SWF(string xPhaseID, string xDate, string xItemID9, string xWFID)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Filters on one day, one nine-character item prefix, and workflows from xLstWFID36.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_SI_MWF(string xPhaseID, string xDate, string xItemID9, List<string> xLstWFID36)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
        /// <summary>
        /// Filters on one day and one nine-character item prefix, across all workflows.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_SI_AllWF(string xPhaseID, string xDate, string xItemID9)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Filters on one day, item prefixes from xLstItemId9, and one workflow xWFID.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_MI_SWF(string xPhaseID, string xDate, List<string> xLstItemId9, string xWFID)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xDateFrom == xDate && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Filters on one day, with item prefixes and workflows both taken from lists; an empty
        /// list on either side gives an empty result.
        /// </summary>
        static List<CQBClasses.Task> MTDL_Day_MI_MWF(string xPhaseID, string xDate, List<string> xLstItemId9, List<string> xLstWFID36)
        {
            try
            {
                CQBClasses.MultiTask m = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (m == null)
                {
                    m = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(m);
                }
                return m.xLstTask.FindAll(p => p.xDateFrom == xDate && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }
    }
}
