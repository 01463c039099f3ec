/*
 * Builds chainage-wise spreadsheet reports into a DevExpress Worksheet for work fronts picked
 * through the shared static selections mLstWF9, mLstItem and mLstPhase. The three non-linear
 * reports follow the same path. For each selected three-character work front group, they gather
 * its tasks and split them by the first three characters of the structure ID. They turn that
 * type's structures into chainage columns with xGetSTRCHIncList, then write rows of quantity, or
 * quantity times rate, per chainage, with a rounded row total in column 1. The linear report
 * instead measures lengths over chainage ranges from xGetCHIncList. All four track their position
 * with a local row counter that starts at -1 and is incremented before each write, set gCur.WFID3
 * per work front, and return false on any exception, leaving rows already written in place.
 */
#region using

using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using CQBClasses;
#endregion
namespace DaldaDex
{
    public partial class RepGens
    {
        /// <summary>
        /// Multi-phase variant: for each item and composition it writes an item header row, a
        /// chainage heading row, then one row per phase in mLstPhase, coloured by that phase's line
        /// colour.
        /// </summary>
        private static bool IQ_CH_NonLin_MiPh(ReportDef xDef, Worksheet WS)
        {
            try
            {

              
                // Starting at -1 means the first work front's double increment puts its name on
                // row 1, leaving row 0 empty.
                int iRowCnt = -1;
                // Distinct three-character prefixes of the selected nine-character work front IDs;
                // Substring throws on shorter IDs, which ends the method with false.
                List<string> lstWFType3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                // Work fronts are reported in the order this list returns them, and only those
                // whose xID matches a selected prefix.
                List<WorkFront> lstAWF = WorkFronts.xGetList3();
                for (int iWF = 0; iWF < lstAWF.Count; iWF++)
                {
                    var WFID3 = lstAWF[iWF].xID;
                    if (lstWFType3.Contains(lstAWF[iWF].xID))
                    {
                        // Set before the lookups below; the structure lookup in the inner loop
                        // reads this value.
                        gCur.WFID3 = lstAWF[iWF].xID;
                        List<Task> lstATasks = xGetTasksInRangeMP_MI_MW(xDef.xClubActivity, WFID3);

                        lstATasks = xFilter_StrTask(lstATasks);

                        // Structure type keys for this group, in first-seen task order; each key
                        // produces one block of columns.
                        List<string> lstSTType = lstATasks.Select(p => p.xSTId.Substring(0, 3)).Distinct().ToList();

                        // Two increments leave one blank row before each work front name, so
                        // consecutive groups are visually separated.
                        iRowCnt = iRowCnt + 1;
                        iRowCnt = iRowCnt + 1;

                        WriteAlnName(WS, iRowCnt, lstAWF[iWF].xName);

                        for (int iST = 0; iST < lstSTType.Count; iST++)
                        {

                            // Structures of this type under the current work front group become
                            // the chainage columns. Their linked nine-character work front IDs are
                            // collected, without duplicates, to find the items.
                            List<Structure> lstStr = Structures.GetBySTTypeID3(lstSTType[iST], gCur.WFID3);
                            List<string> lstWFID9 = STWFs.xGetListByLstStr(lstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();

                            // Narrows the group's tasks to the current structure type so that
                            // items of other types are not counted here.
                            List<Task> lstASTTasks = lstATasks.FindAll(p => p.xSTId.Substring(0, 3) == lstSTType[iST]);

                            List<RepIncSTR> lstInc = new List<RepIncSTR>();

                            // Chainage columns exist only when at least one structure was found;
                            // without them nothing is written for this structure type.
                            if (xGetSTRCHIncList(lstStr, out lstInc) && lstInc.Count > 0)
                            {

                                // Items linked to those work fronts, kept only if they are also in
                                // the selected mLstItem.
                                List<string> lstItems = WFItems.xGetItemsForLstWF9(lstWFID9).Select(p => p.xID).ToList();

                                lstItems.RemoveAll(p => !mLstItem.Contains(p));

                                if (xDef.xClubActivity)
                                {
                                    // With club activity on, item IDs exactly 12 characters long
                                    // are excluded.
                                    lstItems.RemoveAll(p => p.Length == 12);
                                }


                                for (int iItem = 0; iItem < lstItems.Count; iItem++)
                                {
                                    // An item with no matching tasks yields no compositions and
                                    // therefore writes no rows at all.
                                    var lstTasks = lstASTTasks.FindAll(p => p.xItemID == lstItems[iItem])
                                        .ToList(); //Operation under same wf here.
                                                   //(There could be more than one wf under a sub type and structures attatched with them)

                                    List<string> lstCompName = lstTasks.Select(p => p.xCompositionName).Distinct().ToList();

                                    for (int iCom = 0; iCom < lstCompName.Count; iCom++)
                                    {
                                        string xCompName = lstCompName[iCom];
                                        // One rate per item and composition, reused for every
                                        // phase and chainage cell of this block.
                                        double dRate = ItemRates.xCalcRateByItemIDAndComp(lstItems[iItem], xCompName);
                                        List<Task> lstTasksForComp = lstTasks.FindAll(p => p.xCompositionName == xCompName);

                                        iRowCnt = iRowCnt + 1;

                                        var RItem = Resources.xGetByID(lstItems[iItem].ToString());
                                        // Item header row, then the chainage heading goes on the
                                        // next row with "Total" placed in column 1 after the
                                        // heading is written.
                                        WriteItem(WS, iRowCnt, "Item : " + RItem.xName + " (" + xCompName + ") " + Units.xGetNameFromID(RItem.xUnitID));

                                        iRowCnt++;

                                        WriteLstIncSTR(WS, lstInc, iRowCnt, "Item / Chainage");
                                        WS.Rows[iRowCnt][1].Value = "Total";


                                        for (int iP = 0; iP < mLstPhase.Count; iP++)
                                        {
                                            iRowCnt = iRowCnt + 1;

                                            // The phase's stored colour is converted to an int for
                                            // cell styling; a non-numeric colour throws and the
                                            // method returns false.
                                            int rgb = Convert.ToInt32(LineProps.xGetByPhaseID(mLstPhase[iP]).xColor);
                                            WS.Rows[iRowCnt][0].Value = Phases.xGetNameFromID(mLstPhase[iP]);

                                            // Tasks for this composition restricted to the current
                                            // phase; a phase with no tasks still gets a row of
                                            // zeros.
                                            List<Task> lstPhaseTasks = lstTasksForComp.FindAll(p => p.xPhaseID == mLstPhase[iP]).ToList();

                                            double dTotalperItem = 0;

                                            for (int iCl = 0; iCl < lstInc.Count; iCl++)
                                            {
                                                // Both accumulators restart at zero for every
                                                // chainage cell.
                                                double dQty = 0;
                                                double dAmt = 0;
                                                // A task counts only when its xKMtrFrom exactly
                                                // equals the structure's xKMtr, so tasks starting at
                                                // any other chainage fall into no column.
                                                List<Task> lstTasksForCl = lstPhaseTasks.FindAll(p => p.xKMtrFrom == lstInc[iCl].xKMtr).ToList();
                                                if (lstTasksForCl.Count > 0)
                                                {
                                                    // Example: two tasks of 3 and 4.5 with a rate of 100
                                                    // give a quantity of 7.5 and an amount of 750.
                                                    var dqQty = lstTasksForCl.Sum(p => p.xQuantity);
                                                    var dNetAmt = dqQty * dRate;
                                                    dQty += dqQty;
                                                    dAmt += dNetAmt;
                                                }
                                                //Col2 // Qty
                                                if (xDef.xLorQorAmt == "Q")
                                                {
                                                    dTotalperItem = dTotalperItem + dQty;
                                                    WriteRepValue(WS, iRowCnt, iCl, dQty, rgb);
                                                }
                                                else
                                                {
                                                    // Any xLorQorAmt value other than exactly "Q" writes
                                                    // amounts instead of quantities.
                                                    dTotalperItem = dTotalperItem + dAmt;
                                                    WriteRepValue(WS, iRowCnt, iCl, dAmt, rgb);
                                                }
                                            }

                                            // Only the row total is rounded to two decimals; the
                                            // individual cells receive unrounded values.
                                            WS.Rows[iRowCnt][1].Value = Math.Round(dTotalperItem, 2);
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
                // Any exception ends the report with false; rows written before the failure stay
                // in the sheet.
                return false;
            }
        }
        /// <summary>
        /// Single-phase variant with work fronts combined: one chainage heading per structure type,
        /// then one row per item and composition, coloured by the item's line colour and priced at
        /// the rate for the first selected phase.
        /// </summary>
        private static bool IQ_CH_NonLin_SiPh_ClWF(ReportDef xDef, Worksheet WS)
        {
            try
            {


                List<string> lstWFType3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> lstAWF = WorkFronts.xGetList3();
                int iRowCnt = -1;
                for (int iWF = 0; iWF < lstAWF.Count; iWF++)
                {
                    var WFID3 = lstAWF[iWF].xID;
                    if (lstWFType3.Contains(lstAWF[iWF].xID))
                    {
                        gCur.WFID3 = lstAWF[iWF].xID;
                        List<Task> lstATasks = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID3);
                        // Date range handling is applied to the task list before it is narrowed to
                        // structure tasks.
                        xApplyDateRange(lstATasks);

                        lstATasks = xFilter_StrTask(lstATasks);

                        List<string> lstSTType = lstATasks.Select(p => p.xSTId.Substring(0, 3)).Distinct().ToList();

                        iRowCnt = iRowCnt + 1;
                        iRowCnt = iRowCnt + 1;

                        WriteAlnName(WS, iRowCnt, lstAWF[iWF].xName);

                        for (int iST = 0; iST < lstSTType.Count; iST++)
                        {

                            List<Structure> lstStr = Structures.GetBySTTypeID3(lstSTType[iST], gCur.WFID3);
                            List<string> lstWFID9 = STWFs.xGetListByLstStr(lstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();

                            // Unlike the multi-phase report, linked work fronts outside the
                            // selection are dropped here, so only selected work fronts contribute
                            // items.
                            lstWFID9.RemoveAll(p => !mLstWF9.Contains(p));
                            List<Task> lstASTTasks = lstATasks.FindAll(p => p.xSTId.Substring(0, 3) == lstSTType[iST]);
                            List<RepIncSTR> lstInc = new List<RepIncSTR>();

                            if (xGetSTRCHIncList(lstStr, out lstInc) && lstInc.Count > 0)
                            {
                                List<string> lstItems = WFItems.xGetItemsForLstWF9(lstWFID9).Select(p => p.xID).ToList();

                                lstItems.RemoveAll(p => !mLstItem.Contains(p));

                                if (xDef.xClubActivity)
                                {
                                    lstItems.RemoveAll(p => p.Length == 12);
                                }

                                // Skipping before the heading is written avoids an empty heading
                                // row for a structure type with no reportable items.
                                if (lstItems.Count == 0)
                                {
                                    continue;
                                }
                                // A single heading row is shared by every item and composition row
                                // that follows for this structure type.
                                iRowCnt = iRowCnt + 1;
                                WriteLstIncSTR(WS, lstInc, iRowCnt, "Item / Chainage");
                                WS.Rows[iRowCnt][1].Value = "Total";

                                for (int iItem = 0; iItem < lstItems.Count; iItem++)
                                {
                                    var lstTasks = lstASTTasks.FindAll(p => p.xItemID == lstItems[iItem]).ToList();


                                    List<string> lstCompName = lstTasks.Select(p => p.xCompositionName).Distinct().ToList();

                                    // Rates come from mLstPhase[0] only; an empty phase list
                                    // throws and the method returns false. The list is fetched
                                    // once per item and searched per composition.
                                    var lstRate = ItemRates.xCalcRateByComp(mLstPhase[0], lstItems[iItem]);

                                    for (int iCom = 0; iCom < lstCompName.Count; iCom++)
                                    {
                                        string xCompName = lstCompName[iCom];
                                        double dRate = 0;

                                        var v = lstRate.Find(p => p.CompName == xCompName);

                                        // A composition without a rate keeps dRate at 0, so its
                                        // amounts are zero while its quantities are still
                                        // reported.
                                        if (v != null)
                                        {
                                            dRate = v.Rate;
                                        }

                                        List<Task> lstTasksForComp = lstTasks.FindAll(p => p.xCompositionName == xCompName);

                                        iRowCnt = iRowCnt + 1;

                                        // The colour is looked up by item here rather than by
                                        // phase.
                                        int rgb = Convert.ToInt32(LineProps.xGetByItemID(lstItems[iItem]).xColor);
                                        var RTSI = Resources.xGetByID(lstItems[iItem]);
                                        WriteItem(WS, iRowCnt, RTSI.xName + " ( " + xCompName + " )" + Units.xGetNameFromID(RTSI.xUnitID) + " )");

                                        double dTotalperItem = 0;

                                        for (int iCl = 0; iCl < lstInc.Count; iCl++)
                                        {
                                            // Same exact start-chainage match as the multi-phase
                                            // report, but across all phases of the composition.
                                            List<Task> lstTasksForCl = lstTasksForComp.FindAll(p => p.xKMtrFrom == lstInc[iCl].xKMtr);
                                            double dQty = 0;
                                            double dAmt = 0;
                                            if (lstTasksForCl.Count > 0)
                                            {
                                                var dqQty = lstTasksForCl.Sum(p => p.xQuantity);

                                                var dNetAmt = dqQty * dRate;
                                                dQty += dqQty;
                                                dAmt += dNetAmt;
                                            }
                                            //Col2 // Qty
                                            if (xDef.xLorQorAmt == "Q")
                                            {
                                                dTotalperItem = dTotalperItem + dQty;
                                                WriteRepValue(WS, iRowCnt, iCl, dQty, rgb);
                                            }
                                            else
                                            {
                                                dTotalperItem = dTotalperItem + dAmt;
                                                WriteRepValue(WS, iRowCnt, iCl, dAmt, rgb);
                                            }
                                        }

                                        // Each item and composition row ends with its own rounded
                                        // total in column 1.
                                        WS.Rows[iRowCnt][1].Value = Math.Round(dTotalperItem, 2);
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
        /// Single-phase variant with work fronts separated: for each item and composition it writes
        /// a header, a chainage heading, one row per linked nine-character work front, and a column
        /// total row when more than one work front is listed.
        /// </summary>
        private static bool IQ_CH_NonLin_SiPh_SepWF(ReportDef xDef, Worksheet WS)
        {
            try
            {
                List<string> lstWFType3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<WorkFront> lstAWF = WorkFronts.xGetList3();

                int iRowCnt = -1;

                for (int iWF = 0; iWF < lstAWF.Count; iWF++)
                {
                    var WFID3 = lstAWF[iWF].xID;
                    if (lstWFType3.Contains(lstAWF[iWF].xID))
                    {
                        gCur.WFID3 = lstAWF[iWF].xID;
                        List<Task> lstATasks = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID3);
                        xApplyDateRange(lstATasks);

                        lstATasks = xFilter_StrTask(lstATasks);

                        List<string> lstSTType = lstATasks.Select(p => p.xSTId.Substring(0, 3)).Distinct().ToList();

                        iRowCnt = iRowCnt + 1;
                        iRowCnt = iRowCnt + 1;

                        WriteAlnName(WS, iRowCnt, lstAWF[iWF].xName);

                        for (int iST = 0; iST < lstSTType.Count; iST++)
                        {

                            List<Structure> lstStr = Structures.GetBySTTypeID3(lstSTType[iST], gCur.WFID3);
                            List<string> lstWFID9 = STWFs.xGetListByLstStr(lstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();

                            // Keeps only linked work fronts that are in the selection; each
                            // survivor gets its own row under every item and composition.
                            lstWFID9.RemoveAll(p => !mLstWF9.Contains(p));
                            List<RepIncSTR> lstInc = new List<RepIncSTR>();

                            if (xGetSTRCHIncList(lstStr, out lstInc) && lstInc.Count > 0)
                            {
                                List<string> lstItems = WFItems.xGetItemsForLstWF9(lstWFID9).Select(p => p.xID).ToList();

                                lstItems.RemoveAll(p => !mLstItem.Contains(p));

                                if (xDef.xClubActivity)
                                {
                                    lstItems.RemoveAll(p => p.Length == 12);
                                }


                                for (int iItem = 0; iItem < lstItems.Count; iItem++)
                                {
                                    // Item tasks are taken from the full task list of the work
                                    // front group, not from a list narrowed to this structure
                                    // type.
                                    var lstTasks = lstATasks.FindAll(p => p.xItemID == lstItems[iItem]).ToList();


                                    List<string> lstCompName = lstTasks.Select(p => p.xCompositionName).Distinct().ToList();

                                    for (int iCom = 0; iCom < lstCompName.Count; iCom++)
                                    {
                                        string xCompName = lstCompName[iCom];
                                        double dRate = 0;

                                        // The phase-0 rate list is fetched again for every
                                        // composition, and the matching composition's rate is
                                        // taken from it.
                                        var v = ItemRates.xCalcRateByComp(mLstPhase[0], lstItems[iItem]).Find(p => p.CompName == xCompName);

                                        if (v != null)
                                        {
                                            dRate = v.Rate;
                                        }

                                        List<Task> lstTasksForComp = lstTasks.FindAll(p => p.xCompositionName == xCompName);

                                        //Write Manual Heading
                                        iRowCnt = iRowCnt + 1;

                                        int rgb = Convert.ToInt32(LineProps.xGetByItemID(lstItems[iItem]).xColor);
                                        var RTSI = Resources.xGetByID(lstItems[iItem]);
                                        // The unit name is read through Units.xGetByID, so a
                                        // missing unit throws and the method returns false.
                                        WriteItem(WS, iRowCnt, "Item : " + RTSI.xName + "(" + xCompName + ") " + Units.xGetByID(RTSI.xUnitID).xName);

                                        // Write Chand
                                        iRowCnt = iRowCnt + 1;
                                        WriteLstIncSTR(WS, lstInc, iRowCnt, "WF / Chainage");
                                        WS.Rows[iRowCnt][1].Value = "Total";
                                        // Remembers the heading row as the start of the range that
                                        // the column totals below add up.
                                        int iStartRow = iRowCnt;
                                        // Each listed work front gets a row even when it has no
                                        // tasks, showing zeros.
                                        for (int iWF9 = 0; iWF9 < lstWFID9.Count; iWF9++)
                                        {


                                            iRowCnt = iRowCnt + 1;
                                            WS.Rows[iRowCnt][0].Value = WorkFronts.xGetNameFromID(lstWFID9[iWF9]);

                                            List<Task> lstTasksForWF9 = lstTasksForComp.FindAll(p => p.xWFID9 == lstWFID9[iWF9]).ToList();

                                            double dTotalperItem = 0;

                                            for (int iCl = 0; iCl < lstInc.Count; iCl++)
                                            {
                                                // Each cell sums the tasks of one work front whose
                                                // start chainage equals that structure's xKMtr.
                                                List<Task> lstTasksForCl = lstTasksForWF9.FindAll(p => p.xKMtrFrom == lstInc[iCl].xKMtr).ToList();

                                                double dFFQty = 0;
                                                double dFFAmt = 0;

                                                if (lstTasksForCl.Count > 0)
                                                {
                                                    var dQty = lstTasksForCl.Sum(p => p.xQuantity);

                                                    var dNetAmt = dQty * dRate;

                                                    dFFQty += dQty;
                                                    dFFAmt += dNetAmt;
                                                }


                                                //Col2 // Qty
                                                if (xDef.xLorQorAmt == "Q")
                                                {
                                                    dTotalperItem = dTotalperItem + dFFQty;
                                                    WriteRepValue(WS, iRowCnt, iCl, dFFQty, rgb);
                                                }
                                                else
                                                {
                                                    dTotalperItem = dTotalperItem + dFFAmt;
                                                    WriteRepValue(WS, iRowCnt, iCl, dFFAmt, rgb);
                                                }
                                            }

                                            WS.Rows[iRowCnt][1].Value = Math.Round(dTotalperItem, 2);
                                        }
                                        //Write WF total


                                        iRowCnt = iRowCnt + 1;

                                        // Example: heading on row 10 and work front rows 11 and 12
                                        // give a Total on row 13 summing rows 10 to 12 of each
                                        // chainage column, and the next block starts after row 14.
                                        if (lstWFID9.Count > 1)
                                        {
                                            WS.Rows[iRowCnt][0].Value = "Total";


                                            for (int iCl = 0; iCl < lstInc.Count; iCl++)
                                            {
                                                // The value column for chainage index iCl is read at
                                                // iCl + 2, after the name column and the total
                                                // column.
                                                double dColTot = xGetColTotal(WS.Columns[iCl + 2], iStartRow, iRowCnt - 1);



                                                WriteRepValue(WS, iRowCnt, iCl, dColTot, rgb);
                                            }
                                            iRowCnt = iRowCnt + 1;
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
        /// Turns structures into chainage columns: one RepIncSTR per structure carrying its name,
        /// xKMtr and xId9, returned sorted by chainage. An empty input still returns true with an
        /// empty list, which is why callers also check Count.
        /// </summary>
        private static bool xGetSTRCHIncList(List<Structure> xLstStr, out List<RepIncSTR> xLstRepInc)
        {
            // The out list is assigned before the try, so callers always receive a list even when
            // false is returned.
            xLstRepInc = new List<RepIncSTR>();
            try
            {

                int icnt = 1;

                for (int i = 0; i < xLstStr.Count; i++)
                {
                    // The assignment expression passes the incremented value, so structures are
                    // numbered 2, 3, 4 and so on in input order.
                    xLstRepInc.Add(new RepIncSTR(icnt = icnt + 1, xLstStr[i].xName,
                        xLstStr[i].xKMtr, xLstStr[i].xId9));
                }

                // The sort is stable, so structures at equal chainage keep their input order;
                // after sorting, the numbers assigned above need not be ascending.
                xLstRepInc = xLstRepInc.OrderBy(p => p.xKMtr).ToList();

                return true;

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Linear variant: for every selected item with tasks it writes a header, chainage range
        /// headings, and one row per selected nine-character work front linked to the item, each
        /// cell holding the length found in that chainage range.
        /// </summary>
        private static bool IQ_CH_Lin_SPSI_SepWF_NOL(ReportDef xDef, Worksheet WS)
        {
            try
            {

                // Removes every item ID that is not exactly nine characters from the shared
                // mLstItem itself, so the selection stays reduced for anything that reads it
                // afterwards.
                mLstItem.RemoveAll(p => p.Length != 9);

                int iRws = -1;
                // Holds the distinct three-character prefixes of the selected nine-character work
                // front IDs.
                List<string> lstSTType = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> lstAWF = WorkFronts.xGetList3();
                for (int iWF = 0; iWF < lstAWF.Count; iWF++)
                {
                    // The counter advances two rows for every work front in the list, including
                    // ones that are not selected, so unselected work fronts still leave blank
                    // rows.
                    iRws++;
                    iRws++;
                    var WFID3 = lstAWF[iWF].xID;
                    if (lstSTType.Contains(lstAWF[iWF].xID))
                    {
                        gCur.WFID3 = lstAWF[iWF].xID;
                        // Selected nine-character work fronts under this group, in selection
                        // order; these become the report rows.
                        List<string> lstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3).ToList();
                        WriteAlnName(WS, iRws, lstAWF[iWF].xName);

                        // Club activity is always passed as false here, whatever the report
                        // definition says.
                        List<Task> lstAWFTSKS = xGetTasksInRangeSP_MI_MW(false, WFID3);
                        xApplyDateRange(lstAWFTSKS);
                        // The work front name has already been written, so a group without tasks
                        // leaves just its name row.
                        if (lstAWFTSKS.Count == 0)
                        {
                            continue;
                        }

                        for (int i = 0; i < mLstItem.Count; i++)
                        {
                            List<Task> lstTSKS = lstAWFTSKS.FindAll(p => p.xItemID == mLstItem[i]);

                            if (lstTSKS.Count == 0)
                            {
                                continue;
                            }
                            // The item header is written before the chainage ranges are fetched,
                            // so it appears even when xGetCHIncList fails.
                            iRws++;

                            var RClsName = Resources.xGetByID(mLstItem[i]);

                            WriteItem(WS, iRws, "Item : " + RClsName.xName + " " + Units.xGetByID(RClsName.xUnitID).xName);

                            List<RepInc> lstInc = new List<RepInc>();

                            // Chainage ranges for the whole work front group; the heading row goes
                            // one row below the item header.
                            if (xGetCHIncList(xDef, WFID3, out lstInc))
                            {
                                WriteLstInc(WS, lstInc, iRws = iRws + 1, "Chainage");

                                for (int iWF9 = 0; iWF9 < lstWF9.Count; iWF9++)
                                {
                                    // Only work fronts linked to this item get a row, coloured by
                                    // the work front's line colour.
                                    if (WFItems.xExists(lstWF9[iWF9], mLstItem[i]))
                                    {
                                        int rgb = Convert.ToInt32(LineProps.xGetByWFID(lstWF9[iWF9]).xColor);

                                        iRws++;

                                        WS.Rows[iRws][0].Value = WorkFronts.xGetNameFromID(lstWF9[iWF9]);

                                        List<Task> lstTasksForWF9 = lstTSKS.FindAll(p => p.xWFID9 == lstWF9[iWF9]).ToList();
                                        double dTotalPerItem = 0;


                                        for (int ih = 0; ih < lstInc.Count; ih++)
                                        {
                                            double dQuantity = 0;

                                            // Each cell is the length returned for the tasks of
                                            // this work front within the range from xFrom to xTo.
                                            xGetNOLLenInCHRange(lstTasksForWF9, lstInc[ih].xFrom, lstInc[ih].xTo, out dQuantity);

                                            dTotalPerItem = dTotalPerItem + dQuantity;

                                            WriteRepValue(WS, iRws, ih, dQuantity, rgb);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Widths are set once, after all rows are written: a wide first column for names
                // and a narrower default for all others.
                WS.Columns[0].Width = 1100;
                WS.DefaultColumnWidth = 300;//1200/4


                return true;
            }
            catch
            {
                return false;
            }

        }
    }
}
