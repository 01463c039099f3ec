/*
 * Builds report tables on a DevExpress Worksheet: time-based quantity tables per phase, and design
 * item-quantity tables by chainage. xDesignItemQty resets the sheet, runs PreProcRep, picks one of
 * four builders from xStructure and xClubWF, and sets column widths. The time builders loop over
 * the workfront groups that have an ID selected in mLstWF9. For each group they fetch tasks, clip
 * them to gCur.RDFrom..RDTo with xApplyCHRange (which calls xGetIntDate for the new dates), and
 * write item/composition blocks with one row per phase. All builders share gCur, mLstWF9, mLstItem
 * and mLstPhase, and move a local row cursor xa down the sheet; exceptions are caught, so rows
 * already written stay on the sheet.
 */
using System;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using System.Linq;
using DaldaDex;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Trims each task in place to the current chainage window gCur.RDFrom..gCur.RDTo and
        /// scales its quantity by the share of its RD span kept. Tasks may run with RD increasing
        /// (xRDFrom &lt; xRDTo) or decreasing, so each boundary is handled once per direction.
        /// Comparisons are strict, so a task ending exactly on a boundary is neither dropped nor
        /// cut. Returns false on any exception, and the list may then be partly trimmed.
        /// </summary>
        private static bool xApplyCHRange(List<CQBClasses.Task> xTask)
        {
            try
            {
                // Drops tasks lying wholly before the window; because both ends are tested, this
                // covers either direction.
                xTask.RemoveAll((CQBClasses.Task p) => p.xRDFrom < gCur.RDFrom && p.xRDTo < gCur.RDFrom);
                // Drops tasks lying wholly past the window, again for either direction.
                xTask.RemoveAll((CQBClasses.Task p) => p.xRDFrom > gCur.RDTo && p.xRDTo > gCur.RDTo);
                List<CQBClasses.Task> lstCut = new List<CQBClasses.Task>();
                // Increasing tasks that cross RDFrom keep only the part from RDFrom to xRDTo.
                // Example: a task from 100 to 300 with quantity 50 and RDFrom 200 gives
                // 50*(300-200)/(300-100) = 25.
                lstCut = xTask.FindAll((CQBClasses.Task p) => p.xRDFrom < gCur.RDFrom && gCur.RDFrom < p.xRDTo);
                if (lstCut.Count > 0)
                {
                    for (int i = 0; i < lstCut.Count; i++)
                    {
                        string xDate = "";
                        double newQty = (lstCut[i].xQuantity * (lstCut[i].xRDTo - gCur.RDFrom)) / (lstCut[i].xRDTo - lstCut[i].xRDFrom);
                        // The date is interpolated before xRDFrom is overwritten, because
                        // xGetIntDate reads the task's current RD ends and dates. Reversing these
                        // steps would interpolate over the already-cut span.
                        xGetIntDate(lstCut[i], gCur.RDFrom, out xDate);

                        lstCut[i].xRDFrom = gCur.RDFrom;
                        lstCut[i].xDateFrom = xDate;
                        lstCut[i].xQuantity = newQty;
                    }
                }
                // Decreasing tasks that cross RDFrom keep the part from xRDFrom down to RDFrom, so
                // their xRDTo end moves. Example: a task from 300 down to 100 with quantity 50 and
                // RDFrom 200 gives 50*(300-200)/(300-100) = 25.
                lstCut = xTask.FindAll((CQBClasses.Task p) => p.xRDTo < gCur.RDFrom && gCur.RDFrom < p.xRDFrom);
                if (lstCut.Count > 0)
                {
                    for (int j = 0; j < lstCut.Count; j++)
                    {
                        string xDate = "";
                        double newQty = (lstCut[j].xQuantity * (lstCut[j].xRDFrom - gCur.RDFrom))
                                                    / (lstCut[j].xRDFrom - lstCut[j].xRDTo);

                        xGetIntDate(lstCut[j], gCur.RDFrom, out xDate);

                        lstCut[j].xRDTo = gCur.RDFrom;
                        lstCut[j].xDateTo = xDate;
                        lstCut[j].xQuantity = newQty;
                    }
                }
                // Increasing tasks that cross RDTo keep the part from xRDFrom up to RDTo. A task
                // crossing both ends was already cut above, so this step works on the updated
                // start and quantity, and the two ratios multiply. Example: 100..300 with quantity
                // 50 and window 200..250 becomes 200..300 with 25, then 25*(250-200)/(300-200) =
                // 12.5, which equals 50*50/200.
                lstCut = xTask.FindAll((CQBClasses.Task p) => p.xRDFrom < gCur.RDTo && gCur.RDTo < p.xRDTo);
                if (lstCut.Count > 0)
                {
                    for (int k = 0; k < lstCut.Count; k++)
                    {
                        string xDate = "";
                        double newQty = (lstCut[k].xQuantity * (gCur.RDTo - lstCut[k].xRDFrom))
                                                    / (lstCut[k].xRDTo - lstCut[k].xRDFrom);
                        xGetIntDate(lstCut[k], gCur.RDTo, out xDate);

                        lstCut[k].xRDTo = gCur.RDTo;
                        lstCut[k].xDateTo = xDate;
                        lstCut[k].xQuantity = newQty;
                    }
                }
                // Decreasing tasks that cross RDTo keep the part from RDTo down to xRDTo, so their
                // xRDFrom end moves. Example: a task from 300 down to 100 with quantity 50 and
                // RDTo 250 gives 50*(250-100)/(300-100) = 37.5.
                lstCut = xTask.FindAll((CQBClasses.Task p) => p.xRDTo < gCur.RDTo && gCur.RDTo < p.xRDFrom);
                if (lstCut.Count > 0)
                {
                    for (int m = 0; m < lstCut.Count; m++)
                    {
                        string xDate = "";
                        double newQty = (lstCut[m].xQuantity * (gCur.RDTo - lstCut[m].xRDTo))
                                                    / (lstCut[m].xRDFrom - lstCut[m].xRDTo);
                        xGetIntDate(lstCut[m], gCur.RDTo, out xDate);

                        lstCut[m].xRDFrom = gCur.RDTo;
                        lstCut[m].xDateFrom = xDate;
                        lstCut[m].xQuantity = newQty;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Finds the calendar date at chainage RD by linear interpolation between the working-day
        /// numbers of the task's start and end dates. Example: working days 10 and 30, RDs 100 and
        /// 300, and RD 200 give 10 + (200-100)*(30-10)/(300-100) = 20, which is then turned back
        /// into a date. The fraction is taken from xRDFrom, so decreasing tasks interpolate from
        /// their start too.
        /// </summary>
        private static bool xGetIntDate(CQBClasses.Task xTask, double RD, out string xDate)
        {
            // An out parameter must be assigned on every path, including the catch path that
            // returns false.
            xDate = "";
            try
            {
                int wdFrom = 0, wdTo = 0;
                double rdFrom = 0, rdTo = 0;
                CalenderDays.xGetWDNoFromDate(xTask.xDateFrom, -1, out wdFrom);
                CalenderDays.xGetWDNoFromDate(xTask.xDateTo, 1, out wdTo);

                double dWDFrom = System.Convert.ToDouble(wdFrom);
                double dWDTo = System.Convert.ToDouble(wdTo);

                rdFrom = xTask.xRDFrom;
                rdTo = xTask.xRDTo;

                // Convert.ToInt32 rounds the interpolated day to the nearest whole day, with
                // halves going to the even number, before it is mapped back to a date.
                CalenderDays.xGetDateFromWD(System.Convert.ToInt32(dWDFrom + ((RD - rdFrom) * (dWDTo - dWDFrom) / (rdTo - rdFrom)))
                                          , out xDate);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #region Time
        /// <summary>
        /// Writes the time report for linear (non-structure) work, grouping rows by workfront
        /// group, then item and composition, then phase. Each phase row holds one cell per time
        /// increment and a rounded total in column 1. Quantities come from the monthly plan when
        /// the phase is in it; otherwise they are summed from the clipped tasks for the increment's
        /// date range.
        /// </summary>
        private static bool Time_Lin_MiPh(CQBClasses.ReportDef xDef, Worksheet WS,
                                          List<CQBClasses.RepInc> xLstTimeInc)
        {
            try
            {
                int xa = -1;
                // The first three characters of each selected ID give the group IDs that are
                // matched against xGetList3.
                List<string> lst1 =mLstWF9.Select(p => p.Substring(0,3)).Distinct().ToList();
                List<DrareRel.WorkFront> phWFs = WorkFronts.xGetList3();
                #region
                // Groups are visited in xGetList3 order, and only those with at least one selected
                // child are written.
                for (int p = 0; p < phWFs.Count; p++)
                {
                    string xWFID3 = phWFs[p].xID;
                    if (lst1.Contains(phWFs[p].xID))
                    {
                        // gCur.WFID3 is shared state, set here before the task fetch and any later
                        // call that reads the current group.
                        gCur.WFID3 = phWFs[p].xID;


                        // The group's child workfront IDs, passed to the plan-quantity lookups
                        // below.
                        List<string> lstWFID9 = WorkFronts.xGetList9By3(xWFID3).Select(p=>p.xID).ToList();
                        #region
                        // Two increments leave a blank row before each group heading.
                        xa++;
                        xa++;
                        WriteAlnName(WS, xa, phWFs[p].xName);
                        #region
                        List<CQBClasses.Task> allTasks = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, xWFID3);

                        // Clipping happens once per group, before the per-item filtering, so every
                        // block below sees trimmed quantities.
                        xApplyCHRange(allTasks);

                        // A copy of mLstItem, so the RemoveAll below does not change the shared
                        // item list.
                        List<string> lstItems1 = mLstItem.ToList();
                        // With club activity on, item IDs of length 12 are left out of this
                        // report.
                        if (xDef.xClubActivity == true)
                            lstItems1.RemoveAll(p => p.Length == 12);

                        for (int i = 0; i < lstItems1.Count; i++)
                        {
                            List<CQBClasses.Task> filTasks = allTasks.FindAll(p => p.xItemID == lstItems1[i]).ToList();

                            // Each distinct composition name of an item gets its own block.
                            List<string> lstComp = filTasks.Select(p => p.xCompositionName).Distinct().ToList();

                            for (int k = 0; k < lstComp.Count; k++)
                            {
                                string xCompName = lstComp[k];
                                List<CQBClasses.Task> filTasks1 = filTasks.FindAll(p => p.xCompositionName == xCompName).ToList();
                                #region
                                #region
                                xa++;
                                CQBClasses.Resource obj = DaldaDex.Resources.xGetByID(lstItems1[i]);
                                // Item heading row: name, composition in parentheses, then unit
                                // name.
                                WriteItem(WS, xa, "Item : " + obj.xName + " ( " + xCompName + " ) " + DaldaDex.Units.xGetNameFromID(obj.xUnitID));

                                xa++;
                                // Header row of increment labels; column 1 of the same row is
                                // labelled "Total".
                                WriteLstInc(WS, xLstTimeInc, xa, "Time");
                                WS.Rows[xa][1].Value = "Total";
                                #endregion
                                #region
                                // One row per selected phase. The row cursor moves even when the
                                // phase lookup fails, which leaves that row blank.
                                for (int n = 0; n < mLstPhase.Count; n++)
                                {
                                    double phTotal = 0;
                                    xa++;
                                    CQBClasses.Phase phase = new CQBClasses.Phase();
                                    if (DaldaDex.Phases.xGetByID(mLstPhase[n], out phase))
                                    {
                                        WS.Rows[xa][0].Value = DaldaDex.Phases.xGetNameFromID(mLstPhase[n]);
                                        #region
                                        for (int m = 0; m < xLstTimeInc.Count; m++)
                                        {
                                            double qty = 0, len = 0;
                                            // Phases found in the monthly plan take their quantity
                                            // from MoPlanWSs, keyed by the first six characters of
                                            // the increment's xFrom as text. The lookup used
                                            // depends on xInc; if xInc is none of the three names,
                                            // qty stays 0.
                                            if (DaldaDex.MoPlanWFItems.PhExists(mLstPhase[n]))
                                            {
                                                if (xDef.xInc == "Monthly")
                                                {
                                                    qty =DaldaDex.MoPlanWSs.xGetItemQty5(lstItems1[i], lstWFID9, xCompName, phase,
                                                                              xLstTimeInc[m].xFrom.ToString().Substring(0, 6));
                                                }
                                                else if (xDef.xInc == "Quarterly")
                                                {
                                                    qty =DaldaDex.MoPlanWSs.xGetItemQtyByQuarter(lstItems1[i], lstWFID9, xCompName, phase,
                                                                                      xLstTimeInc[m].xFrom.ToString().Substring(0, 6));
                                                }
                                                else if (xDef.xInc == "Yearly")
                                                {
                                                    qty =DaldaDex.MoPlanWSs.xGetItemQtyByYear(lstItems1[i], lstWFID9, xCompName, phase,
                                                                                   xLstTimeInc[m].xFrom.ToString().Substring(0, 6));
                                                }
                                            }
                                            else
                                            {
                                                // Other phases sum quantity and length from this
                                                // block's tasks for the phase that fall in the
                                                // increment's xFrom..xTo range.
                                                xGetQtyAndLenInDateRange(filTasks1.Where(p => p.xPhaseID == mLstPhase[n]).ToList().ToList(), xCompName, xLstTimeInc[m].xFrom,
                                                                         xLstTimeInc[m].xTo, out qty, out len);
                                            }

                                            // xLorQorAmt "L" reports length; any other value
                                            // reports quantity.
                                            if (xDef.xLorQorAmt == "L")
                                            {
                                                phTotal += len;
                                                WriteRepValue(WS, xa, m, len, Convert.ToInt32(0));
                                            }
                                            else
                                            {
                                                phTotal += qty;
                                                WriteRepValue(WS, xa, m, qty, 0);
                                            }
                                        }
                                        #endregion
                                        // Only the phase total is rounded here, to two decimals.
                                        WS.Rows[xa][1].Value = Math.Round(phTotal, 2);
                                    }
                                }
                                #endregion
                                #endregion
                            }
                        }
                        #endregion
                        #endregion
                    }
                }
                #endregion

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the time report for structure work. Its layout matches the linear version, except
        /// that each workfront group is split by structure type, and each type lists only the
        /// selected items attached to that type's structures in the group. Computed cells are
        /// written with the phase's line colour, and plan cells with 1.
        /// </summary>
        private static bool Time_NonLin_MiPh(CQBClasses.ReportDef xDef, Worksheet WS,
                                             List<CQBClasses.RepInc> xLstTimeInc)
        {
            try
            {
                int xa = -1;

                // Group IDs are the first three characters of each selected ID, as in the linear
                // version.
                List<string> mLst1 = mLstWF9.Select(p=>p.Substring(0,3)).Distinct().ToList();
                List<DrareRel.WorkFront> phWFs = WorkFronts.xGetList3();
                #region
                for (int p = 0; p < phWFs.Count; p++)
                {
                    string xWFID3 = phWFs[p].xID;
                    if (mLst1.Contains(phWFs[p].xID))
                    {
                        gCur.WFID3 = phWFs[p].xID;

                        List<string> lstWFID9 = WorkFronts.xGetList9By3(xWFID3).Select(p => p.xID).ToList(); 
                        xa++;
                        xa++;
                        WriteAlnName(WS, xa, phWFs[p].xName);

                        List<CQBClasses.Task> ts = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, xWFID3);
                        #region
                        // Tasks are clipped to the current chainage window once per group, before
                        // being split by type and item.
                        xApplyCHRange(ts);


                        List<DrareRel.STType> lstSTType = DaldaDex.STTypes.xGetList();

                        for (int j = 0; j < lstSTType.Count; j++)
                        {
                            List<CQBClasses.Task> tasks4 = ts.FindAll(p => p.xSTId.Substring(0, 3) == lstSTType[j].xID);
                            xa++;
                            // A structure-type heading row comes before that type's item blocks.
                            WriteSTType(WS, xa, lstSTType[j].xName);

                            // Items come from a chain of lookups: structures of this type in the
                            // current group, then their workfront IDs, then the items on those
                            // workfronts.
                            List<string> lst1 = DaldaDex.STWFs.xGetListByLstStr(
                                                    DaldaDex.Structures.GetBySTTypeID3(lstSTType[j].xID, gCur.WFID3).
                                                                      Select(p => p.xId9).ToList()
                                                                ).Select(p => p.xWFID9).Distinct().ToList();

                            List<string> lstItems = DaldaDex.WFItems.xGetItemsForLstWF9(lst1).Select(p => p.xID).ToList();
                            // Only items also present in the shared selection mLstItem are kept.
                            lstItems.RemoveAll(p => mLstItem.Contains(p) == false);
                            if (xDef.xClubActivity == true)
                                lstItems.RemoveAll(p => p.Length == 12);

                            for (int i = 0; i < lstItems.Count; i++)
                            {
                                List<CQBClasses.Task> tasks1 = ts.FindAll(p => p.xItemID == lstItems[i]).ToList();

                                List<string> lstComp = tasks1.Select(p => p.xCompositionName).Distinct().ToList();

                                for (int k = 0; k < lstComp.Count; k++)
                                {
                                    string xCompName = lstComp[k];
                                    // Tasks for one item and composition; each phase row narrows
                                    // them further.
                                    List<CQBClasses.Task> filTasks1 = tasks1.FindAll(p => p.xCompositionName == xCompName).ToList();

                                    xa++;
                                    DaldaDex.ItemRates.xCalcRateByItemIDAndComp(lstItems[i], xCompName);
                                    CQBClasses.Resource resource = DaldaDex.Resources.xGetByID(lstItems[i]);
                                    WriteItem(WS, xa, "Item : " + resource.xName + " ( " + xCompName + " ) " + DaldaDex.Units.xGetNameFromID(resource.xUnitID));

                                    xa++;

                                    WriteLstInc(WS, xLstTimeInc, xa, "Time");
                                    WS.Rows[xa][1].Value = "Total";

                                    for (int n = 0; n < mLstPhase.Count; n++)
                                    {
                                        CQBClasses.Phase phase = new CQBClasses.Phase();
                                        if (DaldaDex.Phases.xGetByID(mLstPhase[n], out phase))
                                        {
                                            List<CQBClasses.Task> tasks3 = filTasks1.FindAll(p => p.xPhaseID == mLstPhase[n]).ToList();

                                            double phTotal = 0.0;

                                            xa++;

                                            // The phase's line colour is read once per row and
                                            // used for every computed cell in it.
                                            int phColor = Convert.ToInt32(DaldaDex.LineProps.xGetByPhaseID(mLstPhase[n]).xColor);

                                            WS.Rows[xa][0].Value = DaldaDex.Phases.xGetNameFromID(mLstPhase[n]);

                                            #region
                                            for (int m = 0; m < xLstTimeInc.Count; m++)
                                            {

                                                // Plan phases take quantity from MoPlanWSs by
                                                // increment type, keyed by the first six characters
                                                // of xFrom. Any other xInc leaves qty11 at 0.
                                                if (DaldaDex.MoPlanWFItems.PhExists(mLstPhase[n]))
                                                {
                                                    double qty11 = 0;
                                                    
                                                    if (xDef.xInc == "Monthly") {
                                                        qty11 = DaldaDex.MoPlanWSs.xGetItemQty5(lstItems[i], lstWFID9, lstComp[k], phase, xLstTimeInc[m].xFrom.ToString().Substring(0, 6)); }
                                                    else if (xDef.xInc == "Quarterly")
                                                    {
                                                        qty11 = DaldaDex.MoPlanWSs.xGetItemQtyByQuarter(lstItems[i], lstWFID9, lstComp[k], phase,
                                                                                             xLstTimeInc[m].xFrom.ToString().Substring(0, 6));
                                                    }
                                                    else if (xDef.xInc == "Yearly")
                                                    { qty11 = DaldaDex.MoPlanWSs.xGetItemQtyByYear(lstItems[i], lstWFID9, lstComp[k], phase,
                                                                                        xLstTimeInc[m].xFrom.ToString().Substring(0, 6));
                                                    }


                                                    phTotal += qty11;
                                                    WriteRepValue(WS, xa, m, qty11, 1);
                                                }
                                                else
                                                {
                                                    double qty = 0, len = 0;

                                                    // Non-plan phases sum quantity and length from the
                                                    // phase's tasks within the increment's date range.
                                                    xGetQtyAndLenInDateRange(tasks3, lstComp[k], xLstTimeInc[m].xFrom, xLstTimeInc[m].xTo,
                                                                             out qty, out len);

                                                    if (xDef.xLorQorAmt == "L")
                                                    {
                                                        phTotal += len;
                                                        WriteRepValue(WS, xa, m, len, phColor);
                                                    }
                                                    else
                                                    {
                                                        phTotal += qty;
                                                        WriteRepValue(WS, xa, m, qty, phColor);
                                                    }
                                                }
                                            }
                                            #endregion

                                            // The phase total goes in column 1, rounded to two
                                            // decimals.
                                            WS.Rows[xa][1].Value = Math.Round(phTotal, 2);
                                        }
                                    }

                                }
                            }
                        }
                        #endregion
                    }
                }
                #endregion

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region Item Quantity
        /// <summary>
        /// Entry point for the design item-quantity report. All exceptions are swallowed, so the
        /// caller gets no sign of failure and the sheet may be half written.
        /// </summary>
        public static void xDesignItemQty(CQBClasses.ReportDef xDef, Worksheet WS)
        {
            try
            {
                ResetWS(WS);

                // Runs after the sheet reset and before any builder, which read the shared lists
                // and gCur.
                PreProcRep(xDef);

                // xStructure picks the structure or linear layout; xClubWF picks one combined
                // table per group or a separate table per child workfront.
                if (xDef.xStructure == true)
                {
                    if (xDef.xClubWF == true) DesQ_NonLin_ClWF(xDef, WS);
                    else if (xDef.xClubWF == false) DesQ_NonLin_SepWF(xDef, WS);
                }
                else
                {
                    if (xDef.xClubWF == true) DesQ_Lin_ClWF(xDef, WS);
                    else if (xDef.xClubWF == false) DesQ_Lin_SepWF(xDef, WS);
                }

                // Column widths are set after the content is written, and only if no exception
                // occurred first.
                xSetColWidth(WS, 700, 300);
            }
            catch { }
        }
        #region
        /// <summary>
        /// Writes, for each workfront group with a selected child, a chainage header and one row
        /// per selected item. Each row has a cell per chainage increment and a rounded total.
        /// </summary>
        private static bool DesQ_Lin_ClWF(CQBClasses.ReportDef xDef, Worksheet WS)
        {
            try
            {


                List<CQBClasses.RepInc> xLstInc = new List<CQBClasses.RepInc>();
                int xa = -1;
                
                List<string> mLst1 = mLstWF9.Select(p=>p.Substring(0,3)).Distinct().ToList();

                List<DrareRel.WorkFront> phWFs = WorkFronts.xGetList3();
                #region
                for (int p = 0; p < phWFs.Count; p++)
                {
                    // The cursor moves two rows for every group in the list, including skipped
                    // ones, so unselected groups still leave blank rows.
                    xa++;
                    xa++;
                    string xWFID3 = phWFs[p].xID;
                    if (mLst1.Contains(phWFs[p].xID))
                    {
                        gCur.WFID3 = phWFs[p].xID;
                        WriteAlnName(WS, xa, phWFs[p].xName);
                        // If no increment list can be built for the group, its heading is written
                        // but no table follows.
                        if (xGetCHIncList(xDef, gCur.WFID3, out xLstInc))
                        {
                            xa++;
                            WriteLstInc(WS, xLstInc, xa, "Chainage");
                            WS.Rows[xa][1].Value = "Total";

                            #region
                            for (int j = 0; j < mLstItem.Count; j++)
                            {
                                xa++;

                                // Each item's line colour is applied to every cell in its row.
                                int xColor = Convert.ToInt32(DaldaDex.LineProps.xGetByItemID(mLstItem[j]).xColor);

                                CQBClasses.Resource itemDet = DaldaDex.Resources.xGetByID(mLstItem[j]);

                                WriteItem(WS, xa, itemDet.xName + " ( " + DaldaDex.Units.xGetNameFromID(itemDet.xUnitID) + " )");

                                double itemTotal = 0;

                                for (int k = 0; k < xLstInc.Count; k++)
                                {
                                    double cumQty1 = 0;
                                    // Each cell sums xCalCHQtyByRD over every ID in mLstWF9 for
                                    // the increment's chainage range.
                                    for (int l = 0; l < mLstWF9.Count; l++)
                                    {
                                        double trickPhQty1 = 0;
                                        DaldaDex.ItemQuantitys.xCalCHQtyByRD(mLstWF9[l], mLstItem[j],
                                                                                  xLstInc[k].xFrom, xLstInc[k].xTo, out trickPhQty1);
                                        cumQty1 += trickPhQty1;
                                    }
                                    itemTotal += cumQty1;
                                    WriteRepValue(WS, xa, k, cumQty1, xColor);
                                }

                                // The item total across increments goes in column 1, rounded to
                                // two decimals.
                                WS.Rows[xa][1].Value = Math.Round(itemTotal, 2);
                            }
                            #endregion
                        }
                    }
                }
                #endregion



                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes one block per item within each workfront group. A block has a name row, an
        /// increment header, one row per child workfront that carries the item, and, when more than
        /// one such row exists, a column-total row. Cells take the item's line colour.
        /// </summary>
        private static bool DesQ_Lin_SepWF(CQBClasses.ReportDef xDef, Worksheet WS)
        {
            try
            {
                

                List<CQBClasses.RepInc> xLstInc = new List<CQBClasses.RepInc>();
                int xa = -1;

                List<string> mLst1 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<DrareRel.WorkFront> phWFs = WorkFronts.xGetList3();
                #region
                for (int p = 0; p < phWFs.Count; p++)
                {
                    xa++;
                    xa++;
                    string xWFID3 = phWFs[p].xID;
                    if (mLst1.Contains(phWFs[p].xID))
                    {
                        // Sets the shared current group before the increment list is built for it.
                        gCur.WFID3 = phWFs[p].xID;
                        WriteAlnName(WS, xa, phWFs[p].xName);

                        if (xGetCHIncList(xDef, gCur.WFID3, out xLstInc)) 
                        { 
                            // Child workfronts of the group, in xGetList9By3 order, give the rows
                            // of each item block.
                            List<string> lstWFID9 = WorkFronts.xGetList9By3(xWFID3).Select(p => p.xID).ToList();
                            for (int j = 0; j < mLstItem.Count; j++)
                            {
                                xa++;
								string phWFItemDesc = DaldaDex.Resources.xGetNameFromID(mLstItem[j]);
                                int xColor = Convert.ToInt32(DaldaDex.LineProps.xGetByItemID(mLstItem[j]).xColor);
                                WS.Rows[xa][0].Value = phWFItemDesc.ToString();

                                xa++;
                                WriteLstInc(WS, xLstInc, xa, "WF / Chainage");
                                WS.Rows[xa][1].Value = "Total";

                                // sRow keeps the header row index, which marks the start of the
                                // range summed for the total row.
                                int sRow = xa;
                                int xiWFID9 = 0;

                                for (int k = 0; k < lstWFID9.Count; k++)
                                {
                                    // Workfronts that do not carry the item get no row.
                                    if (DaldaDex.WFItems.xExists(lstWFID9[k], mLstItem[j]))
                                    {
                                        xa++;
                                        WS.Rows[xa][0].Value = DaldaDex.WorkFronts.xGetNameFromID(lstWFID9[k]);

                                        double qty1 = 0;

                                        for (int i = 0; i < xLstInc.Count; i++)
                                        {
                                            double trickPhQty1 = 0;
                                            DaldaDex.ItemQuantitys.xCalCHQtyByRD(lstWFID9[k], mLstItem[j],
                                                                                      xLstInc[i].xFrom, xLstInc[i].xTo, out trickPhQty1);
                                            qty1 += trickPhQty1;
                                            // Each increment's cell holds that workfront's own
                                            // quantity, while qty1 accumulates the row total.
                                            WriteRepValue(WS, xa, i, trickPhQty1, xColor);
                                        }
                                        WS.Rows[xa][1].Value = Math.Round(qty1, 2);

                                        // Counts the rows written, so a total row appears only
                                        // when there are at least two.
                                        xiWFID9++;
                                    }
                                }
                                // The cursor always moves one row past the block, so a block with
                                // zero or one workfront row ends with a blank line.
                                xa++;
                                if (xiWFID9 > 1)
                                {
                                    WS.Rows[xa][0].Value = "Total";
                                    for (int i = 0; i < xLstInc.Count; i++)
                                    {
                                        // Column i+2 holds increment i, since columns 0 and 1 hold
                                        // the name and the total. Example: header at row 4 and
                                        // workfront rows 5 to 7 give xa = 8, so rows 4..7 are
                                        // summed.
                                        double colTotal = xGetColTotal(WS.Columns[(i + 2)], sRow, xa - 1);
                                        WriteRepValue(WS, xa,  i, colTotal, xColor);
                                    }
                                    // Leaves a blank row after the total row before the next item
                                    // block.
                                    xa++;
                                }
                            }
                        }
                    }
                }
                #endregion

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
        #endregion
    }
}
