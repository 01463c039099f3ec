/*
 * Fills a spreadsheet worksheet with resource-quantity reports for the work fronts selected in
 * mLstWF9, laid out either by chainage or by date increment. Each method groups the nine-character
 * work-front IDs by their first three characters and walks the top-level work fronts from
 * WorkFronts.xGetList3 in that list's order. For each group it sets gCur.WFID3 before asking a
 * calculation helper for quantities. The quantities are split by resource and by component, scaled
 * by a unit factor when the resource ID has twelve characters, and written as rows with one column
 * per increment plus a rounded total. A single Row cursor starts at -1 and is advanced before each
 * write, so sections stack down the sheet; any exception returns false and leaves what was already
 * written.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Writes one block per resource and component, with a row for each sub work front that has
        /// quantities, one column per chainage, and a sum row when at least two sub-front rows were
        /// written. Returns false if a chainage list cannot be built or anything throws.
        /// </summary>
        private static bool Res_CH_NonLin_SiPh_SepWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                // Two selected IDs that share their first three characters produce one group, so
                // that top-level work front is reported once.
                var _LstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                var _LstWF = WorkFronts.xGetList3();
                var Row = -1;
                for (int i = 0; i < _LstWF.Count; i++)
                {
                    var WFID3 = _LstWF[i].xID;
                    if (_LstWF3.Contains(_LstWF[i].xID))
                    {
                        gCur.WFID3 = _LstWF[i].xID;
                        // The sub work fronts belonging to this group; their order sets the order
                        // of the sub-front rows below.
                        var _LstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                        var _LstCH = new List<RepIncSTR>();
                        // A failed chainage lookup ends the whole report with false rather than
                        // skipping only this group.
                        if (!xGetSTRCHIncList(gCur.WFID3, xDef, out _LstCH))
                            return false;
                        double _AUMF = 1;
                        // Sorting by xSeqNo fixes the chainage column order, and this one list
                        // drives both the label row and the value loops, so labels and values line
                        // up.
                        _LstCH = _LstCH.OrderBy(p => p.xSeqNo).ToList();
                        // The chainage KM values are mapped to IDs for this group and handed to
                        // the quantity calculation.
                        var _Lst2KM = Structures.GetLstIdByKMList(gCur.WFID3, _LstCH.Select(p => p.xKMtr).ToList());
                        var _LstResQty = xNonLin_CH_CalcResQty(xDef, gCur.WFID3, _Lst2KM);
                        // A group with no quantities writes nothing, not even its name.
                        if (_LstResQty.Count != 0)
                        {
                            // The two steps leave a blank row before each group name; with Row
                            // starting at -1, the first name lands on row 1.
                            Row++;
                            Row++;
                            WriteAlnName(WS, Row, _LstWF[i].xName);
                            Resources.xGetListFromList(mLstRes);
                            for (int j = 0; j < mLstRes.Count; j++)
                            {
                                var xResId9 = mLstRes[j];
                                var _Color = Convert.ToInt32(LineProps.xGetByResID(xResId9).xColor);
                                _AUMF = 1;
                                // A twelve-character ID carries its own factor and is cut to nine
                                // characters to match quantity rows; with a factor of 1000, a
                                // quantity of 2.5 is written as 2500.
                                if (xResId9.Length == 12)
                                {
                                    _AUMF = Resources.xGetByID(xResId9).xAUMF; xResId9 = xResId9.Substring(0, 9);
                                }
                                var _LstQty = _LstResQty.FindAll(p => p.xResID == xResId9);
                                if (_LstQty.Count > 0)
                                {
                                    var _LstComp = _LstQty.Select(p => p.xCompName).Distinct().ToList();
                                    for (int c = 0; c < _LstComp.Count; c++)
                                    {
                                        var xComp = _LstComp[c];
                                        ResRates.xGetResRate(xResId9, xComp, "U");
                                        var _LstQty3 = _LstQty.FindAll(p => p.xCompName == xComp);
                                        // _Cnt9 counts the sub-front rows written for this
                                        // component, and _RowTot keeps the label row where the
                                        // column totals start.
                                        int _Cnt9 = 0; int _RowTot = 0;
                                        for (int i3 = 0; i3 < _LstWF9.Count; i3++)
                                        {
                                            var _LstQty9 = _LstQty3.FindAll(p => p.xWFID9 == _LstWF9[i3]);
                                            if (_LstQty9.Count > 0)
                                            {
                                                // The heading is written only when the first sub
                                                // front with data is met, so a component whose
                                                // quantities match none of this group's sub fronts
                                                // gets no heading.
                                                if (_Cnt9 == 0)
                                                {
                                                    Row++; var Row4 = WS.Rows[Row];
                                                    // The name and unit are looked up with the untrimmed
                                                    // mLstRes entry, not the nine-character xResId9.
                                                    var _Res = Resources.xGetByID(mLstRes[j]);
                                                    WriteItem(WS, Row, _Res.xName + " ( " + xComp + " ) " + Units.xGetByID(_Res.xUnitID).xName);
                                                    Row++;
                                                    var LblRow = WS.Rows[Row]; WriteLstIncSTR(WS, _LstCH, Row, "Chainage");
                                                    // Column 0 holds the row label and column 1 the row
                                                    // total; chainage i sits in column i + 2, which is
                                                    // where the sum row reads it back.
                                                    LblRow[1].Value = "Total";
                                                    _RowTot = Row;
                                                }
                                                _Cnt9++;
                                                Row++; WS.Rows[Row][0].Value = WorkFronts.xGetNameFromID(_LstWF9[i3]);
                                                double ResTotQty = 0;
                                                for (int i4 = 0; i4 < _LstCH.Count; i4++)
                                                {
                                                    double rowQty = 0;
                                                    // The match is textual: xV1 must equal the text of
                                                    // xKMtr.ToString() exactly. The matching quantities
                                                    // are summed and then scaled by the factor.
                                                    var _Qty = _LstQty9.FindAll(p => p.xV1 == _LstCH[i4].xKMtr.ToString()).Select(p => p.xQuantity).Sum() * _AUMF;
                                                    rowQty = rowQty + _Qty;
                                                    ResTotQty += rowQty;
                                                    WriteRepValue(WS, Row, i4, rowQty, _Color);
                                                }
                                                // The total adds the unrounded cell values and is
                                                // rounded to two decimals only when written.
                                                WS.Rows[Row][1].Value = Math.Round(ResTotQty, 2);
                                            }
                                        }
                                        // A lone sub-front row already is the total, so the sum
                                        // row is added only for two or more.
                                        if (_Cnt9 > 1)
                                        {
                                            Row++; WS.Rows[Row][0].Value = "Total : ";
                                            // The sum covers column 1 from the label row down to
                                            // the last sub-front row written.
                                            double _TotQty = xGetColTotal(WS.Columns[1], _RowTot, Row - 1);
                                            WS.Rows[Row][1].Value = Math.Round(_TotQty, 2);
                                            for (int i6 = 0; i6 < _LstCH.Count; i6++)
                                            {
                                                // Chainage i6 is read from column i6 + 2 over the
                                                // same row range.
                                                _TotQty = xGetColTotal(WS.Columns[i6 + 2], _RowTot, Row - 1);
                                                WriteRepValue(WS, Row, i6, _TotQty, _Color);
                                            }
                                            // Leaves a blank row after the sum row before the next
                                            // component.
                                            Row++;
                                        }
                                    }
                                }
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
        /// Writes one row per resource and component for each group, merging all of the group's sub
        /// work fronts into that row, with one column per date increment.
        /// </summary>
        private static bool Res_Time_Lin_SiPh_ClWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                var Row = -1;
                double _AUMF = 1;
                var _LstTimeInc = new List<RepInc>();
                // The date increments run from gCur.DateFrom to gCur.DateTo in steps given by
                // xDef.xInc; this list is built once and shared by every group.
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out _LstTimeInc);
                var _LstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList(); var _LstWF = WorkFronts.xGetList3();
                for (int i = 0; i < _LstWF.Count; i++)
                {
                    var WFID3 = _LstWF[i].xID;
                    if (_LstWF3.Contains(_LstWF[i].xID))
                    {
                        gCur.WFID3 = _LstWF[i].xID;
                        Row++;
                        Row++;
                        // Unlike the chainage report, the group name is written even when the
                        // group turns out to have no quantities.
                        WriteAlnName(WS, Row, _LstWF[i].xName);
                        var _LstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                        // No group is passed to the calculation; gCur.WFID3 is set above, and the
                        // two RemoveAll calls keep only selected resources and this group's sub
                        // work fronts.
                        var _LstResQty = xLin_Time_CalcResQty(xDef, _LstTimeInc);
                        _LstResQty.RemoveAll(p => !mLstRes.Contains(p.xResID));
                        _LstResQty.RemoveAll(p => !_LstWF9.Contains(p.xWFID9));
                        // Resource IDs are taken from the remaining rows, so only resources that
                        // have quantities get a row.
                        var _LstRes = _LstResQty.Select(p => p.xResID).Distinct().ToList();
                        if (_LstResQty.Count != 0)
                        {
                            Row++;
                            // One time-label row serves the whole group, and every resource row
                            // below it shares its columns.
                            WriteLstInc(WS, _LstTimeInc, Row, "Time");
                            WS.Rows[Row][1].Value = "Total";
                            for (int ix = 0; ix < _LstRes.Count; ix++)
                            {
                                var xResId9 = _LstRes[ix];
                                _AUMF = 1;
                                if (xResId9.Length == 12) { _AUMF = Resources.xGetByID(xResId9).xAUMF; xResId9 = xResId9.Substring(0, 9); }
                                var _Res = Resources.xGetByID(xResId9);
                                // An ID that Resources.xGetByID does not resolve is skipped
                                // without writing a row.
                                if (_Res is not null)
                                {
                                    var _LstQty = _LstResQty.FindAll(p1 => p1.xResID == xResId9).ToList();
                                    if (_LstQty.Count > 0)
                                    {
                                        var _LstComp = _LstQty.Select(p => p.xCompName).Distinct().ToList();
                                        for (int j = 0; j < _LstComp.Count; j++)
                                        {
                                            var xComp = _LstComp[j];
                                            var _LQty = _LstQty.FindAll(p1 => p1.xCompName == xComp).ToList();
                                            ResRates.xGetResRate(xResId9, xComp, "U");
                                            Row++;
                                            var _Color = Convert.ToInt32(LineProps.xGetByResID(xResId9).xColor);
                                            // The increments are re-sorted by xSeqNo on each pass,
                                            // and values are written in that order, increment k
                                            // going to position k.
                                            _LstTimeInc = _LstTimeInc.OrderBy(p => p.xSeqNo).ToList();
                                            WS.Rows[Row][0].Value = _Res.xName + " ( " + xComp + " ) " + Units.xGetNameFromID(_Res.xUnitID);
                                            double ResTotQty = 0;
                                            for (int k = 0; k < _LstTimeInc.Count; k++)
                                            {
                                                // xV1 is parsed as a number and compared with xFrom;
                                                // a non-numeric xV1 throws, and the catch then makes
                                                // the whole method return false.
                                                var Qty = _LQty.FindAll(p1 => Convert.ToDouble(p1.xV1) == _LstTimeInc[k].xFrom).Select(p => p.xQuantity).Sum() * _AUMF;
                                                ResTotQty += Qty;
                                                WriteRepValue(WS, Row, k, Qty, _Color);
                                            }
                                            WS.Rows[Row][1].Value = Math.Round(ResTotQty, 2);
                                        }
                                    }
                                }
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
        /// Writes, for each resource and component in a group, a heading, a time-label row, one row
        /// per sub work front with data, and a sum row when the group has more than one sub work
        /// front.
        /// </summary>
        private static bool Res_Time_Lin_SiPh_SepWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                double _AUMF = 1;
                var _LstTimeInc = new List<RepInc>();
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out _LstTimeInc);
                var _LstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList(); var _LstWF = WorkFronts.xGetList3();
                var Row = -1;
                for (int i = 0; i < _LstWF.Count; i++)
                {
                    var WFID3 = _LstWF[i].xID;
                    if (_LstWF3.Contains(_LstWF[i].xID))
                    {
                        gCur.WFID3 = _LstWF[i].xID;
                        Row++;
                        Row++;
                        WriteAlnName(WS, Row, _LstWF[i].xName);
                        var _LstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                        var _LstResQty = xLin_Time_CalcResQty(xDef, _LstTimeInc);
                        if (_LstResQty.Count != 0)
                        {
                            // The loop walks all of mLstRes; resources with no quantities in this
                            // group are passed over by the count checks below.
                            for (int j = 0; j < mLstRes.Count; j++)
                            {
                                var xResId9 = mLstRes[j];
                                _AUMF = 1;
                                if (xResId9.Length == 12) { _AUMF = Resources.xGetByID(xResId9).xAUMF; xResId9 = xResId9.Substring(0, 9); }
                                var _LstQty = _LstResQty.FindAll(p => p.xResID == xResId9);
                                if (_LstQty.Count > 0)
                                {
                                    var _LstComp = _LstQty.Select(p => p.xCompName).Distinct().ToList();
                                    for (int j3 = 0; j3 < _LstComp.Count; j3++)
                                    {
                                        var xComp = _LstComp[j3];
                                        // _LQty is taken before the filter on the next line, so it
                                        // can still hold rows of other groups; the per-sub-front
                                        // lookup further down screens those out.
                                        var _LQty = _LstQty.FindAll(p => p.xCompName == xComp);
                                        // The filter shrinks _LstQty for every remaining component
                                        // of this resource, and the emptiness test on the next
                                        // line is on that whole list, not on _LQty.
                                        _LstQty.RemoveAll(p => !_LstWF9.Contains(p.xWFID9));
                                        if (_LstQty.Count != 0)
                                        {
                                            ResRates.xGetResRate(xResId9, xComp, "U");
                                            Row++;
                                            var _Color = Convert.ToInt32(LineProps.xGetByResID(xResId9).xColor);
                                            _LstTimeInc = _LstTimeInc.OrderBy(p => p.xSeqNo).ToList();
                                            // The heading uses the untrimmed mLstRes entry for the
                                            // resource name and unit.
                                            var _Res = Resources.xGetByID(mLstRes[j]);
                                            WriteItem(WS, Row, _Res.xName + " ( " + xComp + " ) " + Units.xGetByID(_Res.xUnitID).xName);
                                            Row++;
                                            WriteLstInc(WS, _LstTimeInc, Row, "Time");
                                            WS.Rows[Row][1].Value = "Total";
                                            // y keeps the label row, which is where the column
                                            // totals start summing.
                                            int y = Row;
                                            for (int i3 = 0; i3 < _LstWF9.Count; i3++)
                                            {
                                                var _LstQty9 = _LQty.FindAll(p => p.xWFID9 == _LstWF9[i3]);
                                                if (_LstQty9.Count > 0)
                                                {
                                                    Row++;
                                                    WS.Rows[Row][0].Value = WorkFronts.xGetNameFromID(_LstWF9[i3]);
                                                    double ResTotQty = 0;
                                                    for (int i4 = 0; i4 < _LstTimeInc.Count; i4++)
                                                    {
                                                        // The match is textual: xV1 must equal
                                                        // xFrom.ToString() exactly, unlike the numeric
                                                        // comparison in the merged-row reports.
                                                        var Qty = _LstQty9.FindAll(p => p.xV1 == _LstTimeInc[i4].xFrom.ToString()).Select(p => p.xQuantity).Sum() * _AUMF;
                                                        ResTotQty += Qty;
                                                        WriteRepValue(WS, Row, i4, Qty, _Color);
                                                    }
                                                    WS.Rows[Row][1].Value = Math.Round(ResTotQty, 2);
                                                }
                                            }
                                            // Moves past the last sub-front row; when no sum row
                                            // follows, this leaves a blank line before the next
                                            // block.
                                            Row++;
                                            // The test is on how many sub work fronts the group
                                            // has, not on how many rows were written, so a sum row
                                            // can follow a single written row.
                                            if (_LstWF9.Count > 1)
                                            {
                                                WS.Rows[Row][0].Value = "Total";
                                                for (int i4 = 0; i4 < _LstTimeInc.Count; i4++)
                                                {
                                                    // Increment i4 is read from column i4 + 2, from the
                                                    // label row y down to the last sub-front row.
                                                    double ux = xGetColTotal(WS.Columns[i4 + 2], y, Row - 1);
                                                    WriteRepValue(WS, Row, i4, ux, _Color);
                                                }
                                                Row++;
                                            }
                                        }
                                    }
                                }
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
        /// Same layout as the linear merged report, but fed by the non-linear time calculation, and
        /// it also writes the report name into the sheet's top-left cell.
        /// </summary>
        private static bool Res_Time_NonLin_SiPh_ClWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                var Row = -1;
                double _AUMF = 1;
                var _LstInc = new List<RepInc>();
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out _LstInc);
                var _LstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList(); var _LstWF = WorkFronts.xGetList3();
                for (int i = 0; i < _LstWF.Count; i++)
                {
                    var WFID3 = _LstWF[i].xID;
                    if (_LstWF3.Contains(_LstWF[i].xID))
                    {
                        gCur.WFID3 = _LstWF[i].xID;
                        Row++;
                        Row++;
                        WriteAlnName(WS, Row, _LstWF[i].xName);
                        var _LstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                        // Only the resource filter is applied to these rows; they are not narrowed
                        // to this group's sub work fronts here.
                        var _LstResQty = xNonLin_Time_CalcResQty(xDef, _LstInc);
                        _LstResQty.RemoveAll(p => !mLstRes.Contains(p.xResID));
                        var _LstRes = _LstResQty.Select(p => p.xResID).Distinct().ToList();
                        if (_LstResQty.Count != 0)
                        {
                            // Row 0 stays free because the first group name lands on row 1; the
                            // length check keeps Substring(0, 6) from throwing, and the title is
                            // rewritten with the same text for each group that has quantities.
                            if (xDef.xID.Length >= 6)
                                WS.Rows[0][0].Value = ReportDefs.xGetNameFromID(xDef.xID.Substring(0, 6));

                            Row++;
                            WriteLstInc(WS, _LstInc, Row, "Time");
                            WS.Rows[Row][1].Value = "Total";
                            for (int ix = 0; ix < _LstRes.Count; ix++)
                            {
                                var xResId9 = _LstRes[ix];
                                _AUMF = 1;
                                if (xResId9.Length == 12) { _AUMF = Resources.xGetByID(xResId9).xAUMF; xResId9 = xResId9.Substring(0, 9); }
                                var _Res = Resources.xGetByID(xResId9);
                                if (_Res is not null)
                                {
                                    var _LstQty = _LstResQty.FindAll(p1 => p1.xResID == xResId9).ToList();
                                    if (_LstQty.Count > 0)
                                    {
                                        var _LstComp = _LstQty.Select(p => p.xCompName).Distinct().ToList();
                                        for (int j = 0; j < _LstComp.Count; j++)
                                        {
                                            var xComp = _LstComp[j];
                                            var _LQty = _LstQty.FindAll(p1 => p1.xCompName == xComp).ToList();
                                            ResRates.xGetResRate(xResId9, xComp, "U");
                                            Row++;
                                            var _Color = Convert.ToInt32(LineProps.xGetByResID(xResId9).xColor);
                                            _LstInc = _LstInc.OrderBy(p => p.xSeqNo).ToList();
                                            WS.Rows[Row][0].Value = _Res.xName + " ( " + xComp + " ) " + Units.xGetNameFromID(_Res.xUnitID);
                                            double ResTotQty = 0;
                                            for (int k = 0; k < _LstInc.Count; k++)
                                            {
                                                // The numeric comparison means a non-numeric xV1
                                                // throws, and the catch returns false.
                                                var Qty = _LQty.FindAll(p1 => Convert.ToDouble(p1.xV1) == _LstInc[k].xFrom).Select(p => p.xQuantity).Sum() * _AUMF;
                                                ResTotQty += Qty;
                                                WriteRepValue(WS, Row, k, Qty, _Color);
                                            }
                                            // The row total is the sum of the scaled, unrounded
                                            // values, rounded to two decimals.
                                            WS.Rows[Row][1].Value = Math.Round(ResTotQty, 2);
                                        }
                                    }
                                }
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
    }
}
