/*
 * Holds reconciliation data lists and splits day tasks against the range of a reference task.
 * ReConData keeps task, workflow and monthly resource transfer lists. Its query methods walk each
 * MoResTransfer in mLst_MoRT and gather matching 456 or 123 entries, returning an empty list if
 * anything throws. ReConDayTask copies a task and the tasks in its range. Calculate then clips
 * those tasks to that range, cuts them at every boundary and sums a scaled actual quantity back
 * onto the reference task.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class ReConciliation
    {
    }

    [Serializable]
    public class ReConData
    {
        //For SU
        public List<WFCH> mLst_WFCH = new List<WFCH>();
        public List<LinTasks> mLst_Lin_Tasks = new List<LinTasks>();
        public List<NonLinTasks> mLst_NonLin_Tasks = new List<NonLinTasks>();
        public List<MoResTransfer> mLst_MoRT = new List<MoResTransfer>();
        //Calc IV
        public List<Task> mLst_DPR_IV_Lin = new List<Task>();
        public List<Task> mLst_DPR_IV_NonLin = new List<Task>();
        public List<ResTransfer> mLst_RT_IV_Lin = new List<ResTransfer>();
        public List<ResTransfer> mLst_RT_IV_NonLin = new List<ResTransfer>();
        public List<ResTransfer> mLst_RT_IV_123 = new List<ResTransfer>();
        public List<ResTransfer> mLst_RT_ReCon_Summary_456 = new List<ResTransfer>();
        public List<ProcPerformance> mLst_ProcPer = new List<ProcPerformance>();
        public ReConData() { }
        /// <summary>
        /// Shares list references from xT rather than building new lists: "1" takes the non-linear
        /// tasks and "2" takes the WFCH and linear task lists. Any other value leaves every list
        /// empty.
        /// </summary>
        public ReConData(ReConData xT, string LinOrNonLin)
        {
            if (LinOrNonLin == "1")
            {
                mLst_NonLin_Tasks = xT.mLst_NonLin_Tasks;
            }
            else if (LinOrNonLin == "2")
            {
                mLst_WFCH = xT.mLst_WFCH;
                mLst_Lin_Tasks = xT.mLst_Lin_Tasks;
            }
        }
        public List<ResTransfer> xGetAllRT456_STID(string xSTID, string WFID9, string ItemId9)
        {
            try
            {
                List<ResTransfer> mLstRT = new List<ResTransfer>();
                for (int i = 0; i < mLst_MoRT.Count; i++)
                {
                    // Matches on all three keys together, and appends each month's matches in
                    // mLst_MoRT order.
                    mLstRT.AddRange(mLst_MoRT[i].xLstRT456.FindAll(p => p.xSTID == xSTID && p.xWFID9 == WFID9 && p.xItemID == ItemId9));
                }
                return mLstRT;
            }
            catch { return new List<ResTransfer>(); }
        }
        //RT-PO-BC
        public List<ResTransfer> xGetAllRT456_Item_WF6(string xItemID, string xWFID9)
        {
            try
            {
                List<ResTransfer> mLstRT = new List<ResTransfer>();
                for (int i = 0; i < mLst_MoRT.Count; i++)
                {
                    mLstRT.AddRange(mLst_MoRT[i].xLstRT456.FindAll(p => p.xItemID == xItemID && p.xWFID9 == xWFID9));
                }
                return mLstRT;
            }
            catch { return new List<ResTransfer>(); }
        }
        //RT-PO-ProcAgg
        public List<string> xGetDist123_Proc1()
        {
            try
            {
                List<string> mLst = new List<string>();
                for (int i = 0; i < mLst_MoRT.Count; i++)
                {
                    // Distinct is applied within each month only, so a Proc1 value found in two
                    // months appears twice in the result.
                    mLst.AddRange(mLst_MoRT[i].xLstRT123.Select(p => p.xProc1).Distinct().ToList());
                }
                return mLst;
            }
            catch { return new List<string>(); }
        }
        public List<string> xGetDist123_Proc2()
        {
            try
            {
                List<string> mLst = new List<string>();
                for (int i = 0; i < mLst_MoRT.Count; i++)
                {
                    mLst.AddRange(mLst_MoRT[i].xLstRT123.Select(p => p.xProc2).Distinct().ToList());
                }
                return mLst;
            }
            catch { return new List<string>(); }
        }
        public List<ResTransfer> xGetRT123_Proc2(string xProc2, string xMonth)
        {
            try
            {
                // Only the first entry whose xMonth equals xMonth is searched, and a missing month
                // gives an empty list.
                MoResTransfer xMoRT = mLst_MoRT.Find(p => p.xMonth == xMonth);
                if (xMoRT == null) { return new List<ResTransfer>(); }
                return xMoRT.xLstRT123.FindAll(p => p.xProc2 == xProc2);
            }
            catch { return new List<ResTransfer>(); }
        }
    }

    [Serializable]
    public class ReConDayTask
    {
        public Task mTask = new Task();
        public List<Task> mLst_TaskInRange = new List<Task>();
        public List<Task> mLst_SplitTasks = new List<Task>();
        /// <summary>
        /// Cut points, rebuilt from scratch on each Calculate call.
        /// </summary>
        public List<double> mLstRD = new List<double>();
        public ReConDayTask() { }
        public ReConDayTask(Task xTask, List<Task> xLst_Tasks)
        {
            try
            {
                mTask = new Task(xTask);
                foreach (Task xT in xLst_Tasks)
                {
                    mLst_TaskInRange.Add(new Task(xT));
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns false if any step throws. mTask's quantities are written only at the end, so on
        /// failure they keep their old values.
        /// </summary>
        public bool Calculate()
        {
            try
            {
                //Calculate Actual Quantity
                mLstRD = new List<double>();
                foreach (Task xT1 in mLst_TaskInRange)
                {
                    double x2 = xT1.xRDTo - xT1.xRDFrom;
                    // The rate uses the task's full span before clipping, since clipping first
                    // would change the rate. Example: a task from -5 to 5 with quantity 20 has
                    // rate 2. For a reference range of 0..10 it is clipped to 0..5 and gets
                    // xAQuantity 10.
                    double xEff = (xT1.xQuantity / x2);
                    if (xT1.xRDFrom < mTask.xRDFrom)
                    {
                        xT1.xRDFrom = mTask.xRDFrom;
                    }
                    if (xT1.xRDTo > mTask.xRDTo)
                    {
                        xT1.xRDTo = mTask.xRDTo;
                    }
                    xT1.xAQuantity = (xEff * (xT1.xRDTo - xT1.xRDFrom));
                    mLstRD.Add(xT1.xRDFrom);
                    mLstRD.Add(xT1.xRDTo);
                }
                // The sorted distinct clipped endpoints become the cut points. With the example
                // above plus a task from 3 to 8, they are 0, 3, 5 and 8.
                mLstRD = mLstRD.Distinct().OrderBy(p => p).ToList().ToList();
                mLst_SplitTasks.Clear();
                foreach (Task xT1 in mLst_TaskInRange)
                {
                    double xActEff = (xT1.xAQuantity / (xT1.xRDTo - xT1.xRDFrom));
                    for (int i = 0; i < mLstRD.Count - 1; i++)
                    {
                        // Keeps a segment only where it overlaps the task, and touching at an
                        // endpoint does not count. The clipped task 0..5 yields pieces 0..3 and
                        // 3..5, passing 6 and 4, which is each segment's length times the clipped
                        // rate.
                        if (!(xT1.xRDTo <= mLstRD[i]) && !(mLstRD[i + 1] <= xT1.xRDFrom))
                        {
                            mLst_SplitTasks.Add(new Task(xT1, mLstRD[i], mLstRD[i + 1], (mLstRD[i + 1] - mLstRD[i]) * xActEff));
                        }
                    }
                }
                double x3 = mTask.xRDTo - mTask.xRDFrom;
                double xEff1 = mTask.xQuantity / x3;
                double xTotalActual = 0;
                for (int i = 0; i < mLstRD.Count - 1; i++)
                {
                    // Pieces are grouped by their start point, so a segment's sum covers every
                    // task that overlaps it. Segment 3..5 above sums 4 + 4 = 8.
                    double xSum = mLst_SplitTasks.FindAll(p => p.xRDFrom == mLstRD[i]).Select(p => p.xQuantity).Sum();
                    if (xSum == 0) { continue; }
                    // The designed quantity for the segment is divided by the summed piece
                    // quantity. A segment whose pieces sum to zero adds nothing.
                    double xFactor = ItemQuantitys.xCalcDesQty(mTask, mLstRD[i], mLstRD[i + 1]) / xSum;
                    // Each segment adds its length times the reference task's own rate (quantity
                    // over span), scaled by the factor.
                    xTotalActual += (xFactor * (mLstRD[i + 1] - mLstRD[i]) * xEff1);
                }
                mTask.xAQuantity = xTotalActual;
                // xxQty gets the designed quantity for the whole task, alongside the summed actual
                // quantity in xAQuantity.
                mTask.xxQty = ItemQuantitys.xCalcDesQty(mTask);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
