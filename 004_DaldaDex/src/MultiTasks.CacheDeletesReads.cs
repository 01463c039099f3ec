/*
 * Keeps a cache of task records grouped by phase in the shared static collection mLst. It provides
 * private helpers that delete or read tasks in one phase's xLstTask, filtered by exact date or
 * six-character month, a three-character xSTId prefix, item ID and workflow ID. Every helper first
 * looks for the MultiTask whose xPhaseID matches; if there is none, it creates an empty one and
 * adds it to mLst, so even a read leaves a phase entry behind. Deletes change the cached list in
 * place and return true, or false if any exception is thrown. Reads return fresh lists, and an
 * exception gives an empty list.
 */
using CQBClasses;
using Kaving;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
#pragma warning disable IDE1006
#pragma warning disable IDE0007
#pragma warning disable IDE0059
namespace DaldaDex
{
    public partial class MultiTasks
    {
        /// <summary>
        /// Removes every task in the phase whose xWFID9 equals xWFID, whose xDateFrom equals xDate
        /// exactly, and whose xSTId has the same first three characters as xSTID3. There is no item
        /// filter. For example, xSTID3 "AB1XYZ" matches tasks with xSTId "AB1" or "AB1QQ".
        /// </summary>
        private static bool MTDel_Day_STID3_AllI_SWF(string xPhaseID, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                // A new entry is added only after Find fails, so these helpers never register a
                // second MultiTask for the same xPhaseID. If mLst already holds duplicates, only
                // the first one is used.
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                // String == is ordinal and case-sensitive. Because && short-circuits, Substring
                // runs only on tasks that already match the workflow and date, so a short or null
                // xSTId on an unrelated task is harmless.
                tMulTask.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0,3));
                return true;
            }
            catch
            {

                // An exception ends the call with false, for example when a matching task's xSTId
                // or the xSTID3 argument is shorter than three characters.
                return false;
            }
        }
        /// <summary>
        /// Works like the single-workflow delete, but the task's xWFID9 only has to appear in
        /// xLstWFID. An empty list removes nothing. A null list throws on the first task examined,
        /// yet still returns true when the phase holds no tasks, because then the predicate never
        /// runs.
        /// </summary>
        private static bool MTDel_Day_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                // Contains runs first for each task, so the list lookup costs one scan of xLstWFID
                // per cached task.
                tMulTask.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0,3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Drops the workflow filter and removes every task with the given exact date and
        /// three-character xSTId prefix.
        /// </summary>
        private static bool MTDel_Day_STID3_AllI_AllWF(string xPhaseID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                // Here the date test is the only guard before Substring, so a task on xDate whose
                // xSTId is shorter than three characters makes the whole call return false.
                tMulTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0,3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Uses the same predicate as MTDel_Day_STID3_AllI_AllWF, so both remove exactly the same
        /// tasks.
        /// </summary>
        private static bool MTDel_Day_STID3_Phase(string xPhaseID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                tMulTask.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0,3));
                return true;
            }
            catch
            {

                return false;
            }
        }


        /// <summary>
        /// Removes tasks whose xItemID equals xItemID in full and whose xWFID9 equals xWFID. The
        /// month test compares the first six characters of xDateFrom with the first six of xMonth:
        /// xDateFrom "12345678" and xMonth "123456" match. The three-character xSTId prefix must
        /// also match.
        /// </summary>
        private static bool MTDel_Month_STID3_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                // Because the item and workflow tests come first, Substring(0, 6) is taken only on
                // tasks that already match them. A matching task with a five-character xDateFrom
                // throws, and the method returns false.
                tMulTask.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom.Substring(0,6) == xMonth.Substring(0,6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Same as the single-workflow month delete, but xWFID9 may be any entry of xLstWFID. An
        /// empty list removes nothing.
        /// </summary>
        private static bool MTDel_Month_STID3_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                tMulTask.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Month delete for one full item ID across all workflows.
        /// </summary>
        private static bool MTDel_Month_STID3_SI_AllWF(string xPhaseID, string xItemID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                // A six-character xMonth is compared whole; a longer one is cut to its first six
                // characters before comparing.
                tMulTask.xLstTask.RemoveAll(p => p.xItemID == xItemID &&  p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Accepts any task whose full xItemID is contained in xLstItemID and whose xWFID9 equals
        /// xWFID, within the given month and xSTId prefix.
        /// </summary>
        private static bool MTDel_Month_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                tMulTask.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) &&  p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Requires both the item ID and the workflow ID to appear in their respective lists. If
        /// either list is empty, nothing is removed.
        /// </summary>
        private static bool MTDel_Month_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                tMulTask.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Item list with no workflow filter: removes matching-month, matching-prefix tasks for any
        /// listed item.
        /// </summary>
        private static bool MTDel_Month_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                tMulTask.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) &&  p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// No item filter: removes tasks of one workflow in the month with the given xSTId prefix.
        /// </summary>
        private static bool MTDel_Month_STID3_AllI_SWF(string xPhaseID, string xWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                tMulTask.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// No item filter, workflow taken from a list.
        /// </summary>
        private static bool MTDel_Month_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                // Tasks whose xWFID9 is not in the list are skipped before any Substring, so their
                // date and status strings are never inspected.
                tMulTask.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Removes every task in the month with the given xSTId prefix, whatever its item or
        /// workflow.
        /// </summary>
        private static bool MTDel_Month_STID3_AllI_AllWF(string xPhaseID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                // The month substring is the first test, so every task in the phase is cut to six
                // characters. A single cached task with a shorter or null xDateFrom makes the call
                // return false.
                tMulTask.xLstTask.RemoveAll(p =>  p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6)  && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Same predicate as MTDel_Month_STID3_AllI_AllWF, so both remove the same tasks.
        /// </summary>
        private static bool MTDel_Month_STID3_Phase(string xPhaseID, string xMonth, string xSTID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                tMulTask.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));
                return true;
            }
            catch
            {

                return false;
            }
        }


        /// <summary>
        /// Returns tasks whose first nine xItemID characters equal xItemID9 and whose xWFID9 equals
        /// xWFID. The prefix is taken before the workflow test, so any task with an xItemID under
        /// nine characters throws. The caller then gets an empty list, which looks the same as
        /// having no matches.
        /// </summary>
        private static List<Task> MTDL_SI_SWF(string xPhaseID, string xItemID9, string xWFID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                // FindAll already builds a new list and ToList copies it again. Adding to or
                // removing from the result never changes the cache.
                return tMulTask.xLstTask.FindAll(p => p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Nine-character item prefix as above, with the workflow ID looked up in xLstWFID36.
        /// </summary>
        private static List<Task> MTDL_SI_MWF(string xPhaseID, string xItemId9, List<string> xLstWFID36)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xItemID.Substring(0, 9) == xItemId9 && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Every task of the item prefix, across all workflows.
        /// </summary>
        private static List<Task> MTDL_SI_AllWF(string xPhaseID, string xItemID9)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// The item prefix must appear in xLstItemId9, so list entries longer or shorter than nine
        /// characters can never match. The workflow must equal xWFID3.
        /// </summary>
        private static List<Task> MTDL_MI_SWF(string xPhaseID, List<string> xLstItemId9, string xWFID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID3).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Same filter as the other item-list readers, but with guards.
        /// </summary>
        private static List<Task> MTDL_MI_MWF(string xPhaseID, List<string> xLstItemId9, List<string> xLstWFID3)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                // Checking Length >= 9 first means short item IDs are skipped instead of failing
                // the whole read, unlike the sibling readers.
                return tMulTask.xLstTask.FindAll(p => p.xItemID.Length >= 9 && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID3.Contains(p.xWFID9)).ToList();
            }
            catch(Exception e)
            {
                // On failure the message is shown to the user, and MessageBox.Show blocks until it
                // is dismissed, before the empty list is returned.
                MessageBox.Show(e.Message);
                return new List<Task>();
            }
        }
        /// <summary>
        /// Tasks of any listed item prefix, across all workflows. An empty list returns no tasks.
        /// </summary>
        private static List<Task> MTDL_MI_AllWF(string xPhaseID, List<string> xLstItemId9)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => xLstItemId9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Tasks of one workflow, with no item test, so no Substring can fail here.
        /// </summary>
        private static List<Task> MTDL_AllI_SWF(string xPhaseID, string xWFID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xWFID9 == xWFID).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Tasks whose workflow appears in xLstWFID36. A null list throws once the phase has tasks,
        /// which gives an empty result.
        /// </summary>
        private static List<Task> MTDL_AllI_MWF(string xPhaseID, List<string> xLstWFID36)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Returns a copy of the whole phase list.
        /// </summary>
        private static List<Task> MTDL_AllI_AllWF(string xPhaseID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                // Copying keeps callers from changing the cached list. MTDL_Phase returns the same
                // result.
                return tMulTask.xLstTask.ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }

        /// <summary>
        /// Returns the first task whose xID equals xID, or the default value from List.Find when
        /// none matches.
        /// </summary>
        private static Task MTDL_Single(string xPhaseID, string xID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.Find(p => p.xID == xID);
            }
            catch
            {

                // Only an exception produces a newly constructed Task, so a failed lookup is
                // reported differently from a task that was not found.
                return new Task();
            }
        }
        /// <summary>
        /// Returns tasks whose xItemID starts with the single character given. An xLinOrNonLin of
        /// two or more characters never matches, and an empty or null xItemID makes the whole read
        /// return an empty list.
        /// </summary>
        private static List<Task> MTDL_LinOrNonLin(string xPhaseID, string xLinOrNonLin)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                return tMulTask.xLstTask.FindAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Returns every task in the phase whose xUserId equals xUserID exactly.
        /// </summary>
        private static List<Task> MTDL_Phase_User(string xPhaseID, string xUserID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                return tMulTask.xLstTask.FindAll(p => p.xUserId == xUserID).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Returns a copy of all tasks in the phase, with no filter.
        /// </summary>
        private static List<Task> MTDL_Phase(string xPhaseID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Returns tasks whose timestamp is strictly later than xTimeStamp, compared as numbers
        /// rather than as strings.
        /// </summary>
        private static List<Task> MTDL_TimeStamp(string xPhaseID, string xTimeStamp)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                return tMulTask.xLstTask.FindAll(p => p.xTimeStamp.Length >= 12 && Convert.ToDouble(p.xTimeStamp.Substring(0, 12)) > Convert.ToDouble(xTimeStamp)).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }


        /// <summary>
        /// Returns tasks on the exact date xDate, with the nine-character item prefix and workflow
        /// xWFID.
        /// </summary>
        private static List<Task> MTDL_Day_SI_SWF(string xPhaseID, string xDate, string xItemID9, string xWFID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }

                // The date test runs first, so the item prefix is taken only for tasks on that
                // date. Short item IDs on other dates do not fail the read.
                return tMulTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9 && p.xWFID9 == xWFID).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Exact date and item prefix, with the workflow taken from xLstWFID36.
        /// </summary>
        private static List<Task> MTDL_Day_SI_MWF(string xPhaseID, string xDate, string xItemID9, List<string> xLstWFID36)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9 && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Exact date and item prefix, across all workflows.
        /// </summary>
        private static List<Task> MTDL_Day_SI_AllWF(string xPhaseID, string xDate, string xItemID9)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xItemID.Substring(0, 9) == xItemID9).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Exact date, with the item prefix looked up in xLstItemId9 and a single workflow.
        /// </summary>
        private static List<Task> MTDL_Day_MI_SWF(string xPhaseID, string xDate, List<string> xLstItemId9, string xWFID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xDateFrom == xDate && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && p.xWFID9 == xWFID).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Exact date, with both the item prefix and the workflow taken from lists. An empty list
        /// on either side returns no tasks.
        /// </summary>
        private static List<Task> MTDL_Day_MI_MWF(string xPhaseID, string xDate, List<string> xLstItemId9, List<string> xLstWFID36)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xDateFrom == xDate && xLstItemId9.Contains(p.xItemID.Substring(0, 9)) && xLstWFID36.Contains(p.xWFID9)).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Exact date and listed item prefixes, with no workflow filter.
        /// </summary>
        private static List<Task> MTDL_Day_MI_AllWF(string xPhaseID, string xDate, List<string> xLstItemId9)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xDateFrom == xDate && xLstItemId9.Contains(p.xItemID.Substring(0, 9))).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }
        /// <summary>
        /// Exact date and single workflow, with no item test, so no Substring can throw.
        /// </summary>
        private static List<Task> MTDL_Day_AllI_SWF(string xPhaseID, string xDate, string xWFID)
        {
            try
            {
                MultiTask tMulTask = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (tMulTask == null)
                {
                    tMulTask = new MultiTask(xPhaseID);
                    mLst.Add(tMulTask);
                }
                return tMulTask.xLstTask.FindAll(p => p.xDateFrom == xDate && p.xWFID9 == xWFID).ToList();
            }
            catch
            {

                return new List<Task>();
            }
        }

    }
}
