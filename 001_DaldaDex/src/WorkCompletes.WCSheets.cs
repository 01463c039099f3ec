/*
 * Builds DevExpress spreadsheet views of work-complete records held in mLst, and counts and sums
 * them for non-linear items. The sheet fillers clear the target sheet, write a header row and then
 * one row per record, filtered by month and workfront. The per-item and per-workfront sheets share
 * xPopWCByItem91. It walks records in ascending RDFrom order and carries the previous record's
 * RDTo forward, so each row also reports the gap back to the prior record. Gap quantities come
 * from ItemQuantitys.xCalCHQtyByRD, and the start of the first gap comes from KMs.xGetPrjStartRD.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using System.Collections.Generic;
using System.Linq;
using CQBClasses;
using DevExpress.Utils;

namespace DaldaDex
{
    public partial class WorkCompletes
    {
        public static double GetWCCountNonLin(string xxMonth, CQBClasses.Resource xxItem, string xxWFID9, out List<CQBClasses.WorkComplete> xLst)
        {
            // The out list is assigned before the try, so callers get an empty list instead of an
            // unassigned one when the filter throws.
            xLst = new List<CQBClasses.WorkComplete>();
            try
            {
                // A record matches only when all three keys are equal, so a null xxItem throws
                // here and the method returns 0.
                xLst = mLst.FindAll(delegate (CQBClasses.WorkComplete p) { return (p.xMonth == xxMonth && p.xItemID == xxItem.xID && p.xWFID9 == xxWFID9); });
                return xLst.Count();
            }
            catch { return 0; }
        }
        /// <summary>
        /// Walks each workfront from xGetList3 and each child list from xGetList9By3, adding
        /// GetWCQtyNonLin for every child ID; any exception discards the partial sum and returns 0.
        /// </summary>
        public static double GetWCQtyNonLinAllAln(string xxMonth, CQBClasses.Resource xxItem)
        {
            try
            {
                double xCnt = 0;
                List<DrareRel.WorkFront> xLst = WorkFronts.xGetList3();
                for (int i = 0; i < xLst.Count; i++)
                {
                    List<DrareRel.WorkFront> xLst9 = WorkFronts.xGetList9By3(xLst[i].xID);
                    for (int j = 0; j < xLst9.Count; j++)
                    {
                        xCnt += GetWCQtyNonLin(xxMonth, xxItem, xLst9[j].xID);
                    }
                }
                return xCnt;
            }
            catch { return 0; }
        }

        public static void xPopWCLinAll(DevExpress.Spreadsheet.IWorkbook xWB, string xMonth)
        {
            try
            {
                xWB.BeginUpdate();
                // Keeps records whose workfront ID starts with the current three-character prefix
                // and whose item ID starts with "1". Both Substring calls throw on shorter IDs,
                // which ends the fill through the empty catch.
                List<CQBClasses.WorkComplete> xLst = xGetListByMonth(gCur.WFID3, xMonth, false).FindAll(p => p.xWFID9.Substring(0, 3) == gCur.WFID3 && p.xItemID.Substring(0, 1) == "1");

                int xR = 0;
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clears values and formats, so nothing from a previous view survives.
                xWS.GetUsedRange().Clear();
                xWS.ClearFormats(xWS.Cells);
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                // FreezeRows(0) keeps the header row fixed while scrolling.
                xWS.FreezeRows(0);
                xRow[0].Value = "Item";
                xRow[1].Value = "WorkFront";
                xRow[2].Value = "CH From";
                xRow[3].Value = "CH To";
                xRow[4].Value = "Remark";
                xRow[5].Value = "Length";
                xWS.Columns[0].Width = 300;
                xWS.Columns[1].Width = 300;
                xWS.DefaultColumnWidth = 500;
                for (int i = 0; i < xLst.Count; i++)
                {
                    CQBClasses.Resource xT = new CQBClasses.Resource();
                    // Records whose item is not found in Resources are skipped without advancing
                    // xR, so no blank rows are left.
                    if (Resources.xGetByID(xLst[i].xItemID, out xT))
                    {
                        xR++;
                        xRow = xWS.Rows[xR];
                        xRow[0].Value = xT.xName;
                        xRow[1].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                        xRow[2].Value = xLst[i].xKMtrFrom;
                        xRow[3].Value = xLst[i].xKMtrTo;
                        xRow[4].Value = xLst[i].xRemark;
                        // Length is the rounded RD span; for example RDFrom 1000 and RDTo 1250.4
                        // give 250.
                        double xLen = Math.Round(xLst[i].xRDTo - xLst[i].xRDFrom);
                        xRow[5].Value = xLen;
                    }
                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }

        /// <summary>
        /// Lists every record of one workfront for the month, item by item, in the item order given
        /// by WFItems; errors are shown in a message box.
        /// </summary>
        public static void xPopWCByWF6(DevExpress.Spreadsheet.IWorkbook xWB, string xWFID9, string xMonth)
        {
            try
            {
                xWB.BeginUpdate();
                CQBClasses.Resource xItemT = new CQBClasses.Resource();
                int xR = 0;
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xRow[0].Value = "Item";
                xRow[1].Value = "WorkFront";
                xRow[2].Value = "CH From";
                xRow[3].Value = "CH To";
                xRow[4].Value = "Remark";
                xRow[5].Value = "Length";
                xRow[6].Value = "Des. Qty";
                xRow[7].Value = "Missing Des. Len";
                xRow[8].Value = "Missing Des. Qty";
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.DefaultColumnWidth = 500;
                // Columns 5 to 8 hold derived values and are shaded grey.
                xWS.Columns[5].FillColor = Color.FromArgb(225, 225, 225);
                xWS.Columns[6].FillColor = Color.FromArgb(225, 225, 225);
                xWS.Columns[7].FillColor = Color.FromArgb(225, 225, 225);
                xWS.Columns[8].FillColor = Color.FromArgb(225, 225, 225);

                // The first three characters of the workfront ID select both the month list and
                // the project start RD.
                string xWF3 = xWFID9.Substring(0, 3);
                List<CQBClasses.WorkComplete> xLstWF = xGetListByMonth(xWF3, xMonth, false).Where(p => p.xWFID9 == xWFID9).ToList();
                List<DrareRel.WFItem> xLstItem = WFItems.GetListByWFID9(xWFID9);
                for (int j = 0; j < xLstItem.Count; j++)
                {
                    string xItemID9 = xLstItem[j].ItemId;
                    if (Resources.xGetByID(xItemID9, out xItemT))
                    {
                        List<CQBClasses.WorkComplete> xLst = xLstWF.FindAll(p => p.xItemID == xItemID9).OrderBy(p => p.xRDFrom).ToList();
                        // The gap chain restarts at the project start RD for each item. Records at
                        // 100–300 and 500–700 with a start of 0 give gaps of 100 and 200.
                        double xPreRDTo = KMs.xGetPrjStartRD(xWF3);
                        for (int i = 0; i < xLst.Count; i++)
                        {
                            xR++;
                            xRow = xWS.Rows[xR];
                            xPopWCByItem91(xRow, xLst[i], xItemT, xPreRDTo);
                            // Carries this record's end forward as the start of the next row's
                            // gap.
                            xPreRDTo = xLst[i].xRDTo;
                            xRow.Font.Color = Color.Green;
                        }
                    }
                }
            }
            catch (Exception xEX)
            {
                MessageBox.Show(xEX.Message);
                return;
            }
            finally { xWB.EndUpdate(); }
        }


        /// <summary>
        /// Fills the sheet for one item on one workfront; an unknown item returns at once, and
        /// finally still calls EndUpdate to pair the BeginUpdate above.
        /// </summary>
        public static void xPopWCByItem9(DevExpress.Spreadsheet.IWorkbook xWB, string xWFID9, string xItemID9, string xMonth)
        {
            try
            {
                xWB.BeginUpdate();
                CQBClasses.Resource xItemT = new CQBClasses.Resource();
                if (!Resources.xGetByID(xItemID9, out xItemT))
                {
                    return;
                }
                // Uses gCur.WFID3 for the month list, while the project range below uses the
                // prefix of xWFID9.
                List<CQBClasses.WorkComplete> xLst = xGetListByMonth(gCur.WFID3, xMonth, false).Where(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID9).ToList();
                int xR = 0;
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExpress.Spreadsheet.Row xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xRow[0].Value = "Item";
                xRow[1].Value = "WorkFront";
                xRow[2].Value = "CH From";
                xRow[3].Value = "CH To";
                xRow[4].Value = "Remark";
                xRow[5].Value = "Length";
                xRow[6].Value = "Des. Qty";
                xRow[7].Value = "Missing Des. Len";
                xRow[8].Value = "Missing Des. Qty";
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[5].FillColor = Color.FromArgb(225, 225, 225);
                xWS.Columns[6].FillColor = Color.FromArgb(225, 225, 225);
                xWS.Columns[7].FillColor = Color.FromArgb(225, 225, 225);
                xWS.Columns[8].FillColor = Color.FromArgb(225, 225, 225);
                // Gives every cell a thin light-grey border.
                xWS.Cells.Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                string WF3 = xWFID9.Substring(0, 3);
                // The filter above already fixes xWFID9, so this list holds at most one ID and the
                // outer loop runs once or not at all.
                List<string> xLstWF = xLst.Select(p => p.xWFID9).Distinct().ToList();
                for (int j = 0; j < xLstWF.Count; j++)
                {
                    List<CQBClasses.WorkComplete> xLstWS = xLst.FindAll(p => p.xWFID9 == xLstWF[j]).OrderBy(p => p.xRDFrom).ToList();
                    // Each workfront group starts its gap chain at the project start RD.
                    double xPreRDTo = KMs.xGetPrjStartRD(WF3);
                    for (int i = 0; i < xLstWS.Count; i++)
                    {
                        xR++;
                        xRow = xWS.Rows[xR];
                        xPopWCByItem91(xRow, xLstWS[i], xItemT, xPreRDTo);
                        xPreRDTo = xLstWS[i].xRDTo;
                        xRow.Font.Color = Color.Green;
                    }
                    double xEndKM = KMs.xGetPrjEndRD(WF3);
                    // Advances to the row after the last record; it stays blank unless the tail
                    // check below writes to it.
                    xR++;//空行
                    // When coverage stops short of the project end, columns 7 and 8 of that row
                    // get the missing tail. For example, an end of 5000 and a last RDTo of 4200
                    // give 800, plus the design quantity over that span. With no records, the tail
                    // runs from the project start.
                    if (xPreRDTo < xEndKM)
                    {
                        xRow = xWS.Rows[xR];
                        double xEndCH = 0;
                        ItemQuantitys.xCalCHQtyByRD(xLstWF[j], xItemID9, xPreRDTo, xEndKM, out xEndCH);
                        xRow[7].Value = xEndKM - xPreRDTo;
                        xRow[8].Value = xEndCH;
                    }
                }
            }
            catch (Exception xEX)
            {
                MessageBox.Show(xEX.Message);
                return;
            }
            finally { xWB.EndUpdate(); }
        }
        
        /// <summary>
        /// Writes one record row. Columns 6 to 8 hold the design quantity of the record, the gap
        /// length from xPreRDTo and the design quantity of that gap.
        /// </summary>
        private static void xPopWCByItem91(DevExpress.Spreadsheet.Row xRow, CQBClasses.WorkComplete xT, CQBClasses.Resource xItem, double xPreRDTo)
        {
            try
            {
                xRow[0].Value = xItem.xName;
                xRow[1].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                xRow[2].Value = xT.xKMtrFrom;
                xRow[3].Value = xT.xKMtrTo;
                xRow[4].Value = xT.xRemark;
                double xLen = Math.Round(xT.xRDTo - xT.xRDFrom);
                xRow[5].Value = xLen;
                double xCurCH = 0;
                double xGapCH = 0;
                double xGapL = 0;
                // Items completed by quantity ('Q') take both quantities from the design table
                // over RD spans. Other items treat length as quantity.
                if (xItem.xCompletionBy == 'Q')
                {
                    ItemQuantitys.xCalCHQtyByRD(xT.xWFID9, xItem.xID, xT.xRDFrom, xT.xRDTo, out xCurCH);
                    // Gap quantity is looked up only for a forward gap; overlapping or touching
                    // records keep it at 0.
                    if (xPreRDTo < xT.xRDFrom)
                    {
                        ItemQuantitys.xCalCHQtyByRD(xT.xWFID9, xItem.xID, xPreRDTo, xT.xRDFrom, out xGapCH);
                    }
                }
                else
                {
                    xCurCH = xLen;
                    // For non-quantity items the gap quantity equals the gap length and can be
                    // negative; for example a previous end of 600 and a start of 500 give -100.
                    xGapCH = xT.xRDFrom - xPreRDTo;
                }
                xGapL = xT.xRDFrom - xPreRDTo;
                xRow[6].Value = xCurCH;
                xRow[7].Value = xGapL;
                xRow[8].Value = xGapCH;
            }
            catch { }
        }

        /// <summary>
        /// Writes raw record rows, including ID and RD values, for every item of the workfront. It
        /// works on a sheet passed in and does not start a batch update.
        /// </summary>
        public static void PopWSRoadByWF6(Worksheet xWS, StyleCollection xStyles, string xWFID9, string xMonth)
        {
            try
            {
                // An empty month returns before the sheet is cleared, so the previous content
                // stays.
                if (xMonth == "") { return; }

                Resource xItemT = new Resource();
                int xR = 0;
                xWS.GetUsedRange().Clear();
                Row xRow = xWS.Rows[xR];
                xRow[0].Value = "xID";
                xRow[1].Value = "WorkFront";
                xRow[2].Value = "Item";
                xRow[3].Value = "KMtr From";
                xRow[4].Value = "KMtr To";
                xRow[5].Value = "RD From";
                xRow[6].Value = "RD To";
                xRow[7].Value = "Length";
                xRow[8].Value = "Quantity";
                xRow[9].Value = "Remark";

                // The caller's style collection must supply the "BOLD" style used for the header.
                xWS.Rows[0].Style = xStyles["BOLD"];
                List<string> xLstItem = WFItems.GetListByWFID9(xWFID9).Select(p => p.ItemId).ToList();
                for (int j = 0; j < xLstItem.Count; j++)
                {
                    string xItemID9 = xLstItem[j];
                    if (Resources.xGetByID(xItemID9, out xItemT))
                    {
                        List<CQBClasses.WorkComplete> xLst = xGetWCByWFItem(xItemID9, xWFID9, xMonth).OrderBy(p => p.xRDFrom).ToList();

                        for (int i = 0; i < xLst.Count; i++)
                        {
                            xR++;
                            Row xRoww = xWS.Rows[xR];
                            xRoww[0].Value = xLst[i].xID;
                            xRoww[1].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                            xRoww[2].Value = xItemT.xName;
                            xRoww[3].Value = xLst[i].xKMtrFrom;
                            xRoww[4].Value = xLst[i].xKMtrTo;
                            xRoww[5].Value = xLst[i].xRDFrom;
                            xRoww[6].Value = xLst[i].xRDTo;
                            // Length is stored as text here, unlike the numeric Length columns of
                            // the other sheets.
                            xRoww[7].Value = (xLst[i].xRDTo - xLst[i].xRDFrom).ToString();
                            double xQty = 0;
                            // Non-quantity items show a quantity of 0.
                            if (xItemT.xCompletionBy == 'Q')
                            {
                                ItemQuantitys.xCalCHQtyByRD(xWFID9, xItemID9, xLst[i].xRDFrom, xLst[i].xRDTo, out xQty);
                            }
                            xRoww[8].Value = xQty;
                            xRoww[9].Value = xLst[i].xRemark;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads one record into the edit fields and points gCur at its item and workfront; an
        /// unknown ID leaves everything unchanged.
        /// </summary>
        public static void xPopInRev(string xID, TreeView TVItem, TextBox txtKMtrFrom, TextBox txtKMtrTo, TextBox txrRemark)
        {
            try
            {
                CQBClasses.WorkComplete xT = mLst.Find(p => p.xID == xID);
                if (xT == null) { return; }
                txtKMtrFrom.Text = xT.xKMtrFrom;
                txtKMtrTo.Text = xT.xKMtrTo;
                txrRemark.Text = xT.xRemark;
                gCur.ItemID9 = xT.xItemID;
                gCur.WFID9 = xT.xWFID9;
            }
            catch { }
        }
        private static void PopInValidWorkComp(Worksheet xWS, List<CQBClasses.WorkComplete> xLst, string xRemark)
        {
            try
            {
                // Appends below the used range, so repeated calls stack their blocks without
                // overwriting.
                int xStRow = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int j = 0; j < xLst.Count; j++)
                {
                    // Each row range spans columns 0 to 18, of which 0 to 15 are filled.
                    CellRange xCell = xWS.Range.FromLTRB(0, xStRow + j, 18, xStRow + j);
                    xCell[0].Value = xLst[j].xID;
                    xCell[1].Value = xLst[j].xWFID9;
                    xCell[2].Value = xLst[j].xItemID;
                    xCell[3].Value = xLst[j].xRDFrom;
                    xCell[4].Value = xLst[j].xRDTo;
                    xCell[5].Value = xLst[j].xKMtrFrom;
                    xCell[6].Value = xLst[j].xKMtrTo;
                    xCell[7].Value = xLst[j].xPCComplete;
                    xCell[8].Value = xLst[j].xSTId;
                    xCell[9].Value = xLst[j].xV1;
                    xCell[10].Value = xLst[j].xV2;
                    xCell[11].Value = xLst[j].xV3;
                    xCell[12].Value = xLst[j].xV4;
                    xCell[13].Value = xLst[j].xV5;
                    xCell[14].Value = xLst[j].xMonth;
                    // The same remark is written on every appended row.
                    xCell[15].Value = xRemark;
                }
            }
            catch { }

        }
        /// <summary>
        /// Builds a matrix with one row per structure linked to the workfront and one column per
        /// item. Each cell holds the percent complete of the matching record for the month.
        /// </summary>
        public static void xPopWS_NonLin(DevExpress.Spreadsheet.IWorkbook xWB, string xWFID9, string xMonth, bool ShowMinor)
        {
            try
            {
                xWB.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                xWS.FreezePanes(0, 1);
                xWS.Rows[0].Style = xWB.Styles["BOLD"];

                List<CQBClasses.Resource> xLstItem = WFItems.GetLstItemForWFID9(xWFID9);
                List<CQBClasses.Resource> xLstSum = new List<CQBClasses.Resource>();

                //先取出 要Sum
                for (int j = 0; j < xLstItem.Count; j++)
                {
                    // An item flagged as a sum activity is replaced by the component items from
                    // Resources.xGetList12. If it has no components, it stays in place.
                    if (xLstItem[j].xSumActivity)
                    {
                        List<CQBClasses.Resource> xLstWFItemSum = Resources.xGetList12(xLstItem[j].xID);
                        if (xLstWFItemSum.Count > 0)
                        {
                            xLstSum.AddRange(xLstWFItemSum);
                            // After a removal, j-- makes the loop test the item that shifted into
                            // slot j.
                            xLstItem.RemoveAt(j);
                            j--;
                        }
                    }
                }
                // Components are appended only after the loop, so they are never expanded again
                // and end up after all plain items.
                xLstItem.AddRange(xLstSum);
                int xC = xLstItem.Count;
                // Columns 0 and 1 hold the structure ID and name, so item v goes in column v + 2.
                CellRange xCell = xWS.Range.FromLTRB(0, 0, xC + 2, 0);
                xCell[0].Value = "xStID";
                xCell[1].Value = "KMtr";
                for (int v = 0; v < xLstItem.Count; v++)
                {
                    xCell[v + 2].Value = xLstItem[v].xName;
                }
                List<string> xLstSTID = STWFs.xGetListByWFID9(xWFID9).Select(p => p.xSTID9).ToList();
                List<DrareRel.Structure> xLstStr = Structures.GetListFromIDLst(xLstSTID);
                List<CQBClasses.WorkComplete> xLstWC = mLst.FindAll(p => p.xWFID9 == xWFID9 && p.xMonth == xMonth);
                for (int i = 0; i < xLstStr.Count; i++)
                {
                    xCell = xWS.Range.FromLTRB(0, i + 1, xC + 2, i + 1);
                    xCell[0].Value = xLstStr[i].xId9;
                    xCell[1].Value = xLstStr[i].xName;

                    List<CQBClasses.WorkComplete> xStWF = xLstWC.FindAll(p => p.xSTId == xLstStr[i].xId9);
                    for (int j = 0; j < xLstItem.Count; j++)
                    {
                        // If several records share a structure and item, only the first one found
                        // is shown; cells without a record stay empty.
                        CQBClasses.WorkComplete xWC = xStWF.Find(p => p.xItemID == xLstItem[j].xID);
                        if (xWC != null)
                        {
                            xCell[j + 2].Value = xWC.xPCComplete;
                        }

                    }


                }
                // The structure ID column is hidden, but it stays in the sheet for lookups.
                xWS.Columns[0].Visible = false;
            }
            catch { }
            // EndUpdate follows the catch, which swallows every exception, so it is reached on
            // both paths.
            xWB.EndUpdate();
        }
    }
}
