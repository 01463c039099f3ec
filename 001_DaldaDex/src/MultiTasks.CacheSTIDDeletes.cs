/*
 * These helpers delete tasks from the shared static list mLst, in which each MultiTask entry
 * groups an xLstTask list under one xPhaseID. Every method except MTDel_All_STID9 follows the same
 * steps. It finds the first entry for the phase, or builds and appends one if there is none. It
 * then calls RemoveAll with a filter built from item ID, workflow ID, exact date or month prefix,
 * and step ID. The STID9 methods match xSTId exactly, while the STID3 methods compare only its
 * first three characters. Any exception is caught and turned into false, so true means only that
 * nothing threw, not that a task was removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using System.Runtime.CompilerServices;


namespace DaldaDex
{
    public partial class MultiTasks
    {
        #region DELETE TASKS STEP ID 9
        //ALL ITEMS, ALL WRKFLOW
        private static bool MTDel_STID9_AllI_AllWF(string xPhaseID, string xSTID9)
        {
            try
            {
                // Find returns the first entry whose xPhaseID equals the argument by ordinal
                // comparison, so later entries with the same phase ID are never touched by this
                // method.
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    // If the phase has no entry, one is built from xPhaseID and appended to mLst.
                    // A call that has nothing to delete therefore still adds an entry to the
                    // shared list.
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xSTId == xSTID9);

                // Every task in the phase whose xSTId equals xSTID9 is removed, whatever its item,
                // workflow or date. The result is true even when RemoveAll matched nothing.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here. For example, a null element in mLst makes
                // p.xPhaseID throw NullReferenceException inside Find, and the caller sees only
                // false.
                return false;
            }
        }

        //ANY PHASE
        private static bool MTDel_STID9_Phase(string xPhaseID, string xSTID9)
        {
            try
            {
                // The lookup-or-create step and the exact step-ID filter are the same as in
                // MTDel_STID9_AllI_AllWF, so the two methods give the same result for the same
                // arguments.
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xSTId == xSTID9);

                // A null xSTID9 is allowed: string equality then matches only tasks whose xSTId is
                // also null.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL PHASE
        private static bool MTDel_All_STID9(string xPlanOrDPR)
        {
            try
            {
                // Only the exact, case-sensitive string "Plan" takes this branch. Any other value,
                // including "plan" or null, takes the else branch and removes the other set. For
                // example, with "Plan" an entry with phase ID "101X" is removed and "205X" stays;
                // with any other value the reverse happens.
                if (xPlanOrDPR == "Plan")
                {
                    // DELETE MULTITASK
                    mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) == "101");
                }
                else
                {
                    // DELETE MULTITASK
                    mLst.RemoveAll(p => p.xPhaseID.Substring(0, 3) != "101");
                }

                // Unlike the other helpers, this method removes whole MultiTask entries from mLst
                // rather than tasks inside one entry, and it never creates an entry.
                return true;
            }
            catch (Exception ex)
            {
                // A phase ID shorter than three characters makes Substring throw
                // ArgumentOutOfRangeException, and a null one throws NullReferenceException;
                // either case ends here as false.
                return false;
            }
        }

        //SINGLE ITEM - SINGLE WRKFLOW
        private static bool MTDel_Day_STID9_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                // Same lookup as the other helpers: the first entry for the phase is edited, or a
                // new one is appended if none exists.
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId == xSTID9);

                // All four conditions must hold. Item ID, workflow ID and step ID must be equal,
                // and xDateFrom must equal xDate as a whole string, compared ordinally character
                // by character. For example, "X1" and "X1 " do not match, so that task is kept.
                return true;
            }
            catch (Exception ex)
            {
                // With null arguments the equality tests just fail and nothing throws, so false
                // here comes from problems such as a null element in mLst or xLstTask.
                return false;
            }
        }

        //SINGLE ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_Day_STID9_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId == xSTID9);

                // xLstWFID.Contains does a linear ordinal search, and an empty list matches no
                // task. Because && short-circuits, a null xLstWFID throws only when a task's item
                // ID matches xItemID. A phase without such tasks therefore still returns true.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - ALL WRKFLOW
        private static bool MTDel_Day_STID9_SI_AllWF(string xPhaseID, string xItemID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom == xDate && p.xSTId == xSTID9);

                // The workflow is ignored: every task of this item with the exact date and step ID
                // is removed, whatever its xWFID9.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - SINGLE WRKFLOW
        private static bool MTDel_Day_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId == xSTID9);

                // xLstItemID.Contains is checked first, so a null item list throws on the first
                // task checked and the method returns false. If xLstTask is empty, the filter
                // never runs and the method returns true.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_Day_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId == xSTID9);

                // Both lists act as sets of allowed values. For example, with items {A,B} and
                // workflows {W1}, task (A,W1) is removed while (A,W2) and (C,W1) are kept, given a
                // matching date and step ID.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - ALL WRKFLOW
        private static bool MTDel_Day_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom == xDate && p.xSTId == xSTID9);

                // Every workflow counts here: a task is removed when its item is in the list and
                // its date and step ID match. Duplicate IDs in xLstItemID change nothing.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - SINGLE WRKFLOW
        private static bool MTDel_Day_STID9_AllI_SWF(string xPhaseID, string xWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId == xSTID9);

                // All items of the phase count, so only workflow, exact date and step ID decide
                // which tasks are removed.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_Day_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId == xSTID9);

                // An empty xLstWFID removes nothing and still returns true, because Contains never
                // succeeds.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - ALL WRKFLOW
        private static bool MTDel_Day_STID9_AllI_AllWF(string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9);

                // Only the exact date and the step ID decide here, so every task of the phase from
                // that date with that step ID is removed.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ANY DAY - PHASE
        private static bool MTDel_Day_STID9_Phase(string xPhaseID, string xDate, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xDateFrom == xDate && p.xSTId == xSTID9);

                // The filter is the same as in MTDel_Day_STID9_AllI_AllWF, so both methods remove
                // the same tasks for equal arguments.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - SINGLE WRKFLOW
        private static bool MTDel_Month_STID9_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // Month matching compares only the first six characters of each string. For
                // example, xDateFrom "ABCDEF12" and xMonth "ABCDEF99" match, while "ABCDEG12" does
                // not.
                return true;
            }
            catch (Exception ex)
            {
                // If xMonth has fewer than six characters, its Substring throws when the filter
                // reaches a task whose item and workflow match. A task whose xDateFrom is shorter
                // than six characters throws the same way. Either case ends here as false.
                return false;
            }
        }

        //SINGLE ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_Month_STID9_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // The month test runs only after the item and workflow tests pass, so bad date
                // strings cause an error only on tasks that are already candidates.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - ALL WRKFLOW
        private static bool MTDel_Month_STID9_SI_AllWF(string xPhaseID, string xItemID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // The workflow is ignored. If this item has no tasks in the phase, the month
                // Substring never runs, so a short xMonth still returns true.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - SINGLE WRKFLOW
        private static bool MTDel_Month_STID9_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // A task is removed when it is in the item list, has the single workflow, shares
                // the six-character month prefix and has the exact step ID.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_Month_STID9_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // Both lists are checked before the month prefix is read, so an item or workflow
                // outside the lists is kept without its date being read.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - ALL WRKFLOW
        private static bool MTDel_Month_STID9_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // The workflow is ignored. Only list membership of the item, the month prefix and
                // the step ID decide which tasks are removed.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - SINGLE WRKFLOW
        private static bool MTDel_Month_STID9_AllI_SWF(string xPhaseID, string xWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // Here the month Substring runs for every task whose workflow matches, so a short
                // xDateFrom on any such task makes the whole call return false.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_Month_STID9_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // An empty xLstWFID removes nothing, and because Contains fails first, the month
                // strings are never read in that case.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - ALL WRKFLOW
        private static bool MTDel_Month_STID9_AllI_AllWF(string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // Every task of the phase is tested on the month first, so one task with xDateFrom
                // shorter than six characters, or a short xMonth, makes the call return false
                // whenever the list is not empty.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ANY MONTH - PHASE
        private static bool MTDel_Month_STID9_Phase(string xPhaseID, string xMonth, string xSTID9)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xDateFrom.Substring(0, 6) == xMonth.Substring(0, 6) && p.xSTId == xSTID9);

                // The filter is the same as in MTDel_Month_STID9_AllI_AllWF, so both methods
                // remove the same tasks.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #endregion


        #region DELETE TASKS STEP ID 3 
        //SINGLE ID, ALL WRKFLOW
        private static bool MTDel_STID3_Single(string xPhaseID, string xID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xID == xID && p.xSTId.Substring(0,3) == xSTID3.Substring(0, 3));

                // Step IDs match on their first three characters only. For example, xSTId "ABC123"
                // matches xSTID3 "ABC999", while "ABD123" does not.
                return true;
            }
            catch (Exception ex)
            {
                // A task xSTId or an xSTID3 shorter than three characters makes Substring throw,
                // but only after xID has matched, because && short-circuits.
                return false;
            }
        }

        //MULTI ID, ALL WRKFLOW
        private static bool MTDel_STID3_LstID(string xPhaseID, List<string> xLstID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstID.Contains(p.xID) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // Membership in xLstID is tested before the step prefix, so tasks outside the list
                // never have their xSTId read.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - SINGLE WRKFLOW
        private static bool MTDel_STID3_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // Item ID and workflow ID must be exactly equal, while the step ID is compared by
                // its three-character prefix.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_STID3_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // The workflow list is checked only after the item matches. A null list throws at
                // that point and the method returns false.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - ALL WRKFLOW
        private static bool MTDel_STID3_SI_AllWF(string xPhaseID, string xItemID9, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID.Substring(0, 9) == xItemID9 && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // Only the first nine characters of each task's item ID are compared, and they are
                // compared with the whole xItemID9 string. An argument that is not exactly nine
                // characters long therefore matches nothing. A task item ID shorter than nine
                // characters throws, and the method returns false.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - SINGLE WRKFLOW
        private static bool MTDel_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // Tasks are removed when their item is in the list, their workflow is equal and
                // their step prefix matches, whatever their date.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_STID3_MI_MWF(string xPhaseID, List<string> xLstItemID, List<string> xLstWFID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && xLstWFID.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // Dates are not checked, so this removes matching tasks from every date in the
                // phase. The Day variants narrow the match to one date.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - ALL WRKFLOW
        private static bool MTDel_STID3_MI_AllWF(string xPhaseID, List<string> xLstItemID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // The workflow is ignored. Any task in the listed items whose step prefix matches
                // is removed.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - SINGLE WRKFLOW
        private static bool MTDel_STID3_AllI_SWF(string xPhaseID, string xWFID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xWFID9 == xWFID && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // All items count here, and tasks whose xWFID9 differs are kept without their
                // xSTId being read.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_STID3_AllI_MWF(string xPhaseID, List<string> xLstWFID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstWFID.Contains(p.xWFID9) && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // With an empty workflow list nothing matches, and the step prefixes are never
                // read.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //ALL ITEM - ALL WRKFLOW
        private static bool MTDel_STID3_AllI_AllWF(string xPhaseID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // The step prefix is read from every task in the phase, so one short or null xSTId
                // makes the call return false.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SDELETE PHASE ID 3
        private static bool MTDel_STID3_Phase(string xPhaseID, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // The filter is the same as in MTDel_STID3_AllI_AllWF, so both methods remove the
                // same tasks.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - SINGLE WRKFLOW
        private static bool MTDel_Day_STID3_SI_SWF(string xPhaseID, string xItemID, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // The exact date is added to the three-character step prefix, so only tasks from
                // that one xDateFrom value are removed.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - MULTIPLE WRKFLOW
        private static bool MTDel_Day_STID3_SI_MWF(string xPhaseID, string xItemID, List<string> xLstWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && xLstWFID.Contains(p.xWFID9) && p.xDateFrom == xDate && p.xSTId.Substring(0,3) == xSTID3.Substring(0, 3));

                // The date must match exactly here; the Month variants compare only six characters
                // of it.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //SINGLE ITEM - ALL WRKFLOW
        private static bool MTDel_Day_STID3_SI_AllWF(string xPhaseID, string xItemID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => p.xItemID == xItemID && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // The workflow is ignored. Tasks of one item on one exact date whose step ID
                // shares the three-character prefix are removed.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //MULTI ITEM - SINGLE WRKFLOW
        private static bool MTDel_Day_STID3_MI_SWF(string xPhaseID, List<string> xLstItemID, string xWFID, string xDate, string xSTID3)
        {
            try
            {
                MultiTask mT = mLst.Find(p => p.xPhaseID == xPhaseID);
                if (mT == null)
                {
                    mT = new MultiTask(xPhaseID);
                    mLst.Add(mT);
                }

                // DELETE MULTITASK
                mT.xLstTask.RemoveAll(p => xLstItemID.Contains(p.xItemID) && p.xWFID9 == xWFID && p.xDateFrom == xDate && p.xSTId.Substring(0, 3) == xSTID3.Substring(0, 3));

                // A task is removed when its item is in the list, its workflow is equal, its date
                // string is equal and its step prefix matches.
                return true;
            }
            catch (Exception ex)
            {
                // As in every helper here, the exception is dropped. An entry appended to mLst
                // earlier in the call stays there even when this returns false.
                return false;
            }
        }
        #endregion
    }



}
