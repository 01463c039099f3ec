/*
 * Writes resource-consumption tables into a DevExpress worksheet, laid out either by chainage or
 * by time period. xGenRepResCon checks xChOrTime and picks a branch, each branch runs PreProcRep,
 * and xClubWF then chooses one row per resource or one row per work front and item. Quantities
 * come from ResTransfers.DL_MW_MI_MR and are revised by PTMFunctions.xReviseResQty. They are then
 * grouped by resource, by column interval and by component, and each component's quantity is
 * multiplied by its rate. All methods share the lists mLstRes, mLstWF9 and mLstItem and the gCur
 * fields, which must be filled before they run. xNonLin_ResQtyDetailsTime is a separate
 * quantity-only time table for each main work front, built from xNonLin_Time_CalcResQty.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class RepGens
    {
        #region CreateTable
        /// <summary>
        /// Runs over the main work fronts that have at least one entry in mLstWF9. For each, it
        /// writes a block with one table per resource, one row per work front and item pair, one
        /// column per time period plus a row total, and a closing Total row. Returns false if any
        /// step throws; rows written before the exception stay on the sheet.
        /// </summary>
        public static bool xNonLin_ResQtyDetailsTime(ReportDef xDef, Worksheet WS)
        {
            try
            {
                var xLstTimeInc = new List<RepInc>();
                // The factor starts at 1 and is reset for each resource, so a twelve-character
                // ID's factor applies only to that resource. For example, a factor of 0.5
                // set by one resource halves only that resource's figures.
                double xCon = 1;

                // I. SET THE COLUMN RANGE BASED ON INCREMENT
                xLstTimeInc = new List<RepInc>();
                // The period list sets the table's columns; its xFrom values are compared against
                // each record's xV1 further down.
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out xLstTimeInc);

                // II. DETERMINE THE NUMBER OF ROWS FOR THE WORKSHEET
                int AddRow = -1;
                // Maps each nine-character work front ID to its main work front so the loop below
                // can skip main fronts with nothing selected.
                var xLstDistWF = mLstWF9.Select(sut => WorkFronts.xGetMainWFFromID(sut)).Distinct().ToList();

                var xLstMainWF = WorkFronts.xGetList3();
                // Walks the full main list rather than xLstDistWF, so blocks come out in the order
                // xGetList3 returns, not the selection order.
                for (int i = 0; i < xLstMainWF.Count; i++)
                {
                    var WFID3 = xLstMainWF[i].xID;
                    if (xLstDistWF.Contains(xLstMainWF[i].xID))
                    {
                        // gCur.WFID3 is set before xNonLin_Time_CalcResQty is called; that call
                        // receives no work-front argument.
                        gCur.WFID3 = WFID3;
                        // Selected work fronts whose first three characters match this main front;
                        // these become the row groups of every resource table in the block.
                        var xLstWF9 = mLstWF9.FindAll(sut => sut.Substring(0, 3) == WFID3);

                        var xLstResCalcVal = xNonLin_Time_CalcResQty(xDef, xLstTimeInc);
                        // A main front with no calculated records writes nothing, not even its
                        // name, and does not advance AddRow.
                        if (xLstResCalcVal.Count != 0)
                        {
                            // Two increments leave a blank row between this block and the previous
                            // one; for the first block AddRow goes from -1 to 1.
                            AddRow++;
                            AddRow++;
                            WriteAlnName(WS, AddRow, xLstMainWF[i].xName);

                            for (int iRes = 0; iRes < mLstRes.Count; iRes++)
                            {
                                var xResId9 = mLstRes[iRes];
                                xCon = 1;
                                // A twelve-character resource ID carries an alternate unit: its
                                // AUMF becomes the factor applied to that resource's values, and the ID
                                // is cut back to nine characters so it matches the calculated
                                // records and the resource lookup.
                                if (xResId9.Length == 12)
                                {
                                    xCon = Resources.xGetByID(xResId9).xAUMF;
                                    xResId9 = xResId9[..9];
                                }
                                var xRes = Resources.xGetByID(xResId9);

                                // A resource ID with no match is skipped without writing rows.
                                if (xRes != null)
                                {
                                    var xLstCalcValFromTable = xLstResCalcVal.FindAll(sut1 => sut1.xResID
                                                                                    == xResId9);
                                    // A resource with no calculated records for this main front
                                    // gets no table.
                                    if (xLstCalcValFromTable.Count > 0)
                                    {
                                        var xRate = ResRates.xGetRateForAllComp(xResId9);
                                        AddRow++;
                                        // The resource's line colour, stored as text, is converted
                                        // to the int that WriteRepValue receives for its value
                                        // cells; a non-numeric value throws and ends the report
                                        // with false.
                                        int resCol = Convert.ToInt32(LineProps.xGetByResID(xResId9).xColor);
                                        // Sorting by period start keeps the column order equal to
                                        // the order the totals loop below reads.
                                        xLstTimeInc = [.. xLstTimeInc.OrderBy(sut => sut.xFrom)];

                                        // FIRST ROW OF THE TABLE
                                        var RowRes = WS.Rows[AddRow];
                                        WriteItem(WS, AddRow, "Resource : " + xRes.xName + " " + Units.xGetByID(xRes.xUnitID).xName);
                                        AddRow++;
                                        WriteLstInc(WS, xLstTimeInc, AddRow, "Time");
                                        WS.Rows[AddRow][1].Value = "Total";
                                        // headerRow is the row holding the period headings; the
                                        // closing Total row sums from here down to its own
                                        // previous row.
                                        int headerRow = AddRow;

                                        for (int iWF = 0; iWF < xLstWF9.Count; iWF++)
                                        {
                                            var xLstResAmountWF = xLstCalcValFromTable.FindAll(sut => sut.xWFID9
                                                                                            == xLstWF9[iWF]);
                                            // Work fronts with no records for this resource
                                            // produce no rows.
                                            if (xLstResAmountWF.Count > 0)
                                            {
                                                for (int iItem = 0; iItem < mLstItem.Count; iItem++)
                                                {
                                                    var xLstResWithItem = xLstResAmountWF.FindAll(sut => sut.xItemID == mLstItem[iItem]);
                                                    if (xLstResWithItem.Count > 0)
                                                    {
                                                        // A row is added only for a work front and item pair
                                                        // that has records, so empty pairs leave no gap.
                                                        AddRow++;
                                                        WS.Rows[AddRow][0].Value = WorkFronts.xGetNameFromID(xLstWF9[iWF])
                                            + ":" + Resources.xGetNameFromID(mLstItem[iItem]);

                                                        double TotalRepVal = 0;

                                                        for (int iDate = 0; iDate < xLstTimeInc.Count; iDate++)
                                                        {
                                                            var xLstResByTime = xLstResWithItem
                                                                                    .FindAll(sut => Convert.ToDouble(sut.xV1) >= xLstTimeInc[iDate].xFrom);

                                                            // Summing each component separately and then adding
                                                            // gives the same result as summing all records at
                                                            // once. For example, components A with 4 and 6 and B
                                                            // with 2, at xCon 0.5, give 5 + 1 = 6.
                                                            var distinctCompValue = xLstResByTime.Select(sut => sut.xCompName).Distinct().ToList();

                                                            double RepValue = 0;

                                                            for (int z = 0; z < distinctCompValue.Count; z++)
                                                            {
                                                                double xFMVal = xLstResByTime
                                                                    .FindAll(sut1 => sut1.xCompName == distinctCompValue[z])
                                                                    .Sum(sut1 => sut1.xQuantity) * xCon;

                                                                RepValue += xFMVal;
                                                            }

                                                            TotalRepVal += RepValue;

                                                            WriteRepValue(WS, AddRow, iDate, RepValue, resCol);
                                                        }
                                                        // Column 1 holds the row's total over all periods,
                                                        // rounded to two decimals, while each period cell
                                                        // receives the unrounded value.
                                                        WS.Rows[AddRow][1].Value = Math.Round(TotalRepVal, 2);

                                                    }
                                                }
                                            }
                                        }

                                        // Total row: for period icol it sums sheet column icol +
                                        // 2, so period values sit from column 2 onward, after the
                                        // label in column 0 and the total in column 1.
                                        AddRow++;
                                        WS.Rows[AddRow][0].Value = "Total";
                                        for (int icol = 0; icol < xLstTimeInc.Count; icol++)
                                        {
                                            double xRepValue = xGetColTotal(WS.Columns[icol + 2], headerRow, AddRow - 1);
                                            WriteRepValue(WS, AddRow, icol, xRepValue, resCol);
                                        }
                                    }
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

        #region ResCon

        /// <summary>
        /// Any xChOrTime other than "Ch", null included, takes the time branch. Both branches catch
        /// their own exceptions, so this returns true once either has run, whatever happened inside
        /// it.
        /// </summary>
        public static bool xGenRepResCon(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                if (xDef.xChOrTime == "Ch")
                {
                    xResConCH(xDef, WS, DBConn);
                }
                else
                {
                    xResConTime(xDef, WS, DBConn);
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// PreProcRep runs first so the shared lists and gCur are prepared before either layout
        /// reads them. The layout's bool result is discarded.
        /// </summary>
        public static void xResConCH(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                PreProcRep(xDef);
                if (xDef.xClubWF) { xClWF_ResCon_CH(xDef, WS, DBConn); }
                else { xSepWF_ResCon_CH(xDef, WS, DBConn); }
            }
            catch { }
        }
        /// <summary>
        /// Chainage layout with all work fronts merged: each resource gets a chainage header row
        /// and one value row. Returns false if the chainage list can't be built or any step throws.
        /// </summary>
        private static bool xClWF_ResCon_CH(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                var xLstCH = new List<RepInc>();
                // xGetCHIncList builds the chainage intervals for the current main work front,
                // gCur.WFID3; on failure nothing is written.
                if (!xGetCHIncList(xDef, gCur.WFID3, out xLstCH)) { return false; }
                int addRow = 0;
                // Row 0 holds the report name, looked up by the first six characters of the
                // definition ID.
                WS.Rows[addRow][0].Value = ReportDefs.xGetNameFromID(xDef.xID[..6]);
                xLstCH = [.. xLstCH.OrderBy(sut => sut.xFrom)];
                addRow++;
                addRow++;

                // RESOURCES AND CALCULATIONS
                var xLstDistRes_9 = mLstRes.Select(sut => sut[..9]).Distinct().ToList();
                var xLstCalResAmt = ResTransfers.DL_MW_MI_MR(DBConn, xLstDistRes_9, mLstWF9, mLstItem);

                // The revision receives the full mLstRes entries, and the loop below matches
                // records against those full entries.
                var xLstResCalcVal = PTMFunctions.xReviseResQty(xLstCalResAmt, mLstRes);

                for (int iRes = 0; iRes < mLstRes.Count; iRes++)
                {
                    // Keeps only records of the current main work front and this resource.
                    var xLstCalcValFromTable = xLstResCalcVal.FindAll(sut1 => sut1.xWFID9.Substring(0, 3)
                                                                    == gCur.WFID3 && sut1.xResID == mLstRes[iRes]);
                    foreach (var xObj in xLstCalcValFromTable)
                    {
                        // Each record's RD is computed from its main work front and its km string,
                        // so the chainage filter below can compare it with interval bounds.
                        xObj.xRD = KMs.xGetRD(xObj.xWFID9[..3], xObj.xKmStr);
                    }

                    var xRate = ResRates.xGetRateForAllComp(mLstRes[iRes]);

                    // Three increments leave two blank rows above each resource's header row.
                    addRow++;
                    addRow++;
                    addRow++;
                    WriteLstInc(WS, xLstCH, addRow, "Chainage");
                    addRow++;
                    // The colour lookup uses the nine-character base ID, while the name and unit
                    // below use the full entry.
                    int resCol = Convert.ToInt32(LineProps.xGetByResID(mLstRes[iRes][..9]).xColor);
                    var xRes = Resources.xGetByID(mLstRes[iRes]);
                    WS.Rows[addRow][0].Value = xRes.xName + " ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";

                    double TotalResByCH = 0, TotalRepValByCH = 0;

                    // All chainage values for this resource land on the single row labelled with
                    // its name and unit.
                    for (int iCH = 0; iCH < xLstCH.Count; iCH++)
                    {
                        double TotalRes = 0, RepVal = 0;

                        // Each chainage column sums the records whose RD lies in that interval.
                        var xLstResByChain = xLstCalcValFromTable.FindAll(sut => sut.xRD >= xLstCH[iCH].xFrom && sut.xRD < xLstCH[iCH].xTo);

                        var distinctCompValue = xLstResByChain.Select(sut => sut.xResComp).Distinct().ToList();

                        for (int z = 0; z < distinctCompValue.Count; z++)
                        {
                            double xRate_comp = 0;
                            // A component without a matching rate gets rate 0, so it still adds to
                            // the quantity but nothing to the amount.
                            var RateObj = xRate.Find(sut1 => sut1.xCompName == distinctCompValue[z]);
                            if (RateObj != null)
                            {
                                xRate_comp = RateObj.xRate;
                            }

                            double xAmount_Com = xLstResByChain
                                .FindAll(sut1 => sut1.xResComp == distinctCompValue[z])
                                .Sum(sut1 => sut1.xQuantity);

                            // For example, component A with 10 at rate 3 and component B with 5
                            // without a rate give TotalRes 15 and RepVal 30.
                            double xRepVal_Com = xAmount_Com * xRate_comp;

                            TotalRes += xAmount_Com;
                            RepVal += xRepVal_Com;

                        }

                        TotalResByCH += TotalRes;
                        TotalRepValByCH += RepVal;

                        // "Q" writes the quantity; any other xLorQorAmt value, null included,
                        // writes the rate-weighted amount.
                        if (xDef.xLorQorAmt == "Q")
                        {
                            WriteRepValue(WS, addRow, iCH, TotalRes, resCol);
                        }
                        else
                        {
                            WriteRepValue(WS, addRow, iCH, RepVal, resCol);
                        }
                    }
                }
                return true;


            }
            catch { return false; }
        }
        /// <summary>
        /// Chainage layout with work fronts kept separate. Each resource table gets a "Resource :"
        /// heading, a chainage header and one row per work front and item pair. A Total row follows
        /// when more than one work front is selected. Returns false on a failed chainage list or
        /// any exception.
        /// </summary>
        private static bool xSepWF_ResCon_CH(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                var xLstCH = new List<RepInc>();
                if (!xGetCHIncList(xDef, gCur.WFID3, out xLstCH)) { return false; }
                int addRow = 0;
                WS.Rows[addRow][0].Value = ReportDefs.xGetNameFromID(xDef.xID[..6]);
                xLstCH = [.. xLstCH.OrderBy(sut => sut.xFrom)];
                addRow++;
                addRow++;

                // RESOURCES AND CALCULATIONS
                var xLstDistRes_9 = mLstRes.Select(sut => sut[..9]).Distinct().ToList();
                var xLstCalResAmt = ResTransfers.DL_MW_MI_MR(DBConn, xLstDistRes_9, mLstWF9, mLstItem);

                var xLstResCalcVal = PTMFunctions.xReviseResQty(xLstCalResAmt, mLstRes);

                for (int iRes = 0; iRes < mLstRes.Count; iRes++)
                {
                    var xLstCalcValFromTable = xLstResCalcVal.FindAll(sut1 => sut1.xWFID9.Substring(0, 3)
                                                                    == gCur.WFID3 && sut1.xResID == mLstRes[iRes]);

                    var xRate = ResRates.xGetRateForAllComp(mLstRes[iRes]);

                    addRow++;
                    addRow++;
                    addRow++;
                    int resCol = Convert.ToInt32(LineProps.xGetByResID(mLstRes[iRes].Substring(0, 9)).xColor);
                    WS.Rows[addRow][0].Value = "Resource : ";
                    var xRes = Resources.xGetByID(mLstRes[iRes]);
                    WS.Rows[addRow][1].Value = xRes.xName + " ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";
                    addRow++;
                    WriteLstInc(WS, xLstCH, addRow, "Chainage");
                    addRow++;
                    // HeaderRow is the first data row; the Total row sums from it to the last data
                    // row.
                    int HeaderRow = addRow; // FOR CALCULATING THE TOTAL

                    for (int iWF = 0; iWF < mLstWF9.Count; iWF++)
                    {
                        // Records are split by the full nine-character work front ID; the resource
                        // filter above already limits them to gCur.WFID3.
                        var xLstResWF = xLstCalcValFromTable.FindAll(sut => sut.xWFID9 == mLstWF9[iWF]);
                        double TotalResByWF = 0, TotalRepValByWF = 0;
                        for (int iItem = 0; iItem < mLstItem.Count; iItem++)
                        {
                            var xLstResCertWF = xLstResWF.FindAll(sut => sut.xItemID == mLstItem[iItem]);

                            // RD is computed per item subset just before the chainage filter needs
                            // it.
                            foreach (var xObj in xLstResCertWF)
                            {
                                xObj.xRD = KMs.xGetRD(xObj.xWFID9.Substring(0, 3), xObj.xKmStr);
                            }


                            // The label is written for every work front and item pair even when it
                            // has no records, and addRow advances after each pair. The table
                            // therefore always has mLstWF9.Count × mLstItem.Count rows.
                            WS.Rows[addRow][0].Value = WorkFronts.xGetNameFromID(mLstWF9[iWF]) + " : "
                             + Resources.xGetNameFromID(mLstItem[iItem]);

                            for (int iCH = 0; iCH < xLstCH.Count; iCH++)
                            {
                                double TotalRes = 0, RepVal = 0;

                                // As in the combined layout, a column takes the records in its
                                // chainage interval.
                                var xLstResByChain = xLstResCertWF.FindAll(sut => sut.xRD >= xLstCH[iCH].xFrom && sut.xRD < xLstCH[iCH].xTo);

                                var distinctCompValue = xLstResByChain.Select(sut => sut.xResComp).Distinct().ToList();

                                for (int z = 0; z < distinctCompValue.Count; z++)
                                {
                                    double xRate_comp = 0;
                                    var RateObj = xRate.Find(sut1 => sut1.xCompName == distinctCompValue[z]);
                                    if (RateObj != null)
                                    {
                                        xRate_comp = RateObj.xRate;
                                    }

                                    double xAmount_Com = xLstResByChain
                                        .FindAll(sut1 => sut1.xResComp == distinctCompValue[z])
                                        .Sum(sut1 => sut1.xQuantity);

                                    double xRepVal_Com = xAmount_Com * xRate_comp;

                                    TotalRes += xAmount_Com;
                                    RepVal += xRepVal_Com;

                                }

                                TotalResByWF += TotalRes;
                                TotalRepValByWF += RepVal;

                                // Same quantity-or-amount switch as in the combined layout.
                                if (xDef.xLorQorAmt == "Q")
                                {
                                    WriteRepValue(WS, addRow, iCH, TotalRes, resCol);
                                }
                                else
                                {
                                    WriteRepValue(WS, addRow, iCH, RepVal, resCol);
                                }
                            }
                            addRow++;
                        }
                    }
                    // With a single work front the Total row is left out; the value rows already
                    // give the whole figure.
                    if (mLstWF9.Count > 1)
                    {
                        WS.Rows[addRow][0].Value = "Total";
                        for (int iCH = 0; iCH < xLstCH.Count; iCH++)
                        {
                            // Chainage column iCH is read from sheet column iCH + 2, matching
                            // where WriteRepValue places that column's values.
                            double xTotal = xGetColTotal(WS.Columns[iCH + 2], HeaderRow, addRow - 1);
                            WriteRepValue(WS, addRow, iCH, xTotal, resCol);
                        }
                        addRow++;
                    }
                }
                return true;

            }
            catch { return false; }
        }

        #endregion

        #region ResConTime

        /// <summary>
        /// Time counterpart of xResConCH: PreProcRep first, then the combined or separate time
        /// layout picked by xClubWF, with its result discarded and any exception swallowed.
        /// </summary>
        public static void xResConTime(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                PreProcRep(xDef);
                if (xDef.xClubWF) { xClWF_ResCon_Time(xDef, WS, DBConn); }
                else { xSepWF_ResCon_Time(xDef, WS, DBConn); }
            }
            catch { }
        }
        /// <summary>
        /// Time layout with all work fronts merged: one header row of periods and one value row per
        /// resource, each cell holding the quantity or amount dated in that period. Returns false
        /// if any step throws.
        /// </summary>
        private static bool xClWF_ResCon_Time(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                var xLstTimeInc = new List<RepInc>();
                // Builds the periods from gCur.DateFrom to gCur.DateTo in steps of xDef.xInc;
                // these are the columns of every resource row.
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out xLstTimeInc);

                int addRow = 0;
                WS.Rows[addRow][0].Value = ReportDefs.xGetNameFromID(xDef.xID[..6]);
                xLstTimeInc = [.. xLstTimeInc.OrderBy(sut => sut.xFrom)];
                addRow++;
                addRow++;

                // RESOURCES AND CALCULATIONS
                var xLstDistRes_9 = mLstRes.Select(sut => sut[..9]).Distinct().ToList();
                var xLstCalResAmt = ResTransfers.DL_MW_MI_MR(DBConn, xLstDistRes_9, mLstWF9, mLstItem);

                var xLstResCalcVal = PTMFunctions.xReviseResQty(xLstCalResAmt, mLstRes);

                for (int iRes = 0; iRes < mLstRes.Count; iRes++)
                {
                    var xLstCalcValFromTable = xLstResCalcVal.FindAll(sut1 => sut1.xWFID9.Substring(0, 3)
                                                                    == gCur.WFID3 && sut1.xResID == mLstRes[iRes]);

                    var xRate = ResRates.xGetRateForAllComp(mLstRes[iRes]);

                    addRow++;
                    addRow++;
                    addRow++;
                    WriteLstInc(WS, xLstTimeInc, addRow, "Chainage");
                    addRow++;
                    // The colour comes from the nine-character base ID.
                    int resCol = Convert.ToInt32(LineProps.xGetByResID(mLstRes[iRes].Substring(0, 9)).xColor);
                    var xRes = Resources.xGetByID(mLstRes[iRes]);
                    WS.Rows[addRow][0].Value = xRes.xName + " ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";

                    double TotalResByCH = 0, TotalRepValByCH = 0;

                    // All periods for this resource are written on one row, so the rows alternate
                    // between a header row and a value row.
                    for (int iTime = 0; iTime < xLstTimeInc.Count; iTime++)
                    {
                        double TotalRes = 0, RepVal = 0;

                        // Each period column takes the records dated inside the period (first and
                        // last day included).
                        var xLstResByTime = xLstCalcValFromTable.FindAll(sut => Convert.ToDouble(sut.xDate) >= xLstTimeInc[iTime].xFrom && Convert.ToDouble(sut.xDate) <= xLstTimeInc[iTime].xTo);

                        // Unlike the half-open chainage intervals, a record dated exactly on xTo
                        // falls in this period. If the next period starts on that same value, the
                        // record is counted in both.
                        var distinctCompValue = xLstResByTime.Select(sut => sut.xResComp).Distinct().ToList();

                        for (int z = 0; z < distinctCompValue.Count; z++)
                        {
                            double xRate_comp = 0;
                            // A missing component rate counts as 0, as in the chainage layouts.
                            var RateObj = xRate.Find(sut1 => sut1.xCompName == distinctCompValue[z]);
                            if (RateObj != null)
                            {
                                xRate_comp = RateObj.xRate;
                            }

                            double xAmount_Com = xLstResByTime
                                .FindAll(sut1 => sut1.xResComp == distinctCompValue[z])
                                .Sum(sut1 => sut1.xQuantity);

                            double xRepVal_Com = xAmount_Com * xRate_comp;

                            TotalRes += xAmount_Com;
                            RepVal += xRepVal_Com;

                        }

                        TotalResByCH += TotalRes;
                        TotalRepValByCH += RepVal;

                        // The last row written for each resource is its value row, and the next
                        // resource's header starts three rows further down.
                        if (xDef.xLorQorAmt == "Q")
                        {
                            WriteRepValue(WS, addRow, iTime, TotalRes, resCol);
                        }
                        else
                        {
                            WriteRepValue(WS, addRow, iTime, RepVal, resCol);
                        }
                    }
                }
                return true;
            }
            catch { return false; }
        }

        #endregion

    }


}
