/*
 * Reconciles the linear and non-linear task lists held in the shared mReConData against work-front
 * chainage ranges, item assignments, design quantities and month work completions. Validation
 * methods tag failing tasks with an xRemark and append them to each task group's xLst_IV. Linear
 * reconciliation for one work front and item gathers split chainages from the tasks, completions
 * and quantity break points. It then cuts tasks at those chainages, caps each interval's actual
 * quantity at its design quantity and adds rows for completed stretches without enough reported
 * quantity. Finally it writes the results back into the group's xLst_ReCon, xLst_IV and
 * xLst_DesQtyTask.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        /// <summary>
        /// Will validate DPR with IV and Item 
        /// </summary>
        static bool xValidateDPR_Lin()
        
        {
            // Any exception returns false, but groups already processed keep what was appended to
            // their xLst_IV.
            try
            {
                for (int iLT = 0; iLT < mReConData.mLst_Lin_Tasks.Count; iLT++)
                {
                    var lT=mReConData.mLst_Lin_Tasks[iLT];
                    string xWF9ID = lT.xWF9ID;
                    string xItmID = lT.xItemID;
                    Resource xres = new Resource();
                    // The resource lookup only acts as an existence check here; a failed lookup
                    // stops validation of all remaining groups with false.
                    if (!Resources.xGetByID(lT.xItemID,out xres)) { return false; }
                    var xLstDPRTask = lT.xLst_DPR;
                    var xLst9WF6Chs=WFCHs.xGetListByWFId9(xWF9ID);
                    // Same-date chainage overlaps among this group's tasks are recorded first,
                    // before the range check below.
                    var xLstIV = xGetDPROverLapDate(xLstDPRTask);
                    lT.xLst_IV.AddRange(xLstIV);
                    var xLstWFCh = new List<WFCH>();
                    // The merge loop below edits and removes entries of this local list only.
                    foreach (var item in xLst9WF6Chs) { xLstWFCh.Add(new WFCH(item)); }
                    // Adjacent ranges that touch are joined, e.g. [0,100] and [100,250] become
                    // [0,250]; i-- re-checks the merged range against the next one, so a chain of
                    // touching ranges collapses into one. Only neighbours in the order returned
                    // are compared.
                    for (int i = 0; i < xLstWFCh.Count - 1; i++)
                    {
                        if (xLstWFCh[i].RDTo == xLstWFCh[i + 1].RDFrom)
                        {
                            xLstWFCh[i].RDTo = xLstWFCh[i + 1].RDTo;
                            xLstWFCh[i].KMtrTo = xLstWFCh[i + 1].KMtrTo;
                            xLstWFCh.RemoveAt(i + 1); i--;
                        }
                    }
                    // Each task must lie entirely inside one merged range; a task spanning a gap
                    // between ranges is flagged, and a task already flagged for overlap can be
                    // added to xLst_IV a second time.
                    for (int iTask = 0; iTask < xLstDPRTask.Count; iTask++)
                    {
                        if (!xValidateDPRWF(xLstWFCh, xLstDPRTask[iTask]))
                        {
                            xLstDPRTask[iTask].xRemark = "InValid WF6CH";
                            lT.xLst_IV.Add(xLstDPRTask[iTask]);
                        }
                    }
                }
                    
                return true;
            }
            catch { return false; }
        }
        static bool xValidateDPR_NonLin(string xPhID)
        {
            try
            {
                // Only IDs of exactly nine characters under the current gCur.WFID3 count as valid
                // work fronts.
                var xLstWF6ID = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xID.Length == 9).Select(p => p.xID).ToList();
                for (int iNLT = 0; iNLT < mReConData.mLst_NonLin_Tasks.Count; iNLT++)
                {
                    var xSTID = mReConData.mLst_NonLin_Tasks[iNLT].xSTID;
                    var xT = mReConData.mLst_NonLin_Tasks[iNLT];
                    var xDPRlstt=xT.xLst_DPR.ToList();
                    // Work fronts linked to this task's xSTID, without duplicates, define where
                    // its tasks may lie.
                    var xLstSTWF6 = STWFs.xGetListByStID9(gCur.WFID3, xSTID).Select(p => p.xWFID9).Distinct().ToList();
                    // Math.Min(1, count) makes this body run once when the task has any entries
                    // and not at all when it has none.
                    for (int iDPArr = 0; iDPArr < Math.Min(1, xDPRlstt.Count); iDPArr++)
                    {
                        // Entries whose work front is not under the current work front are tagged
                        // "Invalid WF6".
                        var xDPlst = xDPRlstt.FindAll(p => xLstWF6ID.Contains(p.xWFID9) == false);
                        xDPlst.ForEach(p => p.xRemark = "Invalid WF6");
                        xT.xLst_IV.AddRange(xDPlst.ToList());
                        // The working list keeps only entries on work fronts linked to the
                        // structure; entries removed here that were not caught above get no
                        // remark.
                        xDPRlstt.RemoveAll(p => xLstSTWF6.Contains(p.xWFID9) == false);

                        for (int iSTWF6 = 0; iSTWF6 < xLstSTWF6.Count; iSTWF6++)
                        {
                            var xLstMatchedDPR = xDPRlstt.FindAll(p => p.xWFID9 == xLstSTWF6[iSTWF6]);
                           var xLstWFItem=WFItems.GetLstItemForWFID9(xLstSTWF6[iSTWF6]).Select(p=>p.xID).ToList();
                            // Within one linked work front, entries whose item is not assigned to
                            // that work front are tagged and moved to the invalid list.
                            var xLstInValidItm = xLstMatchedDPR.FindAll(p => xLstWFItem.Contains(p.xItemID) == false);
                            xLstInValidItm.ForEach(p => p.xRemark="Invalid Item for WF");
                            xT.xLst_IV.AddRange(xLstInValidItm.ToList());
                            xLstMatchedDPR.RemoveAll(p => xLstWFItem.Contains(p.xItemID) == false);
                            for (int iItem=0;iItem<xLstWFItem.Count;iItem++)
                            {
                                var xLstDPR = xLstMatchedDPR.FindAll(p => p.xItemID == xLstWFItem[iItem]);
                                for (int iDPR = 0; iDPR < xLstDPR.Count; iDPR++)
                                {
                                    // A structure quantity of exactly zero for the entry's work
                                    // front, structure and item flags it as "Zero Design
                                    // Quantity".
                                    if (StQuants.xGetSTRQty(xLstDPR[iDPR].xWFID9, xLstDPR[iDPR].xSTId,xLstDPR[iDPR].xItemID) == 0)
                                    {
                                        xLstDPR[iDPR].xRemark = "Zero Design Quantity";
                                        xT.xLst_IV.Add(xLstDPR[iDPR]);
                                    }
                                }

                            }
                        }
                    }
                }
                return true;
            }catch {return false; }
        }
        /// <summary>
        /// Returns the tasks whose chainages overlap another task of the same item starting on the
        /// same date; an exception yields an empty list, so the caller then sees no overlaps.
        /// </summary>
        static List<Task> xGetDPROverLapDate(List<Task> xLstTasks9WF6)
        {
            try
            {
                List<Task> xRetLstIV = new List<Task>();
                var xItemId9List = xLstTasks9WF6.Select(p => p.xItemID).Distinct().ToList();
                for (int iitmlist = 0; iitmlist < xItemId9List.Count; iitmlist++)
                {
                    var xT = xLstTasks9WF6.FindAll(p => p.xItemID == xItemId9List[iitmlist]);
                    var xDates = xT.Select(p => p.xDateFrom).Distinct().ToList();
                    for(int i = 0; i<xDates.Count;i++)
                    {
                        var xLstT = xT.FindAll(p => p.xDateFrom == xDates[i]);
                        // Sorting by start chainage lets each task be compared only with its
                        // predecessor.
                        xLstT=xLstT.OrderBy(p=>p.xRDFrom).ToList();
                        var xTemLstIV = new List<Task>();
                        for(int j=1;j<xLstT.Count;j++)
                        {
                            // Example with same-date tasks A [0,50], B [40,80], C [60,70]: at j=1,
                            // 40 < 50 flags both B and A; at j=2, 60 < 80 flags C. The Exists
                            // checks stop a task being added twice.
                            if(xLstT[j].xRDFrom<xLstT[j-1].xRDTo)
                            {
                                if(!xTemLstIV.Exists(p=>p.xID==xLstT[j].xID))
                                {
                                   xLstT[j].xRemark = "CH OverLap - Date";
                                   xTemLstIV.Add(xLstT[j]);
                                }
                                if (!xTemLstIV.Exists(p => p.xID == xLstT[j-1].xID))
                                {
                                   xLstT[j-1].xRemark = "CH OverLap - Date";
                                   xTemLstIV.Add(xLstT[j-1]);
                                }
                            }
                            // This catches a task that does not overlap its direct predecessor but
                            // falls against a task flagged earlier in the same date group.
                            if(!xValidate_WithIV(xTemLstIV,xLstT[j]))
                            {
                                if (!xTemLstIV.Exists(p => p.xID == xLstT[j].xID))
                                {
                                    xLstT[j].xRemark = "CH OverLap - Date";
                                    xTemLstIV.Add(xLstT[j]);
                                }
                            }
                        }
                        // Flags are collected per date group, so the same task ID is not repeated
                        // within one group.
                        xRetLstIV.AddRange(xTemLstIV);
                    }

                }
                return xRetLstIV;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Returns false when xT lies inside a flagged range, or when a flagged range ends after
        /// xT's start and no later than xT's end; an empty list returns true.
        /// </summary>
        static bool xValidate_WithIV(List<Task> xLstIV,Task xT)
        {
            try
            {
                if(xLstIV.Exists(iv=>iv.xRDFrom<=xT.xRDFrom&&xT.xRDTo<=iv.xRDTo)) { return false; }
                if(xLstIV.Exists(iv=>iv.xRDTo>xT.xRDFrom&&iv.xRDTo<=xT.xRDTo)) { return false; }
                return true;
            }
            catch { return false; }
        }
        static bool xValidateDPRWF(List<WFCH> xLstWFCH, Task xT)
        {
            try
            {
                // True only when one range fully contains the task; an empty range list gives
                // false.
                if (xLstWFCH.Exists(wf => wf.RDFrom <= xT.xRDFrom && xT.xRDTo <= wf.RDTo)) { return true; }
                return false; 
            }
            catch { return false; }
        }
        /// <summary>
        /// this will recon the Phase For ALL Items for Lin WFs
        /// </summary>
        static bool ReCon_Ph_Lin_All(string xPhID, string xMonth)
        {
            // Results of the individual calls are discarded, so this returns true even if some
            // groups could not be reconciled.
            try
            {
                for (int i = 0; i < mReConData.mLst_Lin_Tasks.Count; i++)
                {

                    ReCon_SI_SW9_Lin(xPhID, mReConData.mLst_Lin_Tasks[i].xWF9ID, mReConData.mLst_Lin_Tasks[i].xItemID, xMonth);
                   
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Every work front is paired with every item; pairs without a matching linear group just
        /// return false in the callee, and that result is ignored.
        /// </summary>
        static bool ReCon_MI_MWF_Lin(string xPhID, List<string> xLstWF6, List<string> xLstItem9, string xMonth)
        {
            try
            {
                for(int iWF6=0;iWF6<xLstWF6.Count;iWF6++)
                {
                    for (int iItem = 0; iItem < xLstItem9.Count; iItem++)
                    {
                        ReCon_SI_SW9_Lin(xPhID,xLstWF6[iWF6],xLstItem9[iItem],xMonth);
                    }
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// This will CQ_PTM Phase Reconciliation
        /// </summary>
        static bool ReCon_SI_SW9_Lin(string xPhID, string xWFID9, string xItemID9, string xMonth)
        {
            try
            {
               // The group is found by exact work front and item match; without one nothing is
               // changed.
               var xLinTask= mReConData.mLst_Lin_Tasks.Find(p => p.xWF9ID == xWFID9 && p.xItemID == xItemID9);
                if (xLinTask == null) { return false; }
                // Clearing these two lists makes a rerun replace earlier results, while xLst_IV
                // and xLst_WC keep growing on each run.
                xLinTask.xLst_DesQtyTask.Clear();
                xLinTask.xLst_ReCon.Clear();
                var xLstDPRTask=xLinTask.xLst_DPR.ToList();
                List<Task> xLstDPRTask1 = new List<Task>();
                // Splitting and reconciliation work on these new Task objects; the entries of
                // xLstDPRTask only receive summed actual quantities at the end.
                foreach(var item in xLstDPRTask) { xLstDPRTask1.Add(new Task(item)); }
                var xSplits_CH = xGetDistCH(xLstDPRTask1);
                // Unreferenced work completions for the month, item and work front are recorded on
                // the group, and their chainages become extra split points.
                var xWC= WorkCompletes.xGetUnRefByMonthItemLin(xMonth, xItemID9,xWFID9);
                foreach (var item in xWC) { xLinTask.xLst_WC.Add(new Task(item, xPhID)); }
                xSplits_CH.AddRange(xGetDistWCCH(xWC));
                //--get by DISTINCT CHs
                if (xSplits_CH.Count == 0) { return false; }
                // Sort then Reverse gives the lowest and highest split chainage, e.g. [120, 0, 50]
                // yields min 0 and max 120.
                xSplits_CH.Sort(); double xMinRD = xSplits_CH[0];
                xSplits_CH.Reverse(); double xMaxRD = xSplits_CH[0];
                //Zero Design Quantity Out of min max start
                var xLstBreak_Ch = WFCHs.xGetDistinctChs(xWFID9, xItemID9);
                // Break chainages outside the covered range are dropped so no interval extends
                // beyond the tasks and completions.
                xLstBreak_Ch.RemoveAll(p => p<xMinRD||p>xMaxRD);  
                xSplits_CH.AddRange(xLstBreak_Ch);
                //-----for breaking units with zero design qty
                var xBrk_ZDQ = ItemQuantitys.xGetBreakCHForZeroQty(xWFID9, xItemID9,xMinRD,xMaxRD);
                xSplits_CH.AddRange(xBrk_ZDQ);
                // Distinct, ascending split points; each consecutive pair is one reconciliation
                // interval.
                xSplits_CH = xSplits_CH.Distinct().OrderBy(p=>p).ToList();
                // Recon Start
                var xLstSplitDPRTask = new List<Task>();
                if (!xSplitByCH(xLstDPRTask1, xSplits_CH, out xLstSplitDPRTask)) { return false; }
                xLstSplitDPRTask = xLstSplitDPRTask.OrderBy(p => p.xRDFrom).ToList();
                // Design quantities are keyed by each interval's starting chainage, matching the
                // lookup in ReConLin2.
                var xDictQty = xCalcQty(xItemID9, xWFID9, xPhID, xSplits_CH);
                List<Task> xLstReConRetTasks = new List<Task>(); List<Task> xLstReConRetInValidTasks = new List<Task>();
                List<Task> xLstDesQtyTask = new List<Task>();
                if (!ReConLin2(xPhID, xWFID9, xItemID9, xLstSplitDPRTask, xWC, xSplits_CH, xDictQty, out xLstReConRetTasks, out xLstReConRetInValidTasks, out xLstDesQtyTask)) { return false; }
                // Rows with neither a reported nor an actual quantity are discarded.
                xLstReConRetTasks.RemoveAll(p => p.xQuantity == 0 && p.xAQuantity == 0);
                var xLstSplit = xLstReConRetTasks.ToList();
                // Split pieces carry their source task's xID in xxPId, so each source task gets
                // the sum of its pieces' actual quantities; a task with no surviving pieces keeps
                // its current xAQuantity.
                foreach (var xT1 in xLstDPRTask)
                {
                    var xlstT = xLstSplit.FindAll(p => p.xxPId == xT1.xID);
                    if (xlstT.Count>0)
                    {
                        var xQty = xlstT.Sum(p => p.xAQuantity);
                        xT1.xAQuantity = xQty;
                    }    
                    
                    // Removing matched pieces shortens the search for later tasks; completion rows
                    // never match, since they carry no source ID.
                    xLstSplit.RemoveAll(p=>p.xxPId==xT1.xID); 
                }

                xLinTask.xLst_ReCon.AddRange(xLstReConRetTasks);
                xLinTask.xLst_IV.AddRange(xLstReConRetInValidTasks);
                xLinTask.xLst_DesQtyTask.AddRange(xLstDesQtyTask);
                return true;
            }
            catch { return false; }
        }
        static bool ReConLin2(string xPh, string xWFID9, string xItemID9,
            List<Task> xLstSplitTasks, List<WorkComplete> xLstWC, List<double> xLstSplitCHs,Dictionary<double, double> xDictDesignQty,out List<Task> xLstReConRetTasks,out List<Task> xLstRetInValidTasks,out List<Task> xLstDesQtyTask)
        {
            xLstReConRetTasks = new List<Task>(); xLstRetInValidTasks= new List<Task>();
            xLstDesQtyTask =new List<Task>();
            List<Task> xLstRetTasks = new List<Task>();List<Task> xLstReConDesQtyTask = new List<Task>();
            try
            {
                // The first three characters of the work front ID select the kilometre mapping; an
                // ID shorter than three characters throws and returns false.
                string _3wf6d = xWFID9.Substring(0, 3);
                // n split points give n-1 intervals, each from point i-1 to point i.
                for (int iSplitCH = 1; iSplitCH < xLstSplitCHs.Count; iSplitCH++)
                {
                    double RDFrom = xLstSplitCHs[iSplitCH - 1];
                    double RDTo = xLstSplitCHs[iSplitCH];
                    // The first completion fully covering the interval decides whether it counts
                    // as completed; null means no completion.
                    var xWC = xLstWC.Find(p => p.xRDFrom <= RDFrom && RDTo <= p.xRDTo);
                    // Pieces are matched by exact start chainage, which works because xSplitByCH
                    // cuts tasks at these same split values.
                    var xLstT = xLstSplitTasks.FindAll(p => p.xRDFrom == RDFrom);
                    double xDesQ = 0;
                    // A missing key leaves xDesQ at 0, sending the interval into the zero design
                    // quantity branch.
                    xDictDesignQty.TryGetValue(RDFrom, out xDesQ);
                    var xRetLst = xReConLin3(xLstT, xItemID9, xPh, xDesQ, xWC, RDFrom, RDTo);
                    xLstRetTasks.AddRange(xRetLst.FindAll(p => p.xxValid));
                    xLstRetInValidTasks.AddRange(xRetLst.FindAll(p => !p.xxValid));
                    
                    string xKmFrom = KMs.xGetKMtrFromRD(_3wf6d, RDFrom);
                    string xKmTo = KMs.xGetKMtrFromRD(_3wf6d, RDTo);
                    // One design-quantity row is recorded per interval, using the literal strings
                    // "DFrom" and "DTo" in the date fields.
                    var xDesT = new Task("", xPh, xWFID9, xItemID9, "DFrom", "DTo", xKmFrom, xKmTo, RDFrom, RDTo, xDesQ, "-");
                    xLstDesQtyTask.Add(xDesT);
                }

                var xLst = xLstRetTasks.OrderBy(p=>p.xRDFrom).ToList();
                xLstReConRetTasks.AddRange(xLst.FindAll(p => p.xxValid));
                return true;

            }
            catch { return false; }
        }
        /// <summary>
        /// Returns no rows when there are no pieces and no completion; an exception also returns an
        /// empty list.
        /// </summary>
        static List<Task> xReConLin3(List<Task> LstSplitTasks, string xItemID9, string xPhID, double xDesQ, WorkComplete xWC, double RDFrom, double RDTo)
        {
            bool xIsWC = true; if (xWC == null)  {  xIsWC = false;  }
            List<Task> xLstRet = new List<Task>();
            try
            {
                double xTQ = LstSplitTasks.Sum(p => p.xQuantity);
                var xPer = 1.0;
                // With no pieces but a completion, the whole design quantity becomes one
                // "WC-No-DPR" row.
                if (LstSplitTasks.Count == 0 )           
                {
                    if(xIsWC) 
                    {
                        Task xTP=new Task();
                        if (xCreateUnKnownForWCLin(xPhID, xItemID9, xWC, RDFrom, RDTo, xDesQ, "WC-No-DPR",out xTP))
                        { xLstRet.Add(xTP); }
                    }                    
                }
                else if (xDesQ == 0)
                {
                    // With zero design quantity, each piece keeps its rounded reported quantity,
                    // passes 0 as the second quantity and is tagged "ZeroDesQty".
                    for (int i = 0; i < LstSplitTasks.Count; i++)
                    {
                        Task xT = new Task(LstSplitTasks[i], xPhID, Math.Round(LstSplitTasks[i].xQuantity, 2), 0);
                        xT.xxPId = LstSplitTasks[i].xxPId;
                        xT.xL =  xT.xRDTo-xT.xRDFrom; 
                        xT.xRemark = "Zero Design Qty";xT.V9 = "ZeroDesQty" ;
                        xLstRet.Add(xT);
                    }                   
                }
                else if(xTQ==0&&xIsWC!=false)
                {
                   // Nothing reported on a completed interval shares the design quantity equally,
                   // e.g. design 10 over 3 pieces gives 3.33 each, totalling 9.99 after rounding.
                   for (int i = 0; i < LstSplitTasks.Count; i++)
                    {
                        double xqty = Math.Round((xDesQ / LstSplitTasks.Count), 2);
                        Task xT = new Task(LstSplitTasks[i], xPhID, 0, xqty);
                        xT.xxPId= LstSplitTasks[i].xxPId;
                        xT.xL= xT.xRDTo - xT.xRDFrom;
                        xT.xIsComplete = true;
                        xLstRet.Add(xT);
                    }
                }    
                else
                {
                    // Reported quantity above design is scaled down proportionally: pieces of 30
                    // and 50 against design 40 give xPer 2, so 15 and 25. At or below design each
                    // piece keeps its own rounded value. With no completion and nothing reported,
                    // xPer is 0 and pieces stay at 0.
                    xPer = xTQ / xDesQ;
                    for (int iT = 0; iT < LstSplitTasks.Count; iT++)
                    {
                        double xqty = Math.Round(LstSplitTasks[iT].xQuantity, 2);
                        if(xPer>1)
                        {
                            xqty= Math.Round(LstSplitTasks[iT].xQuantity / xPer, 2);
                        }
                        Task xT = new Task(LstSplitTasks[iT], xPhID, LstSplitTasks[iT].xQuantity, xqty);
                        xT.xxPId = LstSplitTasks[iT].xxPId;
                        xT.xL = xT.xRDTo - xT.xRDFrom;
                        xT.xIsComplete = xIsWC;
                        xLstRet.Add(xT);
                    }
                    // A completed interval reported below design gets a "WC-Bal-Qty" row for the
                    // gap, e.g. design 40 with 30 reported adds 10.
                    if (xIsWC&&xPer < 1)
                    {
                        Task xT = new Task();
                        double xbalqty = Math.Round(xDesQ - xTQ,2);
                        if (xCreateUnKnownForWCLin(xPhID, xItemID9, xWC, RDFrom, RDTo, (xbalqty), "WC-Bal-Qty",out xT))
                        { xLstRet.Add(xT); }
                    }
                                        
                }
                foreach (var xt in xLstRet) { xt.xUserId = "-"; }               
                return xLstRet;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// An exception shows a message box and returns an empty dictionary, so every interval
        /// later falls into the zero design quantity branch.
        /// </summary>
        static Dictionary<double, double> xCalcQty(string xItemID, string xWFID9, string xPhaseID, List<double> xLstBreakCHs)
        {
            try
            {              
                Dictionary<double, double> xRetDict = new Dictionary<double, double>();
                // Each consecutive pair of break chainages gets its quantity stored under the
                // pair's start. Keys cannot repeat because the caller passes distinct values.
                for (int i = 0; i < xLstBreakCHs.Count - 1; i++)
                {
                    double xQty = 0;
                    double f = xLstBreakCHs[i];
                    double t = xLstBreakCHs[i + 1];
                    ItemQuantitys.xCalCHQtyByRD(xWFID9, xItemID, f, t, out xQty);
                    xRetDict.Add(xLstBreakCHs[i], xQty);
                }
                return xRetDict;
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); return new Dictionary<double, double>(); }
        }
        /// <summary>
        /// Returns false and an empty Task if the completion's month has no last date or any step
        /// throws; the callers then add no row.
        /// </summary>
        static bool xCreateUnKnownForWCLin(string xReConPhaseID, string xItemID,
            WorkComplete xWC, double xRDFrom, double xRDTo, double xQuantity, string xRemark,out Task xT)
        {
            xT=new Task();
            try
            {
                xT.xPhaseID = xReConPhaseID;
                xT.xWFID9 = xWC.xWFID9;
                xT.xItemID = xItemID;
                string xDate = ""; int xDay = 1;
                // The row is dated on the last calendar date of the completion's month, with the
                // same day number on both ends.
                if(!CalenderDays.xGetLastDate(xWC.xMonth,out xDate, out xDay))
                { return false; }
                xT.xDateFrom = xDate;
                xT.xDateTo = xDate;
                xT.xWDFrom = xDay;
                xT.xWDTo = xDay;
                xT.xRDFrom = xRDFrom; 
                xT.xRDTo = xRDTo;
                xT.xKMtrFrom = KMs.xGetKMtrFromRD(xT.xWFID9.Substring(0, 3), xRDFrom);
                xT.xKMtrTo = KMs.xGetKMtrFromRD(xT.xWFID9.Substring(0, 3), xRDTo);
                // Only the actual quantity is set, so this row adds nothing to the reported total.
                xT.xQuantity = 0;
                xT.xAQuantity = xQuantity;
                xT.xSTId = xWC.xSTId;
                xT.xIsComplete =true;
                xT.xRemark = xRemark;
                return true;
            }
            catch { return false; }
        }
        
        /// <summary>
        /// This Will Split Tasks based on the CHs passed
        /// </summary>
        static bool xSplitByCH(List<Task> xLstToSplitTasks, List<double> xLstBreakChs, out List<Task> xLstOutSplitTask)
        {
            xLstOutSplitTask = new List<Task>();
            try
            {
                // The sorted list replaces only the local parameter; the caller's list keeps its
                // order.
                xLstToSplitTasks = xLstToSplitTasks.OrderBy(p => p.xRDFrom).ToList();
                for (int iTask = 0; iTask < xLstToSplitTasks.Count; iTask++)
                {
                    // Split points lying within the task's chainages, endpoints included, decide
                    // where it is cut.
                    var xLstBrCh = xLstBreakChs.FindAll(p =>
                    xLstToSplitTasks[iTask].xRDFrom <= p && p <= xLstToSplitTasks[iTask].xRDTo).OrderBy(p => p).ToList();
                    // Fewer than three points means no interior cut, so the task is copied whole,
                    // with its own xID as parent.
                    if (xLstBrCh.Count < 3)
                    {
                        Task xT = new Task(xLstToSplitTasks[iTask]); xT.xxPId = xLstToSplitTasks[iTask].xID;
                        xLstOutSplitTask.Add(xT); continue;
                    }

                    double xL = xLstToSplitTasks[iTask].xRDTo - xLstToSplitTasks[iTask].xRDFrom;
                    // A zero or negative length would divide by zero below, so such a task
                    // produces no output at all.
                    if (xL <= 0) { continue; }
                    // Quantities are spread evenly per unit of chainage, e.g. quantity 100 over
                    // [0,50] split at 20 gives pieces of 40 and 60.
                    double xPerUnitQty = xLstToSplitTasks[iTask].xQuantity / xL;
                    double xPerUnitAQty = xLstToSplitTasks[iTask].xAQuantity / xL;
                    for (int iBrCh = 1; iBrCh < xLstBrCh.Count; iBrCh++)
                    {
                        Task xT = new Task(xLstToSplitTasks[iTask]);
                        double xF = xLstBrCh[iBrCh - 1];
                        double xTo = xLstBrCh[iBrCh];
                        xT.xRDFrom = xF; xT.xRDTo = xTo;
                        xT.xKMtrFrom = KMs.xGetKMtrFromRD(xT.xWFID9.Substring(0, 3), xF);
                        xT.xKMtrTo = KMs.xGetKMtrFromRD(xT.xWFID9.Substring(0, 3), xTo);
                        xT.xQuantity = (xTo - xF) * xPerUnitQty; xT.xAQuantity = (xTo - xF) * xPerUnitAQty; 
                        // Each piece records its source task's xID so reconciled amounts can later
                        // be summed back onto that task.
                        xT.xxPId = xLstToSplitTasks[iTask].xID;
                        xLstOutSplitTask.Add(xT);
                    }
                }
                return true;
            }
            catch { return false; }
        }
        
    }
}
