/*
 * Builds work-completion and structure-quantity reports on a DevExpress worksheet. Each report
 * walks the master work-front list from WorkFronts.xGetList3 in its order and keeps only the
 * fronts picked through the shared mLstWF9 and mLstItem selections or through
 * WorkCompletes.GetWF3. For each kept front it sets gCur.WFID3 and writes rows using a running row
 * index that starts at -1. The horizontal reports lay out one column per chainage increment taken
 * from xGetCHIncList or xGetSTRCHIncList. The vertical reports first fill the shared
 * mLstItemCompVer list and then hand it to xPopSpShRoadVer or xPopSpShSTVer, which turn it into
 * rows.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;


namespace DaldaDex
{
    public partial class RepGens
    {
        #region Work Completion Report In Excel

        /// <summary>
        /// Writes structure quantities as one block per selected item, with one row per selected
        /// 9-character work front under it, coloured by that front's line colour. Any exception
        /// makes it return false, and rows already written stay on the sheet.
        /// </summary>
        public static bool DesQ_NonLin_SepWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                // Row index. For example, the first front lands on row 1 and its first item on row
                // 2. The chainage header goes on row 3, and two front rows go on rows 4 and 5. The
                // trailing x++ then gives 6, and the next front starts at row 8.
                int x = -1;
                // Reduces each selected 9-character id to its first three characters, so that a
                // whole work front counts as selected if any of its sub-fronts is.
                List<string> xLstWF2 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> xLstWF = WorkFronts.xGetList3();
                for (int j = 0; j < xLstWF.Count; j++)
                {
                    // The two-row advance runs for every front in the master list, including
                    // fronts that are not selected, so each skipped front still leaves two blank
                    // rows.
                    x++;
                    x++;
                    if (xLstWF2.Contains(xLstWF[j].xID))
                    {
                        gCur.WFID3 = xLstWF[j].xID;
                        WriteAlnName(WS, x, xLstWF[j].xName);
                        List<STType> xLstSTType = STTypes.xGetList();
                        // Loaded again for every selected front; it is filtered per structure type
                        // below.
                        List<StQuant> xLstAllStQ = StQuants.GetListByPhase();
                        for (int st = 0; st < xLstSTType.Count; st++)
                        {
                            // Keeps the quantities whose structure id begins with this structure
                            // type's 3-character id.
                            List<StQuant> xLstStQ = xLstAllStQ.FindAll(p => p.xStId9.Substring(0, 3) == xLstSTType[st].xID);
                            List<Structure> xLstStr = Structures.GetBySTTypeID3(xLstSTType[st].xID, gCur.WFID3);
                            // Collects the distinct 9-character fronts linked to these structures,
                            // which the next statement then narrows to the selected ones.
                            List<string> xLstWFID9 = STWFs.xGetListByLstStr(xLstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();
                            List<RepIncSTR> xLstInc = new List<RepIncSTR>();
                            xLstWFID9.RemoveAll(p => !mLstWF9.Contains(p));
                            // The block is written only when the increment list builds and is
                            // non-empty; the out argument replaces the empty list made above.
                            if (xGetSTRCHIncList(xLstStr, out xLstInc) && xLstInc.Count > 0)
                            {
                                List<string> xLstItems = WFItems.xGetItemsForLstWF9(xLstWFID9).Select(p => p.xID).ToList();
                                xLstItems.RemoveAll(p => !mLstItem.Contains(p));
                                if (xDef.xClubActivity)
                                {
                                    // In club-activity mode, 12-character item ids are dropped and
                                    // 9-character ones are kept.
                                    xLstItems.RemoveAll(p => p.Length == 12);
                                }
                                for (int i = 0; i < xLstItems.Count; i++)
                                {
                                    List<StQuant> xTmpL = xLstStQ.FindAll(p => p.xItemId9Or12 == xLstItems[i]);
                                    x++;
                                    var xItem = Resources.xGetByID(xLstItems[i]);
                                    WriteItem(WS, x, "Item : " + xItem.xName + " : " + Units.xGetNameFromID(xItem.xUnitID));
                                    x++;
                                    // The header row puts the increments across the sheet, and
                                    // column 1 is labelled Total for the per-row sums.
                                    WriteLstIncSTR(WS, xLstInc, x, "Chainage");
                                    WS.Rows[x][1].Value = "Total";


                                    for (int k = 0; k < xLstWFID9.Count; k++)
                                    {
                                        List<StQuant> yTmpL = xTmpL.FindAll(p => p.xWFID9 == xLstWFID9[k]);
                                        x++;
                                        // Convert.ToInt32 throws on a colour value that is not
                                        // numeric, which ends the report with false.
                                        var xClrID = Convert.ToInt32(LineProps.xGetByWFID(xLstWFID9[k]).xColor);
                                        WS.Rows[x][0].Value = WorkFronts.xGetNameFromID(xLstWFID9[k]);
                                        double xTot = 0;

                                        for (int y = 0; y < xLstInc.Count; y++)
                                        {
                                            // Sums every quantity of this item and front recorded
                                            // against the structure of increment y.
                                            var xRes = yTmpL.FindAll(p => p.xStId9 == xLstInc[y].xSTID9).Select(p => p.xQuant).Sum();
                                            WriteRepValue(WS, x, y, xRes, xClrID);
                                            xTot += xRes;
                                        }
                                        // The row total is rounded to two places, so 1.234 + 2.5 =
                                        // 3.734 is written as 3.73.
                                        WS.Rows[x][1].Value = Math.Round(xTot, 2);
                                    }
                                }
                            }
                        }
                        // Leaves a blank row after each selected front's blocks.
                        x++;
                    }
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Writes structure quantities with a single chainage header per structure type and one row
        /// per selected item, coloured by the item's line colour. It returns false on any
        /// exception.
        /// </summary>
        public static bool DesQ_NonLin_ClWF(ReportDef xDef, Worksheet WS)
        {
            try
            {

                List<string> WF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> xLstWF = WorkFronts.xGetList3();
                // Same row-index scheme as the separated layout: two rows per master-list front,
                // whether or not it is selected.
                int y = -1;
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    y++;
                    y++;
                    if (WF3.Contains(xLstWF[i].xID))
                    {
                        gCur.WFID3 = xLstWF[i].xID;
                        WriteAlnName(WS, y, xLstWF[i].xName);
                        List<STType> xLstSTType = STTypes.xGetList();
                        List<StQuant> xLstAllStQ = StQuants.GetListByPhase();
                        for (int st = 0; st < xLstSTType.Count; st++)
                        {
                            List<StQuant> xLstStQ = xLstAllStQ.FindAll(p => p.xStId9.Substring(0, 3) == xLstSTType[st].xID);
                            List<Structure> xLstStr = Structures.GetBySTTypeID3(xLstSTType[st].xID, gCur.WFID3);
                            // Unlike DesQ_NonLin_SepWF, these front ids are not narrowed to
                            // mLstWF9, so items of every linked front are gathered before the
                            // mLstItem filter.
                            List<string> xLstWFID9 = STWFs.xGetListByLstStr(xLstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();
                            List<RepIncSTR> xLstInc = new List<RepIncSTR>();
                            List<string> xLstItems = WFItems.xGetItemsForLstWF9(xLstWFID9).Select(p => p.xID).ToList();
                            xLstItems.RemoveAll(p => !mLstItem.Contains(p));
                            // Short-circuit order means xGetSTRCHIncList is called only when at
                            // least one selected item exists.
                            if (xLstItems.Count > 0 && xGetSTRCHIncList(xLstStr, out xLstInc) && xLstInc.Count > 0)
                            {
                                y++;
                                WriteLstIncSTR(WS, xLstInc, y, "Chainage");
                                WS.Rows[y][1].Value = "Total";
                                // The club-activity filter runs after the header row has been
                                // written.
                                if (xDef.xClubActivity)
                                {
                                    xLstItems.RemoveAll(p => p.Length == 12);
                                }
                                for (int j = 0; j < xLstItems.Count; j++)
                                {
                                    List<StQuant> xTmpL = xLstStQ.FindAll(p => p.xItemId9Or12 == xLstItems[j]);
                                    y++;
                                    // Colour comes from the item's line properties rather than the
                                    // front's.
                                    var xClr = Convert.ToInt32(LineProps.xGetByItemID(xLstItems[j]).xColor);
                                    var xItem = Resources.xGetByID(xLstItems[j]);
                                    WriteItem(WS, y, xItem.xName + " ( " + Units.xGetNameFromID(xItem.xUnitID) + " )");
                                    double total = 0;
                                    for (int k = 0; k < xLstInc.Count; k++)
                                    {
                                        var Total = xTmpL.FindAll(p => p.xStId9 == xLstInc[k].xSTID9).Select(p => p.xQuant).Sum();
                                        WriteRepValue(WS, y, k, Total, xClr);
                                        total += Total;
                                    }
                                    // Column 1 holds the item's total over all increments, rounded
                                    // to two places.
                                    WS.Rows[y][1].Value = Math.Round(total, 2);
                                }
                            }

                        }
                    }
                }
                return true;
            }
            catch { return false; }
        }



        /// <summary>
        /// Clears the sheet and prepares the selections, then hands off to the chainage report that
        /// matches the definition's structure flag.
        /// </summary>
        public static bool xWorkCompleteHor(ReportDef xRptDef, Worksheet WS, string xMonth)
        {
            try
            {

                ResetWS(WS);
                PreProcRep(xRptDef);
                // A false xStructure means a linear report and true means a structure-based one;
                // each branch returns the callee's result.
                if (!xRptDef.xStructure)//Linear
                {
                    return WC_CH_Lin(xRptDef, WS, xMonth);
                }
                else if (xRptDef.xStructure)
                {
                    return WC_CH_NonLin(xRptDef, WS, xMonth);
                }

                xSetColWidth(WS, 700, 300);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Writes the linear work-completion report for one month. Each front returned by
        /// GetWF3("1") gets a chainage header, with Unit in column 1, and one row per item that has
        /// completion data.
        /// </summary>
        static bool WC_CH_Lin(ReportDef xDef, Worksheet WS, string xMonth)
        {
            try
            {
                int j1 = -1;
                // Only fronts in this list are written, in master-list order.
                List<string> xLstWF3 = WorkCompletes.GetWF3("1");
                List<WorkFront> xLstWF = WorkFronts.xGetList3();

                for (int j0 = 0; j0 < xLstWF.Count; j0++)
                {
                    string xIDWF3 = xLstWF[j0].xID;
                    if (xLstWF3.Contains(xLstWF[j0].xID))
                    {
                        gCur.WFID3 = xLstWF[j0].xID;

                        List<RepInc> xLstInc = new List<RepInc>();
                        // A failed increment build stops the whole report with false; blocks
                        // written for earlier fronts remain.
                        if (!xGetCHIncList(xDef, gCur.WFID3, out xLstInc))
                        {
                            return false;
                        }

                        // Two rows are advanced only for fronts that are written, unlike the DesQ
                        // reports.
                        j1++;
                        j1++;
                        WriteLstInc(WS, xLstInc, j1, "Chainage");
                        WS.Rows[j1][1].Value = "Unit";
                        for (int i = 0; i < mLstItem.Count; i++)
                        {
                            CQBClasses.Resource xItem = new CQBClasses.Resource();
                            // Items that Resources cannot find are skipped without a row.
                            if (Resources.xGetByID(mLstItem[i], out xItem))
                            {
                                // An item gets a row only if ChkMonthItem reports data for this
                                // front and month.
                                if (WorkCompletes.ChkMonthItem(xIDWF3, xMonth, xItem.xID))
                                {
                                    j1++;
                                    WriteItem(WS, j1, xItem.xName);
                                    WS.Rows[j1][1].Value = Units.xGetNameFromID(xItem.xUnitID);
                                    double TotCon = 0;
                                    for (int k = 0; k < xLstInc.Count; k++)
                                    {
                                        double xQty = 0;
                                        // Quantity completed in the month between the increment's
                                        // xFrom and xTo chainages.
                                        xQty = WorkCompletes.GetWCQtyLinKM(xIDWF3, xMonth, xItem, xLstInc[k].xFrom, xLstInc[k].xTo);
                                        TotCon += xQty;
                                        // Every cell uses colour id 1 here.
                                        WriteRepValue(WS, j1, k, xQty, 1);
                                    }

                                }
                            }
                        }
                        // Leaves a blank row after each front.
                        j1++;
                    }
                }
                return true;
            }

            catch { return false; }
        }
        /// <summary>
        /// Writes the structure-based work-completion report for one month. For each front from
        /// GetWF3("2"), it writes one block per structure type, with one row per selected item and
        /// the item's monthly quantity at each structure increment.
        /// </summary>
        public static bool WC_CH_NonLin(ReportDef xDef, Worksheet WS, string xMonth)
        {
            try
            {
                int j1 = -1;
                List<string> xLstWF3 = WorkCompletes.GetWF3("2");
                List<WorkFront> xLstWF = WorkFronts.xGetList3();

                for (int j0 = 0; j0 < xLstWF.Count; j0++)
                {
                    string xIDWF3 = xLstWF[j0].xID;
                    if (xLstWF3.Contains(xLstWF[j0].xID))
                    {
                        gCur.WFID3 = xLstWF[j0].xID;
                        List<string> xLstST = STTypes.xGetList().Select(p => p.xID).ToList();
                        for (int k = 0; k < xLstST.Count; k++)
                        {
                            List<Structure> xLstStr = Structures.GetBySTTypeID3(xLstST[k], gCur.WFID3);
                            List<string> xLstWFID9 = STWFs.xGetListByLstStr(xLstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();
                            // A structure type whose linked fronts are all unselected is skipped
                            // before any row is written.
                            xLstWFID9.RemoveAll(p => !mLstWF9.Contains(p));
                            if (xLstWFID9.Count == 0) continue;

                            List<RepIncSTR> xLstInc = new List<RepIncSTR>();
                            // A failed or empty increment list skips just this structure type,
                            // whereas the linear report aborts.
                            if (!xGetSTRCHIncList(xLstStr, out xLstInc) || xLstInc.Count == 0) continue;

                            List<string> xLstItems = WFItems.xGetItemsForLstWF9(xLstWFID9).Select(p => p.xID).ToList();
                            xLstItems.RemoveAll(p => !mLstItem.Contains(p));
                            if (xDef.xClubActivity)
                            {
                                xLstItems.RemoveAll(p => p.Length == 12);
                            }
                            // Because every skip happens before the index moves, no empty header
                            // appears for a type without items.
                            if (xLstItems.Count == 0)
                            {
                                continue;
                            }
                            // The two-row gap is added per structure-type block rather than per
                            // work front.
                            j1++;
                            j1++;
                            WriteLstIncSTR(WS, xLstInc, j1, "Chainage");
                            WS.Rows[j1][1].Value = "Unit";
                            for (int i = 0; i < xLstItems.Count; i++)
                            {
                                j1++;
                                var xClrID = Convert.ToInt32(LineProps.xGetByItemID(xLstItems[i]).xColor);
                                CQBClasses.Resource xItem = Resources.xGetByID(xLstItems[i]);
                                WriteItem(WS, j1, xItem.xName);
                                double TotCon = 0;
                                for (int j = 0; j < xLstInc.Count; j++)
                                {
                                    double xQty = 0;
                                    // The quantity is looked up by front, month, item and the
                                    // increment's structure id.
                                    xQty = WorkCompletes.GetWCQtyNonLin(xIDWF3, xMonth, xItem, xLstInc[j].xSTID9);
                                    TotCon += xQty;
                                    WriteRepValue(WS, j1, j, xQty, xClrID);
                                }
                                // Column 1 of item rows holds the item's rounded total across the
                                // increments.
                                WS.Rows[j1][1].Value = Math.Round(TotCon, 2);
                            }
                        }
                    }
                }

                return true;
            }

            catch { return false; }
        }

        /// <summary>
        /// Collects the linear monthly quantities into mLstItemCompVer as one record per front,
        /// item and chainage increment, then lays them out vertically. Exceptions are swallowed.
        /// </summary>
        public static void WC_Lin_Ver(ReportDef xDef, Worksheet WS, string xMonth)
        {
            try
            {
                PreProcRep(xDef);
                List<string> xLstWF3 = WorkCompletes.GetWF3("1");
                List<WorkFront> xLstWF = WorkFronts.xGetList3();
                // Clearing first keeps records from an earlier run out of this layout.
                mLstItemCompVer.Clear();
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    string xIDWF3 = xLstWF[i].xID;
                    if (xLstWF3.Contains(xLstWF[i].xID))
                    {
                        gCur.WFID3 = xLstWF[i].xID;
                        List<RepInc> xLstInc = new List<RepInc>();
                        // On failure it returns without calling xPopSpShRoadVer, so the sheet is
                        // not redrawn and mLstItemCompVer keeps the records gathered so far.
                        if (!xGetCHIncList(xDef, xIDWF3, out xLstInc))
                        {
                            return;
                        }

                        for (int j = 0; j < mLstItem.Count; j++)
                        {
                            // Uses every selected item for each front, with no per-front item
                            // filter.
                            var xItem = Resources.xGetByID(mLstItem[j]);

                            for (int k = 0; k < xLstInc.Count; k++)
                            {
                                ItemCompVer xTmp = new ItemCompVer();
                                xTmp.WFID3 = xIDWF3;
                                // Each record is keyed by the kilometre of the increment's end
                                // chainage xTo.
                                xTmp.xKMtr = KMs.xGetKMtrFromRD(xLstWF[i].xID, xLstInc[k].xTo);
                                xTmp.xItemID = xItem.xID;
                                xTmp.xValue = WorkCompletes.GetWCQtyLinKM(gCur.WFID3, xMonth, xItem, xLstInc[k].xFrom, xLstInc[k].xTo);
                                mLstItemCompVer.Add(xTmp);
                            }
                        }
                    }
                }
                // The layout step resets the sheet itself, which is why no ResetWS runs here.
                xPopSpShRoadVer(WS);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects the monthly quantity for every structure of every type and every selected item
        /// into mLstItemCompVer, then lays them out per structure type. Exceptions are swallowed.
        /// </summary>
        public static void WC_NonLin_Ver(ReportDef xDef, Worksheet WS, string xMonth)
        {
            try
            {
                ResetWS(WS);
                mLstItemCompVer.Clear();
                PreProcRep(xDef);

                // This selects with "2", the same code WC_CH_NonLin uses, while the linear reports
                // use "1".
                List<string> xLstWF3 = WorkCompletes.GetWF3("2");
                List<WorkFront> xLstWF = WorkFronts.xGetList3();
                for (int j0 = 0; j0 < xLstWF.Count; j0++)
                {
                    string xIDWF3 = xLstWF[j0].xID;
                    if (xLstWF3.Contains(xLstWF[j0].xID))
                    {
                        gCur.WFID3 = xLstWF[j0].xID;
                        List<string> xLstST = STTypes.xGetList().Select(p => p.xID).ToList();
                        for (int k = 0; k < xLstST.Count; k++)
                        {
                            List<Structure> xLstStr = Structures.GetBySTTypeID3(xLstST[k], gCur.WFID3);
                            // Produces structures × items records per type, including zero
                            // quantities, so the layout can find a value for every cell.
                            for (int j = 0; j < xLstStr.Count; j++)
                            {
                                for (int i = 0; i < mLstItem.Count; i++)
                                {
                                    var xItem = Resources.xGetByID(mLstItem[i]);
                                    ItemCompVer xTmp = new ItemCompVer();
                                    xTmp.WFID3 = xIDWF3;
                                    xTmp.STID = xLstStr[j].xId9;
                                    xTmp.xKMtr = xLstStr[j].xKMtr;
                                    xTmp.xItemID = xItem.xID;
                                    // This lookup takes only month, item and structure id, not the
                                    // work front.
                                    xTmp.xValue = WorkCompletes.GetWCQtyNonLinbyST(xMonth, xItem, xLstStr[j].xId9);
                                    mLstItemCompVer.Add(xTmp);
                                }
                            }
                        }
                    }
                }
                xPopSpShSTVer(WS);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renders mLstItemCompVer as one block per front, each with a KMs column and one column
        /// per selected item, in mLstItem order. An exception is shown in a message box instead of
        /// being rethrown.
        /// </summary>
        public static void xPopSpShRoadVer(Worksheet WS)
        {
            try
            {
                ResetWS(WS);
                List<WorkFront> xLStWF3 = WorkFronts.xGetList3();
                int y = -1;
                for (int i = 0; i < xLStWF3.Count; i++)
                {
                    // Gets the kilometres of the first selected item's records for this front. The
                    // final OrderBy sorts them ascending, and since it is stable, equal kilometres
                    // stay in descending value order. An empty mLstItem throws here.
                    var xKMs = mLstItemCompVer.FindAll(p => p.WFID3 == xLStWF3[i].xID && p.xItemID == mLstItem[0]).OrderByDescending(p => Convert.ToDouble(p.xValue)).Select(p => p.xKMtr).OrderBy(p => p).ToList();
                    // A front with no record for the first item produces no block at all.
                    if (xKMs.Count != 0)
                    {
                        y++;
                        y++;
                        DevExpress.Spreadsheet.Row Row = WS.Rows[y];
                        WriteAlnName(WS, y, xLStWF3[i].xName);
                        y++;
                        Row = WS.Rows[y];
                        // Header row in ColorInc, with item names starting at column 1.
                        Row.Font.Color = ColorInc;
                        Row[0].Value = "KMs";
                        for (int j = 0; j < mLstItem.Count; j++)
                        {
                            Row[j + 1].Value = Resources.xGetNameFromID(mLstItem[j]);
                        }
                        for (int k = 0; k < xKMs.Count; k++)
                        {
                            y++;
                            WS.Rows[y][0].Value = xKMs[k];
                            for (int j = 0; j < mLstItem.Count; j++)
                            {
                                // Find returns the first record matching front, item and
                                // kilometre, so each kilometre must be unique per front and item
                                // for every row to show its own value.
                                ItemCompVer xTmp = mLstItemCompVer.Find(p => p.WFID3 == xLStWF3[i].xID && p.xItemID == mLstItem[j] && p.xKMtr == xKMs[k]);
                                if (xTmp != null)
                                {
                                    WS.Rows[y][j + 1].Value = Math.Round(xTmp.xValue, 2);
                                }
                            }
                        }
                    }
                }
                // Sets the column widths once all blocks are written.
                xSetColWidth(WS, 500, 300);
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Renders mLstItemCompVer as one bold row per selected front, followed by one block per
        /// structure type. Each block has a header of item names and one row per structure keyed by
        /// its kilometre.
        /// </summary>
        public static void xPopSpShSTVer(Worksheet WS)
        {
            try
            {
                ResetWS(WS);
                List<WorkFront> xLstWF3 = WorkFronts.xGetList3();
                int y = -1;
                for (int i = 0; i < xLstWF3.Count; i++)
                {
                    // A front is shown when any selected 9-character id begins with its id.
                    if (mLstWF9.Exists(p => p.Substring(0, 3) == xLstWF3[i].xID))
                    {
                        // Only one row is advanced here, so the first front's name lands on row 0.
                        y++;
                        DevExpress.Spreadsheet.Row Row = WS.Rows[y];
                        WorkFront xWF = xLstWF3[i];
                        WS.Rows[y][0].Value = xLstWF3[i].xName;
                        WS.Rows[y].Font.Bold = true;

                        List<STType> xLstST = STTypes.xGetList();
                        for (int j = 0; j < xLstST.Count; j++)
                        {
                            List<DrareRel.Structure> xLstStr = Structures.GetBySTTypeID3(xLstST[j].xID, xWF.xID);
                            List<string> xLstWFID9 = STWFs.xGetListByLstStr(xLstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();
                            // Item columns come from the fronts linked to this type's structures
                            // and are then narrowed to the selection.
                            List<string> xLstItems = WFItems.xGetLstItemID9ByLstWFID9(xLstWFID9);
                            xLstItems.RemoveAll(p => !mLstItem.Contains(p));
                            // Types with no selected items get no header or structure rows.
                            if (xLstItems.Count == 0) continue;

                            y++;
                            Row = WS.Rows[y];
                            Row[0].Value = xLstST[j].xName;
                            Row.Font.Color = ColorInc;
                            for (int k = 0; k < xLstItems.Count; k++)
                            {
                                Row[k + 1].Value = Resources.xGetNameFromID(xLstItems[k]);
                            }
                            for (int k = 0; k < xLstStr.Count; k++)
                            {
                                y++;
                                // Every structure of the type gets a row, and a cell stays empty
                                // where no record exists.
                                WS.Rows[y][0].Value = xLstStr[k].xKMtr;
                                for (int x = 0; x < xLstItems.Count; x++)
                                {
                                    // Records are matched by item and structure id only, so the
                                    // front stored in the record plays no part.
                                    ItemCompVer xTmp = mLstItemCompVer.Find(p => p.xItemID == xLstItems[x] && p.STID == xLstStr[k].xId9);
                                    if (xTmp != null)
                                    {
                                        WS.Rows[y][x + 1].Value = Math.Round(xTmp.xValue, 2);
                                    }
                                }
                            }
                            // A blank row separates the structure-type blocks.
                            y++;
                        }
                    }
                }
                // Sets the column widths once all blocks are written.
                xSetColWidth(WS, 400, 300);
            }

            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
        }


        #endregion

        #region Progress & Quantities & Value

        /// <summary>
        /// Clears the sheet, prepares the selections and dispatches to one of the four
        /// progress/quantity writers by axis and structure flag. It then sets the column widths and
        /// returns true, or returns false on any exception.
        /// </summary>
        public static bool xPro_IQ(ReportDef xDef, Worksheet WS, string xFieldName)
        {
            try
            {
                ResetWS(WS);
                PreProcRep(xDef);

                // Only the exact string "Ch" selects the chainage writers; any other value,
                // including null, goes to the time-based ones.
                if (xDef.xChOrTime == "Ch")
                {

                    if (xDef.xStructure)
                    {
                        Pro_IQ_CH_NonLin(xDef, WS, xFieldName);
                    }
                    else
                    {
                        Pro_IQ_CH_Lin(xDef, WS, xFieldName);
                    }
                }
                else
                {

                    if (xDef.xStructure)
                    {
                        Pro_IQ_Time_NonLin(xDef, WS, xFieldName);
                    }
                    else
                    {
                        Pro_IQ_Time_Lin(xDef, WS, xFieldName);

                    }
                }

                // Returns true even though the writers' own results are not checked.
                xSetColWidth(WS, 700, 300);
                return true;
            }
            catch { return false; }

        }
        #endregion
    }
}
