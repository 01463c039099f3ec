/*
 * Builds two summary worksheets in a DevExpress workbook, one linear and one non-linear, that set
 * design quantities against DPR and reconciled quantities for each item. Each public method clears
 * its sheet, writes two merged header bands and a caption row, then walks a three-level resource
 * hierarchy of system, category and item, writing one row per item that has tasks in mReConData.
 * The shared mRowNo field carries the current output row through the nested loops. The linear row
 * helper reads the rate from the shared mRate field, so the rate must be stored before that helper
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;

using DevExpress.Spreadsheet;
using DevExpress.Utils.Drawing;

using System.Collections.Generic;

using System.Data;

using CQBClasses;

namespace DaldaDex
{
    public partial class ReConciliation
    {

       #region "Linear"

       /// <summary>
       /// Rebuilds the "Summary_Lin" sheet for linear items. Quantity columns are filled by
       /// xPopRowLinQty, and xMonth is used both for the month label and for the work-complete
       /// lookup.
       /// </summary>
       public static void PopLinSummary(IWorkbook WB, string xMonth)
       {
           // Paired with EndUpdate in the finally block, so the workbook leaves update mode even
           // when an exception cuts the build short.
           WB.BeginUpdate();
           try
           {
               DevExp.CheckWSExists(WB, "Summary_Lin");
               Worksheet xWSCQ = WB.Worksheets["Summary_Lin"];
               // Clearing the used range wipes values and formatting from an earlier run, so stale
               // rows cannot survive when the item list is shorter this time.
               xWSCQ.GetUsedRange().Clear();
           
               xWSCQ.DefaultColumnWidth = 300;
               // Columns 1 and 2 hold name and description text, so they are made wider than the
               // default.
               xWSCQ.Columns[1].Width = 500;
               xWSCQ.Columns[2].Width = 500;

               // Row indexes are zero-based: row 1 carries the period bands, row 2 the column
               // groups and row 3 the captions.
               mRowNo = 1; 
               // "Since Inception" spans columns 7-18 and "For the Month" spans 19-24, so the
               // design group in columns 5-6 sits under neither band.
               PopCell(xWSCQ, mRowNo, 7, 18, "Since Inception");
               PopCell(xWSCQ, mRowNo, 19, 24, "For the Month");

               mRowNo++;

               PopCell(xWSCQ, mRowNo, 5, 6, "Design");
               PopCell(xWSCQ, mRowNo, 7, 8, "Actual DPR");
               PopCell(xWSCQ, mRowNo, 9, 14, "ReConciled DPR");
               PopCell(xWSCQ, mRowNo, 15, 16, "InValid DPR");
               PopCell(xWSCQ, mRowNo, 17, 18, "Bal As On Date");
               PopCell(xWSCQ, mRowNo, 19, 20, "Actual DPR");
               PopCell(xWSCQ, mRowNo, 21, 22, "ReConciled DPR");
               PopCell(xWSCQ, mRowNo, 23, 24, "Difference");

               // Freezes the header rows and the code and name columns, so they stay in view while
               // scrolling through long item lists.
               xWSCQ.FreezePanes(5, 2);
                           

               // Rows 0-5 are shaded as header area; system and category rows written at rows 4
               // and 5 overwrite this with their own fill.
               xWSCQ.Rows[0].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[1].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[2].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[3].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[4].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[5].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);

               mRowNo++;

               xWSCQ.Cells[mRowNo, 0].Value = "Code";
               xWSCQ.Cells[mRowNo, 1].Value = "Name";
               xWSCQ.Cells[mRowNo, 2].Value = "Desc";
               xWSCQ.Cells[mRowNo, 3].Value = "Unit";

               // Each caption goes on row 3, and the number format covers that column down to row
               // 999, so rows past 999 keep the default format.
               PopColHeading(xWSCQ, mRowNo, 999, 4, "Rate", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 5, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 6, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 7, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 8, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 9, "WC Qty", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 10, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 11, "WIP Qty", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 12, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 13, "Total Qty", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 14, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 15, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 16, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 17, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 18, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 19, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 20, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 21, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 22, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 23, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 24, "Amount", "##,##,##0");


               // Borders and centring apply to the whole caption row, including the Code, Name,
               // Desc and Unit cells written above.
               xWSCQ.Rows[mRowNo].Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
               xWSCQ.Rows[mRowNo].Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

               // The month label shares row 1 with the period bands, in columns 0 and 1, which the
               // bands do not cover.
               PopCell(xWSCQ, 1, 0, 0, "Month");
               PopCell(xWSCQ, 1, 1, 1, CalenderDays.DBDateToDashMonth(xMonth));

               //***************

               mRowNo = 3;
               // mRowNo restarts at 3, so the first pre-increment puts the first system at row 4,
               // just below the captions. Only item-flagged resources whose ID starts with "1"
               // count as linear systems. An empty xID throws from Substring, and the outer catch
               // then ends the sheet at that point.
               List<Resource> mLstSys = Resources.xGetList3().FindAll(p => (p.xIsItem && (p.xID.Substring(0, 1) == "1"))).ToList();
               for (int i = 0; i < mLstSys.Count; i++)
               {
                   // Every row is claimed by pre-incrementing mRowNo, so mRowNo always points at
                   // the last row written.
                   mRowNo++;
                   Row xRow = xWSCQ.Rows[mRowNo];
                   xRow.Fill.BackgroundColor = Color.FromArgb(200, 200, 255);
                   xRow[0].Value = mLstSys[i].xCode;
                   xRow[1].Value = mLstSys[i].xName;

                   // Categories under this system get a lighter tint than the system row, so the
                   // two levels can be told apart.
                   List<Resource> mLstLpCat = Resources.xGetList6(mLstSys[i].xID);
                   for (int ii = 0; ii < mLstLpCat.Count; ii++)
                   {
                       mRowNo++;
                       xRow = xWSCQ.Rows[mRowNo];
                       xRow.Fill.BackgroundColor = Color.FromArgb(225, 225, 255);
                       xRow[0].Value = mLstLpCat[ii].xCode;
                       xRow[1].Value = mLstLpCat[ii].xName;

                       List<Resource> mLstLpCatItems = Resources.xGetList9(mLstLpCat[ii].xID);
                       for (int iii = 0; iii < mLstLpCatItems.Count; iii++)
                       {
                           // Only items with at least one linear task get a row. System and
                           // category rows are still written when none of their items qualify.
                           if (mReConData.mLst_Lin_Tasks.Find(p => (p.xItemID == mLstLpCatItems[iii].xID)) != null)
                           {
                               mRowNo++;
                               xRow = xWSCQ.Rows[mRowNo];
                               xRow[0].Value = mLstLpCatItems[iii].xCode;
                               xRow[1].Value = mLstLpCatItems[iii].xName;
                               xRow[2].Value = mLstLpCatItems[iii].xDescription;
                               string xResult = "-";
                               // When the unit lookup fails, the unit cell is left empty.
                               if (Units.xGetNameFromID(mLstLpCatItems[iii].xUnitID, out xResult) == true)
                               { xRow[3].Value = xResult; }
                               xRow[4].Value = mLstLpCatItems[iii].xRate;
                               // Stored before xPopRowLinQty is called, because that method
                               // multiplies every quantity by mRate to get the amount columns.
                               mRate = mLstLpCatItems[iii].xRate;

                               xRow = xWSCQ.Rows[mRowNo];
                               xPopRowLinQty(xRow, mLstLpCatItems[iii], xMonth);

                           }
                       }
                   }
               }

              
               return;
           }
           catch
           { return; }
           finally
           {
               // Runs on success, on the swallowed exception and on the early returns, so every
               // BeginUpdate is matched.
               WB.EndUpdate();
           }
       }

       /// <summary>
       /// Writes a header label across columns xColNoLeft to xColNoRight on a single row, with thin
       /// black borders and centred text. Exceptions are ignored, so a bad range simply leaves the
       /// cell blank.
       /// </summary>
       static void PopCell(Worksheet xWS, int xRowNo, int xColNoLeft, int xColNoRight, string xText)
       {
           try
           {
               CellRange xRange;

               xRange = xWS.Range.FromLTRB(xColNoLeft, xRowNo, xColNoRight, xRowNo);
               // Merges only when the range spans more than one column; a call such as (row 1, 0,
               // 0) just writes one cell.
               if (xColNoLeft < xColNoRight)
               { xRange.Merge(); }
               xRange.Value = xText;
               xRange.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
               xRange.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
           }
           catch
           { }
       }
       /// <summary>
       /// Writes a caption at xStartRowNo and applies xFormat to the same column from that row down
       /// to xEndRowNo. Any failure is ignored.
       /// </summary>
       static void PopColHeading(Worksheet xWS, int xStartRowNo, int xEndRowNo, int xColNo, string xText, string xFormat)
       {
           try
           {

               xWS.Cells[xStartRowNo, xColNo].Value = xText;
               // The format has no decimal places, so fractional quantities and amounts display
               // rounded while the stored values keep their precision.
               xWS.Range.FromLTRB(xColNo, xStartRowNo, xColNo, xEndRowNo).NumberFormat = xFormat;
           }
           catch
           {
           }
       }
       /// <summary>
       /// Fills columns 5-14 and 17-24 of one linear item row, turning each quantity into an amount
       /// with the shared mRate. Any exception is swallowed, so a failure leaves the rest of the
       /// row blank.
       /// </summary>
       static void xPopRowLinQty(Row xRow, Resource xItem, string xMonth)
       {
           try
           {
               double xBalQty = 0;

               //Design Qty
               double xDesQty = ItemQuantitys.xGetQtyAllAln(xItem);
               // Design quantity comes from ItemQuantitys rather than from the task lists.
               xRow[5].Value = xDesQty;
               xRow[6].Value = xDesQty * mRate;

               //Actual DPR upto Date
               List<LinTasks> mLst = mReConData.mLst_Lin_Tasks.FindAll(p => (p.xItemID == xItem.xID));
               // An item can match several LinTasks entries; their DPR and reconciled task lists
               // are joined, so every total below covers all of them.
               List<Task> mLstDPR = new List<Task>();
               List<Task> mLstWCReCon = new List<Task>();                              
               foreach (LinTasks itm in mLst)
               {
                   mLstDPR.AddRange(itm.xLst_DPR);
                   mLstWCReCon.AddRange(itm.xLst_ReCon);
               }

               // An item with no DPR tasks sums to 0.
               double xDPRQty = mLstDPR.Select(p => p.xQuantity).Sum();
               xRow[7].Value = xDPRQty;
               xRow[8].Value = xDPRQty * mRate;

               //WC Qty
               double xWCQty = WorkCompletes.GetWCQtyLinAllAln(xMonth, xItem);
               // The work-complete quantity comes from WorkCompletes for xMonth, not from the
               // reconciled task list.
               xRow[9].Value = xWCQty ;
               xRow[10].Value = xWCQty  * mRate;

               //WC ReCon Qty
               double xWIPQty = mLstWCReCon.FindAll(p => (p.xIsComplete == false)).Select(p => p.xQuantity).Sum();

               // WIP counts only reconciled tasks not yet marked complete.
               xRow[11].Value = xWIPQty;
               xRow[12].Value = xWIPQty * mRate;

               //Total Qty
               double xTQty = mLstWCReCon.Select(p => p.xQuantity).Sum();
               // Total covers all reconciled tasks, complete or not, so Total minus WIP gives the
               // completed reconciled quantity.
               xRow[13].Value = xTQty;
               xRow[14].Value = xTQty * mRate;


               //Balance Qty
               xBalQty = xDesQty - xWCQty - xWIPQty;
               // Balance is design minus work-complete minus WIP. For example, design 100, WC 60
               // and WIP 15 give a balance of 25, and at a rate of 200 an amount of 5000. The
               // result goes negative when more has been done than designed.
               xRow[17].Value = xBalQty;
               xRow[18].Value = xBalQty * mRate;

               // Items without a design quantity are tinted: one tint when DPR has been reported
               // against them, another when nothing has.
               if (xDesQty == 0)
               {
                   if (xDPRQty > 0)
                   { xRow.Fill.BackgroundColor = Color.FromArgb(255, 240, 240); }
                   else
                   { xRow.Fill.BackgroundColor = Color.FromArgb(255, 255, 240); }
               }

               //Month

               double xDateFrom = Convert.ToDouble(gCur.DateFrom);
               // The month window comes from gCur's DateFrom and DateTo, not from xMonth. Both
               // ends are converted to numbers so that the comparisons below are numeric.
               double xDateTo = Convert.ToDouble(gCur.DateTo);

               double xMonthDPRQty = 0;
               double xMonthWCQty = 0;
               double xMonthDifAmt = 0;

               // A task counts for the month only when its whole span lies inside the window, both
               // ends inclusive. A task that crosses the month boundary is left out of the month
               // columns.
               xMonthDPRQty = mLstDPR.FindAll(p => ((xDateFrom <= Convert.ToDouble(p.xDateFrom))
                   && (Convert.ToDouble(p.xDateTo) <= xDateTo))).Select(p => p.xQuantity).Sum(); ;
               xRow[19].Value = xMonthDPRQty;
               xRow[20].Value = xMonthDPRQty * mRate;

               xMonthWCQty = mLstWCReCon.FindAll(p => ((xDateFrom <= Convert.ToDouble(p.xDateFrom))
                  && (Convert.ToDouble(p.xDateTo) <= xDateTo))).Select(p => p.xQuantity).Sum();
               xRow[21].Value = xMonthWCQty;
               xRow[22].Value = xMonthWCQty * mRate;

               // Month difference is DPR minus reconciled. For example, 40 minus 35 gives 5, and
               // an amount of 5 times the rate; it is negative when more was reconciled than
               // reported.
               xMonthDifAmt = xMonthDPRQty - xMonthWCQty;
               xRow[23].Value = xMonthDifAmt;
               xRow[24].Value = xMonthDifAmt * mRate;
              
           }
           catch
           {
           }
       }
       #endregion


       #region "NonLinear"

       /// <summary>
       /// Rebuilds the "Summary_NonLin" sheet with the same header layout as the linear sheet. Rows
       /// are driven by mLst_NonLin_Tasks, and quantity columns are filled by xPopRowNonLinDesQty.
       /// </summary>
       public static void PopNonLinSummary(IWorkbook WB, string xPhId, string xMonth)
       {
           // Paired with EndUpdate in the finally block, so update mode ends however the build
           // finishes.
           WB.BeginUpdate();
           try
           {
               DevExp.CheckWSExists(WB, "Summary_NonLin");
               Worksheet xWSCQ = WB.Worksheets["Summary_NonLin"];
               // Clears both values and formatting left from the previous run of this sheet.
               xWSCQ.GetUsedRange().Clear();

               xWSCQ.DefaultColumnWidth = 300;
               xWSCQ.Columns[1].Width = 500;
               xWSCQ.Columns[2].Width = 500;

               mRowNo = 1;
               PopCell(xWSCQ, mRowNo, 7, 18, "Since Inception");
               PopCell(xWSCQ, mRowNo, 19, 24, "For the Month");

               mRowNo++;

               PopCell(xWSCQ, mRowNo, 5, 6, "Design");
               PopCell(xWSCQ, mRowNo, 7, 8, "Actual DPR");
               PopCell(xWSCQ, mRowNo, 9, 14, "ReConciled DPR");
               PopCell(xWSCQ, mRowNo, 15, 16, "InValid DPR");
               PopCell(xWSCQ, mRowNo, 17, 18, "Bal As On Date");
               PopCell(xWSCQ, mRowNo, 19, 20, "Actual DPR");
               PopCell(xWSCQ, mRowNo, 21, 22, "ReConciled DPR");
               PopCell(xWSCQ, mRowNo, 23, 24, "Difference");


               // Uses the same freeze position as the linear sheet, so the two sheets scroll
               // alike.
               xWSCQ.FreezePanes(5, 2);


               xWSCQ.Rows[0].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[1].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[2].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[3].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[4].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);
               xWSCQ.Rows[5].Fill.BackgroundColor = Color.FromArgb(235, 235, 235);

               mRowNo++;

               xWSCQ.Cells[mRowNo, 0].Value = "Code";
               xWSCQ.Cells[mRowNo, 1].Value = "Name";
               xWSCQ.Cells[mRowNo, 2].Value = "Desc";
               xWSCQ.Cells[mRowNo, 3].Value = "Unit";

               PopColHeading(xWSCQ, mRowNo, 999, 4, "Rate", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 5, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 6, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 7, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 8, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 9, "WC Qty", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 10, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 11, "WIP Qty", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 12, "Amount", "##,##,##0");
               // The only caption that differs from the linear sheet: "T Qty" in place of "Total
               // Qty".
               PopColHeading(xWSCQ, mRowNo, 999, 13, "T Qty", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 14, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 15, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 16, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 17, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 18, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 19, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 20, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 21, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 22, "Amount", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 23, "Quantity", "##,##,##0");
               PopColHeading(xWSCQ, mRowNo, 999, 24, "Amount", "##,##,##0");


               xWSCQ.Rows[mRowNo].Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
               xWSCQ.Rows[mRowNo].Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

               //***************

               mRowNo = 3;
               // Systems are chosen only by an ID starting with "2"; unlike the linear filter,
               // xIsItem is not checked. An empty xID throws here and ends the sheet through the
               // outer catch.
               List<Resource> mLstSys = Resources.xGetList3().FindAll(p => (p.xID.Substring(0, 1) == "2")).ToList();
               for (int i = 0; i < mLstSys.Count; i++)
               {
                   mRowNo++;
                   Row xRow = xWSCQ.Rows[mRowNo];
                   xRow.Fill.BackgroundColor = Color.FromArgb(200, 200, 255);
                   xRow[0].Value = mLstSys[i].xCode;
                   xRow[1].Value = mLstSys[i].xName;

                   List<Resource> mLstLpCat = Resources.xGetList6(mLstSys[i].xID);
                   for (int ii = 0; ii < mLstLpCat.Count; ii++)
                   {
                       mRowNo++;
                       xRow = xWSCQ.Rows[mRowNo];
                       xRow.Fill.BackgroundColor = Color.FromArgb(225, 225, 255);
                       xRow[0].Value = mLstLpCat[ii].xCode;
                       xRow[1].Value = mLstLpCat[ii].xName;

                       List<Resource> mLstLpCatItems = Resources.xGetList9(mLstLpCat[ii].xID);
                       for (int iii = 0; iii < mLstLpCatItems.Count; iii++)
                       {
                           // Only items with at least one non-linear task get a row; their system
                           // and category rows are written regardless.
                           if (mReConData.mLst_NonLin_Tasks.Find(p => (p.xItemID == mLstLpCatItems[iii].xID)) != null)
                           {
                               mRowNo++;
                               xRow = xWSCQ.Rows[mRowNo];
                               xRow[0].Value = mLstLpCatItems[iii].xCode;
                               xRow[1].Value = mLstLpCatItems[iii].xName;
                               xRow[2].Value = mLstLpCatItems[iii].xDescription;
                               string xResult = "-";
                               if (Units.xGetNameFromID(mLstLpCatItems[iii].xUnitID, out xResult) == true)
                               { xRow[3].Value = xResult; }
                               xRow[4].Value = mLstLpCatItems[iii].xRate;
                               // The rate is stored in mRate before the row helper runs, as in the
                               // linear sheet.
                               mRate = mLstLpCatItems[iii].xRate;
                               xPopRowNonLinDesQty(xRow, mLstLpCatItems[iii], xMonth);

                           }
                       }
                   }
               }

              

               return;
           }
           catch
           { return; }
           finally
           {
               WB.EndUpdate();
           }
       }

      

       #endregion

    }
}
