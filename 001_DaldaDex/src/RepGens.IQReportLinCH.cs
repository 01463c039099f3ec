/*
 * Builds quantity and length reports by chainage (RD) or by time into a DevExpress worksheet,
 * using the task list mLst and other shared state. xGenRepIQ clears the sheet, runs PreProcRep,
 * then sends the report definition to a time or chainage generator. The chainage generators here
 * walk three-character work-front groups, then items and compositions, and write one row per item,
 * work front or phase, with a value per increment and a rounded total in column 1. Helpers clip
 * tasks to a chainage range or to the gCur date window by prorating quantity linearly. They also
 * merge overlapping RD intervals within each phase, work front and item.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Spreadsheet;
namespace DaldaDex
{
    public partial class RepGens
    {
        #region <<<<<<<<<<<< NoDate Tasks >>>>>>>>>>>
        /// <summary>
        /// Returns the tasks overlapping xCHFrom..xCHTo in xLstRangeTask and always returns true.
        /// Non-overlapping tasks and tasks with ID "000000" are removed from the caller's xLst
        /// itself, so the input list is changed. Without trimming, the remaining task objects are
        /// handed back as they are. With trimming, each goes through xCopyTask, its ends are moved
        /// to the range boundary and its quantity is prorated by xIntTaskQty.
        /// </summary>
        public static bool xRepGetTaskInCHRangeNoDate(List<CQBClasses.Task> xLst, double xCHFrom, double xCHTo, bool xTrim, out List<CQBClasses.Task> xLstRangeTask)
        {
            double Quantity = 0;
            xLstRangeTask = new List<CQBClasses.Task>();
            // Drops tasks lying wholly at or below xCHFrom. Touching counts as outside, so a task
            // 50-100 against a range starting at 100 is removed. The next removal does the same at
            // or above xCHTo, and both tests hold whichever way the task's RD runs.
            xLst.RemoveAll(p => p.xRDFrom <= xCHFrom && p.xRDTo <= xCHFrom);
            xLst.RemoveAll(p => p.xRDFrom >= xCHTo && p.xRDTo >= xCHTo);
            xLst.RemoveAll(p => p.xID == "000000"); //Exceptional where planning is entered rather than rates
            if (!xTrim)
            {
                xLstRangeTask.AddRange(xLst);
                return true;
            }

            for (int i = 0; i < xLst.Count; i++)
            {
                CQBClasses.Task cTask = new CQBClasses.Task();
                PTMFunctions.xCopyTask(xLst[i], out cTask);
                // Increasing RD: clip the start, then the end. Example: RD 100-300 with quantity
                // 50 and range 150-250. The first clip gives 50*150/200 = 37.5 over 150-300, and
                // the second prorates that to 37.5*100/150 = 25 over 150-250, which equals
                // 50*100/200.
                if (cTask.xRDFrom < cTask.xRDTo) // Assuming RD Increases
                {
                    if (cTask.xRDFrom < xCHFrom)
                    {
                        // Quantity is computed before xRDFrom changes, because xIntTaskQty divides
                        // by the task's current span. The end clip below then works from the
                        // already clipped start and quantity.
                        Quantity = xIntTaskQty(cTask, xCHFrom, cTask.xRDTo);
                        cTask.xRDFrom = xCHFrom;
                        cTask.xQuantity = Quantity;
                    }
                    if (cTask.xRDTo > xCHTo)
                    {
                        Quantity = xIntTaskQty(cTask, cTask.xRDFrom, xCHTo);
                        cTask.xRDTo = xCHTo;
                        cTask.xQuantity = Quantity;
                    }
                }
                else  // Assuming RD Decreases
                {
                    // Decreasing RD or equal ends: an end below xCHFrom is moved up to xCHFrom and
                    // a start above xCHTo is moved down to xCHTo. Each move prorates quantity over
                    // the span passed to xIntTaskQty.
                    if (cTask.xRDTo < xCHFrom)
                    {
                        Quantity = xIntTaskQty(cTask, cTask.xRDFrom, xCHFrom);
                        cTask.xRDTo = xCHFrom;
                        cTask.xQuantity = Quantity;
                    }
                    if (cTask.xRDFrom > xCHTo)
                    {
                        Quantity = xIntTaskQty(cTask, xCHTo, cTask.xRDTo);
                        cTask.xRDFrom = xCHTo;
                        cTask.xQuantity = Quantity;
                    }
                }
                xLstRangeTask.Add(cTask);
            }
            return true;
        }
        /// <summary>
        /// Prorates a task's quantity to the span xNRDFrom..xNRDTo by the ratio of that span to the
        /// task's own, rounded to 2 decimals. Spans running opposite ways give a negative result. A
        /// zero-length task keeps its full quantity, which also avoids dividing by zero. An
        /// exception, such as from a null task, gives 0.
        /// </summary>
        private static double xIntTaskQty(CQBClasses.Task xTask, double xNRDFrom, double xNRDTo)
        {
            try
            {
                if (xTask.xRDTo == xTask.xRDFrom) return xTask.xQuantity;
                return Math.Round(xTask.xQuantity * (xNRDTo - xNRDFrom) / (xTask.xRDTo - xTask.xRDFrom), 2);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Replaces mLst with merged tasks. Tasks are grouped by phase, then by xWFID9, then by
        /// item, each level in first-seen order, and Merge1 merges each group's overlapping RD
        /// intervals. mLst is assigned only at the end, so an exception is swallowed and leaves
        /// mLst as it was.
        /// </summary>
        public static void MergeTasks()
        {
            try
            {
                List<CQBClasses.Task> mrgLst = new List<CQBClasses.Task>();
                List<String> xLstPhase = mLst.Select(p => p.xPhaseID).Distinct().ToList();
                for (int p = 0; p < xLstPhase.Count; p++)
                {
                    List<CQBClasses.Task> xLstTaskPhase = mLst.FindAll(pred => pred.xPhaseID == xLstPhase[p]).ToList();
                    List<String> xLstWF = xLstTaskPhase.Select(pp => pp.xWFID9).Distinct().ToList();
                    for (int w = 0; w < xLstWF.Count; w++)
                    {
                        List<CQBClasses.Task> xLstWFTask = xLstTaskPhase.FindAll(pWFTask => pWFTask.xWFID9 == xLstWF[w]).ToList();
                        List<String> xLstItem = xLstWFTask.Select(pt => pt.xItemID).Distinct().ToList();
                        for (int i = 0; i < xLstItem.Count; i++)
                        {
                            List<CQBClasses.Task> xLstItemTask = xLstWFTask.FindAll(pIt => pIt.xItemID == xLstItem[i]).ToList();
                            mrgLst.AddRange(Merge1(xLstItemTask));
                        }
                    }
                }
                mLst = mrgLst.ToList();
            }
            catch { }
        }
        /// <summary>
        /// Merges overlapping or touching RD intervals after sorting by xRDFrom. The test is
        /// strict, so 0-100 followed by 100-150 is joined. Example: 0-100 (qty 10), 80-150 (qty 5)
        /// and 200-250 (qty 3) give 0-150 (qty 15) and 200-250 (qty 3). Empty input or an exception
        /// returns an empty list.
        /// </summary>
        public static List<CQBClasses.Task> Merge1(List<CQBClasses.Task> xLstTasks)
        {
            try
            {
                List<CQBClasses.Task> outputIntervals = new List<CQBClasses.Task>();
                if (xLstTasks.Count == 0) return new List<CQBClasses.Task>();
                xLstTasks = xLstTasks.OrderBy(p => p.xRDFrom).ToList();
                // Each merged run starts from a new Task built from its lowest-starting member.
                // Fields other than xRDTo, xKMtrTo, xQuantity and xAQuantity therefore come from
                // that member.
                CQBClasses.Task currentInterval = new CQBClasses.Task(xLstTasks[0]);
                for (int i = 1; i < xLstTasks.Count; i++)
                {
                    if (currentInterval.xRDTo < xLstTasks[i].xRDFrom)
                    {
                        outputIntervals.Add(currentInterval);
                        currentInterval = new CQBClasses.Task(xLstTasks[i]);
                    }
                    else
                    {
                        // An interval that reaches further extends the run's end and chainage. One
                        // lying inside the run only adds its quantities; for example, 20-50 inside
                        // 0-100 leaves the end at 100.
                        if (currentInterval.xRDTo < xLstTasks[i].xRDTo)
                        {
                            currentInterval.xRDTo = xLstTasks[i].xRDTo;
                            currentInterval.xKMtrTo = xLstTasks[i].xKMtrTo;
                            currentInterval.xQuantity = currentInterval.xQuantity + xLstTasks[i].xQuantity;
                            currentInterval.xAQuantity = currentInterval.xAQuantity + xLstTasks[i].xAQuantity;

                        }
                        else
                        {
                            currentInterval.xQuantity = currentInterval.xQuantity + xLstTasks[i].xQuantity;
                            currentInterval.xAQuantity = currentInterval.xAQuantity + xLstTasks[i].xAQuantity;
                        }
                    }
                }
                outputIntervals.Add(currentInterval);
                return outputIntervals.ToList();
            }
            catch { return new List<CQBClasses.Task>(); }
        }

        #endregion

        #region <<Date / RD Conversions >>
        /// <summary>
        /// Converts a date into an RD and the share of quantity on one side of it. It assumes
        /// quantity and RD spread evenly over the task's working days, counted inclusively. It
        /// returns false if any date lookup fails or an exception occurs. An xTrimFrom other than 1
        /// or -1 returns true with both outputs left at 0.
        /// </summary>
        private static bool xGetIntRD(CQBClasses.Task xTask, int xTrimFrom, String xDate, out double RD, out double Quantity)
        {
            RD = 0; Quantity = 0;
            try
            {
                Int32 TaskStartNo;
                Int32 TaskEndNo;
                Int32 DateNo;
                // The task start is resolved with -1, the task end with 1, and the target date
                // with xTrimFrom.
                if (!DaldaDex.CalenderDays.xGetWDNoFromDate(xTask.xDateFrom, -1, out TaskStartNo)) return false;
                if (!DaldaDex.CalenderDays.xGetWDNoFromDate(xTask.xDateTo, 1, out TaskEndNo)) return false;
                if (!DaldaDex.CalenderDays.xGetWDNoFromDate(xDate, xTrimFrom, out DateNo)) return false;
                Double TaskStartNo_N = Convert.ToDouble(TaskStartNo);
                Double TaskEndNo_N = Convert.ToDouble(TaskEndNo);
                Double TaskTotalDays_N = TaskEndNo_N - TaskStartNo_N + 1;
                Double DateNo_N = Convert.ToDouble(DateNo);
                Double xRD1 = xTask.xRDFrom;
                Double xRD2 = xTask.xRDTo;
                // Trim from the date, keeping days DateNo..End. Example: task days 10-19 (10
                // days), quantity 100, RD 0-1000 and date 13 give quantity 100*7/10 = 70 and RD 0
                // + 3*1000/10 = 300.
                if (xTrimFrom == 1)
                {
                    Quantity = xTask.xQuantity * (TaskEndNo_N - DateNo_N + 1) / TaskTotalDays_N;
                    RD = xRD1 + (DateNo_N - TaskStartNo_N) * (xRD2 - xRD1) / TaskTotalDays_N;
                }
                else if (xTrimFrom == -1)
                {
                    // Trim to the date, keeping days Start..DateNo, with RD measured back from the
                    // end. For the same task and date 13, quantity is 100*4/10 = 40 and RD is 1000
                    // - 6*1000/10 = 400. Day 13 itself spans RD 300-400, and both trims include
                    // it.
                    Quantity = xTask.xQuantity * (DateNo_N - TaskStartNo_N + 1) / TaskTotalDays_N;
                    RD = xRD2 + (DateNo_N - TaskEndNo_N) * (xRD2 - xRD1) / TaskTotalDays_N;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region <<< Date Range Application >>>
        private static bool xApplyDateRange(List<CQBClasses.Task> xTask)
        {
            try
            {
                // Only strict comparisons remove a task, so a task ending exactly on DateFrom or
                // starting exactly on DateTo is kept.
                xTask.RemoveAll(p => Convert.ToDouble(p.xDateTo) < Convert.ToDouble(gCur.DateFrom) || Convert.ToDouble(gCur.DateTo) < Convert.ToDouble(p.xDateFrom));
                List<CQBClasses.Task> xFTask = xTask.FindAll(p => Convert.ToDouble(p.xDateFrom) < Convert.ToDouble(gCur.DateFrom));
                for (int i = 0; i < xFTask.Count; i++)
                {
                    double RD = 0;
                    double Quantity = 0;
                    // RD and Quantity are written back only when xGetIntRD succeeds.
                    if (!xGetIntRD(xFTask[i], 1/*1=TrimFrom,-1=TrimTo*/, gCur.DateFrom, out RD, out Quantity)) continue;
                    xFTask[i].xDateFrom = gCur.DateFrom;
                    xFTask[i].xRDFrom = RD;
                    xFTask[i].xQuantity = Quantity;
                }
                // Queried again after the start trim, so tasks trimmed above bring their new
                // values into this pass.
                xFTask = xTask.FindAll(p => Convert.ToDouble(gCur.DateTo) < Convert.ToDouble(p.xDateTo));
                for (int i = 0; i < xFTask.Count; i++)
                {
                    double RD = 0;
                    double Quantity = 0;
                    if (!xGetIntRD(xFTask[i], -1/*1=TrimFrom,-1=TrimTo*/, gCur.DateTo, out RD, out Quantity)) continue;
                    xFTask[i].xRDTo = RD;
                    xFTask[i].xDateTo = gCur.DateTo;
                    xFTask[i].xQuantity = Quantity;
                }
                return true;
            }
            catch { return false; }
        }
        #endregion

        #region <<<<<<<<<<<< Worksheet General Actions >>>>>>>>>>>>
        /// <summary>
        /// Sums the cells of rows xRowNo1..xRowNo2 inclusive in the column. Cells whose text does
        /// not parse as a double are skipped, so label cells in the range add nothing. Any
        /// exception returns 0 rather than a partial sum.
        /// </summary>
        public static double xGetColTotal(DevExpress.Spreadsheet.Column xCol, Int32 xRowNo1, Int32 xRowNo2)
        {
            try
            {
                double GroupTot = 0;
                double GroupCellVal = 0;
                for (int i = xRowNo1; i <= xRowNo2; i++)
                {
                    if (Double.TryParse(xCol[i].Value.ToString(), out GroupCellVal))
                    {
                        GroupTot += GroupCellVal;
                    }
                }
                return GroupTot;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Sets the sheet's default column width first and then overrides the first column, so the
        /// first column keeps WCol1.
        /// </summary>
        private static void xSetColWidth(DevExpress.Spreadsheet.Worksheet WS, int WCol1, int WCol234n)
        {
            try
            {
                WS.DefaultColumnWidth = WCol234n;
                WS.Columns[0].Width = WCol1;
            }
            catch { }
        }
        #endregion

        #region <<<<<<<<<<<<<<<<Generate Report >>>>>>>>>>>>>>>
        #region <<<Master>>>
        /// <summary>
        /// Clears the sheet and runs PreProcRep, then runs the time report for xChOrTime "Time" or
        /// the chainage report for "Ch"; any other value writes nothing. The generators' return
        /// values are not checked, so this returns true unless an exception reaches this level. The
        /// column widths set last apply whichever generator ran.
        /// </summary>
        public static bool xGenRepIQ(CQBClasses.ReportDef xDef, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                ResetWS(WS);
                PreProcRep(xDef);
                if (xDef.xChOrTime == "Time") xGenRepIQ_Time(xDef, WS);
                else if (xDef.xChOrTime == "Ch") xGenRepIQ_CH(xDef, WS);
                WS.DefaultColumnWidth = 300;
                WS.Columns[0].Width = 1100;
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Builds the increment table for gCur's date range using xDef.xInc, then picks a layout by
        /// phase count, work-front clubbing and structure. When xMonthlyPlan is exactly 6
        /// characters long nothing is written, but true is still returned.
        /// </summary>
        public static bool xGenRepIQ_Time(CQBClasses.ReportDef xDef, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                List<CQBClasses.RepInc> xLstDI = new List<CQBClasses.RepInc>();
                DaldaDex.CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out xLstDI);
                if (xDef.xMonthlyPlan.Length != 6)
                {
                    if (mLstPhase.Count == 1)
                    {
                        if (xDef.xClubWF)
                        {
                            if (xDef.xStructure) Time_NonLin_SPMI_ClWF(xDef, WS, xLstDI);
                            else Time_Lin_SPMI_ClWF(xDef, WS, xLstDI);
                        }
                        else
                        {
                            if (xDef.xStructure) Time_NonLin_SPMI_SepWF(xDef, WS, xLstDI);
                            else Time_Lin_SPMI_SepWF(xDef, WS, xLstDI);
                        }
                    }
                    else
                    {
                        if (xDef.xStructure) Time_NonLin_MiPh(xDef, WS, xLstDI);
                        else Time_Lin_MiPh(xDef, WS, xLstDI);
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
        /// Picks the chainage layout. Structure reports split by phase count and clubbing. For
        /// linear reports, xLorQorAmt "N" takes the no-length layout before phase count is
        /// considered. The second test is always true when reached, since it is the negation of the
        /// first.
        /// </summary>
        public static bool xGenRepIQ_CH(CQBClasses.ReportDef xDef, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                if (xDef.xStructure)
                {
                    if (mLstPhase.Count == 1)
                    {
                        if (xDef.xClubWF) IQ_CH_NonLin_SiPh_ClWF(xDef, WS);
                        else IQ_CH_NonLin_SiPh_SepWF(xDef, WS);
                    }
                    else IQ_CH_NonLin_MiPh(xDef, WS);
                }
                else if (!xDef.xStructure)
                {
                    if (xDef.xLorQorAmt == "N") IQ_CH_Lin_SPSI_SepWF_NOL(xDef, WS);
                    else if (mLstPhase.Count == 1)
                    {
                        if (xDef.xClubWF) IQ_CH_Lin_SiPh_ClWF(xDef, WS);
                        else IQ_CH_Lin_SiPh_SepWF(xDef, WS);
                    }
                    else IQ_CH_Lin_MiPh(xDef, WS);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region <<<<<<<<<<<<<<<<<<<<< Tables >>>>>>>>>>>>>>>>
        #region <<<Initialize>>>
        /// <summary>
        /// Clears formats and then contents of the used range, and returns false if either step
        /// throws.
        /// </summary>
        public static bool ResetWS(DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                WS.ClearFormats(WS.GetUsedRange()); WS.GetUsedRange().Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region <<<Block0>>>
        /// <summary>
        /// Writes one block per three-character work-front group found among the prefixes of
        /// mLstWF9. A block holds a blank row, the group name, an increment header with "Total" in
        /// column 1, then one row per item and composition with a value per increment and their
        /// rounded total. Work fronts inside the group are summed together. Groups whose increment
        /// list cannot be built are skipped.
        /// </summary>
        private static bool IQ_CH_Lin_SiPh_ClWF(CQBClasses.ReportDef xDef, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                // Starts at -1, so the first two increments put the blank row at 0 and the group
                // name at 1. Later groups get a blank separator row the same way.
                Int32 xRwNo = -1;
                List<String> xLstItems = mLstItem.ToList();
                // With activities clubbed, item IDs exactly 12 characters long are left out.
                if (xDef.xClubActivity) xLstItems.RemoveAll(p => p.Length == 12);
                List<DrareRel.WorkFront> xLstWF3 = DaldaDex.WorkFronts.xGetList3();
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    String WFID3 = xLstWF3[i].xID;
                    if (mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList().Contains(WFID3))
                    {
                        // Stored in gCur.WFID3 before the group's tasks and increments are
                        // fetched.
                        gCur.WFID3 = xLstWF3[i].xID;
                        List<CQBClasses.Task> xLst = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID3);
                        // Trims the fetched tasks in place to the gCur date window; the result
                        // flag is ignored.
                        xApplyDateRange(xLst);
                        List<CQBClasses.RepInc> xLstInc = new List<CQBClasses.RepInc>();
                        if (xGetCHIncList(xDef, WFID3, out xLstInc))
                        {
                            xRwNo++;
                            xRwNo++; WriteAlnName(WS, xRwNo, xLstWF3[i].xName);
                            xRwNo++; WS.Rows[xRwNo][1].Value = "Total";
                            WriteLstInc(WS, xLstInc, xRwNo, "Item / Chainage");
                            WS.Rows[xRwNo][1].Value = "Total";
                            List<CQBClasses.Task> xLstForTask = xLst.FindAll(p => p.xWFID9.Substring(0, 3) == WFID3).ToList();
                            for (int j = 0; j < xLstItems.Count; j++)
                            {
                                List<CQBClasses.Task> xLstItmTask = xLstForTask.FindAll(p => p.xItemID == xLstItems[j]).ToList();
                                List<String> xLstItemComp = xLstItmTask.Select(p => p.xCompositionName).Distinct().ToList();
                                for (int q = 0; q < xLstItemComp.Count; q++)
                                {
                                    xRwNo++;
                                    String xCompName = xLstItemComp[q];
                                    List<CQBClasses.Task> xLstItemCompTask = xLstItmTask.FindAll(p => p.xCompositionName == xCompName).ToList();
                                    ItemRates.xCalcRateByItemIDAndComp(xLstItems[j], xCompName);
                                    int c = Convert.ToInt32(LineProps.xGetByItemID(xLstItems[j]).xColor);
                                    CQBClasses.Resource qq = Resources.xGetByID(xLstItems[j]);
                                    WriteItem(WS, xRwNo, qq.xName + " : ( " + xCompName + " ) " + Units.xGetNameFromID(qq.xUnitID));
                                    double Tot = 0;
                                    for (int k = 0; k < xLstInc.Count; k++)
                                    {
                                        double Qty = 0; double Lngth = 0;
                                        xGetQtyAndLenInCHRange(xLstItemCompTask.ToList(), xCompName, xLstInc[k].xFrom, xLstInc[k].xTo, out Qty, out Lngth);
                                        // "L" writes length and any other value writes quantity.
                                        // Both add to Tot, which goes to column 1 rounded to 2
                                        // decimals.
                                        if (xDef.xLorQorAmt == "L")
                                        {
                                            Tot += Lngth;
                                            WriteRepValue(WS, xRwNo, k, Lngth, c);
                                        }
                                        else
                                        {
                                            Tot += Qty;
                                            WriteRepValue(WS, xRwNo, k, Qty, c);
                                        }
                                    }
                                    WS.Rows[xRwNo][1].Value = Math.Round(Tot, 2);
                                }
                            }
                        }
                    }
                }
                WS.Columns[0].Width = 1100;
                WS.DefaultColumnWidth = 300;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Like the clubbed layout, but with a sub-table per item and composition. Each sub-table
        /// has an item row, a header row of increments with "Total" in column 1, one row per
        /// nine-character work front that has tasks, and a summed Total row when more than one
        /// work-front row was written. If the increment list fails for any group, the whole report
        /// ends with false and rows already written stay.
        /// </summary>
        private static bool IQ_CH_Lin_SiPh_SepWF(CQBClasses.ReportDef xDef, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                Int32 xRwNo = -1;
                List<String> xLstItems = mLstItem.ToList();
                if (xDef.xClubActivity) xLstItems.RemoveAll(p => p.Length == 12);
                List<DrareRel.WorkFront> xLstWF3 = DaldaDex.WorkFronts.xGetList3();
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    String WFID3 = xLstWF3[i].xID;
                    if (mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList().Contains(WFID3))
                    {
                        List<CQBClasses.RepInc> xLstInc = new List<CQBClasses.RepInc>();
                        gCur.WFID3 = WFID3;
                        if (!xGetCHIncList(xDef, WFID3, out xLstInc)) return false;
                        List<CQBClasses.Task> xLst = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID3);
                        xApplyDateRange(xLst);
                        List<CQBClasses.Task> xLstForTask = xLst.FindAll(p => p.xWFID9.Substring(0, 3) == WFID3).ToList();
                        xRwNo++;
                        xRwNo++; WriteAlnName(WS, xRwNo, xLstWF3[i].xName);
                        for (int j = 0; j < xLstItems.Count; j++)
                        {
                            List<CQBClasses.Task> xLstItmTask = xLstForTask.FindAll(p => p.xItemID == xLstItems[j]).ToList();
                            List<String> xLstItemComp = xLstItmTask.Select(p => p.xCompositionName).Distinct().ToList();
                            for (int x = 0; x < xLstItemComp.Count; x++)
                            {
                                xRwNo++;
                                String xCompName = xLstItemComp[x];
                                List<CQBClasses.Task> xLstItemCompTask = xLstItmTask.FindAll(p => p.xCompositionName == xCompName).ToList();
                                int c = Convert.ToInt32(DaldaDex.LineProps.xGetByItemID(xLstItems[j]).xColor);
                                CQBClasses.Resource qq = DaldaDex.Resources.xGetByID(xLstItems[j]);
                                DaldaDex.ItemRates.xCalcRateByItemIDAndComp(xLstItems[j], xCompName);
                                WriteItem(WS, xRwNo, "Item : " + qq.xName + " (" + xCompName + ") " + DaldaDex.Units.xGetByID(qq.xUnitID).xName);
                                xRwNo++;
                                WriteLstInc(WS, xLstInc, xRwNo, "Chainage");
                                WS.Rows[xRwNo][1].Value = "Total";
                                int xStartRow = xRwNo;
                                int xCntWF = 0;
                                // Walks all of mLstWF9, not only the current group. The tasks were
                                // already filtered to the group, so work fronts outside it find
                                // none and write no row.
                                for (int y = 0; y < mLstWF9.Count; y++)
                                {
                                    List<CQBClasses.Task> xLstWFTask = xLstItemCompTask.FindAll(p => p.xWFID9 == mLstWF9[y]);
                                    if (xLstWFTask.Count != 0)
                                    {
                                        xCntWF++;
                                        xRwNo++;
                                        WS.Rows[xRwNo][0].Value = WorkFronts.xGetNameFromID(mLstWF9[y]);
                                        double Tot = 0;
                                        for (int k = 0; k < xLstInc.Count; k++)
                                        {
                                            double Qty = 0; double Lngth;
                                            xGetQtyAndLenInCHRange(xLstWFTask.ToList(), xCompName, xLstInc[k].xFrom, xLstInc[k].xTo, out Qty, out Lngth);
                                            if (xDef.xLorQorAmt == "L")
                                            {
                                                Tot += Lngth;
                                                WriteRepValue(WS, xRwNo, k, Lngth, c);
                                            }
                                            else
                                            {
                                                Tot += Qty;
                                                WriteRepValue(WS, xRwNo, k, Qty, c);
                                            }

                                        }
                                        WS.Rows[xRwNo][1].Value = Math.Round(Tot, 2);
                                    }
                                }
                                // Moves past the last work-front row. With only one work front,
                                // that row stays blank as a separator. With more, it becomes the
                                // Total row and the counter moves once more.
                                xRwNo++;
                                if (xCntWF > 1)
                                {
                                    WS.Rows[xRwNo][0].Value = "Total";
                                    for (int q = 0; q < xLstInc.Count; q++)
                                    {
                                        // Increment q's column total is read back from sheet
                                        // column q + 2, from the header row through the last
                                        // work-front row.
                                        double Qty = xGetColTotal(WS.Columns[q + 2], xStartRow, xRwNo - 1);
                                        WriteRepValue(WS, xRwNo, q, Qty, c);
                                    }
                                    xRwNo++;
                                }
                            }
                        }
                    }
                }
                WS.Columns[0].Width = 1100;
                WS.DefaultColumnWidth = 300;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Multi-phase layout for each work-front group and item/composition: an item row and an
        /// increment header, then one row per phase in mLstPhase. A phase gets its row whether or
        /// not it has tasks, colored by the phase's line color. Tasks come from
        /// xGetTasksInRangeMP_MI_MW and are written without an xApplyDateRange pass.
        /// </summary>
        private static bool IQ_CH_Lin_MiPh(CQBClasses.ReportDef xDef, DevExpress.Spreadsheet.Worksheet WS)
        {
            try
            {
                Int32 xRwNo = -1;
                List<String> xLstItems = mLstItem.ToList();
                if (xDef.xClubActivity) xLstItems.RemoveAll(p => p.Length == 12);
                List<DrareRel.WorkFront> xLstWF3 = DaldaDex.WorkFronts.xGetList3();
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    String WFID3 = xLstWF3[i].xID;
                    if (mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList().Contains(xLstWF3[i].xID))
                    {
                        gCur.WFID3 = xLstWF3[i].xID;
                        List<CQBClasses.RepInc> xLstInc = new List<CQBClasses.RepInc>();
                        if (xGetCHIncList(xDef, WFID3, out xLstInc))
                        {
                            List<CQBClasses.Task> xLst = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, WFID3);
                            xRwNo++;
                            xRwNo++; WriteAlnName(WS, xRwNo, xLstWF3[i].xName);
                            for (int j = 0; j < xLstItems.Count; j++)
                            {
                                List<CQBClasses.Task> xLstItmTask = xLst.FindAll(p => p.xItemID == xLstItems[j]).ToList();
                                List<String> xLstItemComp = xLstItmTask.Select(p => p.xCompositionName).Distinct().ToList();
                                for (int x = 0; x < xLstItemComp.Count; x++)
                                {
                                    xRwNo++;
                                    String xCompName = xLstItemComp[x];
                                    List<CQBClasses.Task> xLstItemCompTask = xLstItmTask.FindAll(p => p.xCompositionName == xCompName).ToList();
                                    CQBClasses.Resource qq = DaldaDex.Resources.xGetByID(xLstItems[j]);
                                    DaldaDex.ItemRates.xCalcRateByItemIDAndComp(xLstItems[j], xCompName);
                                    var r = WS.Rows[xRwNo];
                                    WriteItem(WS, xRwNo, "Item : " + qq.xName + "(" + xCompName + ") " + DaldaDex.Units.xGetNameFromID(qq.xUnitID));
                                    xRwNo++;
                                    WriteLstInc(WS, xLstInc, xRwNo, "Item / Chainage");
                                    WS.Rows[xRwNo][1].Value = "Total";
                                    for (int k = 0; k < mLstPhase.Count; k++)
                                    {
                                        xRwNo++;
                                        // Color comes from the phase here, while the single-phase
                                        // layouts take it from the item.
                                        int c = Convert.ToInt32(DaldaDex.LineProps.xGetByPhaseID(mLstPhase[k]).xColor);
                                        WS.Rows[xRwNo][0].Value = DaldaDex.Phases.xGetNameFromID(mLstPhase[k]);
                                        List<CQBClasses.Task> xLstForTask = xLstItemCompTask.FindAll(p => p.xPhaseID == mLstPhase[k]).ToList();
                                        double Tot = 0;
                                        for (int l = 0; l < xLstInc.Count; l++)
                                        {
                                            double Qty = 0, Lngth = 0;
                                            xGetQtyAndLenInCHRange(xLstForTask.ToList(), xCompName, xLstInc[l].xFrom, xLstInc[l].xTo, out Qty, out Lngth);
                                            if (xDef.xLorQorAmt == "L")
                                            {
                                                Tot += Lngth;
                                                WriteRepValue(WS, xRwNo, l, Lngth, c);

                                            }
                                            else
                                            {
                                                Tot += Qty;
                                                WriteRepValue(WS, xRwNo, l, Qty, c);

                                            }
                                        }
                                        WS.Rows[xRwNo][1].Value = Math.Round(Tot, 2);
                                    }
                                }
                            }
                        }
                    }
                }
                WS.Columns[0].Width = 1100;
                WS.DefaultColumnWidth = 300;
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
