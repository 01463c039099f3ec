/*
 * Builds detailed resource-quantity sheets on a spreadsheet worksheet, grouped by 3-character
 * work-front group. xGenRepResQtyDtl resets the sheet, prepares the report, and then runs one of
 * four generators depending on whether the report is by chainage or by time and linear or
 * structural. Each generator walks the groups in master-list order and skips any group with no
 * 9-character work front in mLstWF9. For each matching resource it writes a heading, a header row
 * of increments and one row per work front and item, and then a total row. A single running row
 * index rw is shared within a run. gCur.WFID3 is set to the group currently being written.
 */
using DaldaDex;
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Time-based structural report split by component rather than by item. Within each group,
        /// each component of each resource gets its own block. That block has one row for each
        /// 9-character work front that has quantities, and a total row is added only when the group
        /// has more than one 9-character ID. Any exception aborts and returns false, leaving
        /// whatever rows were already written.
        /// </summary>
        private static bool Res_Time_NonLin_SiPh_SepWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                // rw starts at -1 so that the first increment puts output on row 0. The two
                // increments per matched group leave one blank row before each group heading.
                int rw = -1;
                double AUMF = 1;
                List<RepInc> xLstTimeInc = new List<RepInc>();
                // The time increments depend only on the report dates and xDef.xInc, so they are
                // built once and reused for every group.
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out xLstTimeInc);
                // The first three characters of each 9-character work-front ID give its group.
                // Distinct reduces this to the set of groups that actually occur, which decides
                // which master groups get a section.
                List<string> lstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> lstWF = WorkFronts.xGetList3();
                for (int wf = 0; wf < lstWF.Count; wf++)
                {
                    string WFID3 = lstWF[wf].xID;
                    // Groups are written in the order of WorkFronts.xGetList3, not in the order
                    // they appear in mLstWF9.
                    if (lstWF3.Contains(lstWF[wf].xID))
                    {
                        gCur.WFID3 = lstWF[wf].xID;
                        // In this method the blank-row advance happens only for matched groups, so
                        // unmatched groups leave no gap.
                        rw++;
                        rw++;
                        WriteAlnName(WS, rw, lstWF[wf].xName);
                        List<string> lstLWd9WF = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                        // If no quantities come back, the group keeps its heading but has no
                        // resource blocks under it.
                        List<ResQty> lstResQty = xNonLin_Time_CalcResQty(xDef, xLstTimeInc);
                        if (lstResQty.Count != 0)
                        {
                            for (int rs = 0; rs < mLstRes.Count; rs++)
                            {
                                string xResId9 = mLstRes[rs];
                                AUMF = 1;
                                // A 12-character resource ID carries its own unit conversion
                                // factor. The factor is read using the full ID, and only the first
                                // 9 characters are then used to match quantities. A 9-character ID
                                // uses a factor of 1.
                                if (xResId9.Length == 12)
                                {
                                    AUMF = Resources.xGetByID(xResId9).xAUMF;
                                    xResId9 = xResId9.Substring(0, 9);
                                }
                                // Quantities are matched on the 9-character ID, so a 12-character
                                // entry and its 9-character prefix select the same rows and differ
                                // only in the factor.
                                List<ResQty> xLstMResQ = lstResQty.FindAll(p => p.xResID == xResId9);
                                if (xLstMResQ.Count > 0)
                                {
                                    // Each distinct component name among this resource's
                                    // quantities becomes a separate block with its own heading and
                                    // total.
                                    List<string> xLstDistComp = xLstMResQ.Select(p => p.xCompName).Distinct().ToList();
                                    for (int c = 0; c < xLstDistComp.Count; c++)
                                    {
                                        string xComp = xLstDistComp[c];
                                        List<ResQty> lstResQtyComp = xLstMResQ.FindAll(p => p.xCompName == xComp);
                                        ResRates.xGetResRate(xResId9, xComp, "U");
                                        rw++;
                                        // The colour comes from the line properties of the
                                        // 9-character resource ID. It is passed to every value
                                        // cell written for this component, including its total
                                        // row.
                                        int xColor = Convert.ToInt32(LineProps.xGetByResID(xResId9).xColor);
                                        // The increments are ordered by xSeqNo so that the column
                                        // order matches the header that WriteLstInc writes just
                                        // below.
                                        xLstTimeInc = xLstTimeInc.OrderBy(p => p.xSeqNo).ToList();
                                        // The name lookup uses the untrimmed ID from mLstRes. A
                                        // 12-character entry is therefore looked up by its full ID
                                        // here, while the matching above used its prefix.
                                        Resource xResource = Resources.xGetByID(mLstRes[rs]);
                                        WriteItem(WS, rw, xResource.xName + " ( " + xComp + " ) " + Units.xGetByID(xResource.xUnitID).xName);
                                        rw++;
                                        // The header row holds the increments. Column 0 is the row
                                        // label, column 1 is the row total, and increment i is at
                                        // column i + 2, which is the column the total row later
                                        // reads.
                                        WriteLstInc(WS, xLstTimeInc, rw, "Time");
                                        WS.Rows[rw][1].Value = "Total";
                                        // rwStart marks the header row. The column totals read
                                        // from this row down to the last data row.
                                        int rwStart = rw;
                                        // Rows follow mLstWF9 order and cover every 9-character
                                        // work front, not only those in the current group. Only
                                        // IDs that have quantities for this component produce a
                                        // row.
                                        for (int d = 0; d < mLstWF9.Count; d++)
                                        {
                                            List<ResQty> lstResQtyWF9 = lstResQtyComp.FindAll(p => p.xWFID9 == mLstWF9[d]);
                                            if (lstResQtyWF9.Count > 0)
                                            {
                                                rw++;
                                                WS.Rows[rw][0].Value = WorkFronts.xGetNameFromID(mLstWF9[d]);
                                                double xT = 0;
                                                for (int i = 0; i < xLstTimeInc.Count; i++)
                                                {
                                                    // A quantity lands in column i when its xV1 text
                                                    // equals the text form of the increment's xFrom. The
                                                    // matching quantities are summed and then scaled by
                                                    // the factor, so quantities 2.5 and 4 with factor
                                                    // 1.5 give 9.75.
                                                    double xR = lstResQtyWF9.FindAll(p => p.xV1 == xLstTimeInc[i].xFrom.ToString()).Select(p => p.xQuantity).Sum() * AUMF;
                                                    xT = xT + xR;
                                                    WriteRepValue(WS, rw, i, xR, xColor);
                                                }
                                                // The row total adds the unrounded cell values and
                                                // rounds only at the end. For example, 3.333 + 3.333
                                                // is written as 6.67.
                                                WS.Rows[rw][1].Value = Math.Round(xT, 2);
                                            }
                                        }
                                        rw++;
                                        // With a single 9-character work front in the group, the
                                        // one data row already is the total, so no total row is
                                        // written. rw has already moved past the data, so the next
                                        // component's heading goes on the following row either
                                        // way.
                                        if (lstLWd9WF.Count > 1)
                                        {
                                            WS.Rows[rw][0].Value = "Total";
                                            for (int i = 0; i < xLstTimeInc.Count; i++)
                                            {
                                                // For each increment, xGetColTotal is given column i
                                                // + 2 and the rows from rwStart to rw - 1, which are
                                                // the header row and the data rows of this block.
                                                double xR = xGetColTotal(WS.Columns[i + 2], rwStart, rw - 1);
                                                WriteRepValue(WS, rw, i, xR, xColor);
                                            }
                                            rw++;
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
        /// <summary>
        /// Entry point for the detail report. Any value of xRptDef.xChOrTime other than exactly
        /// "Ch" goes to the time branch. xStructure picks the structural (non-linear) generator
        /// over the linear one. An exception skips the column-width step and returns false.
        /// </summary>
        public static bool xGenRepResQtyDtl(ReportDef xRptDef, Worksheet WS)
        {
            try
            {
                // The sheet is reset and the report is pre-processed before generation, so every
                // generator starts writing at row 0 of a cleared sheet.
                ResetWS(WS);
                PreProcRep(xRptDef);
                bool bOk = false;
                if (xRptDef.xChOrTime == "Ch")
                {
                    if (xRptDef.xStructure) { bOk = xNonLin_ResQtyDetailsCH(xRptDef, WS); }
                    else bOk = xLin_ResQtyDetailsCH(xRptDef, WS);
                }
                else
                {
                    if (xRptDef.xStructure) bOk = xNonLin_ResQtyDetailsTime(xRptDef, WS);
                    else bOk = xLin_ResQtyDetailsTime(xRptDef, WS);
                }
                // Column widths are set even when the chosen generator returned false without
                // throwing, which leaves a partial sheet formatted.
                xSetColWidth(WS, 700, 300);
                return bOk;
            }
            catch { return false; }
        }
        /// <summary>
        /// Linear chainage report. Each resource block has one row for each 9-character work front
        /// and item pair that has quantities, followed by a total row. Failure to build the
        /// chainage increments for a group stops the whole report with false.
        /// </summary>
        public static bool xLin_ResQtyDetailsCH(ReportDef xDef, Worksheet WS)
        {
            try
            {
                List<string> WF3Used = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> xWF3Lst = WorkFronts.xGetList3();
                int rw = -1;
                for (int wf = 0; wf < xWF3Lst.Count; wf++)
                {
                    // Here rw advances twice for every master group before the match test, so
                    // skipped groups still leave two blank rows.
                    rw++;
                    rw++;
                    string WFID3 = xWF3Lst[wf].xID;
                    if (WF3Used.Contains(xWF3Lst[wf].xID))
                    {
                        gCur.WFID3 = xWF3Lst[wf].xID;
                        List<string> lstWF9ByWF3 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                        WriteAlnName(WS, rw, xWF3Lst[wf].xName);
                        List<RepInc> lstInc = new List<RepInc>();
                        // Chainage increments are built per group from gCur.WFID3, so the column
                        // headers can differ from one group to the next.
                        if (!xGetCHIncList(xDef, gCur.WFID3, out lstInc)) return false;
                        List<ResQty> xResQty = xLin_CH_CalcResQty(xDef, gCur.WFID3, lstInc);
                        if (xResQty.Count != 0)
                        {
                            // The factor is reset to 1 for each resource.
                            double xAumf = 1;
                            // The increments are sorted once per group. Both the header written by
                            // WriteLstInc and the column index ch follow this order.
                            lstInc = lstInc.OrderBy(p => p.xSeqNo).ToList();
                            for (int res = 0; res < mLstRes.Count; res++)
                            {
                                string xResId9 = mLstRes[res];
                                xAumf = 1;
                                if (xResId9.Length == 12) { xAumf = Resources.xGetByID(xResId9).xAUMF; xResId9 = xResId9.Substring(0, 9); }
                                // The resource is looked up by its 9-character ID. If the lookup
                                // returns null, the resource is skipped entirely, even if
                                // quantities exist for it.
                                Resource xResource = Resources.xGetByID(xResId9);
                                if (xResource != null)
                                {
                                    List<ResQty> xResQtyR = xResQty.FindAll(p => p.xResID == xResId9);
                                    if (xResQtyR.Count > 0)
                                    {
                                        ResRates.xGetRateForAllComp(xResId9);
                                        rw++;
                                        Row r = WS.Rows[rw];
                                        WriteItem(WS, rw, "Resource : " + xResource.xName + " " + Units.xGetByID(xResource.xUnitID).xName);
                                        rw++;
                                        WriteLstInc(WS, lstInc, rw, "Chainage");
                                        WS.Rows[rw][1].Value = "Total";
                                        // The total row that follows reads columns from this
                                        // header row down to the last data row.
                                        int rwStart = rw;
                                        for (int i = 0; i < mLstWF9.Count; i++)
                                        {
                                            List<ResQty> xResQtyWF = xResQtyR.FindAll(p => p.xWFID9 == mLstWF9[i]);
                                            if (xResQtyWF.Count > 0)
                                            {
                                                // Items are tried in mLstItem order, and a row is
                                                // added only for items with quantities under this
                                                // work front. The row label joins the work-front
                                                // name and the item name looked up through
                                                // Resources.
                                                for (int j = 0; j < mLstItem.Count; j++)
                                                {
                                                    List<ResQty> xResQtyP = xResQtyWF.FindAll(p => p.xItemID == mLstItem[j]);
                                                    if (xResQtyP.Count > 0)
                                                    {
                                                        rw++;
                                                        WS.Rows[rw][0].Value = WorkFronts.xGetNameFromID(mLstWF9[i]) + " : " + Resources.xGetNameFromID(mLstItem[j]);
                                                        double xT = 0;
                                                        for (int ch = 0; ch < lstInc.Count; ch++)
                                                        {
                                                            // The distinct component names are found per
                                                            // chainage increment. Their quantities are then
                                                            // summed separately and added together, so the cell
                                                            // shows all components combined for that increment.
                                                            List<string> xLstDistComp = xResQtyP.FindAll(p => p.xV1 == lstInc[ch].xFrom.ToString()).Select(p => (p.xCompName)).Distinct().ToList();
                                                            double xT1 = 0;
                                                            for (int n = 0; n < xLstDistComp.Count; n++)
                                                            {
                                                                // xV1 is matched against the text of the increment's
                                                                // xFrom. The component sum is scaled by the factor,
                                                                // so 10 with factor 0.5 adds 5 to the cell.
                                                                double xR = xResQtyP.FindAll(p => p.xV1 == lstInc[ch].xFrom.ToString() && p.xCompName == xLstDistComp[n]).Select(p => p.xQuantity).Sum() * xAumf;
                                                                xT1 += xR;
                                                            }
                                                            xT += xT1;
                                                            // Colour 0 is passed for every value in the linear
                                                            // reports, whereas the structural reports pass the
                                                            // resource's line colour.
                                                            WriteRepValue(WS, rw, ch, xT1, 0);
                                                        }
                                                        WS.Rows[rw][1].Value = Math.Round(xT, 2);
                                                    }
                                                }
                                            }
                                        }
                                        // The total row is always written here, even when only one
                                        // data row exists. rw is not advanced after it, because
                                        // the next resource's heading increment moves past it.
                                        rw++;
                                        WS.Rows[rw][0].Value = "Total";
                                        for (int i = 0; i < lstInc.Count; i++)
                                        {
                                            double xR = xGetColTotal(WS.Columns[i + 2], rwStart, rw - 1);
                                            WriteRepValue(WS, rw, i, xR, 0);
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
        /// <summary>
        /// Structural chainage report. Data is loaded for the first phase in mLstPhase. The
        /// increments are structures located by kilometre values, and quantities are calculated for
        /// the structure IDs found at those positions. The group heading is written only when
        /// quantities exist, unlike the linear chainage report.
        /// </summary>
        public static bool xNonLin_ResQtyDetailsCH(ReportDef xDef, Worksheet WS)
        {
            try
            {
                List<string> WF3Used = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> xWF3Lst = WorkFronts.xGetList3();
                int rw = -1;
                for (int wf = 0; wf < xWF3Lst.Count; wf++)
                {
                    rw++;
                    rw++;
                    string WFID3 = xWF3Lst[wf].xID;
                    if (WF3Used.Contains(xWF3Lst[wf].xID))
                    {
                        gCur.WFID3 = xWF3Lst[wf].xID;
                        List<string> lstWF9ByWF3 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                        // Only the first entry of mLstPhase is used. An empty list throws, which
                        // is caught and turns the whole report into false.
                        string xPhID = mLstPhase[0];
                        xDownLoad(xPhID, gCur.RDFrom, gCur.RDTo, gCur.DateFrom, gCur.DateTo);
                        List<RepIncSTR> lstInc = new List<RepIncSTR>();
                        // If the structure increments cannot be built, the method returns false at
                        // once, leaving earlier groups on the sheet.
                        if (!xGetSTRCHIncList(gCur.WFID3, xDef, out lstInc)) return false;
                        lstInc = lstInc.OrderBy(p => p.xSeqNo).ToList();
                        // The structure IDs are resolved from the kilometre values of the sorted
                        // increments. These IDs, not the increments themselves, are passed to the
                        // quantity calculation.
                        List<string> xLstStrMemList = Structures.GetLstIdByKMList(gCur.WFID3, lstInc.Select(p => p.xKMtr).ToList());
                        List<ResQty> xResQty = xNonLin_CH_CalcResQty(xDef, gCur.WFID3, xLstStrMemList);
                        if (xResQty.Count != 0)
                        {
                            WriteAlnName(WS, rw, xWF3Lst[wf].xName);
                            double xAumf = 1;
                            for (int res = 0; res < mLstRes.Count; res++)
                            {
                                string xResId9 = mLstRes[res];
                                xAumf = 1;
                                if (xResId9.Length == 12) { xAumf = Resources.xGetByID(xResId9).xAUMF; xResId9 = xResId9.Substring(0, 9); }
                           
                                Resource xResource = Resources.xGetByID(xResId9);
                                if (xResource != null)
                                {
                                    List<ResQty> xResQtyR = xResQty.FindAll(p => p.xResID == xResId9);
                                    if (xResQtyR.Count > 0)
                                    {
                                        ResRates.xGetRateForAllComp(xResId9);
                                        rw++;
                                        int xColor = Convert.ToInt32(LineProps.xGetByResID(xResId9).xColor);
                                        WriteItem(WS, rw, "Resource : " + xResource.xName + " " + Units.xGetByID(xResource.xUnitID).xName);
                                        rw++;
                                        // The header uses the structure-increment writer because
                                        // these increments are RepIncSTR values keyed by xKMtr
                                        // rather than xFrom.
                                        WriteLstIncSTR(WS, lstInc, rw, "Structures");
                                        WS.Rows[rw][1].Value = "Total";
                                        int rwStart = rw;
                                        for (int i = 0; i < mLstWF9.Count; i++)
                                        {
                                            List<ResQty> xResQtyWF = xResQtyR.FindAll(p => p.xWFID9 == mLstWF9[i]);
                                            if (xResQtyWF.Count > 0)
                                            {
                                                for (int j = 0; j < mLstItem.Count; j++)
                                                {
                                                    List<ResQty> xResQtyP = xResQtyWF.FindAll(p => p.xItemID == mLstItem[j]);
                                                    if (xResQtyP.Count > 0)
                                                    {
                                                        rw++;
                                                        WS.Rows[rw][0].Value = WorkFronts.xGetNameFromID(mLstWF9[i]) + " : " + Resources.xGetNameFromID(mLstItem[j]);
                                                        double xT = 0;
                                                        for (int ch = 0; ch < lstInc.Count; ch++)
                                                        {
                                                            // In this report, columns are keyed by comparing xV1
                                                            // directly with the increment's xKMtr text, with no
                                                            // conversion.
                                                            List<string> xLstDistComp = xResQtyP.FindAll(p => p.xV1 == lstInc[ch].xKMtr).Select(p => (p.xCompName)).Distinct().ToList();
                                                            double xT1 = 0;
                                                            for (int n = 0; n < xLstDistComp.Count; n++)
                                                            {
                                                                double xR = xResQtyP.FindAll(p => p.xV1 == lstInc[ch].xKMtr && p.xCompName == xLstDistComp[n]).Select(p => p.xQuantity).Sum() * xAumf;
                                                                xT1 += xR;
                                                            }
                                                            // Here the cell is written before the running row
                                                            // total is updated. The order does not change the
                                                            // values, since xT1 is already complete.
                                                            WriteRepValue(WS, rw, ch, xT1, xColor);
                                                            xT += xT1;
                                                        }
                                                        WS.Rows[rw][1].Value = Math.Round(xT, 2);
                                                    }
                                                }
                                            }
                                        }
                                        rw++;
                                        WS.Rows[rw][0].Value = "Total";
                                        for (int i = 0; i < lstInc.Count; i++)
                                        {
                                            double xR = xGetColTotal(WS.Columns[i + 2], rwStart, rw - 1);
                                             // Column totals are written straight into column i +
                                             // 2, rounded to two places, without going through
                                             // WriteRepValue or the line colour used on the data
                                             // rows.
                                             WS.Rows[rw][i + 2].Value = Math.Round(xR, 2);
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
        /// <summary>
        /// Linear time report. It has the same block layout as the linear chainage report, but its
        /// columns are the date increments from the report range. Only the 9-character work fronts
        /// of the current group are listed in each block.
        /// </summary>
        public static bool xLin_ResQtyDetailsTime(ReportDef xDef, Worksheet WS)
        {
            try
            {
                int rw = -1;
                List<string> WF3Used = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> xWF3Lst = WorkFronts.xGetList3();
                for (int wf = 0; wf < xWF3Lst.Count; wf++)
                {
                    rw++;
                    rw++;
                    string WFID3 = xWF3Lst[wf].xID;
                    if (WF3Used.Contains(xWF3Lst[wf].xID))
                    {
                        gCur.WFID3 = xWF3Lst[wf].xID;
                        WriteAlnName(WS, rw, xWF3Lst[wf].xName);
                        List<string> xLstWF9Pr = mLstWF9.FindAll(p=>p.Substring(0, 3) == WFID3);
                        double xAumf = 1;
                        List<RepInc> lstTimeInc = new List<RepInc>();
                        // The date increments are rebuilt for every matched group from the same
                        // dates and xDef.xInc.
                        CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out lstTimeInc);
                        List<ResQty> xResQty = xLin_Time_CalcResQty(xDef, lstTimeInc);
                        if (xResQty.Count != 0)
                        {
                            for (int res = 0; res < mLstRes.Count; res++)
                            {
                                string xResId9 = mLstRes[res];
                                xAumf = 1;
                                if (xResId9.Length == 12)
                                {
                                    xAumf = Resources.xGetByID(xResId9).xAUMF;
                                    xResId9 = xResId9.Substring(0, 9);
                                }
                                Resource xResource = Resources.xGetByID(xResId9);
                                if (xResource != null)
                                {
                                    List<ResQty> xResQtyR = xResQty.FindAll(p => p.xResID == xResId9);
                                    if (xResQtyR.Count > 0)
                                    {
                                        ResRates.xGetRateForAllComp(xResId9);
                                        rw++;
                                        // The increments are re-sorted per resource before the
                                        // header is written, so the header order and the ch index
                                        // stay aligned.
                                        lstTimeInc = lstTimeInc.OrderBy(p => p.xSeqNo).ToList();
                                        WriteItem(WS, rw, "Resource : " + xResource.xName + " " + Units.xGetByID(xResource.xUnitID).xName);
                                        rw++;
                                        WriteLstInc(WS, lstTimeInc, rw, "Time");
                                        WS.Rows[rw][1].Value = "Total";
                                        int rwStart = rw;
                                        // Unlike the chainage reports, rows come only from
                                        // xLstWF9Pr, the 9-character IDs whose first three
                                        // characters equal the current group.
                                        for (int w1 = 0; w1 < xLstWF9Pr.Count; w1++)
                                        {
                                            List<ResQty> xResQtyWF = xResQtyR.FindAll(p => p.xWFID9 == xLstWF9Pr[w1]);
                                            if (xResQtyWF.Count > 0)
                                            {
                                                for (int i = 0; i < mLstItem.Count; i++)
                                                {
                                                    List<ResQty> xResQtyP = xResQtyWF.FindAll(p => p.xItemID == mLstItem[i]);
                                                    if (xResQtyP.Count > 0)
                                                    {
                                                        rw++;
                                                        // The label separator here is ":" with no spaces,
                                                        // unlike the " : " used in the chainage reports.
                                                        WS.Rows[rw][0].Value = WorkFronts.xGetNameFromID(xLstWF9Pr[w1]) + ":" + Resources.xGetNameFromID(mLstItem[i]);
                                                        double xT = 0;
                                                        for (int ch = 0; ch < lstTimeInc.Count; ch++)
                                                        {
                                                            // Time columns are matched by comparing xV1 with the
                                                            // text form of each increment's xFrom. A quantity
                                                            // whose xV1 is formatted differently falls into no
                                                            // column and is left out of the row total.
                                                            List<string> xLstDistComp = xResQtyP.FindAll(p => p.xV1 == lstTimeInc[ch].xFrom.ToString()).Select(p => p.xCompName).Distinct().ToList();
                                                            double xT1 = 0;
                                                            for (int n = 0; n < xLstDistComp.Count; n++)
                                                            {
                                                                double xR = xResQtyP.FindAll(p => p.xV1 == lstTimeInc[ch].xFrom.ToString() && p.xCompName == xLstDistComp[n]).Select(p => p.xQuantity).Sum() * xAumf;
                                                                xT1 += xR;
                                                            }
                                                            xT += xT1;
                                                            WriteRepValue(WS, rw, ch, xT1, 0);
                                                        }
                                                        WS.Rows[rw][1].Value = Math.Round(xT, 2);
                                                    }
                                                }
                                            }
                                        }
                                        // The total row covers the header row through the last
                                        // data row of this resource block.
                                        rw++;
                                        WS.Rows[rw][0].Value = "Total";
                                        for (int i = 0; i < lstTimeInc.Count; i++)
                                        {
                                            double xR = xGetColTotal(WS.Columns[i + 2], rwStart, rw - 1);
                                            WriteRepValue(WS, rw, i, xR, 0);
                                        }
                                        // rw steps past the total row, so the next resource's
                                        // heading starts one row further down, leaving a blank row
                                        // between blocks.
                                        rw++;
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
    }
}
