/*
 * Builds DevExpress worksheet reports for the partial RepGens class. These cover month-based
 * comparisons of completed work against design quantities and missing lengths, per-item drill-down
 * sheets, and a task listing. Each report entry point first calls PreProcRep, which turns the
 * ReportDef selections into the shared static lists mLstPhase, mLstWF9 and mLstItem. The report
 * loops then walk work-front groups, items and nine-level work fronts, writing only those found in
 * these lists. Rows are placed by advancing a row counter, so cell positions depend on the order
 * of writes. On an exception, the bool-returning reports return false and keep whatever rows they
 * had already written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraGantt;
using DevExpress.Spreadsheet;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using CQBClasses;
using Cursors = System.Windows.Forms.Cursors;
using static DevExpress.Spreadsheet.RangeExtensions;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Lists, per work-front group, each selected item and selected nine-level front with its
        /// completed length, completed quantity, and the length and quantity that GetMissingLength
        /// reports for xMonth. Returns false if any step throws.
        /// </summary>
        public static bool MissingDPR(ReportDef xDef, Worksheet WS, string xMonth)
        {
            try
            {
                // Chainage mode and per-KM increment are set on xDef before PreProcRep, so the
                // preprocessing sees these values rather than the caller's.
                xDef.xChOrTime = "Ch";
                xDef.xInc = "Per KM";
                PreProcRep(xDef);
                // Starting at -1 and adding two puts the first group name on row 1, and every
                // later group gets one empty row above its name.
                int rn = -1;
                // Three-character prefixes of the selected nine-level IDs name the groups that
                // have at least one selected front. For example, fronts "101001001" and
                // "101002003" both yield "101".
                List<string> xLstWF3WithSS = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                var xLstWF3 = WorkFronts.xGetList3();
                for (int wf3 = 0; wf3 < xLstWF3.Count; wf3++)
                {
                    rn++; rn++;
                    WriteAlnName(WS, rn, xLstWF3[wf3].xName);
                    string WFID3 = xLstWF3[wf3].xID;
                    // Groups without a selected front get only their name line, with no header or
                    // rows.
                    if (xLstWF3WithSS.Contains(xLstWF3[wf3].xID))
                    {
                        // mLstWF9 was already built by PreProcRep from the group current at that
                        // time; setting gCur.WFID3 here does not rebuild it.
                        gCur.WFID3 = xLstWF3[wf3].xID;
                        rn++;
                        DevExpress.Spreadsheet.Row rH = WS.Rows[rn];
                        rH[0].Value = "Item";
                        rH[1].Value = "Work Front";
                        rH[2].Value = "WC-Len";
                        rH[3].Value = "WC-Qty";
                        rH[4].Value = "Missing-L";
                        rH[5].Value = "Missing-Qty";
                        rH.Font.Color = ColorInc;
                        // Items are walked from the three-level list (IDs starting with "1") down
                        // through their six-level and nine-level children, and only nine-level
                        // items in mLstItem produce rows.
                        var xLstItem1 = Resources.xGetList3().FindAll(p => p.xID.Substring(0, 1) == "1");
                        for (int i = 0; i < xLstItem1.Count; i++)
                        {
                            var xLstItem6 = Resources.xGetList6(xLstItem1[i].xID);
                            for (int i6 = 0; i6 < xLstItem6.Count; i6++)
                            {
                                var xLstItem9 = Resources.xGetList9(xLstItem6[i6].xID);
                                for (int i9 = 0; i9 < xLstItem9.Count; i9++)
                                {
                                    if (mLstItem.Contains(xLstItem9[i9].xID))
                                    {
                                        // Fronts linked to the item are narrowed to the current
                                        // group by comparing the first three characters of each
                                        // front ID with WFID3.
                                        var xLstWF9ID = WFItems.xGetLstWFID9ByItemID(xLstItem9[i9].xID).FindAll(p => p.Substring(0, 3) == WFID3);
                                        var xLstWF9 = WorkFronts.xGetLstFromIDLst(xLstWF9ID);
                                        var xLstWCItem = WorkCompletes.xGetListByItemAndMonth(xMonth, xLstItem9[i9].xID, true);

                                        for (int wf = 0; wf < xLstWF9.Count; wf++)
                                        {
                                            if (mLstWF9.Contains(xLstWF9[wf].xID))
                                            {
                                                rn++;
                                                DevExpress.Spreadsheet.Row rWF = WS.Rows[rn];
                                                rWF[0].Value = xLstItem9[i9].xName;
                                                rWF[1].Value = xLstWF9[wf].xName;
                                                // Completed length is the summed RD span of this
                                                // front's completions. For example, records 100–250
                                                // and 300–350 give 150 + 50 = 200.
                                                var len = xLstWCItem.FindAll(p => p.xWFID9 == xLstWF9[wf].xID).Select(p => p.xRDTo - p.xRDFrom).Sum();
                                                rWF[2].Value = Math.Round(len, 2);
                                                var qty = WorkCompletes.GetWCQtyLin(xMonth, xLstItem9[i9], xLstWF9[wf].xID);
                                                rWF[3].Value = Math.Round(qty, 2);
                                                var xMiss = new List<CQBClasses.Task>();
                                                // Missing spans are computed for the first selected
                                                // phase only. With an empty mLstPhase this index
                                                // throws, and the report returns false.
                                                WorkCompletes.GetMissingLength(mLstPhase[0], xMonth, xLstWF9[wf], xLstItem9[i9], out xMiss);
                                                rWF[4].Value = Math.Round(xMiss.Select(p => p.xRDTo - p.xRDFrom).Sum(), 2);
                                                rWF[5].Value = Math.Round(xMiss.Select(p => p.xQuantity).Sum(), 2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Wider first two columns make room for the item and work-front names.
                WS.DefaultColumnWidth = 300;
                WS.Columns[0].Width = 700;
                WS.Columns[1].Width = 400;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Fills a sheet with the missing spans of one item on one front for xMonth. Each span
        /// becomes a row with its KM range and quantity under a bold header.
        /// </summary>
        public static bool MissingLengthDetails(ReportDef xDef, Worksheet WS, WorkFront xWF, Resource xItem, string xMonth)
        {
            try
            {
                // Clearing the sheet first keeps rows from a previous detail view from showing
                // below a shorter list.
                ResetWS(WS);
                xDef.xChOrTime = "Ch";
                xDef.xInc = "Per KM";
                PreProcRep(xDef);
                int rn = 0;
                DevExpress.Spreadsheet.Row rH = WS.Rows[0];
                rH[0].Value = "KM From";
                rH[1].Value = "KM To";
                rH[2].Value = "Quantity";
                rH.Font.Bold = true;
                var xLstWC = WorkCompletes.xGetListByItemAndMonth(xMonth, xItem.xID, true).FindAll(p => p.xWFID9 == xWF.xID);

                var xLstRD = new List<CQBClasses.Task>();
                WorkCompletes.GetMissingLength(mLstPhase[0], xMonth, xWF, xItem, out xLstRD);

                // Row 0 holds the header, so the counter is advanced before each write and the
                // first span lands on row 1.
                for (int i = 0; i < xLstRD.Count; i++)
                {
                    rn++;
                    DevExpress.Spreadsheet.Row rWF = WS.Rows[rn];
                    rWF[0].Value = xLstRD[i].xKMtrFrom;
                    rWF[1].Value = xLstRD[i].xKMtrTo;
                    rWF[2].Value = Math.Round(xLstRD[i].xQuantity, 2);
                }

                WS.Columns[0].Width = 500;
                WS.Columns[1].Width = 500;
                WS.Columns[2].Width = 500;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gives the share of xQty proportional to PartLen out of FullLen. For example, FullLen
        /// 1000, PartLen 250 and xQty 40 return 250 × 40 / 1000 = 10.
        /// </summary>
        private static double xIntQty(double FullLen, double PartLen, double xQty)
        {
            try
            {
                return PartLen * xQty / FullLen;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Writes the eleven column titles that SchG fills in the same order. Adding, removing or
        /// moving a title here needs the same change to the writes in SchG, or values fall under
        /// the wrong heading.
        /// </summary>
        public static void PopHeader(DevExpress.Spreadsheet.Row xRow)
        {
            try
            {
                int c = 0;
                xRow[c++].Value = "WF";
                xRow[c++].Value = "Code";
                xRow[c++].Value = "Item";
                xRow[c++].Value = "Unit";
                xRow[c++].Value = "Prj-Qty";
                {
                    xRow[c++].Value = "Total Len";
                    xRow[c++].Value = "Av.Qty";
                    xRow[c++].Value = "WC-Len";
                    xRow[c++].Value = "WC-L*Av.Qty";
                }
                xRow[c++].Value = "WC-Des.Qty";
                xRow[c++].Value = "Diff-Qty";

                xRow.Font.Bold = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Compares, per group, item and selected front, the quantity implied by completed length
        /// at the average design rate with the quantity that GetWCQtyLin returns. The difference
        /// goes in the last column.
        /// </summary>
        public static bool SchG(ReportDef xDef, Worksheet WS, string xMonth)
        {
            try
            {
                PreProcRep(xDef);
                ResetWS(WS);
                int rn = -1;
                // Only groups returned by GetWF3("1") get a block; others are skipped entirely,
                // without a name line.
                var xLstWC3 = WorkCompletes.GetWF3("1");
                var xLstWF3 = WorkFronts.xGetList3();
                for (int wf3 = 0; wf3 < xLstWF3.Count; wf3++)
                {
                    var xLen = KMs.xGetPrjLength(xLstWF3[wf3].xID);
                    var WFID3 = xLstWF3[wf3].xID;
                    if (xLstWC3.Contains(xLstWF3[wf3].xID))
                    {
                        gCur.WFID3 = xLstWF3[wf3].xID;
                        var xWFMainChainage = WorkFronts.xGetList9By3(WFID3).Select(p => p.xID).ToList();
                        // All nine-level fronts of the group are listed, then any front not in
                        // mLstWF9 is dropped, keeping the group's own order.
                        xWFMainChainage.RemoveAll(p => !mLstWF9.Contains(p));

                        rn++; rn++;
                        WriteAlnName(WS, rn, xLstWF3[wf3].xName);
                        rn++;
                        PopHeader(WS.Rows[rn]);
                        var xLstTask = xGetTasksInRangeSP_MI_MW(true, WFID3);
                        // Keeps tasks whose first six characters of xDateFrom, read as a number,
                        // do not exceed xMonth, so both must share the same digit layout. A
                        // non-numeric prefix throws, and the report returns false.
                        xLstTask = xLstTask.FindAll(p => Convert.ToDouble(p.xDateFrom.Substring(0, 6)) <= Convert.ToDouble(xMonth));
                        xApplyDateRange(xLstTask);
                        var xLstItem = Resources.xGetList3().FindAll(p => p.xIsItem && p.xID.StartsWith("1"));
                        // Rows follow mLstItem order; an ID that xGetByID cannot resolve, or a
                        // front that is not linked to the item by WFItems or cannot be loaded,
                        // writes nothing.
                        for (int itm = 0; itm < mLstItem.Count; itm++)
                        {
                            Resource xItem = new Resource();
                            if (Resources.xGetByID(mLstItem[itm], out xItem))
                            {
                                for (int wf = 0; wf < xWFMainChainage.Count; wf++)
                                {
                                    if (WFItems.xExists(xWFMainChainage[wf], mLstItem[itm]))
                                    {
                                        DrareRel.WorkFront xWF = new DrareRel.WorkFront();
                                        if (WorkFronts.xGetByID(xWFMainChainage[wf], out xWF))
                                        {
                                            rn++;
                                            DevExpress.Spreadsheet.Row rBQ = WS.Rows[rn];
                                            int c = 0;
                                            rBQ[c++].Value = xWF.xName;
                                            rBQ[c++].Value = xItem.xCode;
                                            rBQ[c++].Value = xItem.xName;
                                            rBQ[c++].Value = Units.xGetNameFromID(xItem.xUnitID);
                                            // Project quantity for this front and item is written
                                            // rounded to a whole number, while the unrounded value
                                            // feeds the average below.
                                            var xTotalQty = ItemQuantitys.xGetQtyWF9(xWF.xID, xItem);
                                            rBQ[c++].Value = Math.Round(xTotalQty);
                                            {
                                                var xPrjLen = WFCHs.xGetLengthWFID9AndItem(xWF.xID);
                                                rBQ[c++].Value = xPrjLen;
                                                // Average quantity per unit length is shown per
                                                // thousand units. For example, 500 over a length of
                                                // 2000 gives 0.25, shown as 250.
                                                var AvQty = xTotalQty / xPrjLen;
                                                rBQ[c++].Value = Math.Round(AvQty * 1000, 2);

                                                List<CQBClasses.WorkComplete> xLstWCNonTotal = new List<CQBClasses.WorkComplete>();
                                                // The out list of completion records is not used
                                                // here; SchGDetails uses the same call to list those
                                                // records.
                                                var xWCLen = WorkCompletes.GetWCLenLin(xMonth, xItem, xWF.xID, out xLstWCNonTotal);
                                                rBQ[c++].Value = xWCLen;
                                                // Implied quantity is completed length times the
                                                // unscaled average. For example, 400 × 0.25 = 100;
                                                // with a design quantity of 90 the last column shows
                                                // 10.
                                                var xWCQty = Math.Round(xWCLen * AvQty, 2);
                                                rBQ[c++].Value = xWCQty;
                                                var xWCDesQty = WorkCompletes.GetWCQtyLin(xMonth, xItem, xWF.xID);
                                                rBQ[c++].Value = Math.Round(xWCDesQty, 2);
                                                rBQ[c++].Value = Math.Round(xWCQty - xWCDesQty, 2);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                WS.DefaultColumnWidth = 300;
                WS.Columns[2].Width = 700;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Drill-down for one SchG row, listing each completion record behind GetWCLenLin with its
        /// month, KM range, RD length and a quantity computed over that RD span. Column 0 is left
        /// empty.
        /// </summary>
        public static bool SchGDetails(Worksheet WS, WorkFront xWF, Resource xItem, string xMonth)
        {
            try
            {
                ResetWS(WS);
                DevExpress.Spreadsheet.Row rH = WS.Rows[0];
                rH[1].Value = "Month";
                rH[2].Value = "Work Front";
                rH[3].Value = "Name";
                rH[4].Value = "KMtr-From";
                rH[5].Value = "KMtr-To";
                rH[6].Value = "Length";
                var xLstWC = new List<CQBClasses.WorkComplete>();
                // Only the out list is used; the returned length total is discarded.
                WorkCompletes.GetWCLenLin(xMonth, xItem, xWF.xID, out xLstWC);
                int rm = 0;
                for (int wc = 0; wc < xLstWC.Count; wc++)
                {
                    rm++;
                    var xWC = xLstWC[wc];
                    DevExpress.Spreadsheet.Row rBQ = WS.Rows[rm];
                    rBQ[1].Value = xWC.xMonth;
                    rBQ[2].Value = xWF.xName;
                    rBQ[3].Value = xItem.xName;
                    rBQ[4].Value = xWC.xKMtrFrom;
                    rBQ[5].Value = xWC.xKMtrTo;
                    rBQ[6].Value = xWC.xRDTo - xWC.xRDFrom;
                    double xQty = 0;
                    // The RD end is passed before the RD start, matching the order this call takes
                    // its arguments in.
                    ItemQuantitys.xCalCHQtyByRD(xWF.xID, xItem.xID, xWC.xRDTo, xWC.xRDFrom, out xQty);
                    rBQ[7].Value = Math.Round(xQty,2);
                }
                WS.DefaultColumnWidth = 300;
                WS.Columns[2].Width = 700;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the active sheet and makes sure a "BOLD" style exists before the worker runs,
        /// because the worker looks that style up by name. All writes happen between BeginUpdate
        /// and EndUpdate so the workbook redraws once.
        /// </summary>
        public static void xTaskDetails(ReportDef xDef, IWorkbook xWB)
        {
            var WS = xWB.Worksheets.ActiveWorksheet;
            xWB.BeginUpdate();
            WS.GetUsedRange().Clear();
            DevExp.CheckWBStyle(xWB, "BOLD");
            StyleCollection xStyles = xWB.Styles;
            if (!xTaskDetails(xDef, WS, xStyles))
            {
                xWB.EndUpdate();
            }
            xWB.EndUpdate();
        }
        public static bool xTaskDetails(ReportDef xDef, Worksheet WS, StyleCollection xStyles)
        {
            try {

                PreProcRep(xDef);

                // PreProcRep has already filled mLstWF9; it is rebuilt here so that "All" means
                // every nine-level front of the current group, without the type or prefix filter
                // used by PreProcRepWF.
                mLstWF9.Clear();
                if (xDef.xWF == "All")
                {
                    mLstWF9 = WorkFronts.xGetList9By3(gCur.WFID3).Select(p => p.xID).ToList();
                }
                else if (xDef.xWF.Substring(0, 2) == "SI")
                {
                    mLstWF9.Add(xDef.xWF.Substring(2));
                }
                else
                {
                    mLstWF9 = SSs.xGetLstSSMemberID_BySSID(xDef.xWF.Substring(2));
                }
                // Duplicates from a set are removed so no task is listed twice under the same
                // front.
                mLstWF9 = mLstWF9.Distinct().ToList();

                // A single selected front forces xClubWF on, as PreProcRepWF also does.
                if (mLstWF9.Count == 1)
                {
                    xDef.xClubWF = true;
                }

                var xLstTask = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, "ToDo");
                xLstTask = xLstTask.FindAll(p => mLstWF9.Contains(p.xWFID9));

                // A phase value other than "-" becomes the current phase before any estimates are
                // calculated, and it also adds the tenth header.
                if (xDef.xV1 != "-")
                {
                    gCur.PhSelID = xDef.xV1;
                }
                int rn = 0;
                WS.Rows[rn].Style = xStyles["BOLD"];
                string xStr = "WF,Item,DateFrom,DateTo,Days,CHFrom,CHTo,Len,Qty";
                if (xDef.xV1 != "-")
                {
                    xStr = xStr + ",Est-Qty";
                }

                PopWBRow(WS.Rows[rn++], xStr);

                // Output is grouped by item, then by front in mLstWF9 order, with each group's
                // tasks sorted by their RD start.
                for (int it = 0; it < mLstItem.Count; it++)
                {
                    var xItem = Resources.xGetByID(mLstItem[it]);
                    var xLstTaskItem = xLstTask.FindAll(p => p.xItemID == mLstItem[it]);

                    for (int wf4 = 0; wf4 < mLstWF9.Count; wf4++)
                    {
                        var xLstTask4 = xLstTaskItem.FindAll(p => p.xWFID9 == mLstWF9[wf4]);
                        xLstTask4 = xLstTask4.OrderBy(p => p.xRDFrom).ToList();

                        for (int t = 0; t < xLstTask4.Count; t++)
                        {
                            // Start date is mapped to a working-day number searching forward (1),
                            // end date searching backward (-1), and both ends count. For example,
                            // days 10 and 14 give 14 − 10 + 1 = 5.
                            int xSD4 = 1, xED4 = 1;
                            CalenderDays.xGetWDNoFromDate(xLstTask4[t].xDateFrom, 1, out xSD4);
                            CalenderDays.xGetWDNoFromDate(xLstTask4[t].xDateTo, -1, out xED4);
                            int xDays4 = xED4 - xSD4 + 1;

                            // The absolute value keeps the length positive when a task's RD end is
                            // below its start.
                            double xLen = Math.Abs(xLstTask4[t].xRDTo - xLstTask4[t].xRDFrom);
                            double xEQty = 0;
                            string mWFID9_chFrom = "";

                            if (WFCHs.GetWFID9ForRDFrom(xLstTask4[t].xWFID9, xLstTask4[t].xRDFrom, out mWFID9_chFrom))
                            {
                                WorkFronts.xGetNameFromID(mWFID9_chFrom);
                            }
                            DevExpress.Spreadsheet.Row wf = WS.Rows[rn++];
                            wf[0].Value = WorkFronts.xGetNameFromID(xLstTask4[t].xWFID9);
                            wf[1].Value = xItem.xName;
                            wf[2].Value = CalenderDays.DBToDashDate(xLstTask4[t].xDateFrom);
                            wf[3].Value = CalenderDays.DBToDashDate(xLstTask4[t].xDateTo);
                            wf[4].Value = xDays4;
                            // Chainage is looked up within the front's group, taken as the first
                            // three characters of its ID.
                            wf[5].Value = KMs.xGetKMtrFromRD(mLstWF9[wf4].Substring(0, 3), xLstTask4[t].xRDFrom);
                            wf[6].Value = KMs.xGetKMtrFromRD(mLstWF9[wf4].Substring(0, 3), xLstTask4[t].xRDTo);
                            wf[7].Value = Math.Round(xLen, 2);
                            wf[8].Value = Math.Round(xLstTask4[t].xQuantity, 2);

                            if (xDef.xV1 != "-")
                            {
                                ItemQuantitys.xCalculateQty(mLstWF9[wf4], xItem, xLstTask4[t].xRDFrom, xLstTask4[t].xRDTo, out xEQty);
                                wf[9].Value = Math.Round(xEQty, 2);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception xEx) {
                MessageBox.Show(xEx.Message);
                return false;
            }

        }
        /// <summary>
        /// Splits a comma-separated list and writes each piece into consecutive cells from column
        /// 0. For example, the task header gives nine cells, or ten with ",Est-Qty" added.
        /// </summary>
        private static void PopWBRow(DevExpress.Spreadsheet.Row xRow, string xStr)
        {
            try
            {
                var xData = xStr.Split(',').ToList();
                for (int i = 0; i < xData.Count; i++)
                {
                    xRow[i].Value = xData[i];
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds the shared selection lists in a fixed order: phases, work fronts, items, then
        /// resources. The bool result of each step is ignored, so a step that throws leaves its
        /// list cleared or partly filled while later steps still run. The work-front step reads
        /// gCur.WFID3, so it must be set before a report is called.
        /// </summary>
        private static void PreProcRep(ReportDef xDef)
        {
            PreProcRepPhase(xDef);
            PreProcRepWF(xDef);
            PreProcRepItem(xDef);
            PreProcRepRes(xDef);
        }
        private static bool PreProcRepPhase(ReportDef xDef)
        {
            try
            {
                mLstPhase.Clear();
                // Selections follow one convention: "All", "SI" plus one ID, or any other
                // two-character prefix followed by a set ID whose members are expanded. For
                // example, "SI123" yields the single ID "123".
                if (xDef.xPhase == "All")
                {
                    mLstPhase= Phases.xGetAllChildListofID();
                }
                else if (xDef.xPhase.Substring(0, 2) == "SI")
                {
                    mLstPhase.Add(xDef.xPhase.Substring(2));
                }
                else
                {
                    mLstPhase = SSs.xGetLstSSMemberID_BySSID(xDef.xPhase.Substring(2));
                }
                // For report IDs beginning "131" with a six-character monthly plan, "999999" is
                // appended to the phase list after the normal selection.
                if (xDef.xID.Substring(0, 3) == "131" && xDef.xMonthlyPlan.Length == 6)
                {
                    mLstPhase.Add("999999");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool PreProcRepWF(ReportDef xDef)
        {
            try
            {
                mLstWF9.Clear();
                if (xDef.xWF == "All")
                {
                    // With "All", the structure flag keeps fronts whose xType is 1; otherwise it
                    // keeps fronts whose ID starts with "1".
                    if (xDef.xStructure)
                    {
                        mLstWF9 = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xType == 1).Select(p => p.xID).ToList();
                    }
                    else
                    {
                        mLstWF9 = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xID.Substring(0, 1) == "1").Select(p => p.xID).ToList();
                    }
                }
                else if (xDef.xWF.Substring(0, 2) == "SI")
                {
                    mLstWF9.Add(xDef.xWF.Substring(2));
                }
                else
                {
                    mLstWF9 = SSs.xGetLstSSMemberID_BySSID(xDef.xWF.Substring(2));
                }
                // A single selected front turns on xClubWF in the caller's ReportDef, and nothing
                // here turns it off again.
                if (mLstWF9.Count == 1)
                {
                    xDef.xClubWF = true;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool PreProcRepItem(ReportDef xDef)
        {
            try
            {
                mLstItem.Clear();
                // The structure flag decides the item ID prefix kept: "2" for structures, "1"
                // otherwise. It applies to "All" and to set members, but not to a single "SI" ID.
                if (xDef.xItem == "All")
                {
                    if (xDef.xStructure)
                    {
                        mLstItem = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
                    }
                    else
                    {
                        mLstItem = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "1").Select(p => p.xID).ToList();
                    }

                }
                else if (xDef.xItem.Substring(0, 2) == "SI")
                {
                    mLstItem.Add(xDef.xItem.Substring(2));
                }
                else
                {
                    if (xDef.xStructure)
                    {
                        mLstItem = SSs.xGetLstSSMemberID_BySSID(xDef.xItem.Substring(2)).FindAll(p => p.Substring(0, 1) == "2");
                    }
                    else
                    {
                        mLstItem = SSs.xGetLstSSMemberID_BySSID(xDef.xItem.Substring(2)).FindAll(p => p.Substring(0, 1) == "1");
                    }
                }
                // With clubbed activities, the twelve-level children of the chosen items are
                // appended. A copy of the list is passed and the results are materialised before
                // AddRange, so mLstItem is not changed while it is being read.
                if (xDef.xClubActivity)
                {
                    mLstItem.AddRange(Resources.xGetList12(mLstItem.ToList()).Select(p => p.xID).ToList());
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
