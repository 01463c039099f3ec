/*
 * Builds resource-consumption comparison sheets on a spreadsheet worksheet, with quantities or
 * amounts laid out across columns of chainage or time increments. The public entry
 * xGenRepResConCom picks one of four layouts from the definition's chainage/time and structure
 * flags. Each layout builds its increment list, downloads resource transfers for the shared
 * resource, work-front and item lists, and narrows them per resource. It then writes a consumption
 * row and one row per phase, turning quantities into amounts through per-component rates. Row
 * positions come from a local counter r that every block advances, and the shared lists mLstRes,
 * mLstWF9, mLstItem, mLstPhase and gCur must be populated before any layout runs.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraGantt;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Writes one block per resource with a row for each work-front and item pair, and time
        /// increments as columns. It sums transfers per component and prices them with that
        /// component's rate. It does not call PreProcRep, so the shared lists must already be set
        /// when it is called. Any exception ends the sheet where it stopped and returns false.
        /// </summary>
        private static bool xSepWF_ResCon_Time(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                List<RepInc> xLstTimeInc = new List<RepInc>();
                // Splits the gCur date span into increments of the definition's step. The result
                // is sorted by xSeqNo below, which fixes the column order.
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out xLstTimeInc);

                int r = 0;
                // The report title comes from the first six characters of the definition ID. A
                // shorter ID throws and is caught as a false result.
                WS.Rows[r][0].Value = ReportDefs.xGetNameFromID(xDef.xID.Substring(0, 6));
                xLstTimeInc = xLstTimeInc.OrderBy(p => p.xSeqNo).ToList();
                // Row 0 holds the title, and r now points at row 3, where the first resource block
                // starts counting.
                r++; r++; r++;

                // Unlike the three layouts below, the full resource IDs are passed to the download
                // here, not their nine-character prefixes.
                List<string> xLstDistRes = mLstRes.Select(p => p).Distinct().ToList();
                List<ResTransfer> xLstRT_Raw = ResTransfers.DL_MW_MI_MR(DBConn, xLstDistRes, mLstWF9, mLstItem);
                List<ResTransfer> xLstRT = PTMFunctions.xReviseResQty(xLstRT_Raw, mLstRes);

                for (int i = 0; i < mLstRes.Count; i++)
                {
                    // Only transfers whose xResID equals the full resource ID feed this block.
                    List<ResTransfer> xLstRTT1 = xLstRT.FindAll(p => p.xResID == mLstRes[i]);
                    List<ResRate> xLstRate = ResRates.xGetRateForAllComp(mLstRes[i]);
                    r++; r++;
                    // The line colour is looked up by the resource's first nine characters and
                    // applied to every value cell in the block.
                    int xColorCode = Convert.ToInt32(LineProps.xGetByResID(mLstRes[i].Substring(0, 9)).xColor);
                    WS.Rows[r][0].Value = "Resource : ";
                    Resource xRes = Resources.xGetByID(mLstRes[i]);
                    WS.Rows[r][1].Value = xRes.xName + " ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";
                    r++;
                    WriteLstInc(WS, xLstTimeInc, r, "Chainage");
                    // xStartRow is the increment header row, so the sum range for the Total row
                    // begins there.
                    int xStartRow = r;
                    for (int j = 0; j < mLstWF9.Count; j++)
                    {
                        List<ResTransfer> xLstWFResTrans = xLstRTT1.FindAll(p => p.xWFID9 == mLstWF9[j]);
                        double xTotQty = 0;
                        double xTotAmt = 0;
                        for (int k = 0; k < mLstItem.Count; k++)
                        {
                            List<ResTransfer> xLstItemResTrans = xLstWFResTrans.FindAll(p => p.xItemID == mLstItem[k]);
                            r++;
                            // One row per work-front and item pair, in list order. With 2 work
                            // fronts and 3 items the block has 6 data rows below the header.
                            WS.Rows[r][0].Value = WorkFronts.xGetNameFromID(mLstWF9[j]) + " : " + Resources.xGetNameFromID(mLstItem[k]);
                            for (int l = 0; l < xLstTimeInc.Count; l++)
                            {
                                // Transfers are grouped by their date falling in the
                                // increment's range. Transfers dated outside every increment
                                // never appear in any column.
                                List<ResTransfer> xLstDRT = xLstItemResTrans.FindAll(p => Convert.ToDouble(p.xDate) >= xLstTimeInc[l].xFrom && Convert.ToDouble(p.xDate) < xLstTimeInc[l].xTo);
                                // Quantities are grouped by component name so that each group can
                                // be priced with its own rate.
                                List<string> xLstDistComp = xLstDRT.Select(p => p.xResComp).Distinct().ToList();
                                double xQty = 0;
                                double xAmt = 0;
                                for (int m = 0; m < xLstDistComp.Count; m++)
                                {
                                    double xRate = 0;
                                    // A component with no rate entry keeps a rate of 0. For
                                    // example, component A with quantity 10 at rate 5 and
                                    // component B with quantity 4 and no rate give a cell quantity
                                    // of 14 and an amount of 50.
                                    ResRate? xRateObj = xLstRate.Find(p => p.xCompName == xLstDistComp[m]);
                                    if (xRateObj != null)
                                    {
                                        xRate = xRateObj.xRate;
                                    }
                                    double xDQty = xLstDRT.FindAll(p => p.xResComp == xLstDistComp[m]).Select(p => p.xQuantity).Sum();
                                    double xDAmt = xDQty * xRate;

                                    xQty = xQty + xDQty;
                                    xAmt = xAmt + xDAmt;
                                }
                                xTotQty = xTotQty + xQty;
                                xTotAmt = xTotAmt + xAmt;
                                // Only "Q" selects quantities. Any other xLorQorAmt value writes
                                // amounts.
                                if (xDef.xLorQorAmt == "Q")
                                {
                                    WriteRepValue(WS, r, l, xQty, xColorCode);
                                }
                                else
                                {
                                    WriteRepValue(WS, r, l, xAmt, xColorCode);
                                }
                            }
                        }
                    }
                    // The Total row is written on a new row below the last item row. The column
                    // sum runs from xStartRow to r - 1.
                    if (mLstWF9.Count > 1)
                    {
                        r++;
                        WS.Rows[r][0].Value = "Total";
                        for (int k = 0; k < xLstTimeInc.Count; k++)
                        {
                            // The total for increment k is read from sheet column k + 2.
                            double xTotal = xGetColTotal(WS.Columns[k + 2], xStartRow, r - 1);
                            WriteRepValue(WS, r, k, xTotal, xColorCode);
                        }
                        // This leaves an extra row after the Total, on top of the two rows skipped
                        // at the start of the next resource.
                        r++;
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
        /// Dispatches on two flags: "Ch" selects chainage and anything else selects time, while
        /// xStructure true selects the non-linear variant. The chosen generators catch their own
        /// exceptions and their return values are not checked, so this returns true whenever the
        /// dispatch completes.
        /// </summary>
        public static bool xGenRepResConCom(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                if (xDef.xChOrTime == "Ch")
                {
                    if (xDef.xStructure == true)
                    {
                        xNonLin_ResConCompareCH(xDef, WS, DBConn);
                    }
                    else
                    {
                        xLin_ResConCompareCH(xDef, WS, DBConn);
                    }
                }
                else
                {
                    if (xDef.xStructure == true)
                    {
                        xNonLin_ResConCompareTime(xDef, WS, DBConn);
                    }
                    else
                    {
                        xLin_ResConCompareTime(xDef, WS, DBConn);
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
        /// Writes the linear chainage layout. For each resource it writes one consumption row from
        /// transfers binned by xRD into chainage ranges, then one row per phase from the computed
        /// usage list. Failures, including a failed increment lookup, end silently with no result,
        /// leaving whatever rows were already written.
        /// </summary>
        public static void xLin_ResConCompareCH(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                // PreProcRep runs first with the definition, before any of the shared lists are
                // read below.
                PreProcRep(xDef);
                List<RepInc> xLstInc = new List<RepInc>();
                // If no increment list can be built the method returns before writing anything to
                // the sheet.
                if (xGetCHIncList(xDef, gCur.WFID3, out xLstInc) == false)
                {
                    return;
                }

                // The usage quantities are computed from the increment list before it is sorted.
                // Sorting later changes only the column order, not which increments exist.
                List<ResQty> xLstQty = xLin_CH_CalcResQty(xDef, gCur.WFID3, xLstInc);
                int r = 0;
                WS.Rows[r][0].Value = ReportDefs.xGetNameFromID(xDef.xID.Substring(0, 6));
                xLstInc = xLstInc.OrderBy(p => p.xSeqNo).ToList();
                r++; r++; r++;

                // The download is keyed by the nine-character resource prefixes, with duplicates
                // removed. The result is narrowed to full IDs at xLstRTT1 below.
                List<string> xLstDistRes = mLstRes.Select(p => p.Substring(0, 9)).Distinct().ToList();
                List<ResTransfer> xLstRT_Raw = ResTransfers.DL_MW_MI_MR(DBConn, xLstDistRes, mLstWF9, mLstItem);
                List<ResTransfer> xLstRT = PTMFunctions.xReviseResQty(xLstRT_Raw, mLstRes);

                // Row layout per resource: r is advanced by two, so the first block's title is on
                // row 5 and its increment header on row 6. The consumption row is row 7, and each
                // phase follows on its own row. Each later block leaves one blank row before its
                // title.
                for (int j = 0; j < mLstRes.Count; j++)
                {
                    List<ResRate> xLstRate = ResRates.xGetRateForAllComp(mLstRes[j]);
                    //Write Title

                    r++;
                    r++;
                    // The colour is taken from the resource's first nine characters and used for
                    // the consumption row. Phase rows use their phase colour instead.
                    int xColorCode = Convert.ToInt32(LineProps.xGetByResID(mLstRes[j].Substring(0, 9)).xColor);
                    WS.Rows[r][1].Value = "Resource";
                    Resource xRes = Resources.xGetByID(mLstRes[j]);
                    WS.Rows[r][2].Value = xRes.xName + " ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";
                    r++;
                    WriteLstInc(WS, xLstInc, r, "Chainage");
                    r++;

                    List<ResTransfer> xLstRTT1 = xLstRT.FindAll(p => p.xResID == mLstRes[j]);
                    double xTotQty = 0;
                    WS.Rows[r][0].Value = "Resource Consumption";
                    for (int i = 0; i < xLstInc.Count; i++)
                    {
                        if (xDef.xLorQorAmt == "Q")
                        {
                            // From is inclusive and To is exclusive. A transfer whose xRD equals the
                            // xTo of one increment and the xFrom of the next is summed only into the next.
                            double xQty = xLstRTT1.FindAll(p => p.xRD >= xLstInc[i].xFrom && p.xRD < xLstInc[i].xTo).Select(p => p.xQuantity).Sum();
                            xTotQty = xTotQty + xQty;
                            WriteRepValue(WS, r, i, xQty, xColorCode);
                        }
                        else
                        {
                            // The amount branch keeps transfers with xRD below xTo, the same
                            // range as the quantity branch above, so both views count the same
                            // transfers.
                            List<ResTransfer> xLstRTTTT1 = xLstRTT1.FindAll(p => p.xRD >= xLstInc[i].xFrom && p.xRD < xLstInc[i].xTo);
                            double xAmt = 0;
                            for (int k = 0; k < xLstRTTTT1.Count; k++)
                            {
                                // The consumption row prices each transfer with the transfer's own
                                // xRate, while the phase rows below use the component rates from
                                // xLstRate.
                                xAmt = xAmt + xLstRTTTT1[k].xQuantity * xLstRTTTT1[k].xRate;
                            }
                            xTotQty = xTotQty + xAmt;
                            WriteRepValue(WS, r, i, xAmt, xColorCode);
                        }
                    }
                    //Each Phase Summary

                    for (int i = 0; i < mLstPhase.Count; i++)
                    {
                        // Each phase gets the next row, directly under the consumption row or the
                        // previous phase.
                        r++;
                        // Phase rows are coloured with the phase's own line colour, not the
                        // resource colour.
                        int xPhaseColor = LineProps.xGetByPhaseID(mLstPhase[i]).xColor;
                        WS.Rows[r][0].Value = Phases.xGetNameFromID(mLstPhase[i]);

                        double xQty = 0;
                        double xAmt = 0;

                        //Get Resource Usage
                        List<ResQty> xLstUsage = xLstQty.FindAll(p => p.xResID == mLstRes[j]);
                        // These are the component names found in this resource's usage entries,
                        // each priced once per increment.
                        List<string> xLstDistComp = xLstUsage.Select(p => p.xCompName).Distinct().ToList();
                        // For each Incrementals...
                        for (int n = 0; n < xLstInc.Count; n++)
                        {
                            double xQty1 = 0;
                            double xAmt1 = 0;
                            //For Each Comp
                            for (int a = 0; a < xLstDistComp.Count; a++)
                            {
                                //Get Rate First.
                                double xRate = 0;
                                // A component missing from the rate list is priced at 0. Its
                                // quantity still counts toward the quantity view.
                                ResRate? xRateObj = xLstRate.Find(p => p.xCompName == xLstDistComp[a]);
                                if (xRateObj != null)
                                {
                                    xRate = xRateObj.xRate;
                                }

                                //Qty Part
                                double xQty2 = xLstUsage.FindAll(p => p.xV1 == xLstInc[n].xFrom.ToString() && p.xCompName == xLstDistComp[a]).Select(p => p.xQuantity).Sum();
                                double xAmt2 = xQty2 * xRate;
                                xQty1 = xQty1 + xQty2;
                                xAmt1 = xAmt1 + xAmt2;
                            }
                            xQty = xQty + xQty1;
                            xAmt = xAmt + xAmt1;
                            // The cell shows this increment's value only (xQty1 or xAmt1), not the
                            // running xQty or xAmt.
                            if (xDef.xLorQorAmt == "Q")
                            {
                                WriteRepValue(WS, r, n, xQty1, xPhaseColor);
                            }
                            else
                            {
                                WriteRepValue(WS, r, n, xAmt1, xPhaseColor);
                            }

                        }
                    }
                }
            }
            catch
            {
            }
        }

        // Non-Linear Res Con
        public static bool xNonLin_ResConCompareCH(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            // Writes the structure-based chainage layout. Increments are identified by a kilometre
            // key rather than a From/To range, and transfers and usage entries match a column only
            // on that exact key. Returns false if the increment list cannot be built or any step
            // throws.
            try
            {
                PreProcRep(xDef);
                List<RepIncSTR> xLstInc = new List<RepIncSTR>();
                // Increments here are structure positions carrying xKMtr, not numeric ranges.
                if (xGetSTRCHIncList(gCur.WFID3, xDef, out xLstInc) == false)
                {
                    return false;
                }
                // The kilometre keys of the increments are turned into structure IDs for the
                // current three-level work front, which drive the usage calculation below.
                List<string> xLstStrings = Structures.GetLstIdByKMList(gCur.WFID3,
                                                   xLstInc.Select(p => p.xKMtr).ToList());

                // Like the linear layout, usage is computed before the increments are sorted by
                // xSeqNo.
                List<ResQty> xLstQty = xNonLin_CH_CalcResQty(xDef, gCur.WFID3, xLstStrings);
                int r = 0;
                WS.Rows[r][0].Value = ReportDefs.xGetNameFromID(xDef.xID.Substring(0, 6));
                xLstInc = xLstInc.OrderBy(p => p.xSeqNo).ToList();
                r++; r++; r++;

                List<string> xLstDistRes = mLstRes.Select(p => p.Substring(0, 9)).Distinct().ToList();
                List<ResTransfer> xLstRT_Raw =
                    ResTransfers.DL_MW_MI_MR(DBConn, xLstDistRes, mLstWF9, mLstItem);
                List<ResTransfer> xLstRT = PTMFunctions.xReviseResQty(xLstRT_Raw, mLstRes);

                for (int j = 0; j < mLstRes.Count; j++)
                {
                    List<ResRate> xLstRate = ResRates.xGetRateForAllComp(mLstRes[j]);
                    //Write Title

                    r++; r++;
                    int xColorCode = Convert.ToInt32(LineProps.xGetByResID(mLstRes[j].Substring(0, 9)).xColor);
                    WS.Rows[r][1].Value = "Resource";
                    Resource xRes = Resources.xGetByID(mLstRes[j]);
                    WS.Rows[r][2].Value = xRes.xName + " ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";
                    r++;
                    // The header is written with the structure-increment writer, because these
                    // increments are RepIncSTR rather than RepInc.
                    WriteLstIncSTR(WS, xLstInc, r, "Chainage");
                    r++;

                    List<ResTransfer> xLstRTT1 = xLstRT.FindAll(p => p.xResID == mLstRes[j]);
                    double xTotQty = 0;
                    WS.Rows[r][0].Value = "Resource Consumption";
                    for (int i = 0; i < xLstInc.Count; i++)
                    {
                        if (xDef.xLorQorAmt == "Q")
                        {
                            // A transfer lands in a column only if its xKmStr0 equals that
                            // increment's xKMtr exactly, so a transfer with no matching structure
                            // key appears in no column.
                            double xQty = xLstRTT1.FindAll(p =>
                            p.xKmStr0 == xLstInc[i].xKMtr).Select(p => p.xQuantity).Sum();
                            xTotQty = xTotQty + xQty;
                            WriteRepValue(WS, r, i, xQty, xColorCode);
                        }
                        else
                        {
                            List<ResTransfer> xLstRTTTT1 = xLstRTT1.FindAll(p =>
                            p.xKmStr0 == xLstInc[i].xKMtr);
                            double xAmt = 0;
                            for (int k = 0; k < xLstRTTTT1.Count; k++)
                            {
                                // As in the linear layout, amounts on the consumption row use each
                                // transfer's own rate.
                                xAmt = xAmt + xLstRTTTT1[k].xQuantity * xLstRTTTT1[k].xRate;
                            }
                            xTotQty = xTotQty + xAmt;
                            WriteRepValue(WS, r, i, xAmt, xColorCode);
                        }

                    }
                    //Write Each Phase
                    for (int i = 0; i < mLstPhase.Count; i++)
                    {
                        r++;
                        int xPhaseColor = LineProps.xGetByPhaseID(mLstPhase[i]).xColor;
                        WS.Rows[r][0].Value = Phases.xGetNameFromID(mLstPhase[i]);
                        double xQty = 0;
                        double xAmt = 0;

                        //Get Resource Usage
                        List<ResQty> xLstUsage = xLstQty.FindAll(p => p.xResID == mLstRes[j]);
                        // The component list depends only on the resource, so every phase row
                        // walks the same components.
                        List<string> xLstDistComp = xLstUsage.Select(p => p.xCompName).Distinct().ToList();
                        // For each Incrementals...
                        for (int n = 0; n < xLstInc.Count; n++)
                        {
                            // Usage entries are matched to this column where xV1 equals
                            // xKMtr.ToString() and the component name agrees.
                            double xQty1 = 0;
                            double xAmt1 = 0;
                            //For Each Comp
                            for (int a = 0; a < xLstDistComp.Count; a++)
                            {
                                //Get Rate First.
                                double xRate = 0;
                                // A missing rate leaves the amount at 0 for that component, while
                                // its quantity is still added.
                                ResRate? xRateObj = xLstRate.Find(p => p.xCompName == xLstDistComp[a]);
                                if (xRateObj != null)
                                {
                                    xRate = xRateObj.xRate;
                                }

                                //Qty Part
                                double xQty2 = xLstUsage.
                                                FindAll(p => p.xV1 == xLstInc[n].xKMtr.ToString() &&
                                                p.xCompName == xLstDistComp[a]).
                                                Select(p => p.xQuantity).
                                                Sum();
                                double xAmt2 = xQty2 * xRate;
                                xQty1 = xQty1 + xQty2;
                                xAmt1 = xAmt1 + xAmt2;
                            }
                            xQty = xQty + xQty1;
                            xAmt = xAmt + xAmt1;
                            if (xDef.xLorQorAmt == "Q")
                            {
                                WriteRepValue(WS, r, n, xQty1, xPhaseColor);
                            }
                            else
                            {
                                // Amounts here come from ResRates component prices, not from the
                                // transfer rates used on the consumption row.
                                WriteRepValue(WS, r, n, xAmt1, xPhaseColor);
                            }

                        }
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
        /// Writes the linear time layout. It has the same shape as the chainage version, but
        /// transfers are binned by date into increments from the gCur date span, and a special
        /// phase ID is labelled as the monthly plan. Returns false if any step throws.
        /// </summary>
        public static bool xLin_ResConCompareTime(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                PreProcRep(xDef);
                List<RepInc> xLstTimeInc = new List<RepInc>();
                // Increments run from gCur.DateFrom to gCur.DateTo in steps given by xDef.xInc.
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out xLstTimeInc);

                // Usage per time increment is calculated from the unsorted increments. Their xFrom
                // values become the match key for the phase rows.
                List<ResQty> xLstQty = xLin_Time_CalcResQty(xDef, xLstTimeInc);
                int r = 0;
                WS.Rows[r][0].Value = ReportDefs.xGetNameFromID(xDef.xID.Substring(0, 6));
                xLstTimeInc = xLstTimeInc.OrderBy(p => p.xSeqNo).ToList();
                r++; r++; r++;

                List<string> xLstDistRes = mLstRes.Select(p => p.Substring(0, 9)).Distinct().ToList();
                List<ResTransfer> xLstRT_Raw = ResTransfers.DL_MW_MI_MR(DBConn, xLstDistRes, mLstWF9, mLstItem);
                List<ResTransfer> xLstRT = PTMFunctions.xReviseResQty(xLstRT_Raw, mLstRes);

                for (int j = 0; j < mLstRes.Count; j++)
                {
                    List<ResRate> xLstRate = ResRates.xGetRateForAllComp(mLstRes[j]);
                    //Write Title
                    r++;
                    r++;
                    int xColorCode = Convert.ToInt32(LineProps.xGetByResID(mLstRes[j].Substring(0, 9)).xColor);
                    // The title goes in columns 1 and 2, while the increment header below starts
                    // from the header writer's own layout.
                    WS.Rows[r][1].Value = "Resource";
                    Resource xRes = Resources.xGetByID(mLstRes[j]);
                    WS.Rows[r][2].Value = xRes.xName + " ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";
                    r++;
                    // The same header writer and label are used as in the chainage layout, with
                    // time increments passed in.
                    WriteLstInc(WS, xLstTimeInc, r, "Chainage");
                    r++;

                    List<ResTransfer> xLstRTT1 = xLstRT.FindAll(p => p.xResID == mLstRes[j]);
                    double xTotQty = 0;
                    WS.Rows[r][0].Value = "Resource Consumption";
                    for (int i = 0; i < xLstTimeInc.Count; i++)
                    {
                        if (xDef.xLorQorAmt == "Q")
                        {
                            // Transfer dates are compared numerically against the increment
                            // bounds, From inclusive and To exclusive, so a transfer dated exactly
                            // on a boundary counts only in the later increment.
                            double xQty = xLstRTT1.FindAll(p => Convert.ToDouble(p.xDate) >= xLstTimeInc[i].xFrom && Convert.ToDouble(p.xDate) < xLstTimeInc[i].xTo).Select(p => p.xQuantity).Sum();
                            xTotQty = xTotQty + xQty;
                            WriteRepValue(WS, r, i, xQty, xColorCode);
                        }
                        else
                        {
                            List<ResTransfer> xLstRTTTT1 = xLstRTT1.FindAll(p => Convert.ToDouble(p.xDate) >= xLstTimeInc[i].xFrom && Convert.ToDouble(p.xDate) < xLstTimeInc[i].xTo);
                            double xAmt = 0;
                            for (int k = 0; k < xLstRTTTT1.Count; k++)
                            {
                                // Each matched transfer is priced with its own rate. Transfers
                                // outside every increment are never counted.
                                xAmt = xAmt + xLstRTTTT1[k].xQuantity * xLstRTTTT1[k].xRate;
                            }
                            xTotQty = xTotQty + xAmt;
                            WriteRepValue(WS, r, i, xAmt, xColorCode);
                        }
                    }
                    //Each Phase
                    for (int i = 0; i < mLstPhase.Count; i++)
                    {
                        string xPhaseID = mLstPhase[i];
                        string xPhase = Phases.xGetNameFromID(xPhaseID);
                        // Phase ID "999999" is relabelled "Monthly Plan" only when xMonthlyPlan is
                        // exactly six characters. Otherwise the phase lookup name is kept.
                        if (xDef.xMonthlyPlan.Length == 6 && xPhaseID == "999999")
                        {
                            xPhase = "Monthly Plan";
                        }
                        r++;
                        // The colour is still looked up by the raw phase ID, including for the
                        // relabelled monthly plan row.
                        int xPhaseColor = LineProps.xGetByPhaseID(xPhaseID).xColor;
                        WS.Rows[r][0].Value = xPhase;

                        double xQty = 0;
                        double xAmt = 0;

                        //Get Resource Usage
                        List<ResQty> xLstUsage = xLstQty.FindAll(p => p.xResID == mLstRes[j]);
                        List<string> xLstDistComp = xLstUsage.Select(p => p.xCompName).Distinct().ToList();
                        // For each Incrementals...
                        for (int n = 0; n < xLstTimeInc.Count; n++)
                        {
                            double xQty1 = 0;
                            double xAmt1 = 0;
                            //For Each Comp
                            for (int a = 0; a < xLstDistComp.Count; a++)
                            {
                                //Get Rate First.
                                double xRate = 0;
                                // A component with no rate contributes quantity but no amount.
                                ResRate? xRateObj = xLstRate.Find(p => p.xCompName == xLstDistComp[a]);
                                if (xRateObj != null)
                                {
                                    xRate = xRateObj.xRate;
                                }

                                //Qty Part
                                double xQty2 = xLstUsage.
                                                FindAll(p => p.xV1 == xLstTimeInc[n].xFrom.ToString() &&
                                                p.xCompName == xLstDistComp[a]).
                                                Select(p => p.xQuantity).
                                                Sum();
                                // Example: 12 units of a component at rate 3 add 36 to this
                                // increment's amount and 12 to its quantity.
                                double xAmt2 = xQty2 * xRate;
                                xQty1 = xQty1 + xQty2;
                                xAmt1 = xAmt1 + xAmt2;
                            }
                            xQty = xQty + xQty1;
                            xAmt = xAmt + xAmt1;
                            if (xDef.xLorQorAmt == "Q")
                            {
                                WriteRepValue(WS, r, n, xQty1, xPhaseColor);
                            }
                            else
                            {
                                WriteRepValue(WS, r, n, xAmt1, xPhaseColor);
                            }

                        }
                    }
                }

                // Returns true once every resource block is written. Rows already written stay on
                // the sheet if an exception is caught below.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

}
