/*
 * Builds time-increment report sheets per work front, in two modes: one where each work front's
 * items share a block, and one where each item gets its own block split by work-front rows. All
 * four report methods loop over the level-3 work fronts that prefix a selected 9-character work
 * front, set gCur.WFID3, fetch and range-filter that front's tasks, and write rows into the
 * worksheet through a local row counter. Each cell holds either length or quantity from
 * xGetQtyAndLenInDateRange, picked by xDef.xLorQorAmt. Any exception makes a method return false
 * and leaves whatever rows were already written on the sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class RepGens
    {
        #region Helpers
        /// <summary>
        /// Measures how much of [xRDRangeFrom, xRDRangeTo] is covered by the union of the tasks' RD
        /// intervals, counting overlaps once. It returns false if the tasks' item IDs start with
        /// more than one distinct character, or on any exception, such as a null or empty xItemID.
        /// An empty list returns true with a length of 0. Example: range 0..100 with tasks 10..30,
        /// 20..50 and 60..120 gives 20 + 20 + 40 = 80.
        /// </summary>
        public static bool xGetNOLLenInCHRange(List<Task> xLstTask1, double xRDRangeFrom, double xRDRangeTo, out double xNOLLength)
        {
            // Set before the try so the out parameter holds 0 on every false return.
            xNOLLength = 0;
            try
            {
                if (xLstTask1.Select(p => p.xItemID.Substring(0, 1)).ToList().Distinct().ToList().Count > 1) { return false; }
                double xDist = 0;
                List<Task> xSTTask = new List<Task>();
                xSTTask.AddRange(xLstTask1.ToList());
                // Drops tasks lying wholly before the range start. Both ends are tested, so a task
                // entered backwards is still judged correctly before the swap below.
                xSTTask.RemoveAll(p => p.xRDFrom < xRDRangeFrom && p.xRDTo < xRDRangeFrom);
                // Drops tasks lying wholly after the range end, again testing both ends.
                xSTTask.RemoveAll(p => p.xRDFrom > xRDRangeTo && p.xRDTo > xRDRangeTo);
                for (int i = 0; i < xSTTask.Count; i++)
                {
                    double tmp = 0;
                    // Swaps reversed intervals so that From <= To, which the sorted sweep below
                    // relies on.
                    if (xSTTask[i].xRDFrom > xSTTask[i].xRDTo)
                    {
                        tmp = xSTTask[i].xRDFrom;
                        xSTTask[i].xRDFrom = xSTTask[i].xRDTo;
                        xSTTask[i].xRDTo = tmp;
                    }
                }
                xSTTask = xSTTask.OrderBy(p => p.xRDFrom).ToList();
                // Sweep cursor marking the end of the coverage counted so far. Starting at the
                // range start clips tasks that begin before it.
                double xLast = xRDRangeFrom;
                for (int i = 0; i < xSTTask.Count; i++)
                {
                    // A gap before this task is not counted; the cursor jumps to the task's start.
                    if (xLast < xSTTask[i].xRDFrom) { xLast = xSTTask[i].xRDFrom; }
                    // The first task reaching past the range end closes the sweep at xRDRangeTo.
                    // Later tasks start at or after it, so they could add nothing that is not
                    // clipped.
                    if (xSTTask[i].xRDTo > xRDRangeTo)
                    {
                        xDist += xRDRangeTo - xLast;
                        break;
                    }
                    // This task lies entirely inside coverage already counted.
                    if (xLast > xSTTask[i].xRDTo) { continue; }
                    xDist += xSTTask[i].xRDTo - xLast;
                    xLast = xSTTask[i].xRDTo;
                }
                xNOLLength = xDist;
                return true;
            }
            catch { return false; }
        }
        #endregion

        #region Spec. Methods - WF Report's
        /// <summary>
        /// Writes one block per level-3 work front: a title row, a header row of increments with a
        /// Total column, then one row per selected item and composition. Each row gives
        /// per-increment values and their sum, rounded to 2 places, in column 1.
        /// </summary>
        static bool Time_Lin_SPMI_ClWF(ReportDef xDef, Worksheet WS, List<RepInc> xLstTimeInc)
        {
            try
            {
                // Starts at -1 so the two increments below leave row 0 blank and put the first
                // title at row 1. Every later block is preceded by one blank row.
                int xRowNo = -1;
                // The 3-character prefixes of the selected work fronts decide which level-3 fronts
                // get a block.
                List<string> xLstWF9 = mLstWF9.Select(p => p.Substring(0, 3)).ToList().Distinct().ToList();
                List<WorkFront> xWF3 = WorkFronts.xGetList3();
                for (int i = 0; i < xWF3.Count; i++)
                {
                    string xPWFID3 = xWF3[i].xID;
                    if (!xLstWF9.Contains(xWF3[i].xID)) { continue; }
                    // Shared current-front state, set before tasks for this front are fetched.
                    gCur.WFID3 = xWF3[i].xID;
                    xRowNo++;
                    xRowNo++;
                    WriteAlnName(WS, xRowNo, xWF3[i].xName);

                    List<Task> xTasks = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, xPWFID3);
                    xApplyCHRange(xTasks);

                    xRowNo++;
                    WriteLstInc(WS, xLstTimeInc, xRowNo, "Item / Time");
                    WS.Rows[xRowNo][1].Value = "Total";

                    List<string> xLstItems = mLstItem.ToList();
                    // With club activity on, items whose ID is 12 characters long are left out of
                    // the report.
                    if (xDef.xClubActivity) { xLstItems.RemoveAll(p => p.Length == 12); }
                    for (int j = 0; j < xLstItems.Count; j++)
                    {
                        List<Task> xItemTask = xTasks.FindAll(p => p.xItemID == xLstItems[j]).ToList();
                        // Composition names are gathered only from existing tasks, so an item with
                        // no tasks in this front writes no row.
                        List<string> xLstCompNames = xItemTask.Select(p => p.xCompositionName).ToList().Distinct().ToList();
                        for (int k = 0; k < xLstCompNames.Count; k++)
                        {
                            string xCompName = xLstCompNames[k];
                            List<Task> xCompTask = xItemTask.FindAll(p => p.xCompositionName == xCompName).ToList();
                            double xRowTotal = 0;

                            xRowNo++;
                            ItemRates.xCalcRateByItemIDAndComp(xLstItems[j], xCompName);
                            int xPColor = Convert.ToInt32(LineProps.xGetByItemID(xLstItems[j]).xColor);

                            Resource xItem = Resources.xGetByID(xLstItems[j]);
                            WriteItem(WS, xRowNo, xItem.xName + " ( " + xCompName + " ) " + "( " + Units.xGetNameFromID(xItem.xUnitID) + " )");
                            for (int l = 0; l < xLstTimeInc.Count; l++)
                            {
                                double xQty = 0;
                                double xLng = 0;
                                xGetQtyAndLenInDateRange(xCompTask.ToList(), xCompName, xLstTimeInc[l].xFrom, xLstTimeInc[l].xTo, out xQty, out xLng);
                                // "L" selects length; any other value, including null, reports
                                // quantity.
                                if (xDef.xLorQorAmt == "L")
                                {
                                    xRowTotal += xLng;
                                    WriteRepValue(WS, xRowNo, l, xLng, xPColor);
                                }
                                else
                                {
                                    xRowTotal += xQty;
                                    WriteRepValue(WS, xRowNo, l, xQty, xPColor);
                                }
                            }
                            WS.Rows[xRowNo][1].Value = Math.Round(xRowTotal, 2);
                        }
                    }
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Like the clubbed linear report, but inside each level-3 front it groups tasks by
        /// structure type, taken from the first three characters of xSTId. Items are limited to
        /// those tied to the front's structures of that type and also selected. The row label adds
        /// the conversion rate.
        /// </summary>
        static bool Time_NonLin_SPMI_ClWF(ReportDef xDef, Worksheet WS, List<RepInc> xLstTimeInc)
        {
            try
            {
                int xRowNo = -1;
                List<string> xLstWF9 = mLstWF9.Select(p => p.Substring(0, 3)).ToList().Distinct().ToList();
                List<WorkFront> xWF3 = WorkFronts.xGetList3();
                for (int i = 0; i < xWF3.Count; i++)
                {
                    string xPWFID3 = xWF3[i].xID;
                    if (!xLstWF9.Contains(xWF3[i].xID)) { continue; }
                    gCur.WFID3 = xWF3[i].xID;
                    List<Task> xTasks = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, xPWFID3);
                    xApplyCHRange(xTasks);
                    xTasks = xFilter_StrTask(xTasks);
                    // mLstPhase must hold at least one entry, or the exception makes the method
                    // return false.
                    string sPhaseName = Phases.xGetNameFromID(mLstPhase[0]);
                    // Keeps only tasks whose 9-character work front is among those selected.
                    xTasks.RemoveAll(p => !mLstWF9.Contains(p.xWFID9));
                    List<string> xLstSTPWF9 = xTasks.Select(p => p.xSTId.Substring(0, 3)).ToList().Distinct().ToList();
                    xRowNo++;
                    xRowNo++;
                    WriteAlnName(WS, xRowNo, xWF3[i].xName);
                    for (int j = 0; j < xLstSTPWF9.Count; j++)
                    {
                        STType xSTType = STTypes.xGetByID(xLstSTPWF9[j]);
                        xRowNo++;
                        WriteSTType(WS, xRowNo, xSTType.xName);
                        List<Task> xLstEachSTTask = xTasks.FindAll(p => p.xSTId.Substring(0, 3) == xSTType.xID).ToList();
                        // Finds the 9-character work fronts linked to structures of this type
                        // within the current level-3 front. Their items form the candidate list.
                        List<string> xLstWFID3 = STWFs.xGetListByLstStr(Structures.GetBySTTypeID3(xSTType.xID, gCur.WFID3).Select(p => p.xId9).ToList()).Select(p => p.xWFID9).ToList().Distinct().ToList();
                        // Only needed items would be calculated
                        List<string> xLstItems = WFItems.xGetItemsForLstWF9(xLstWFID3).Select(p => p.xID).ToList();
                        xLstItems.RemoveAll(p => !mLstItem.Contains(p));
                        if (xDef.xClubActivity) { xLstItems.RemoveAll(p => p.Length == 12); }
                        // A structure type with no remaining items gets its title row but no
                        // header row.
                        if (xLstItems.Count > 0)
                        {
                            xRowNo++;
                            WriteLstInc(WS, xLstTimeInc, xRowNo, "Item / Time");
                            WS.Rows[xRowNo][1].Value = "Total";

                            for (int k = 0; k < xLstItems.Count; k++)
                            {
                                List<Task> xItemTask = xLstEachSTTask.FindAll(p => p.xItemID == xLstItems[k]).ToList();
                                List<string> xLstCompNames = xItemTask.Select(p => p.xCompositionName).ToList().Distinct().ToList();
                                for (int l = 0; l < xLstCompNames.Count; l++)
                                {
                                    string xCompName = xLstCompNames[l];
                                    List<Task> xCompTask = xItemTask.FindAll(p => p.xCompositionName == xCompName).ToList();
                                    double xRowTotal = 0;
                                    xRowNo++;

                                    double xConvRate = ItemRates.xCalcRateByItemIDAndComp(xLstItems[k], xCompName);
                                    int xPColor = Convert.ToInt32(LineProps.xGetByItemID(xLstItems[k]).xColor);
                                    Resource xItem = Resources.xGetByID(xLstItems[k]);
                                    // Rate is shown with up to two decimals; for example, 1.5
                                    // prints as "1.5" and 2 as "2".
                                    WriteItem(WS, xRowNo, xItem.xName + " ( " + xCompName + " ) ( Rate : " + xConvRate.ToString("#0.##") + " ) ( " + Units.xGetNameFromID(xItem.xUnitID) + " )");
                                    for (int m = 0; m < xLstTimeInc.Count; m++)
                                    {
                                        double xQty = 0;
                                        double xLng = 0;
                                        xGetQtyAndLenInDateRange(xCompTask.ToList(), xCompName, xLstTimeInc[m].xFrom, xLstTimeInc[m].xTo, out xQty, out xLng);
                                        if (xDef.xLorQorAmt == "L")
                                        {
                                            xRowTotal += xLng;
                                            WriteRepValue(WS, xRowNo, m, xLng, xPColor);
                                        }
                                        else
                                        {
                                            xRowTotal += xQty;
                                            WriteRepValue(WS, xRowNo, m, xQty, xPColor);
                                        }
                                    }
                                    WS.Rows[xRowNo][1].Value = Math.Round(xRowTotal, 2);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch { return false; }
        }
        #endregion

        #region Spec. Methods - WF Separate Sheet Report's
        /// <summary>
        /// For each item and composition, writes a separate block. It holds a title row, a header
        /// row, one row per selected 9-character work front that has tasks, and a column-total row
        /// when there are at least two such rows. It ends by setting the first column wide and the
        /// default column width for the sheet.
        /// </summary>
        static bool Time_Lin_SPMI_SepWF(ReportDef xDef, Worksheet WS, List<RepInc> xLstTimeInc)
        {
            try
            {
                int xRowNo = -1;
                List<string> xLstWF9 = mLstWF9.Select(p => p.Substring(0, 3)).ToList().Distinct().ToList();
                List<WorkFront> xWF3 = WorkFronts.xGetList3();
                for (int i = 0; i < xWF3.Count; i++)
                {
                    string xPWFID3 = xWF3[i].xID;
                    if (!xLstWF9.Contains(xWF3[i].xID)) { continue; }
                    gCur.WFID3 = xWF3[i].xID;
                    List<Task> xTasks = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, xPWFID3);
                    xApplyCHRange(xTasks);
                    string sPhaseName = Phases.xGetNameFromID(mLstPhase[0]);
                    List<string> xLstItems = mLstItem.ToList();
                    if (xDef.xClubActivity) { xLstItems.RemoveAll(p => p.Length == 12); }
                    //-- Write To Report
                    xRowNo++;
                    xRowNo++;
                    WriteAlnName(WS, xRowNo, xWF3[i].xName);

                    for (int j = 0; j < xLstItems.Count; j++)
                    {
                        List<Task> xItemTask = xTasks.FindAll(p => p.xItemID == xLstItems[j]).ToList();
                        List<string> xLstCompNames = xItemTask.Select(p => p.xCompositionName).ToList().Distinct().ToList();

                        for (int k = 0; k < xLstCompNames.Count; k++)
                        {
                            string xCompName = xLstCompNames[k];
                            List<Task> xCompTask = xItemTask.FindAll(p => p.xCompositionName == xCompName).ToList();
                            // Cannot be empty, since the names come from these same tasks; it only
                            // guards the block layout.
                            if (xCompTask.Count == 0) { continue; }

                            Resource xItem = Resources.xGetByID(xLstItems[j]);
                            double xConvRate = ItemRates.xCalcRateByItemIDAndComp(xLstItems[j], xCompName);
                            int xPColor = Convert.ToInt32(LineProps.xGetByItemID(xLstItems[j]).xColor);
                            xRowNo++;
                            WriteItem(WS, xRowNo, "Item : " + xItem.xName + "(" + xCompName + ") " + Units.xGetByID(xItem.xUnitID).xName);

                            xRowNo++;
                            WriteLstInc(WS, xLstTimeInc, xRowNo, "Item / Time");
                            WS.Rows[xRowNo][1].Value = "Total";
                            // Remembers the header row so the column totals below know where their
                            // range starts.
                            int xRowTIC = xRowNo;
                            // Loops over every selected 9-character work front; fronts with no
                            // tasks for this composition add no row.
                            for (int l = 0; l < mLstWF9.Count; l++)
                            {
                                List<Task> xWFTask = xCompTask.FindAll(p => p.xWFID9 == mLstWF9[l]).ToList();
                                if (xWFTask.Count == 0) { continue; }
                                double xRowTotal = 0;
                                xRowNo++;
                                WS.Rows[xRowNo][0].Value = WorkFronts.xGetNameFromID(mLstWF9[l]);
                                for (int m = 0; m < xLstTimeInc.Count; m++)
                                {
                                    double xQty = 0;
                                    double xLng = 0;
                                    xGetQtyAndLenInDateRange(xWFTask.ToList(), xCompName, xLstTimeInc[m].xFrom, xLstTimeInc[m].xTo, out xQty, out xLng);
                                    if (xDef.xLorQorAmt == "L")
                                    {
                                        xRowTotal += xLng;
                                        WriteRepValue(WS, xRowNo, m, xLng, xPColor);
                                    }
                                    else
                                    {
                                        xRowTotal += xQty;
                                        WriteRepValue(WS, xRowNo, m, xQty, xPColor);
                                    }
                                }
                                WS.Rows[xRowNo][1].Value = Math.Round(xRowTotal, 2);
                            }

                            // A total row is written only when at least two work-front rows follow
                            // the header. Example: header at row 10 and rows 11 and 12 gives 12 -
                            // 10 = 2, so totals go to row 13. With a single row 11, 11 - 10 = 1,
                            // and it is skipped.
                            if (xRowNo - xRowTIC > 1)
                            {
                                xRowNo++;
                                WS.Rows[xRowNo][0].Value = "Total";
                                double xColTotal = 0;
                                for (int l = 0; l < xLstTimeInc.Count; l++)
                                {
                                    // Increment l lives in column l + 2, after the label and Total
                                    // columns. The sum runs from the header row through the last
                                    // work-front row.
                                    double xYAxisValue = xGetColTotal(WS.Columns[l + 2], xRowTIC, xRowNo - 1);
                                    WriteRepValue(WS, xRowNo, l, xYAxisValue, xPColor);
                                    xColTotal += xYAxisValue;
                                }
                                WS.Rows[xRowNo][1].Value = Math.Round(xColTotal, 2);
                            }
                            // Leaves one blank row before the next item block.
                            xRowNo++;
                        }
                    }
                }
                WS.Columns[0].Width = 1100;
                WS.DefaultColumnWidth = 300;

                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Separate-block report for non-linear tasks. For each structure type found in the
        /// filtered tasks, it works out the selected work fronts linked to that type's structures,
        /// then the selected items for those fronts. Block writing per item and composition is
        /// delegated to the row writer, which advances the shared row counter by reference.
        /// </summary>
        static bool Time_NonLin_SPMI_SepWF(ReportDef xDef, Worksheet WS, List<RepInc> xLstTimeInc)
        {
            try
            {
                int xRowNo = -1;
                List<string> xLstWF9 = mLstWF9.Select(p => p.Substring(0, 3)).ToList().Distinct().ToList();
                List<WorkFront> xWF3 = WorkFronts.xGetList3();
                for (int i = 0; i < xWF3.Count; i++)
                {
                    string xPWFID3 = xWF3[i].xID;
                    if (!xLstWF9.Contains(xWF3[i].xID)) { continue; }
                    gCur.WFID3 = xWF3[i].xID;
                    List<Task> xTasks = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, xPWFID3);
                    xApplyCHRange(xTasks);
                    xTasks = xFilter_StrTask(xTasks);
                    string sPhaseName = Phases.xGetNameFromID(mLstPhase[0]);
                    List<string> xLstSTWF9 = xTasks.Select(p => p.xSTId.Substring(0, 3)).ToList().Distinct().ToList();
                    xRowNo++;
                    xRowNo++;
                    WriteAlnName(WS, xRowNo, xWF3[i].xName);

                    for (int j = 0; j < xLstSTWF9.Count; j++)
                    {
                        // Work fronts are reduced to the selected ones next, so both the item list
                        // and the per-front rows stay within the selection.
                        List<string> xLstWFID3 = STWFs.xGetListByLstStr(Structures.GetBySTTypeID3(xLstSTWF9[j], gCur.WFID3).Select(p => p.xId9).ToList()).Select(p => p.xWFID9).ToList().Distinct().ToList();
                        // Only choosed items would be calculated
                        xLstWFID3.RemoveAll(p => !mLstWF9.Contains(p));
                        List<string> xLstItems = WFItems.xGetItemsForLstWF9(xLstWFID3).Select(p => p.xID).ToList();
                        xLstItems.RemoveAll(p => !mLstItem.Contains(p));
                        if (xDef.xClubActivity) { xLstItems.RemoveAll(p => p.Length == 12); }
                        for (int k = 0; k < xLstItems.Count; k++)
                        {
                            Resource xItem = Resources.xGetByID(xLstItems[k]);

                            // An item's tasks are also limited to the current structure type, so
                            // one item can appear under several types.
                            List<Task> xItemTask = xTasks.FindAll(p => p.xItemID == xLstItems[k] && p.xSTId.Substring(0, 3) == xLstSTWF9[j]).ToList();
                            List<string> xLstCompNames = xItemTask.Select(p => p.xCompositionName).ToList().Distinct().ToList();
                            // With no tasks, the single "Default" name is passed on. The row
                            // writer then finds no matching tasks and writes nothing unless tasks
                            // carry that exact name.
                            if (xLstCompNames.Count == 0) { xLstCompNames.Add("Default"); }
                            for (int l = 0; l < xLstCompNames.Count; l++)
                            {
                                string xCompName = xLstCompNames[l];
                                Time_NonLin_SPMI_SepWF_WriteRow(xDef, xLstTimeInc, WS, xItem, xCompName, xLstWFID3, xItemTask, ref xRowNo);
                            }
                        }
                    }
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Writes one item and composition block at xRowNo and leaves xRowNo on the blank row after
        /// it. The block holds a title row, a "WF / Time" header, one row per listed work front
        /// with tasks, and a Total row. Unlike the linear report, the Total row is always written
        /// and its column 1 stays empty. It returns true without touching the sheet when no task
        /// matches xCompName.
        /// </summary>
        static bool Time_NonLin_SPMI_SepWF_WriteRow(ReportDef xDef, List<RepInc> xLstInc, Worksheet WS, Resource xItem, string xCompName, List<string> xLstWFID3, List<Task> xItemTask, ref int xRowNo)
        {
            try
            {
                List<Task> xCompTask = xItemTask.FindAll(p => p.xCompositionName == xCompName).ToList();
                if (xCompTask.Count == 0) { return true; }
                xRowNo++;
                double xConvRate = ItemRates.xCalcRateByItemIDAndComp(xItem.xID, xCompName);
                int xPColor = Convert.ToInt32(LineProps.xGetByItemID(xItem.xID).xColor);
                WriteItem(WS, xRowNo, "Item : " + xItem.xName + "(" + xCompName + ") " + Units.xGetByID(xItem.xUnitID).xName);
                xRowNo++;
                WriteLstInc(WS, xLstInc, xRowNo, "WF / Time");
                WS.Rows[xRowNo][1].Value = "Total";
                // Header row index; the column totals start summing from here.
                int xRowTIC = xRowNo;
                for (int m = 0; m < xLstWFID3.Count; m++)
                {
                    List<Task> xWFTask = xCompTask.FindAll(p => p.xWFID9 == xLstWFID3[m]).ToList();
                    // Work fronts without tasks for this composition get no row, so the block may
                    // hold only the header and Total rows.
                    if (xWFTask.Count == 0) { continue; }
                    xRowNo++;
                    WS.Rows[xRowNo][0].Value = WorkFronts.xGetNameFromID(xLstWFID3[m]);
                    double xRowTotal = 0;
                    for (int n = 0; n < xLstInc.Count; n++)
                    {
                        double xQty = 0;
                        double xLng = 0;
                        xGetQtyAndLenInDateRange(xWFTask.ToList(), xCompName, xLstInc[n].xFrom, xLstInc[n].xTo, out xQty, out xLng);
                        if (xDef.xLorQorAmt == "L")
                        {
                            xRowTotal += xLng;
                            WriteRepValue(WS, xRowNo, n, xLng, xPColor);
                        }
                        else
                        {
                            xRowTotal += xQty;
                            WriteRepValue(WS, xRowNo, n, xQty, xPColor);
                        }
                    }
                    WS.Rows[xRowNo][1].Value = Math.Round(xRowTotal, 2);
                }

                xRowNo++;
                WS.Rows[xRowNo][0].Value = "Total";
                for (int l = 0; l < xLstInc.Count; l++)
                {
                    // Same layout as the linear report: increment l is in column l + 2. The range
                    // runs from the header through the last work-front row written.
                    double xYAxisValue = xGetColTotal(WS.Columns[l + 2], xRowTIC, xRowNo - 1);
                    WriteRepValue(WS, xRowNo, l, xYAxisValue, xPColor);
                }
                // Moves past the Total row so the caller's next block starts after a blank row.
                xRowNo++;
                return true;
            }
            catch { return false; }
        }
        #endregion
    }
}
