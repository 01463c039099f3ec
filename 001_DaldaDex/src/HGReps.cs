/*
 * Builds a weekly plan-versus-achievement sheet for one month in a DevExpress worksheet.
 * GenRepWeeklyPlan loads the weekly plan lines for the plan chosen in the combo box and writes one
 * gray row per work front, then one row per planned item. For weeks 1 to 4, each item row gets an
 * achieved quantity from GenQuantity1. GenQuantity1 gets the date bounds of that week from
 * GetDateFromTo and sums a difference over task rows with a SQL query.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaDex
{
    public class HGReps
    {
        /// <summary>
        /// Returns false when nothing is selected in the combo box or when any step throws, and
        /// true once the sheet is written. The plan lines are fetched with the key of the selected
        /// KeyValuePair and the month as yyyyMM.
        /// </summary>
        public static bool GenRepWeeklyPlan(SqlConnection DBConn, Worksheet WS, ComboBox cmbRefPlan, string xPhLinID, string xPhNonLinID, DateTime xDate)
        {
            try
            {
                if (cmbRefPlan.SelectedIndex == -1)
                {
                    return false;
                }
                List<MoPlanWeeklyDist> xLstAll = MoPlanWeeklyDists.GetList(((KeyValuePair<string,string>)cmbRefPlan.SelectedItem).Key, xDate.ToString("yyyyMM"));
                // Old content is cleared first, so rows from an earlier run do not remain below
                // the new ones.
                WS.GetUsedRange().Clear();
                Row xHead = WS.Rows[0];
                WS.FreezeRows(0);
                xHead.Font.Bold = true;
                xHead[0].Value = "WFID/ItemID";
                xHead[1].Value = "WF / Item";
                xHead[2].Value = "Unit";
                xHead[3].Value = "This Month Target";
                xHead[4].Value = "W1 Target";
                xHead[5].Value = "Target Achived";
                xHead[6].Value = "% Achived";
                xHead[7].Value = "W2 Target";
                xHead[8].Value = "Target Achived";
                xHead[9].Value = "% Achived";
                xHead[10].Value = "W3 Target";
                xHead[11].Value = "Target Achived";
                xHead[12].Value = "% Achived";
                xHead[13].Value = "W4 Target";
                xHead[14].Value = "Target Achived";
                xHead[15].Value = "% Achived";
                xHead[16].Value = "W5 Target";
                WS.DefaultColumnWidth = 300;
                WS.Columns[2].Width = 500;
                // Column 0 holds the work-front or item ID, so it stays in the sheet but is
                // hidden.
                WS.Columns[0].Visible = false;
                // Row 0 is the header, so each data row increments this counter before it is
                // written.
                int xRowIndex = 0;
                List<WorkFront> xLstWF = WorkFronts.xGetList9ByType("0");
               
                for (int iWF = 0; iWF < xLstWF.Count; iWF++)
                {
                    List<MoPlanWeeklyDist> xLstOfWF = xLstAll.FindAll(p => p.xWFID9 == xLstWF[iWF].xID);
                    // Work fronts with no plan lines for this month get no row at all.
                    if (xLstOfWF.Count > 0)
                    {
                        xRowIndex++;
                        Row xRow = WS.Rows[xRowIndex];
                        string xWFID = xLstWF[iWF].xID;
                        xRow[0].Value = xWFID;
                        xRow[1].Value = xLstWF[iWF].xName;
                        // Shades columns 0 to 15 of the work-front row, which sets it apart from
                        // its item rows.
                        WS.Range.FromLTRB(0, xRowIndex, 15, xRowIndex).FillColor = System.Drawing.Color.LightGray;
                        List<WFItem> xLstWFItems = WFItems.GetListByWFID9(xLstWF[iWF].xID);
                        for (int iItem = 0; iItem < xLstWFItems.Count; iItem++)
                        {
                            // Find returns only the first plan line for the item, so an item with
                            // more lines shows one row. Items with no plan line are skipped.
                            var xLine = xLstOfWF.Find(p => p.xItemID == xLstWFItems[iItem].ItemId);
                            if (xLine !=  null)
                            {
                                string xItemID = xLine.xItemID;
                                xRowIndex++;
                                Row xROw1 = WS.Rows[xRowIndex];
                                xROw1[0].Value = xItemID;
                                xROw1[1].Value = Resources.xGetNameFromID(xLine.xItemID);
                                xROw1[2].Value = Units.xGetNameFromID(xLine.xUnitID);
                                xROw1[4].Value = xLine.xW1;
                                xROw1[5].Value = GenQuantity1(DBConn, xPhLinID,xDate.ToString("yyyyMM"), 1, xWFID, xItemID);
         
                                xROw1[6].Value = "";
                                xROw1[7].Value = xLine.xW2;
                                xROw1[8].Value = GenQuantity1(DBConn, xPhLinID, xDate.ToString("yyyyMM"), 2, xWFID, xItemID);
                                xROw1[9].Value = "";
                                xROw1[10].Value = xLine.xW3;
                                xROw1[11].Value = GenQuantity1(DBConn, xPhLinID, xDate.ToString("yyyyMM"), 3, xWFID, xItemID);
                                xROw1[12].Value = "";
                                xROw1[13].Value = xLine.xW4;
                                xROw1[14].Value = GenQuantity1(DBConn, xPhLinID, xDate.ToString("yyyyMM"), 4, xWFID, xItemID);
                                xROw1[15].Value = "";
                                // Week 5 shows only its target; no achieved quantity is computed
                                // for it.
                                xROw1[16].Value = xLine.xW5;
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {  return false; }
        }

        /// <summary>
        /// Returns 0 when the week has no date bounds, when the bounds are not numeric, or when the
        /// query throws. For example, week 5 leaves both bounds empty, TryParse fails, and the
        /// result is 0.
        /// </summary>
        public static double GenQuantity1(SqlConnection DBConn, string xPhID,string xExecMonth, int WeekNo, string WFId, string ItemId9)
        {
            try
            {
                string xDateFrom;
                string xDateTo;
                if (!GetDateFromTo(xExecMonth , WeekNo, out xDateFrom, out xDateTo)) { return 0; }
                // The bounds are added to the SQL without quotes, so this check keeps anything
                // that is not a whole number out of the query.
                if (!long.TryParse(xDateFrom, out _) || !long.TryParse(xDateTo, out _)) { return 0; }
                // The string values are quoted with single quotes doubled. The item filter matches
                // only the first 9 characters of xItemID.
                string SQL = "SELECT SUM (xRDTo - xRDFrom)  FROM PTM_PrjTask1 WHERE xPhaseID = '" + (xPhID ?? "").Replace("'", "''") + "'";
                SQL += " AND xWFID = '" + (WFId ?? "").Replace("'", "''") + "'";
                SQL += " AND  LEFT( xItemID,9) = '" + (ItemId9 ?? "").Replace("'", "''") + "'";
                // Both comparisons are strict, so the bounds themselves are excluded.
                SQL += " AND xDateFrom > " + xDateFrom;
                SQL += " AND xDateFrom < " + xDateTo;
                return CQSQL.ExeScaler1(DBConn, SQL, false);
            }
            catch 
            { return 0; }
        }

        /// <summary>
        /// Always returns true. A week number outside 1 to 4 leaves both strings empty. Both bounds
        /// are yyyyMMdd strings that sit one day outside the week.
        /// </summary>
        public static bool GetDateFromTo(string xExecMonth, int xWeekNo, out string xDateFrom, out string xDateTo)
        {
            xDateFrom = "";
            xDateTo = "";
            // Runs before the try, so a month string shorter than 6 characters throws to the
            // caller. GenQuantity1 then catches it and returns 0.
            xExecMonth = xExecMonth.Substring(0,6);
            try
            {
                if (xWeekNo == 1)
                {
                    xDateFrom = xExecMonth + "00";
                    xDateTo = xExecMonth + "08";
                }
                else if (xWeekNo == 2)
                {
                    // For month 202403, this gives 20240307 and 20240315, so dates from 20240308
                    // to 20240314 count.
                    xDateFrom = xExecMonth + "07";
                    xDateTo = xExecMonth + "15";
                }
                else if (xWeekNo == 3)
                {
                    xDateFrom = xExecMonth + "14";
                    xDateTo = xExecMonth + "22";
                }
                else if (xWeekNo == 4)
                {
                    xDateFrom = xExecMonth + "21";
                    // Using 32 as the upper bound lets dates up to day 31 count in week 4.
                    xDateTo = xExecMonth + "32";
                }
                return true;
            }
            catch { return false; }
           
        }
    }
}
