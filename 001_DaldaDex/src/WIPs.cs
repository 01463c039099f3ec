/*
 * Works out the work still in progress for one resource in one month by matching its scheduled
 * tasks against what the completion records show as done. On the linear path, each work front's
 * stretches have their completed RD ranges cut out. Tasks are then clipped to the leftover gaps,
 * and their quantities are scaled to the clipped length. On the non-linear path, tasks are kept
 * only when their xSTId matches an STWF entry with no completion record. The ByAln methods loop
 * over several work fronts with a null connection and collect the results. Every method catches
 * all exceptions and returns false, an empty list or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public class WIPs
    {

        public static bool GetWIPLinByAln(string xPh,string xMonth, CQBClasses.Resource xItem,string xWFID3, out List<CQBClasses.Task> xLst)
        {
            xLst = new List<CQBClasses.Task>();
            try
            {
                // Only work fronts with xType 1 under the given xWFID3 are processed.
                List<DrareRel.WorkFront> xLst9 = WorkFronts.xGetList9By3(xWFID3).FindAll(p => p.xType == 1);
                for (int i = 0; i < xLst9.Count; i++)
                {
                    List<CQBClasses.Task> xx = new List<CQBClasses.Task>();
                    // A work front whose call returns false is skipped. The loop still returns
                    // true, so a partial result looks like a full one.
                    if (WIPs.GetWIPLin(null,  xPh, xMonth, xItem, xLst9[i].xID, out xx))
                    {
                        xLst.AddRange(xx);
                    }

                }
                return true;
            }
            catch
            {
                return false;
            }

        }
        public static bool GetWIPLin(Microsoft.Data.SqlClient.SqlConnection DBConn,string  xPh, string xMonth, CQBClasses.Resource xItem, string xWFID9, out List<CQBClasses.Task> xLst)
        {
            xLst = new List<CQBClasses.Task>();
            try
            {
                // WorkFront stretches left after removing the completed ones
                List<DrareRel.WFCH> cLstWFsr_Pad = new List<DrareRel.WFCH>();
                // stretches of the WorkFront
                List<DrareRel.WFCH> cLstWFsr = WFCHs.xGetListByWFId9(xWFID9);

                // The true flag here contrasts with false in GetWIPNonLin. The ordering by xRDFrom
                // is not relied on below, because GetWIP_Stretches sorts its own copy.
                List<CQBClasses.WorkComplete> cLstWC = WorkCompletes.xGetListByItemAndMonth( xMonth, xItem.xID, true)
                    .FindAll(p => p.xWFID9 == xWFID9);
                cLstWC = cLstWC.OrderBy(p => p.xRDFrom).ToList();
                if (cLstWC.Count == 0)
                {
                    // With nothing completed, the stretch list itself is used whole, not a copy.
                    cLstWFsr_Pad = cLstWFsr;
                }
                else
                {
                    for (int i = 0; i <cLstWFsr.Count; i++)
                    {
                        // A fresh copy is passed each time because GetWIP_Stretches removes
                        // entries from the list it receives.
                        cLstWFsr_Pad.AddRange(GetWIP_Stretches(cLstWFsr[i], cLstWC.ToList(), xWFID9));
                    }
                }
                List<CQBClasses.Task> cLstTasks = MultiTasks.DL_SI_SWF(DBConn, xPh, xItem.xID, xWFID9);
                // Keeps tasks starting up to the end of the month. For example, xMonth 12 gives a
                // cutoff of 1299, so xDateFrom 1215 stays and 1301 is dropped.
                cLstTasks.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > (Convert.ToDouble(xMonth) * 100 + 99));
                for (int i = 0; i < cLstWFsr_Pad.Count; i++)
                {
                    // Copied again because GetWIPLinQty1 removes non-overlapping tasks from its
                    // argument.
                    xLst.AddRange(GetWIPLinQty1(cLstWFsr_Pad[i], cLstTasks.ToList()));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the unfinished gaps of one stretch. For example, a stretch with RD 0–100 and
        /// completions at 20–30 and 50–60 yields 0–20, 60–100 and 30–50, in that order.
        /// </summary>
        public static List<DrareRel.WFCH> GetWIP_Stretches(DrareRel.WFCH xWFCH, List< CQBClasses.WorkComplete> xLstWC,string xxWFID6)
        {
            try
            {
                List<DrareRel.WFCH> xLst = new List<DrareRel.WFCH>();
                // Ranges that only touch at an endpoint do not count as overlapping and are
                // discarded.
                xLstWC.RemoveAll(p=>p.xRDTo <= xWFCH.RDFrom || xWFCH.RDTo <= p.xRDFrom);
                if (xLstWC.Count == 0)
                {
                    // The stretch is returned as a new copy, so callers never share the input
                    // object.
                    return new List<DrareRel.WFCH>() { new DrareRel.WFCH(xWFCH) };
                }
                xLstWC = xLstWC.OrderBy(p => p.xRDFrom).ToList();
                if (xWFCH.RDFrom < xLstWC.First().xRDFrom)
                {
                    // Head gap: from the stretch start to the first completion's start, with KMtr
                    // values taken at the same ends.
                    xLst.Add(new DrareRel.WFCH(xWFCH.KMtrFrom, xLstWC.First().xKMtrFrom, xWFCH.RDFrom, xLstWC.First().xRDFrom, xxWFID6, "0"));
                }
                double xWFDPRDTo = xWFCH.RDTo;
                if (xLstWC.Last().xRDTo < xWFDPRDTo)
                {
                    // Tail gap: this uses the completion that starts last, not necessarily the one
                    // that ends last.
                    xLst.Add(new DrareRel.WFCH(xLstWC.Last().xKMtrTo, xWFCH.KMtrTo, xLstWC.Last().xRDTo, xWFCH.RDTo, xxWFID6, "0"));
                }
                for (int i = 1; i < xLstWC.Count; i++)
                {
                    // Gaps between neighbouring completions are added after the head and tail.
                    xLst.Add(new DrareRel.WFCH(xLstWC[i - 1].xKMtrTo, xLstWC[i].xKMtrFrom, xLstWC[i - 1].xRDTo, xLstWC[i].xRDFrom, xxWFID6, "0"));
                }
                return xLst;
            }
            catch
            {
                return new List<DrareRel.WFCH>();
            }

        }
        public static List<CQBClasses.Task> GetWIPLinQty1(DrareRel.WFCH xWFCH, List<CQBClasses.Task> xLstTask )
        {
            try
            {                
                List<CQBClasses.Task> xList = new List<CQBClasses.Task>();
                // This mutates the caller's list, and tasks that merely touch the stretch are
                // dropped.
                xLstTask.RemoveAll(p => p.xRDTo <= xWFCH.RDFrom);
                xLstTask.RemoveAll(p => xWFCH.RDTo <= p.xRDFrom);
                for (int i = 0; i < xLstTask.Count; i++)
                {
                    CQBClasses.Task xptask = new CQBClasses.Task(xLstTask[i]);
                    double xxLenOld = xptask.xRDTo - xptask.xRDFrom;
                    // Each case sets the task's range to its intersection with the stretch: the
                    // task covers the stretch, lies inside it, hangs over the start, or hangs over
                    // the end.
                    if (xptask.xRDFrom <= xWFCH.RDFrom && xWFCH.RDTo <= xptask.xRDTo)
                    {
                        xptask.xRDFrom = xWFCH.RDFrom; xptask.xRDTo = xWFCH.RDTo;
                    }
                    else if (xWFCH.RDFrom <= xptask.xRDFrom && xptask.xRDTo <= xWFCH.RDTo)
                    {
                    }
                    else if (xptask.xRDFrom < xWFCH.RDFrom && xptask.xRDTo < xWFCH.RDTo)
                    {
                        xptask.xRDFrom = xWFCH.RDFrom;
                    }
                    else if (xWFCH.RDFrom < xptask.xRDFrom && xWFCH.RDTo < xptask.xRDTo)
                    {
                        xptask.xRDTo = xWFCH.RDTo;
                    }
                    else
                    {
                        continue;
                    }

                    double xxLenAfter = xptask.xRDTo - xptask.xRDFrom;
                    // Quantity is scaled by the kept share of the length. For example, task 10–30
                    // with quantity 40 on stretch 20–50 is clipped to 20–30, giving 40×10/20 = 20.
                    xptask.xQuantity = xptask.xQuantity * xxLenAfter / xxLenOld;
                    // xAQuantity is recomputed from the clipped task, so it must follow the
                    // quantity update.
                    xptask.xAQuantity = ItemQuantitys.xCalcDesQty(xptask);

                    xList.Add(xptask);
                }
                return xList;
            }
            catch
            {
                return new List<CQBClasses.Task>();
            }
        }

        /// <summary>
        /// Sums the length of each task's overlap with the stretch. For example, on stretch 0–100,
        /// tasks 0–40, 80–120, −10–150 and 50–60 give 40+20+100+10 = 170.
        /// </summary>
        public static double GetWIPLinLen1(DrareRel.WFCH xWFCH, List<CQBClasses.Task> xLstTask)
        {
            try
            {
                double xLen = 0;
                xLstTask.RemoveAll(p => p.xRDTo <= xWFCH.RDFrom);
                xLstTask.RemoveAll(p => xWFCH.RDTo <= p.xRDFrom);

                // The four groups are disjoint, so no task is counted twice. A task exactly
                // matching the stretch falls in this first group.
                List<CQBClasses.Task> xListL1 = xLstTask.FindAll(p => p.xRDFrom <= xWFCH.RDFrom && p.xRDTo <= xWFCH.RDTo);
                for (int i = 0; i < xListL1.Count; i++)
                {
                    xLen = xLen + xListL1[i].xRDTo - xWFCH.RDFrom;
                }
                List<CQBClasses.Task> xListL2 = xLstTask.FindAll(p => xWFCH.RDFrom < p.xRDFrom && xWFCH.RDTo <= p.xRDTo);
                for (int i = 0; i < xListL2.Count; i++)
                {
                    xLen = xLen + xWFCH.RDTo - xListL2[i].xRDFrom;
                }
                List<CQBClasses.Task> xListL3 = xLstTask.FindAll(p => p.xRDFrom <= xWFCH.RDFrom && xWFCH.RDTo < p.xRDTo);
                for (int i = 0; i < xListL3.Count; i++)
                {
                    xLen = xLen + xWFCH.RDTo - xWFCH.RDFrom;
                }
                List<CQBClasses.Task> xListL4 = xLstTask.FindAll(p => xWFCH.RDFrom < p.xRDFrom && p.xRDTo < xWFCH.RDTo);
                for (int i = 0; i < xListL4.Count; i++)
                {
                    xLen = xLen + xListL4[i].xRDTo - xListL4[i].xRDFrom;
                }
                return xLen;
            }
            catch
            {
                return 0;
            }
        }

        public static bool GetWIPNonLinByAln(string xPh, string xMonth, CQBClasses.Resource xItem, List<string> xLstWFID9, out List<CQBClasses.Task> xLst)
        {
            xLst = new List<CQBClasses.Task>();
            try
            {
                xLst = new List<CQBClasses.Task>();
                try
                {
                    for (int i = 0; i < xLstWFID9.Count; i++)
                    {
                        List<CQBClasses.Task> xx = new List<CQBClasses.Task>();
                        // GetWIPNonLin also returns false when no tasks remain, so such work
                        // fronts simply add nothing.
                        if (WIPs.GetWIPNonLin(null, xPh, xMonth, xItem, xLstWFID9[i], out xx))
                        {
                            xLst.AddRange(xx);
                        }
                    }

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }
        public static bool GetWIPNonLin(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhID, string xMonth, CQBClasses.Resource xItem9, string xWFID9, out List<CQBClasses.Task> xLstTask)
        {
            xLstTask = new List<CQBClasses.Task>();
            try
            {
                List<DrareRel.STWF> xLstSTWF = STWFs.xGetListByWFID9(xWFID9);
                List<string> xLstWCStr = WorkCompletes.xGetListByItemAndMonth( xMonth, xItem9.xID, false)
                    .FindAll(p => p.xWFID9 == xWFID9).Select(q => q.xSTId).ToList();
                // Removes STWF entries that already have a completion record for this work front
                // and month.
                xLstSTWF.RemoveAll(p => xLstWCStr.Contains(p.xSTID9));

                xLstTask = MultiTasks.DL_SI_SWF(DBConn, xPhID, xItem9.xID, xWFID9); ;
                xLstTask.RemoveAll(p => Convert.ToDouble(p.xDateFrom) > Convert.ToDouble(xMonth) * 100 + 99);
                // Keeps only tasks that belong to a still-open STWF entry.
                xLstTask = xLstTask.FindAll(p => xLstSTWF.Select(q => q.xSTID9).ToList().Contains(p.xSTId));
                // False here means an empty result, which callers cannot tell apart from a caught
                // exception.
                if (xLstTask.Count == 0) { return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
