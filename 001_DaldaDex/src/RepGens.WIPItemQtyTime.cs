/*
 * Fills DevExpress worksheets with progress tables built from task lists. WIP_NonLin writes one
 * block per structure type in each matched workfront, with item rows and per-chainage quantity
 * columns. xItemQtyTimeOH builds the time columns and hands them to one of three writers, which
 * read and narrow the shared static lists mLstItem, mLstPhase and mLstWF9. WIPDetails1 walks each
 * planned task's RD range and writes interleaved gap rows and done-work rows through xPopWSRow.
 * Every method catches exceptions and returns false; only WIPDetails1 also shows the message.
 */
using CQBClasses;
using DaldaDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class RepGens
    {
        public static bool WIP_NonLin(ReportDef xDef, Worksheet WS, string xMonth)
        {
            try
            {
                // Starting at -1 means the first block's two increments put its header at row 1,
                // leaving row 0 empty.
                int y = -1;

                List<string> _lstWF3 = WorkCompletes.GetWF3("1");
                List<WorkFront> _lstExistWF3 = WorkFronts.xGetList3();

                for (int k = 0; k < _lstExistWF3.Count; k++)
                {
                    string _WF3Curr = _lstExistWF3[k].xID;
                    // Only workfronts that are both in the existing list and returned by
                    // GetWF3("1") produce output.
                    if (_lstWF3.Contains(_WF3Curr))
                    {
                        // gCur.WFID3 is shared state: it is set here before GetBySTTypeID3 reads
                        // it, and it keeps the last matched workfront after the method returns.
                        gCur.WFID3 = _lstExistWF3[k].xID;
                        List<string> _lstStrType = STTypes.xGetList().Select(p => p.xID).ToList();
                        for (int i = 0; i < _lstStrType.Count; i++)
                        {
                            List<Structure> _lstStr = Structures.GetBySTTypeID3(_lstStrType[i], gCur.WFID3);
                            // The structures' WF9 IDs are deduplicated and then cut down to those
                            // present in mLstWF9, so a structure type with no selected WF9 is
                            // skipped.
                            List<string> _lstWF9Exist = STWFs.xGetListByLstStr(_lstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();
                            _lstWF9Exist.RemoveAll(p => !mLstWF9.Contains(p));
                            if (_lstWF9Exist.Count != 0)
                            {
                                List<RepIncSTR> _lstIncChain;
                                // The block is skipped when xGetSTRCHIncList fails or returns no
                                // chainage columns.
                                if (xGetSTRCHIncList(_lstStr, out _lstIncChain) && _lstIncChain.Count != 0)
                                {
                                    List<string> _lstItemExist = WFItems.xGetItemsForLstWF9(_lstWF9Exist).Select(p => p.xID).ToList();
                                    _lstItemExist.RemoveAll(p => !mLstItem.Contains(p));

                                    if (xDef.xClubActivity == true)
                                    {
                                        // With club activity set, any item ID exactly 12
                                        // characters long is left out of the block.
                                        _lstItemExist.RemoveAll(p => p.Length == 12);
                                    }


                                    if (_lstItemExist.Count != 0)
                                    {
                                        y++;
                                        y++;

                                        // Header row: WriteLstIncSTR writes the chainage labels
                                        // and column 1 holds "Units". Values for chainage x go in
                                        // column x + 2.
                                        WriteLstIncSTR(WS, _lstIncChain, y, "Chainage");
                                        WS.Rows[y][1].Value = "Units";

                                        for (int j = 0; j < _lstItemExist.Count; j++)
                                        {
                                            y++;
                                            Resource _Item = Resources.xGetByID(_lstItemExist[j]);
                                            WS.Rows[y][0].Value = _Item.xName;
                                            WS.Rows[y][1].Value = Units.xGetNameFromID(_Item.xUnitID);

                                            for (int x = 0; x < _lstIncChain.Count; x++)
                                            {
                                                List<Task> _lstTask = new List<Task>();
                                                // This call takes the same arguments for every
                                                // chainage column and uses only the first phase. If
                                                // it returns false, that cell is left unwritten.
                                                if (WIPs.GetWIPNonLinByAln(mLstPhase[0], xMonth, _Item, _lstWF9Exist, out _lstTask))
                                                {
                                                    // Tasks are filtered to the column's structure and
                                                    // their quantities summed. For example, quantities
                                                    // 1.234 and 2.5 give 3.734, which is written as
                                                    // 3.73.
                                                    WS.Rows[y][x + 2].Value =
                                                        Math.Round(_lstTask.FindAll(p => p.xSTId == _lstIncChain[x].xSTID9).Select(p => p.xQuantity).Sum(), 2);

                                                }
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
        /// Entry point for the item-quantity-over-time report. The writers' return values are
        /// ignored, so this returns true even when a writer failed, as long as nothing here throws.
        /// </summary>
        public static bool xItemQtyTimeOH(ReportDef xDef, Worksheet WS)
        {
            try
            {
                PreProcRep(xDef);
                List<RepInc> _lstTimeInc = new List<RepInc>();
                // Time columns run from gCur.DateFrom to gCur.DateTo in steps of xDef.xInc. Each
                // writer uses this list both for its header and for each column's date range.
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out _lstTimeInc);

                // One phase with a monthly plan not six characters long selects a single-phase
                // writer. For example, two phases, or a six-character plan, goes to the
                // multi-phase writer.
                if (mLstPhase.Count == 1 && xDef.xMonthlyPlan.Length != 6)
                {
                    if (xDef.xClubWF == true)
                    {
                        xSPMI_ClWF_ItemQtyOH_Time(xDef, WS, _lstTimeInc);
                    }
                    else
                    {
                        xSPMI_SepWF_ItemQtyOH_Time(xDef, WS, _lstTimeInc);
                    }
                }
                else
                {
                    xMPMI_ClWF_ItemQtyOH_Time(xDef, WS, _lstTimeInc);
                }

                // Column widths are set after writing and apply to every writer's output.
                WS.DefaultColumnWidth = 300;
                WS.Columns[0].Width = 500;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// For each item and each composition name, writes a block: item title, time header, an
        /// optional MonthlyPlan row, then one row per phase in mLstPhase.
        /// </summary>
        private static bool xMPMI_ClWF_ItemQtyOH_Time(ReportDef xDef, Worksheet WS, List<RepInc> xLstTimeInc)
        {
            try
            {
                // Each block first advances two rows, so the first item title lands on row 4.
                int y = 2;
                // This filters the shared mLstItem in place, so items not starting with "9" are
                // gone for any later use in the run. An empty ID would throw in Substring and make
                // the method return false.
                mLstItem.RemoveAll(p => p.Substring(0, 1) != "9");

                List<Task> _lstTaskInRange = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, "ToDo");

                for (int I = 0; I < mLstItem.Count; I++)
                {
                    // Tasks for the item are split by composition name; every distinct name,
                    // including null, gets its own block.
                    List<Task> _lstTaskForCurrItem = _lstTaskInRange.FindAll(p => p.xItemID == mLstItem[I]).ToList();
                    List<string> _lstCompNames = _lstTaskForCurrItem.Select(p => p.xCompositionName).Distinct().ToList();

                    for (int comp = 0; comp < _lstCompNames.Count; comp++)
                    {
                        string _xCompName = _lstCompNames[comp];
                        List<Task> _lstTaskForCurrItemCurrCohort = _lstTaskForCurrItem.FindAll(p => p.xCompositionName == _xCompName).ToList();

                        y++;
                        y++;
                        string _ItemName = Resources.xGetNameFromID(mLstItem[I]);
                        WS.Rows[y][1].Value = "Item";
                        WS.Rows[y][2].Value = _ItemName.ToString();

                        y++;
                        WriteLstInc(WS, xLstTimeInc, y, "Time");

                        int _n = 0;

                        // The MonthlyPlan row is added only when xMonthlyPlan parses as an
                        // integer. It is written with colour index 1.
                        if (int.TryParse(xDef.xMonthlyPlan, out _n))
                        {
                            y++;
                            WS.Rows[y][0].Value = "MonthlyPlan";
                            double _xRepMPlanVal = 0;
                            for (int t = 0; t < xLstTimeInc.Count; t++)
                            {
                                double _xRepMPlanVal_Value = 0;
                                _xRepMPlanVal += _xRepMPlanVal_Value;
                                WriteRepValue(WS, y, t, _xRepMPlanVal_Value, 1);

                            }
                        }

                        for (int ph = 0; ph < mLstPhase.Count; ph++)
                        {
                            // The return value is not used here.
                            ItemRates.xCalcRateByItemIDAndComp(mLstItem[I], _xCompName);
                            double _xRepRProgVal = 0;
                            y++;
                            // The row colour comes from the phase's line properties, converted to
                            // an int, and is passed to WriteRepValue for every cell in the row.
                            int _c = Convert.ToInt32(LineProps.xGetByPhaseID(mLstPhase[ph]).xColor);
                            WS.Rows[y][0].Value = Phases.xGetNameFromID(mLstPhase[ph]);
                            List<Task> _lstTaskForCurrPhase = _lstTaskForCurrItemCurrCohort.FindAll(p => p.xPhaseID == mLstPhase[ph]).ToList();

                            for (int t = 0; t < xLstTimeInc.Count; t++)
                            {
                                double _xQty = 0, _xLen = 0;
                                // Each time column gets the quantity and length of the phase's
                                // tasks between that column's xFrom and xTo. A copy of the list is
                                // passed.
                                xGetQtyAndLenInDateRange(_lstTaskForCurrPhase.ToList(), _xCompName, xLstTimeInc[t].xFrom, xLstTimeInc[t].xTo, out _xQty, out _xLen);

                                // Only "L" selects length; any other xLorQorAmt value, including
                                // null, writes quantity.
                                if (xDef.xLorQorAmt == "L")
                                {
                                    double _xRepV = _xLen;
                                    _xRepRProgVal += _xRepV;
                                    WriteRepValue(WS, y, t, _xRepV, _c);
                                }
                                else
                                {
                                    double _xRepV = _xQty;
                                    _xRepRProgVal += _xRepV;
                                    WriteRepValue(WS, y, t, _xRepV, _c);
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
        /// Writes one shared time header, then one row per item and composition across all
        /// workfronts combined. Each row is coloured by that item's line properties.
        /// </summary>
        private static bool xSPMI_ClWF_ItemQtyOH_Time(ReportDef xDef, Worksheet WS, List<RepInc> xLstTimeInc)
        {
            try
            {

                List<Task> _lstTaskInRange = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, "ToDo");

                string _Phase = Phases.xGetNameFromID(mLstPhase[0]);
                // The header goes on row 4 and the first data row on row 5.
                int y = 3;
                y++;
                WriteLstInc(WS, xLstTimeInc, y, "Time");

                // The item filter runs after the header is written. It narrows the shared mLstItem
                // in place, as in the other writers.
                mLstItem.RemoveAll(p => p.Substring(0, 1) != "9");
                for (int I = 0; I < mLstItem.Count; I++)
                {
                    List<Task> _lstTaskForCurrItem = _lstTaskInRange.FindAll(p => p.xItemID == mLstItem[I]).ToList();
                    List<string> _lstCompNames = _lstTaskForCurrItem.Select(p => p.xCompositionName).Distinct().ToList();

                    for (int comp = 0; comp < _lstCompNames.Count; comp++)
                    {
                        string _xCompName = _lstCompNames[comp];
                        List<Task> _lstTaskForCurrItemCurrCohort = _lstTaskForCurrItem.FindAll(p => p.xCompositionName == _xCompName).ToList();


                        double _xRepProgressVal = 0;
                        y++;

                        ItemRates.xCalcRateByItemIDAndComp(mLstItem[I], _xCompName);

                        int _i = Convert.ToInt32(LineProps.xGetByItemID(mLstItem[I]).xColor);
                        WS.Rows[y][0].Value = Resources.xGetNameFromID(mLstItem[I]);

                        for (int x = 0; x < xLstTimeInc.Count; x++)
                        {

                            double _xQty = 0, _xLen = 0;

                            // Tasks from every workfront are summed together here; the
                            // separate-workfront writer splits them by WF9 instead.
                            xGetQtyAndLenInDateRange(_lstTaskForCurrItemCurrCohort.ToList(), _xCompName, xLstTimeInc[x].xFrom, xLstTimeInc[x].xTo, out _xQty, out _xLen);

                            if (xDef.xLorQorAmt == "L")
                            {
                                double _xRepV = _xLen;
                                _xRepProgressVal += _xRepV;
                                WriteRepValue(WS, y, x, _xRepV, _i);
                            }
                            else
                            {
                                double _xRepV = _xQty;
                                _xRepProgressVal += _xRepV;
                                WriteRepValue(WS, y, x, _xRepV, _i);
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
        /// For each item and composition, writes a block: title row with item name and unit, time
        /// header, one row per WF9 in mLstWF9, a Total row, then a blank row.
        /// </summary>
        private static bool xSPMI_SepWF_ItemQtyOH_Time(ReportDef xDef, Worksheet WS, List<RepInc> xLstTimeInc)
        {
            try
            {
                List<Task> _lstTaskInRange = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, "ToDo");


                string _Phase = Phases.xGetNameFromID(mLstPhase[0]);

                // Start after 3 rows.
                int y = 3;


                mLstItem.RemoveAll(p => p.Substring(0, 1) != "9");
                for (int I = 0; I < mLstItem.Count; I++)
                {
                    List<Task> _lstTaskForCurrItem = _lstTaskInRange.FindAll(p => p.xItemID == mLstItem[I]).ToList();
                    List<string> _lstCompNames = _lstTaskForCurrItem.Select(p => p.xCompositionName).Distinct().ToList();

                    for (int comp = 0; comp < _lstCompNames.Count; comp++)
                    {
                        // With y starting at 3, the first block's title is on row 4.
                        y++;
                        string _xCompName = _lstCompNames[comp];
                        List<Task> _lstTaskForCurrItemCurrCohort = _lstTaskForCurrItem.FindAll(p => p.xCompositionName == _xCompName).ToList();

                        Resource _Item = Resources.xGetByID(mLstItem[I]);

                        ItemRates.xCalcRateByItemIDAndComp(mLstItem[I], _xCompName);

                        int _i = Convert.ToInt32(LineProps.xGetByItemID(mLstItem[I]).xColor);
                        WS.Rows[y][0].Value = "Item : ";
                        WS.Rows[y][1].Value = _Item.xName;
                        WS.Rows[y][2].Value = Units.xGetByID(_Item.xUnitID).xName;


                        y++;
                        WriteLstInc(WS, xLstTimeInc, y, "Time");

                        // _yFrom records the header row, which is used as the lower bound when
                        // totalling.
                        int _yFrom = y;

                        // Every WF9 in mLstWF9 gets a row, even one with no tasks for this item
                        // and composition.
                        for (int j = 0; j < mLstWF9.Count; j++)
                        {
                            double _xRepRProgVal = 0;
                            y++;

                            WS.Rows[y][0].Value = WorkFronts.xGetNameFromID(mLstWF9[j]);

                            // Tasks are narrowed to this WF9 before the per-column date split.
                            List<Task> _lstTaskForCurrSubDist = _lstTaskForCurrItemCurrCohort.FindAll(p => p.xWFID9 == mLstWF9[j]).ToList();

                            for (int x = 0; x < xLstTimeInc.Count; x++)
                            {
                                double _xQty = 0, _xLen = 0;

                                xGetQtyAndLenInDateRange(_lstTaskForCurrSubDist.ToList(), _xCompName, xLstTimeInc[x].xFrom, xLstTimeInc[x].xTo, out _xQty, out _xLen);

                                if (xDef.xLorQorAmt == "L")
                                {
                                    double _xRepV = _xLen;

                                    _xRepRProgVal += _xRepV;
                                    WriteRepValue(WS, y, x, _xRepV, _i);

                                }
                                else
                                {
                                    double _xRepV = _xQty;

                                    _xRepRProgVal += _xRepV;
                                    WriteRepValue(WS, y, x, _xRepV, _i);
                                }
                            }
                        }

                        y++;
                        WS.Rows[y][0].Value = "Total";
                        for (int x = 0; x < xLstTimeInc.Count; x++)
                        {
                            // For example, with the header on row 5 and three workfront rows 6–8,
                            // Total is row 9 and xGetColTotal receives rows 5 and 8 for column x +
                            // 2.
                            double _xRepV = xGetColTotal(WS.Columns[x + 2], _yFrom, y - 1);
                            WriteRepValue(WS, y, x, _xRepV, _i);
                        }

                        // Together with the increment at the start of the next block, this leaves
                        // one empty row between blocks.
                        y++;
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
        /// For each planned task, a cursor _RDFrom moves from the low end of its RD range to the
        /// high end. Uncovered stretches are written as flag "0" rows and overlapping done tasks as
        /// flag "1" rows, starting at row 1. Gap quantities are prorated by xIntQty from the
        /// planned length and quantity.
        /// </summary>
        public static bool WIPDetails1(Worksheet xWS, List<Task> xDPRSelTasks, List<Task> xBPSelTasks, WorkFront xWF, Resource xItem)
        {
            try
            {   
                int y = 1;//skip header
                // The first three characters of the workfront ID key every RD-to-chainage
                // conversion below. An ID shorter than three characters throws.
                string WF3 = xWF.xID.Substring(0, 3);

                for (int i = 0; i < xBPSelTasks.Count; i++)
                {
                    //Ensure rd from < rd to.
                    double _RDFrom = xBPSelTasks[i].xRDFrom;
                    double _RDTo = xBPSelTasks[i].xRDTo;

                    // Only the local window is swapped; the planned task's own fields are
                    // unchanged, which is why its length is always taken with Math.Abs.
                    if (_RDFrom > _RDTo)
                    {
                        double _x = _RDFrom;
                        _RDFrom = _RDTo;
                        _RDTo = _x;
                    }

                    //order by RDfrom and remove outbound tasks.
                    List<Task> _lstOrdDPRTasks = xDPRSelTasks.ToList();
                    //remove task before window starts
                    _lstOrdDPRTasks.RemoveAll(p => p.xRDFrom <= _RDFrom && p.xRDTo <= _RDFrom);
                    //remove task after window ends
                    _lstOrdDPRTasks.RemoveAll(p => p.xRDFrom >= _RDTo && p.xRDTo >= _RDTo);
                    // A done task is dropped only when both ends are at or before the window
                    // start, or both at or after its end. Sorting by start lets the cursor move
                    // left to right. For example, in window 100..200, a task 50..100 is dropped
                    // and a task 50..150 is kept.
                    _lstOrdDPRTasks = _lstOrdDPRTasks.OrderBy(p => p.xRDFrom).ToList();

                    //if no tasks, put result here
                    if (_lstOrdDPRTasks.Count == 0)
                    {
                        // With no overlapping done work, the whole planned task becomes one gap
                        // row with its own chainages and its full rounded quantity.
                        double _Length = Math.Abs(xBPSelTasks[i].xRDTo - xBPSelTasks[i].xRDFrom);
                        //pop ws
                        xPopWSRow(xWS.Rows[y++], "0", xWF.xName, xItem.xName, "-", "-", xBPSelTasks[i].xKMtrFrom, xBPSelTasks[i].xKMtrTo, _Length.ToString(), Math.Round(xBPSelTasks[i].xQuantity, 2).ToString());

                        continue;
                    }

                    // Leading gap. For example, in window 100..200 with the first done task at
                    // 130..160, a gap row 100..130 of length 30 is written, with quantity
                    // xIntQty(100, 30, Q).
                    if (_lstOrdDPRTasks[0].xRDFrom > _RDFrom)
                    {
                        double _Length = _lstOrdDPRTasks[0].xRDFrom - _RDFrom;

                        double _Qty = xIntQty(Math.Abs(xBPSelTasks[i].xRDTo - xBPSelTasks[i].xRDFrom), _Length, xBPSelTasks[i].xQuantity);

                        //pop ws
                        xPopWSRow(xWS.Rows[y++], "0", xWF.xName, xItem.xName, "-", "-", KMs.xGetKMtrFromRD(WF3, _RDFrom), KMs.xGetKMtrFromRD(WF3, _lstOrdDPRTasks[0].xRDFrom), _Length.ToString(), Math.Round(_Qty, 2).ToString());

                        // Once the cursor sits on the first task's start, that task falls to the
                        // else branch.
                        _RDFrom = _lstOrdDPRTasks[0].xRDFrom;
                    }

                    for (int j = 0; j < _lstOrdDPRTasks.Count; j++)
                    {
                        // A task starting past the cursor leaves a gap, written before the task's
                        // own row. For example, with the cursor at 160 and a task at 175..190, a
                        // gap of 15 is written, then the task row, and the cursor moves to 190.
                        if (_RDFrom < _lstOrdDPRTasks[j].xRDFrom)
                        {
                            double _Length = Math.Abs(_lstOrdDPRTasks[j].xRDFrom - _RDFrom);
                            double _Qty = xIntQty(Math.Abs(xBPSelTasks[i].xRDTo - xBPSelTasks[i].xRDFrom), _Length, xBPSelTasks[i].xQuantity);

                            //pop ws
                            xPopWSRow(xWS.Rows[y++], "0", xWF.xName, xItem.xName, "-", "-", KMs.xGetKMtrFromRD(WF3, _RDFrom), KMs.xGetKMtrFromRD(WF3, _lstOrdDPRTasks[j].xRDFrom), _Length.ToString(), Math.Round(_Qty, 2).ToString());
                            _RDFrom = _lstOrdDPRTasks[j].xRDFrom;

                            double _Length1 = Math.Abs(_lstOrdDPRTasks[j].xRDTo - _lstOrdDPRTasks[j].xRDFrom);
                            xPopWSRow(xWS.Rows[y++], "1", WorkFronts.xGetNameFromID(_lstOrdDPRTasks[j].xWFID9), xItem.xName, CalenderDays.DBToDashDate(_lstOrdDPRTasks[j].xDateFrom), CalenderDays.DBToDashDate(_lstOrdDPRTasks[j].xDateTo), KMs.xGetKMtrFromRD(WF3, _lstOrdDPRTasks[j].xRDFrom), KMs.xGetKMtrFromRD(WF3, _lstOrdDPRTasks[j].xRDTo), _Length1.ToString(), Math.Round(_lstOrdDPRTasks[j].xQuantity, 2).ToString());

                            // The cursor is moved to this task's end.
                            _RDFrom = _lstOrdDPRTasks[j].xRDTo;
                        }
                        else
                        {
                            // Overlapping or touching tasks are written at their full length and
                            // quantity, not clipped to the window.
                            double _Length1 = Math.Abs(_lstOrdDPRTasks[j].xRDTo - _lstOrdDPRTasks[j].xRDFrom);
                            xPopWSRow(xWS.Rows[y++], "1", WorkFronts.xGetNameFromID(_lstOrdDPRTasks[j].xWFID9), xItem.xName, CalenderDays.DBToDashDate(_lstOrdDPRTasks[j].xDateFrom), CalenderDays.DBToDashDate(_lstOrdDPRTasks[j].xDateTo), KMs.xGetKMtrFromRD(WF3, _lstOrdDPRTasks[j].xRDFrom), KMs.xGetKMtrFromRD(WF3, _lstOrdDPRTasks[j].xRDTo), _Length1.ToString(), Math.Round(_lstOrdDPRTasks[j].xQuantity, 2).ToString());

                            // The cursor only moves forward. For example, with the cursor at 160,
                            // a task at 150..170 moves it to 170, while a task at 140..155 leaves
                            // it at 160.
                            if (_RDFrom < _lstOrdDPRTasks[j].xRDTo)
                            {
                                _RDFrom = _lstOrdDPRTasks[j].xRDTo;
                            }
                        }
                    }

                    // The trailing gap is measured from the cursor, which holds the furthest
                    // covered end.

                    if (_RDFrom < _RDTo)
                    {

                        // For example, with the cursor at 190 and the window end at 200, a gap of
                        // 10 is written, labelled with the planned workfront and "-" dates.
                        double _Length = _RDTo - _RDFrom;
                        double _Qty = xIntQty(Math.Abs(xBPSelTasks[i].xRDTo - xBPSelTasks[i].xRDFrom), _Length, xBPSelTasks[i].xQuantity);

                        //pop ws
                        xPopWSRow(xWS.Rows[y++], "0", xWF.xName, xItem.xName, "-", "-", KMs.xGetKMtrFromRD(WF3, _RDFrom), KMs.xGetKMtrFromRD(WF3, _RDTo), _Length.ToString(), Math.Round(_Qty, 2).ToString());
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception stops the whole sheet; rows already written stay.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the nine report fields into columns 0–8 of one row, all as strings. Callers
        /// ignore the returned flag.
        /// </summary>
        private static bool xPopWSRow(Row xWSRow, string xFlag, string xWorkFront, string xItem, string xDateFrom, string xDateTo, string xCHFrom, string xCHTo, string xLength, string xQuantity)
        {
            try
            {
                xWSRow[0].Value = xFlag;
                xWSRow[1].Value = xWorkFront;
                xWSRow[2].Value = xItem;
                xWSRow[3].Value = xDateFrom;
                xWSRow[4].Value = xDateTo;
                xWSRow[5].Value = xCHFrom;
                xWSRow[6].Value = xCHTo;
                xWSRow[7].Value = xLength;
                xWSRow[8].Value = xQuantity;


                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
