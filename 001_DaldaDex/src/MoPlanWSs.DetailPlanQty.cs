/*
 * Fills DevExpress worksheets that compare a plan phase's month-by-month planned quantities with
 * actual quantities derived from work-front tasks. The non-linear path clears the sheet, writes
 * one row per item from the major/minor item hierarchy with its quantity, work-done and balance
 * columns, then hands the sheet to the month-column filler. That filler, like the linear one,
 * reads item IDs back from column 0 and matches them against the plan's rows in the shared mLst
 * list. Actual monthly quantities come from prorating each task's quantity over the working days
 * that fall inside the month. A separate routine builds a plan-versus-actual layout with paired
 * Planned/WD columns per month, grouped by work front.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MoPlanWSs
    {
        /// <summary>
        /// Fills the month columns of an existing sheet with "actual : planned" text per item row,
        /// using the item IDs already in column 0 and the plan's rows in mLst.
        /// </summary>
        public static void xPopWBDetailPlanQty_Lin2(Worksheet xWS, StyleCollection xStyles, Phase xPlan)
        {
            try
            {
                // Columns 0 to 6 are left untouched; month data always starts at column 7.
                int _StartMonthCoulmn = 7;
                var xRange = xWS.GetUsedRange();

                // Blanks every cell from column 7 to the right edge of the used range, row 0
                // included, so month headers and figures from an earlier fill do not remain.
                for (int x = _StartMonthCoulmn; x <= xRange.RightColumnIndex; x++)
                {
                    Column c = xWS.Columns[x];
                    for (int y = 0; y <= xRange.BottomRowIndex; y++)
                    {
                        c[y].Value = "";

                    }
                }

                var xLstMonthExec = DaldaDex.CalenderDays.xGetFutureMonths(xPlan.xPlanMonth);
                // If mLst has no entry for this plan, reading xLstWFItemRows throws and the catch
                // below only shows the message.
                var xLstWFItemRows = mLst.Find(p => p.xPlanID == xPlan.xID).xLstWFItemRows;

                for (int xM = 0; xM < xLstMonthExec.Count; xM++)
                {
                    Column c = xWS.Columns[xM + _StartMonthCoulmn];
                    var xMonth = "-";
                    // A month whose label cannot be converted keeps a blank header, but its column
                    // is still filled below.
                    if (DaldaDex.CalenderDays.DBToDashMonth(xLstMonthExec[xM], out xMonth) == true)
                    {
                        c[0].Value = xMonth;
                    }


                }

                for (int x = 1; x <= xRange.BottomRowIndex; x++)
                {
                    // Scanning starts at row 1, below the header; rows whose column 0 holds fewer
                    // than 9 characters are skipped.
                    if (xWS.Rows[x][0].Value != null && xWS.Rows[x][0].Value.ToString().Length >= 9)
                    {
                        string xItemID9Or12 = xWS.Rows[x][0].Value.ToString();
                        // Tasks are fetched for the current phase in gCur, not for xPlan, and are
                        // reused for every month of this row.
                        var xlstWFItems = MultiTasks.DL_SI_AllWF(null, gCur.PhID, xItemID9Or12);
                        var xRate = DaldaDex.Resources.xGetRateFromID(xItemID9Or12);

                        // The item must match a plan row by exact ID; without a match the row's
                        // month cells stay blank.
                        var xRow = xLstWFItemRows.Find(p => p.xItemID == xItemID9Or12);
                        if (xRow != null)
                        {

                            // Planned 
                            double xOldPlanQty = MoPlanWFItems.xGetQty(xPlan.xID, xRow.xWFID9, xRow.xItemID, xRow.xCompName);

                            // Planned quantity per month is the cell's xPlanQty multiplied by the
                            // quantity from MoPlanWFItems.xGetQty for this plan, work front, item
                            // and composition.
                            for (int xM = 0; xM < xLstMonthExec.Count; xM++)
                            {
                                string xStart = "";
                                string xEnd = "";
                                double xDiffQty = 0;

                                double xActualQ = 0;
                                // If the month's start and end dates cannot be resolved, actual
                                // stays 0.
                                if (DaldaDex.CalenderDays.xGetStartEndOfMonth(xLstMonthExec[xM], false, out xStart, out xEnd) == true)
                                {
                                    xActualQ = MoPlanWSs.xGetPlanQtyAndLenInDateRange(xlstWFItems, xStart, xEnd, "Q");
                                }

                                Column c = xWS.Columns[xM + _StartMonthCoulmn];
                                var xPlanCell = xRow.xLstPlanCells.Find(p => p.xMonthExec == xLstMonthExec[xM]);
                                if (xPlanCell != null)
                                {
                                    // Example: actual 80, xPlanQty 0.25, base quantity 400 gives
                                    // planned 100, text "80 : 100", difference -20, so the cell
                                    // turns BOLDRED.
                                    xDiffQty = xActualQ - xPlanCell.xPlanQty * xOldPlanQty;
                                    xWS[x, xM + _StartMonthCoulmn].Value = xActualQ.ToString("0") + " : " + (xPlanCell.xPlanQty * xOldPlanQty).ToString("0");
                                    if (xDiffQty < 0)
                                    {
                                        xWS[x, xM + _StartMonthCoulmn].Style =xStyles["BOLDRED"];
                                    }
                                }
                                else
                                {
                                    // Without a plan cell only the actual is written; xDiffQty is
                                    // still 0 here, so the style is not changed.
                                    xWS[x, xM + _StartMonthCoulmn].Value = xActualQ.ToString("0");
                                    if (xDiffQty < 0)
                                    {
                                        xWS[x, xM + _StartMonthCoulmn].Style = xStyles["BOLDRED"];
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Cells written before an exception stay on the sheet.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Rebuilds the sheet from scratch: header row, one row per grandchild item of each
        /// quantity-bearing item (optionally followed by its minor items), then the month columns
        /// via xPopWBDetailPlanQty_NonLin2.
        /// </summary>
        public static void xPopWBDetailPlanQty_NonLin(Worksheet xWS,StyleCollection xStyles, Phase xPlan,bool xShowMinor)
        {
            try
            {
                xWS.Clear(xWS.GetUsedRange());
                // FromLTRB(0, 0, 100, 0) spans row 0 only, columns 0 to 100, so the bold style
                // covers the headers and later month labels.
                xWS.Range.FromLTRB(0, 0, 100, 0).Style = xStyles["BOLD"];

                xWS[0, 0].Value = "ID";
                xWS[0, 1].Value = "Code";
                xWS[0, 2].Value = "Item";
                xWS[0, 3].Value = "Unit";
                xWS[0, 4].Value = "Quantity";
                xWS[0, 5].Value = "WD Qty";
                xWS[0, 6].Value = "Bal. Qty";

                xWS.Columns[0].Visible=false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Width = 600;
                xWS.Columns[3].Width = 200;
                xWS.Columns[4].Width = 400;

                // Keeps columns 0 to 5 fixed while scrolling the month columns.
                xWS.FreezeColumns(6);


                int x = 0;

                var xLstMajorItems = ItemMajorMinors.xGetAllMajorID("102", "2");

                // Adds the 9-character prefix of every major ID; a 12-character ID such as
                // ABCDEFGHIJKL contributes ABCDEFGHI here and ABCDEFGH in the next step, so parent
                // items also pass the Contains filter.
                xLstMajorItems.AddRange(xLstMajorItems.Select(p=>p.Substring(0,9)).Distinct().ToList());
                // Takes all 9-character entries, original or just added, and adds their
                // 8-character prefixes; duplicates across the two additions do not affect
                // Contains.
                xLstMajorItems.AddRange(xLstMajorItems.FindAll(p=>p.Length==9).Select(p=>p.Substring(0,8)).Distinct().ToList());

                var xLstItem3 = Resources.xGetListAll().FindAll(p => xLstMajorItems.Contains(p.xID)).ToList();

                // Only items with a positive xQuantityE act as roots of the hierarchy walk.
                var xLstItem4 = xLstItem3.FindAll(p => p.xQuantityE > 0);

                var xMoPlanWS = mLst.Find(p => p.xPlanID == xPlan.xID);
                // With no mLst entry for the plan, the sheet is left with headers only and no
                // borders or month columns.
                if (xMoPlanWS == null) return;
                var xLstMoRows = xMoPlanWS.xLstWFItemRows;



                // Keys without Prj and ph and with RT = 2
                for (int xRT = 0; xRT < xLstItem4.Count; xRT++)
                {
                    // Children and grandchildren are looked up in xLstItem3, so an item whose ID
                    // did not pass the major filter is never reached.
                    var xLstMajorItem6 = xLstItem3.FindAll(p => p.xParentID == xLstItem4[xRT].xID);

                    for (int xMaj = 0; xMaj < xLstMajorItem6.Count; xMaj++)
                    {
                        var xLstMajorItem9 = xLstItem3.FindAll(p => p.xParentID == xLstMajorItem6[xMaj].xID);

                        for (int xMaj1 = 0; xMaj1 < xLstMajorItem9.Count; xMaj1++)
                        {
                            // x is incremented before writing, so the first data row is 1, just
                            // below the header.
                            x++;
                            var xMoRow = xLstMoRows.Find(p => p.xItemID == xLstMajorItem9[xMaj1].xID);

                            xPopWBDetailPlanQty_NonLin1(xWS, x, xMoRow, xLstMajorItem9[xMaj1],xStyles, xPlan.xPlanMonth, xShowMinor);

                            //Minor Items
                            if (xShowMinor)
                            {
                                // When minors are shown, the major row is shaded light grey with a
                                // bold name to set it apart from its minor rows.
                                xWS.Rows[x].Fill.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
                                xWS[x, 2].Style = xStyles["BOLD"];

                                // Minor items take the rows directly after their major item; x
                                // keeps counting so rows never overlap.
                                var xLstMinors = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xLstMajorItem9[xMaj1].xID);
                                var xLstMinorItems = Resources.xGetListAll().FindAll(p => xLstMinors.Contains(p.xID)).ToList();
                                for (int xMi = 0; xMi < xLstMinorItems.Count; xMi++)
                                {
                                    var xRowMinor = xLstMoRows.Find(p => p.xItemID == xLstMinorItems[xMi].xID);
                                    x++;
                                    xPopWBDetailPlanQty_NonLin1(xWS, x, xRowMinor, xLstMinorItems[xMi], xStyles,xPlan.xPlanMonth, xShowMinor);
                                }
                            }
                        }
                    }

                }

                // Runs after all item rows exist because it reads item IDs from column 0 across
                // the used range.
                xPopWBDetailPlanQty_NonLin2(xWS, xStyles, xPlan);

                xWS.GetUsedRange().Borders.SetAllBorders(System.Drawing.Color.Black, BorderLineStyle.Thin);
                xWS.GetUsedRange().AutoFitColumns();
                xWS.Columns[0].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }


        /// <summary>
        /// Writes one item row: hidden ID and code, name, unit name, estimated quantity, work done
        /// before the plan month and remaining balance.
        /// </summary>
        public static void xPopWBDetailPlanQty_NonLin1(Worksheet xWS, int n, MoWFItemRow xMoRow, Resource xItem, StyleCollection xStyles,string xPlanID, bool xShowMinor=false)
            
        {
            try
            {
                xWS[n, 0].Value = xItem.xID;
                xWS[n, 1].Value = xItem.xCode;
                xWS[n, 2].Value = xItem.xName;
                xWS[n, 3].Value = Units.xGetNameFromID(xItem.xUnitID);
                // The commas in the custom format only switch on group separators; group sizes
                // come from the current culture.
                xWS[n, 4].Value = xItem.xQuantityE.ToString("##,##,##0");
                double xQty = 0;
                if (xMoRow != null)
                {
                    // xPlanID receives the plan month from the caller; cells are summed only when
                    // their month is numerically earlier, so the plan month itself and later
                    // months are excluded.
                    xQty = xMoRow.xLstPlanCells.FindAll(p => Convert.ToDouble(p.xMonthExec) < Convert.ToDouble(xPlanID)).Select(p => p.xWDQty).Sum();
                }
                xWS[n, 5].Value = xQty.ToString("##,##,##0");
                // Example: quantity 1000 and earlier WD 350 give balance 650; with no plan row WD
                // is 0 and the balance equals the full quantity.
                double xBal = xItem.xQuantityE - xQty;
                xWS[n, 6].Value = xBal.ToString("##,##,##0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills the month columns with the signed difference between actual and planned quantity,
        /// only for months whose plan cell has a positive planned quantity.
        /// </summary>
        public static void xPopWBDetailPlanQty_NonLin2(Worksheet xWS, StyleCollection xStyles, Phase xPlan)
        {


            try
            {
                int _StartMonthCoulmn = 7;
                var xRange = xWS.GetUsedRange();

                for (int x = _StartMonthCoulmn; x <= xRange.RightColumnIndex; x++)
                {
                    Column c = xWS.Columns[x];
                    for (int y = 0; (y <= xRange.BottomRowIndex); y++)
                    {
                        c[y].Value = "";

                    }
                }

                var xLstMonthExec = DaldaDex.CalenderDays.xGetFutureMonths(xPlan.xPlanMonth);
                var xLstWFItemRows = mLst.Find(p => p.xPlanID == xPlan.xID).xLstWFItemRows;

                for (int xM = 0; xM < xLstMonthExec.Count; xM++)
                {
                    Column c = xWS.Columns[xM + _StartMonthCoulmn];
                    var xMonth = "-";
                    if (DaldaDex.CalenderDays.DBToDashMonth(xLstMonthExec[xM], out xMonth) == true)
                    {
                        c[0].Value = xMonth;
                    }


                }
                // Column 0 holds the item IDs written by xPopWBDetailPlanQty_NonLin1; rows with
                // IDs shorter than 9 characters get no month values.
                for (int x = 1; x <= xRange.BottomRowIndex; x++)
                {
                    if (xWS.Rows[x][0].Value != null && xWS.Rows[x][0].Value.ToString().Length >= 9)
                    {
                        string xItemID = xWS.Rows[x][0].Value.ToString();
                        var xlstWFItems = MultiTasks.DL_SI_AllWF(null, gCur.PhID, xItemID);
                        var xRate = Resources.xGetRateFromID(xItemID);

                        var xRow = xLstWFItemRows.Find(p => p.xItemID == xItemID);
                        if (xRow != null)
                        {

                            // Planned 
                            double xOldPlanQty = MoPlanWFItems.xGetQty(xPlan.xID, xRow.xWFID9, xRow.xItemID, xRow.xCompName);

                            for (int xM = 0; xM < xLstMonthExec.Count; xM++)
                            {
                                var xPlanCell = xRow.xLstPlanCells.Find(p => p.xMonthExec == xLstMonthExec[xM]);
                                if (xPlanCell != null)
                                {
                                    // Months with no plan cell or a zero plan stay blank after the
                                    // clearing loop above.
                                    if (xPlanCell.xPlanQty > 0)
                                    {
                                        string xStart = "";
                                        string xEnd = "";
                                        double xDiffQty = 0;

                                        double xActualQ = 0;
                                        if (DaldaDex.CalenderDays.xGetStartEndOfMonth(xLstMonthExec[xM], false, out xStart, out xEnd) == true)
                                        {
                                            xActualQ = MoPlanWSs.xGetPlanQtyAndLenInDateRange(xlstWFItems, xStart, xEnd, "Q");
                                        }

                                        // Example: actual 130 against planned 0.5 × 200 = 100
                                        // stores 30; actual 70 stores -30 and is styled BOLDRED.
                                        xDiffQty = xActualQ - xPlanCell.xPlanQty * xOldPlanQty;
                                        // Stored as a number rather than text, unlike the linear
                                        // variant.
                                        xWS[x, xM + _StartMonthCoulmn].Value = xDiffQty;
                                        if (xDiffQty < 0)
                                        {
                                            xWS[x, xM + _StartMonthCoulmn].Style = xStyles["BOLDRED"];
                                        }

                                    }
                                }

                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }


        /// <summary>
        /// Returns the task quantity ("Q", or any other flag) or the absolute span between xRDFrom
        /// and xRDTo ("L") that falls inside the date range, prorated by working days.
        /// </summary>
        internal static double xGetPlanQtyAndLenInDateRange(List<Task> xLstTask,string xDBDateStart, string xDBDateTo,string xLorQ)
        {
            double xQsum = 0;
            double xLsum = 0;

            int n1=1;
            // Each date is converted to a working-day number; if either conversion fails the
            // result is 0.
            if (CalenderDays.xGetWDNoFromDate(xDBDateStart.ToString(), 1, out n1) == false) return 0;
            if (n1 < 1) n1 = 1;

            int n2=1;
            if (CalenderDays.xGetWDNoFromDate(xDBDateTo.ToString(), -1, out n2) == false) return 0;

            // ToList makes a new list, so the RemoveAll calls below do not change the caller's
            // list.
            xLstTask = xLstTask.ToList();
            // Drops tasks lying wholly before the start; dates are compared as integers.
            xLstTask.RemoveAll(p => Convert.ToInt32(p.xDateFrom) < Convert.ToInt32(xDBDateStart) && Convert.ToInt32(p.xDateTo) < Convert.ToInt32(xDBDateStart));
            // Drops tasks lying wholly after the end, so every remaining task overlaps the range
            // at least partly.
            xLstTask.RemoveAll(p => Convert.ToInt32(p.xDateFrom) > Convert.ToInt32(xDBDateTo) && Convert.ToInt32(p.xDateTo) > Convert.ToInt32(xDBDateTo));

            for (int xT = 0; xT < xLstTask.Count; xT++)
            {
                int t1=1;
                int t2=1;
                CalenderDays.xGetWDNoFromDate(xLstTask[xT].xDateFrom, 1, out t1);
                CalenderDays.xGetWDNoFromDate(xLstTask[xT].xDateTo, -1, out t2);
                // A task spanning fewer than two working days is counted in full, with no
                // proration.
                if (t2 - t1 < 1)
                {
                    xQsum += xLstTask[xT].xQuantity;
                    xLsum += Math.Abs(xLstTask[xT].xRDTo - xLstTask[xT].xRDFrom);
                }
                else
                {
                    // xcol is the task's length in working days, inclusive of both ends.
                    double xcol = t2 - t1 + 1;
                    if (xcol != 0)
                    {
                        double xNorStartCol = 0;
                        double xNorEndCol = 0;

                        double xStartRD = xLstTask[xT].xRDFrom;
                        double xEndRD = xLstTask[xT].xRDTo;

                        // Working days before the range start are trimmed; if the RD lookup for
                        // the start date fails the task adds nothing.
                        if (t1 < n1)
                        {
                            xNorStartCol = n1 - t1;
                            if (TaskF.xGetRDForDate(xLstTask[xT], xDBDateStart, -1, out xStartRD) == false) continue;
                        }

                        // Working days after the range end are trimmed; when t2 equals n2 the trim
                        // is 0. A failed RD lookup skips the task.
                        if (t2 >= n2)
                        {
                            xNorEndCol = t2 - n2;
                            if (TaskF.xGetRDForDate(xLstTask[xT], xDBDateTo, 1, out xEndRD) == false) continue;
                        }

                        // Example: t1 10, t2 29 (xcol 20), range n1 15 to n2 24 trims 5 + 5, so a
                        // task of 200 adds 200 × 10 / 20 = 100.
                        xQsum += xLstTask[xT].xQuantity * (xcol - xNorEndCol - xNorStartCol) / xcol;
                        xLsum += Math.Abs(xLstTask[xT].xRDTo - xLstTask[xT].xRDFrom) * (xcol - xNorEndCol - xNorStartCol) / xcol;
                    }
                }
            }
            if (xLorQ == "L") return xLsum;
            return xQsum;
        }

        /// <summary>
        /// Finds the first date of the earliest month and the last date of the latest month with a
        /// positive planned quantity, and their distance in day IDs.
        /// </summary>
        public static bool xGetFirstAndLastMonth(MoWFItemRow xRow, out string xFirstMonth, out string xLastMonth,out int xDuration)
        {
            xFirstMonth = "";
            xLastMonth = "";
            xDuration = 0;
            try
            {

            
            var xPlanCell = xRow.xLstPlanCells.FindAll(p => p.xPlanQty > 0).ToList();

            xPlanCell = xPlanCell.OrderBy(p => p.xMonthExec).ToList();

            // A row with no positive planned month returns false with empty outputs and zero
            // duration.
            if (xPlanCell.Count == 0) return false;

            if (CalenderDays.xGetFirstDate(xPlanCell[0].xMonthExec, out xFirstMonth)==false) return false;

            // After reversing, index 0 holds the latest month.
            xPlanCell.Reverse();

            if (CalenderDays.xGetLastDate(xPlanCell[0].xMonthExec, out xLastMonth)==false) return false;

            int xFirst = CalenderDays.xGetIDFromDate(xFirstMonth);
            int xLast = CalenderDays.xGetIDFromDate(xLastMonth);

                // Duration is the difference of the day IDs returned by
                // CalenderDays.xGetIDFromDate for the two dates.
                xDuration = xLast - xFirst;
            return true;
            }
            catch
            {
                // Any exception returns false; out values set before it keep their values.
                return false;
            }
        }

        //For own previous monthly plan
        public static MoPlanCell xGetMonthlyWDQty(SqlConnection DBConn, string xPhID, MoPlanWFItem xWFItem,string xExecMonth)
        {
            try
            {

                // The month is scaled by 100 to bound date values; example: month 1234 selects
                // 123400 < xDateFrom < 123500, both ends exclusive.
                double xExDbl = Convert.ToDouble(xExecMonth) * 100;
                double xExDbl2 = (Convert.ToDouble(xExecMonth) + 1) * 100;

                // Single quotes are doubled and nulls become empty strings before the values are
                // placed in the SQL text; the item is matched on its first 9 characters.
                string s1 = "SELECT SUM(xQuantity) FROM [dbo].[PTM_PrjTask1] " +
                    "WHERE (xPhaseID = '" + (xPhID ?? "").Replace("'", "''") + "') " +
                    " AND (xWFID9 = '" + (xWFItem.xWFID9 ?? "").Replace("'", "''") + "') AND (LEFT(xItemID,9) = '" + (xWFItem.xItemID ?? "").Replace("'", "''") + "') " +
                    "       AND (xCompositionName = '" + (xWFItem.xCompName ?? "").Replace("'", "''") + "')" +
                    "        AND (" + xExDbl.ToString() + " < xDateFrom) AND (xDateFrom < " + xExDbl2.ToString() + ")";

                double xOldWDQty = CQSQL.ExeScaler1(DBConn, s1, false);

                // The result carries a planned quantity of 0 and the summed quantity as the
                // work-done value.
                return new MoPlanCell(xWFItem,xExecMonth,0,xOldWDQty);
            }
            catch
            {
                // Any failure yields a default MoPlanCell instead of throwing.
                return new MoPlanCell();
            }
        }

        /// <summary>
        /// RLRO   -->  Plan
        /// RORA   -->  Actual
        /// RLRA   -->  Actual
        /// </summary>
        /// <param name="DBConn"></param>
        /// <param name="xWB"></param>
        /// <param name="xShowMinor"></param>
        public static void xPopPlanVsAct(SqlConnection DBConn, IWorkbook xWB, string xPlanID, string xPhId1, string xPhId2, bool xShowMinor)
        {

            // Builds the plan-versus-actual sheet on the active worksheet: two header rows with
            // paired Planned/WD columns per month from the plan month on, then one row per work
            // front followed by its item rows.
            try
            {
                Phase xPlan = new Phase();
                Phases.xGetByID(xPlanID, out xPlan);

                // Months are compared numerically and then sorted, so column order follows the
                // month values.
                var xMonths = CalenderDays.xGetMonths().FindAll(p => Convert.ToDouble(p) >= Convert.ToDouble(xPlan.xPlanMonth));
                var xLstMonthCols = xMonths.Select(p => p).OrderBy(p => p).ToList();
                MoPlanWSs.DownLoadMISPlan(DBConn, xPlanID);
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.Clear(xWS.GetUsedRange());

                // Every path out of the try reaches a matching EndUpdate: the early return calls
                // it, and the one after the catch covers the rest.
                xWB.BeginUpdate();

                DevExp.CheckWBStyle(xWB, "BOLDBORDER");

                xWS.FreezePanes(4, 0);

                int x = 0;
                x++;

                // Rows 1 and 2 are the header rows; FreezePanes(4, 0) above keeps them and the
                // Items row in view.
                xWS.Rows[x].Style = xWB.Styles["BOLDBORDER"];
                xWS.Rows[x + 1].Style = xWB.Styles["BOLDBORDER"];
                xWS.Columns[0].Width = 600;
                int y = 2;
                int y1 = xLstMonthCols.Count;
                xWS[x, 1].Value = "Previous";
                xWS[x + 1, 1].Value = "WD";

                for (int xM = 0; xM < xLstMonthCols.Count; xM++)
                {
                    // Month xM spans columns 2 + 2·xM and 3 + 2·xM; example: the third month (xM =
                    // 2) uses columns 6 and 7, merged in row 1 for its label.
                    var c1 = xWS.Range.FromLTRB(y + xM * 2, x, y + xM * 2 + 1, x);
                    c1.Merge();
                    var xMonth = "-";
                    if (DaldaDex.CalenderDays.DBToDashMonth(xLstMonthCols[xM], out xMonth) == true)
                    {
                        c1.Value = xMonth;
                    }

                    xWS[x + 1, y + xM * 2].Value = "Planned";

                    xWS[x + 1, y + xM * 2 + 1].Value = "WD";

                }

                var xMoPlanWS = xGetMoPlanWS(xPlanID);

                MoPlanWFItems.xGetLstByID(xPlan.xID);
                x++;
                // Row 3 holds the Items label; item rows start at row 4.
                xWS[x, 0].Value = "Items";

                var xLstWFItems1 = MoPlanWFItems.xGetLst();


                // Items are ordered by work-front sequence, then item sequence, so each work
                // front's block appears in that order.
                var xLstWFItems = xLstWFItems1.FindAll(p => p.xPlanID == xPlan.xID).OrderBy(p => p.xWFSeqNo).ThenBy(p => p.xItemSeqNo).ToList();

                if (xShowMinor == false)
                {
                    // Without minors, only major items remain.
                    xLstWFItems.RemoveAll(p => p.xItemMajor == false);

                }
                if (xLstWFItems.Count == 0)
                {
                    xWB.EndUpdate();
                    return;
                }

                // Distinct keeps first-occurrence order, so work fronts follow the sort above.
                var xLstWF = xLstWFItems.Select(p => p.xWFID9).Distinct().ToList();
                for (int xW = 0; xW < xLstWF.Count; xW++)
                {

                    x++;
                    var xRow = xWS.Rows[x];

                    // The work-front row shows its name in dark red; its items follow directly
                    // beneath.
                    xRow[0].Value = WorkFronts.xGetNameByID(xLstWF[xW]);
                    xRow.Font.Color = System.Drawing.Color.DarkRed;
                    var xLstPlans = xLstWFItems.FindAll(p => p.xWFID9 == xLstWF[xW]).OrderBy(p => p.xItemSeqNo).ToList();

                    for (int xP = 0; xP < xLstPlans.Count; xP++)
                    {
                        MoPlanWFItem xWFItem = xLstPlans[xP];
                        if (xWFItem == null) continue;

                        // An item without a matching row in the plan worksheet (same work front,
                        // item and composition) gets no row.
                        var xWFRow = xMoPlanWS.xLstWFItemRows.Find(p => p.xWFID9 == xWFItem.xWFID9 && p.xItemID == xWFItem.xItemID && p.xCompName == xWFItem.xCompName);
                        if (xWFRow == null) continue;

                        x++;
                        xRow = xWS.Rows[x];
                        if (xLstPlans[xP].xItemMajor == false)
                        {
                            xRow.Font.Color = System.Drawing.Color.DarkBlue;
                        }

                        var xPh = xPhId1;
                        // Items whose ID starts with "2" read their figures from the second phase;
                        // all others use the first.
                        if (xWFItem.xItemID.Substring(0, 1) == "2") xPh = xPhId2;

                        // y passes column 2 as the first month column, matching the header layout
                        // built above.
                        xPopComplete1(DBConn, xLstMonthCols, xPlan, xWFItem, xWFRow, xRow,xPh,y);
                    }
                }



            }
            catch
            {

            }
            // Exceptions inside the try are swallowed, so a partly built sheet can remain.
            xWB.EndUpdate();
        }
    }

}
