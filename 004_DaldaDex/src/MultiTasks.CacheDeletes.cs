/*
 * Removes tasks from the static list mLst, which groups task records into MultiTask entries by
 * phase ID. Most methods look up the entry whose xPhaseID matches, create and add an empty one if
 * none exists, then call RemoveAll on its xLstTask with a filter. The filters combine item ID,
 * workflow ID (xWFID9), start date (xDateFrom), month prefix or xSTId. A few methods instead
 * remove whole phase entries from mLst. Each method swallows any exception and reports it as
 * false. Otherwise it returns true, whether or not anything was removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region --Del_Multi--

        /// <summary>
        /// Removes tasks in one phase whose item ID is in xLstItemID and whose workflow ID equals
        /// xWFID; both conditions must hold.
        /// </summary>
        static bool MTDel_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID)
        {
            try
            {
                // Looks up the entry by exact, case-sensitive phase ID; if there is none, an empty
                // entry is created and kept in mLst, so after the call mLst holds an entry for
                // xPhaseID even when nothing was removed.
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // List.Contains checks each task against the whole list, so the cost grows with
                // tasks times listed items. For example, with xLstItemID {"A","B"} and xWFID "W1",
                // a task (A, W1) is removed but (A, W2) and (C, W1) stay.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID);

                // The count returned by RemoveAll is not used, so true here does not mean that any
                // task matched.
                return true;
            }
            catch
            {
                // Any exception becomes false. For example, a null xLstItemID throws only once the
                // filter runs on a task, so against an empty task list the call still returns
                // true.
                return false;
            }
        }
        /// <summary>
        /// Removes tasks in one phase whose item ID is in xLstItemID and whose workflow ID is in
        /// xLstWFID3. This is every item/workflow pair from the two lists.
        /// </summary>
        static bool MTDel_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID3)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Both lists must contain the task's values. An empty list on either side matches
                // nothing, so no task is removed.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID3.Contains(p.xWFID9));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes every task in the phase whose item ID appears in xLstItemID, whatever its
        /// workflow ID.
        /// </summary>
        static bool MTDel_MI_AllWF(string xPhaseID, List<string> xLstItemID)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Duplicate entries in xLstItemID make no difference; a task is removed once if
                // its ID appears at least once.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every task in the phase whose workflow ID equals xWFID, across all items.
        /// </summary>
        static bool MTDel_AllI_SWF(string xPhaseID, string xWFID)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // The comparison is exact string equality, so a null xWFID only matches tasks
                // whose xWFID9 is also null.
                mFind.xLstTask.RemoveAll(p => p.xWFID9 == xWFID);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes every task in the phase whose workflow ID appears in xLstWFID3, across all
        /// items.
        /// </summary>
        static bool MTDel_AllI_MWF(string xPhaseID, List<string> xLstWFID3)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // A task is kept only if its xWFID9 is absent from xLstWFID3.
                mFind.xLstTask.RemoveAll(p => xLstWFID3.Contains(p.xWFID9));
                return true;
            }
            catch
            {
                return false;
            }
        }
        static bool MTDel_AllI_AllWF(string xPhaseID)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The xLinOrNonLin code follows the inline note: "0" drops the whole phase, and any other
        /// value removes tasks whose item ID begins with that character.
        /// </summary>
        static bool MTDel_LinOrNonLin(string xPhaseID, string xLinOrNonLin)//0all 1lin 2nonlin
        {
            try
            {
                // With "0" the phase's entry itself leaves mLst, and no empty entry is created for
                // it.
                if (xLinOrNonLin == "0")
                {
                    mLst.RemoveAll(p => p.xPhaseID == xPhaseID);
                    return true;
                }

                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Only the first character of the item ID is compared. For example, "1" removes
                // item "1ABC" and keeps "2ABC". An empty item ID makes Substring throw, and the
                // method returns false.
                mFind.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every entry in mLst with this phase ID, including any duplicates. Unlike most
        /// methods here it never creates an entry, and a phase that is not present still returns
        /// true.
        /// </summary>
        static bool MTDel_Phase(string xPhaseID)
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
        /// Splits mLst into two groups by the first three characters of the phase ID and removes
        /// one group whole.
        /// </summary>
        static bool MTDelAll(string xPlanOrDPR)
        {
            try
            {
                // The match is exact and case-sensitive. Any other value, including "plan" or
                // null, takes the else branch.
                if (xPlanOrDPR == "Plan")
                {
                    // Removes phases whose ID starts with "101", for example "101007". A phase ID
                    // shorter than three characters makes Substring throw, and the method returns
                    // false.
                    mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) == "101");
                }
                else
                {
                    // The complement of the "Plan" branch: every phase whose ID does not start
                    // with "101" is removed.
                    mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) != "101");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks in the phase that match one item ID, one workflow ID and one start date.
        /// </summary>
        static bool MTDel_Day_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // xDateFrom is compared as a whole string, so it must equal xDate in format too. A
                // value with extra time text would not match.
                mFind.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks in the phase for one item and start date whose workflow ID is in xLstWFID.
        /// </summary>
        static bool MTDel_Day_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Because of && short-circuiting, xLstWFID is read only for tasks whose item ID
                // already matches.
                mFind.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes all workflows of one item that start on xDate in the phase.
        /// </summary>
        static bool MTDel_Day_SI_AllWF(string xPhaseID, string xItemID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Only the item and the exact start date must match; workflow ID is ignored.
                mFind.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks on xDate whose item ID is in xLstItemID and whose workflow ID equals
        /// xWFID.
        /// </summary>
        static bool MTDel_Day_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // All three conditions must hold, as in MTDel_MI_SWF, with the start date added.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom == xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks on xDate whose item ID and workflow ID each appear in the given lists.
        /// </summary>
        static bool MTDel_Day_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // An empty list on either side matches no task.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks on xDate for the listed items, in any workflow.
        /// </summary>
        static bool MTDel_Day_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Tasks of the listed items on other dates stay.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Removes tasks on xDate with workflow ID xWFID, across all items of the phase.
        /// </summary>
        static bool MTDel_Day_AllI_SWF(string xPhaseID, string xWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Exact equality on both fields; the item ID is not checked.
                mFind.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom == xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks on xDate whose workflow ID appears in xLstWFID, across all items.
        /// </summary>
        static bool MTDel_Day_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // A null xLstWFID throws as soon as the first task is tested, and the method
                // returns false.
                mFind.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate);

                return true;
            }
            catch
            {
                return false;
            }
        }
        static bool MTDel_Day_AllI_AllWF(string xPhaseID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks on xDate whose item ID begins with the character given in xLinOrNonLin.
        /// </summary>
        static bool MTDel_Day_LinOrNonLin(string xPhaseID, string xDate, string xLinOrNonLin)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Here "0" has no special meaning: it removes only items starting with '0', unlike
                // MTDel_LinOrNonLin, which drops the phase. An empty item ID throws and yields
                // false.
                mFind.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin && p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every task in the phase whose start date equals xDate, whatever its item or
        /// workflow.
        /// </summary>
        static bool MTDel_Day_Phase(string xPhaseID, string xDate)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Exact string equality, so xDate must use the same format as xDateFrom.
                mFind.xLstTask.RemoveAll(p => p.xDateFrom == xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks for one item and workflow whose start date falls in the month given by
        /// xMonth's first six characters.
        /// </summary>
        static bool MTDel_Month_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Month matching compares the first six characters of xDateFrom and xMonth.
                // Because of && short-circuiting, a date or xMonth shorter than six characters
                // throws, and the method returns false, only once a task passes the item and
                // workflow checks.
                mFind.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes one item's tasks in the month of xMonth whose workflow ID appears in xLstWFID.
        /// </summary>
        static bool MTDel_Month_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // The month test comes last, so substrings are taken only for tasks that already
                // match the item and workflow.
                mFind.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes all workflows of one item whose start date shares xMonth's six-character prefix.
        /// </summary>
        static bool MTDel_Month_SI_AllWF(string xPhaseID, string xItemID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // xMonth.Substring is evaluated again for every task that reaches it, not once per
                // call.
                mFind.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks of the listed items with workflow xWFID in the month of xMonth.
        /// </summary>
        static bool MTDel_Month_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Item, workflow and six-character month prefix must all match.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks in the month of xMonth whose item ID and workflow ID each appear in the
        /// given lists.
        /// </summary>
        static bool MTDel_Month_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // An empty item or workflow list removes nothing, and the month prefix is then
                // never computed.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks of the listed items in the month of xMonth, in any workflow.
        /// </summary>
        static bool MTDel_Month_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Tasks of the listed items in other months stay.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Removes tasks with workflow xWFID in the month of xMonth, across all items.
        /// </summary>
        static bool MTDel_Month_AllI_SWF(string xPhaseID, string xWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // The workflow test runs first, so only matching tasks have their dates cut to six
                // characters.
                mFind.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks in the month of xMonth whose workflow ID appears in xLstWFID, across all
        /// items.
        /// </summary>
        static bool MTDel_Month_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // The month prefix is compared only for tasks whose workflow is listed.
                mFind.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));

                return true;
            }
            catch
            {
                return false;
            }
        }
        static bool MTDel_Month_AllI_AllWF(string xPhaseID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks in the month of xMonth whose item ID begins with the character given in
        /// xLinOrNonLin.
        /// </summary>
        static bool MTDel_Month_LinOrNonLin(string xPhaseID, string xMonth, string xLinOrNonLin)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // As in the day variant, "0" is an ordinary prefix here. Each task reaching the
                // month test needs a date of at least six characters, or the call returns false.
                mFind.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLin && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every task in the phase whose start date falls in the month given by xMonth.
        /// </summary>
        static bool MTDel_Month_Phase(string xPhaseID, string xMonth)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Every task is checked, so a single date shorter than six characters, or a short
                // xMonth, makes the call throw and return false.
                mFind.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks in the phase that have both this xID and this xSTId.
        /// </summary>
        static bool MTDel_STID9_Single(string xPhaseID, string xID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Matching needs both fields, so a task with the same xID under another xSTId
                // stays.
                mFind.xLstTask.RemoveAll(p => p.xID == xID && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks whose xID appears in xLstID and whose xSTId equals xSTID9.
        /// </summary>
        static bool MTDel_STID9_LstID(string xPhaseID, List<string> xLstID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Cost grows with the number of tasks times the length of xLstID.
                mFind.xLstTask.RemoveAll(p => xLstID.Contains(p.xID) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks for one item and workflow that carry the given xSTId.
        /// </summary>
        static bool MTDel_STID9_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Item, workflow and xSTId must all match exactly.
                mFind.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes one item's tasks with the given xSTId whose workflow ID appears in xLstWFID.
        /// </summary>
        static bool MTDel_STID9_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Tasks of the same item with another xSTId stay.
                mFind.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Unlike the sibling methods, this one matches on the first nine characters of the item
        /// ID, not the whole ID.
        /// </summary>
        static bool MTDel_STID9_SI_AllWF(string xPhaseID, string xItemID9, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // For example, with xItemID9 "ABCDEFGHI", items "ABCDEFGHI" and "ABCDEFGHIX" both
                // match. An item ID shorter than nine characters throws, and the method returns
                // false.
                mFind.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemID9 && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks of the listed items with workflow xWFID and the given xSTId.
        /// </summary>
        static bool MTDel_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // All three conditions must hold for a task to be removed.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks with the given xSTId whose item ID and workflow ID each appear in the
        /// given lists.
        /// </summary>
        static bool MTDel_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Every task of the phase is tested against both lists, then against xSTID9.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks of the listed items that carry the given xSTId, in any workflow.
        /// </summary>
        static bool MTDel_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // The workflow ID is not checked.
                mFind.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes tasks with workflow xWFID and the given xSTId, across all items of the phase.
        /// </summary>
        static bool MTDel_STID9_AllI_SWF(string xPhaseID, string xWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Exact equality on both fields; the item ID is ignored.
                mFind.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes tasks with the given xSTId whose workflow ID appears in xLstWFID, across all
        /// items.
        /// </summary>
        static bool MTDel_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // An empty xLstWFID matches nothing, so the phase is left unchanged.
                mFind.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xSTId == xSTID9);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes every task in the phase that carries the given xSTId, whatever its item or
        /// workflow.
        /// </summary>
        static bool MTDel_STID9_AllI_AllWF(string xPhaseID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // The only test is exact equality of xSTId.
                mFind.xLstTask.RemoveAll(p => p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes every task in the phase with the given xSTId, using the same filter as
        /// MTDel_STID9_AllI_AllWF.
        /// </summary>
        static bool MTDel_STID9_Phase(string xPhaseID, string xSTID9)
        {
            try
            {
                CQBClasses.MultiTask mFind = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mFind == null)
                {
                    mFind = new CQBClasses.MultiTask(xPhaseID);
                    mLst.Add(mFind);
                }
                // Tasks with any other xSTId, including null when xSTID9 is not null, stay.
                mFind.xLstTask.RemoveAll(p => p.xSTId == xSTID9);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes whole phase entries with the same "101" prefix split as MTDelAll. The xSTId of
        /// the tasks plays no part.
        /// </summary>
        static bool MTDel_All_STID9(string xPlanOrDPR)
        {
            try
            {
                // Exact, case-sensitive match on "Plan". Every other value takes the else branch.
                if (xPlanOrDPR == "Plan")
                {
                    // Removes phases whose ID begins with "101". A phase ID shorter than three
                    // characters throws, and the method returns false.
                    mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) == "101");
                }
                else
                {
                    // Removes every phase whose ID does not begin with "101", leaving only the
                    // "101" group.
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
    }
}
