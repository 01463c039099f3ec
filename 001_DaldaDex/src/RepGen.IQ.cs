/*
 * Fills a DevExpress worksheet with processor-wise item quantity tables in four layouts: chainage
 * or time columns, each for linear items or for structure-based (non-linear) items. Each builder
 * walks the work fronts whose IDs appear as three-character prefixes of mLstWF9 and sets
 * gCur.WFID3 to the current one. It then loads and narrows that work front's tasks and splits them
 * by processor through ApplyProcessorFiltert. Each item and composition gets one row, with one
 * value per chainage or date increment and a rounded total in column index 1. A single RowIndex
 * counter moves down the sheet through all of this, so each row's position depends on every row
 * written before it. The builders read the shared mLstWF9, mLstItem and mLstPhase and overwrite
 * gCur.WFID3; the two linear builders also remove entries from mLstItem itself.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DaldaDex
{
    public partial class RepGens
    {

        //// IQ Report : Version : 2
        #region IQ Report

        /////  Processwise & Linear & Chainage
        private static bool Pro_IQ_CH_Lin(ReportDef xDef, Worksheet WS, string xFieldName)
        {
            // Builds the chainage-column, linear-item layout. Any exception in the loop below,
            // including one thrown by a lookup it calls, ends the report with false, and rows
            // already written to WS stay on the sheet.
            try
            {
                int RowIndex;
                // Starting at -1 means the two increments per work front put the first work front
                // name on row 1 and leave row 0 empty; each later work front then starts after one
                // blank row.
                RowIndex = -1;
                List<string> lstWF3;
                // Reduces the selected IDs in mLstWF9 to distinct three-character prefixes; for
                // example two IDs starting with A01 and one starting with B02 give A01 and B02.
                lstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> lstWFs;

                // Work fronts are visited in the order this list returns, which sets the order of
                // sections on the sheet; only those matched against lstWF3 produce output.
                lstWFs = WorkFronts.xGetList3();

                for (int F = 0; F < lstWFs.Count; F++)
                {
                    string WFID9;
                    // WFID9 holds the same ID that is matched against the three-character prefixes
                    // below, and it is what the task query receives.
                    WFID9 = lstWFs[F].xID;

                    if (lstWF3.Contains(lstWFs[F].xID))
                    {
                        // Shared state set before any lookup for this work front; after the method
                        // returns it still holds the last matched work front.
                        gCur.WFID3 = lstWFs[F].xID;

                        RowIndex++;
                        RowIndex++;

                        /// WorkFront Merge & Write....
                        WriteAlnName(WS, RowIndex, lstWFs[F].xName);

                        /// chianage List....
                        List<RepInc> lstInc;
                        // The chainage increments are fetched once per work front and reused as
                        // column headers and ranges for every processor and item below.
                        lstInc = new List<RepInc>();

                        // Unlike the non-linear chainage builder, a failed increment lookup here
                        // ends the whole report with false instead of skipping the work front.
                        if (!xGetCHIncList(xDef, gCur.WFID3, out lstInc))
                        {
                            return false;
                        }


                        List<CQBClasses.Task> lstTask;
                        lstTask = new List<CQBClasses.Task>();
                        // The club flag goes to the task query as well as steering the item
                        // filters further down.
                        lstTask = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID9);
                        // Runs before processors are collected, so the processor list is built
                        // from lstTask as it stands after this call.
                        xApplyDateRange(lstTask);
                        List<string> lstProID;
                        // Distinct processor IDs found in the column that xFieldName selects; each
                        // gets its own block of rows.
                        lstProID = GetDistProcessor(lstTask, xFieldName);
                        for (int P = 0; P < lstProID.Count; P++)
                        {
                            // The row is advanced before the lookup, so a processor ID that
                            // Processors.xGetByID cannot find leaves this row empty and adds
                            // nothing else.
                            RowIndex++;
                            string ProID;
                            ProID = lstProID[P];
                            CQBClasses.Processor xPro;
                            xPro = new CQBClasses.Processor();
                            if (Processors.xGetByID(ProID, out xPro))
                            {
                                WriteProcessor(WS, RowIndex, xPro.xName);
                                List<CQBClasses.Task> lstTaskPro;
                                lstTaskPro = new List<Task>();
                                // Narrows the work front's tasks to this processor; when no column
                                // mapping is found the full list comes back, and the block then
                                // covers every processor's tasks.
                                lstTaskPro = ApplyProcessorFiltert(lstTask, xFieldName, ProID);

                                RowIndex++;
                                // Header row with one column per chainage increment, labelled
                                // Chainage; column index 1 gets Total, where each item row's sum
                                // is written.
                                WriteLstInc(WS, lstInc, RowIndex, "Chainage");
                                WS.Rows[RowIndex][1].Value = "Total";


                                if (xDef.xClubActivity)
                                {
                                    // Removes the 12-character IDs from the shared mLstItem
                                    // itself, not a copy, so they stay removed for later
                                    // processors, later work fronts and after this method returns;
                                    // the remaining IDs are compared with the first nine
                                    // characters of task item IDs below.
                                    mLstItem.RemoveAll(p => p.Length == 12);
                                }

                                for (int item = 0; item < mLstItem.Count; item++)
                                {
                                    List<CQBClasses.Task> lstTaskItems;
                                    lstTaskItems = new List<Task>();

                                    if (xDef.xClubActivity)
                                    {
                                        // With clubbing, each task whose item ID has exactly 12
                                        // characters and begins with the 9-character item ID is
                                        // counted under that item; the Length check keeps
                                        // Substring from running on shorter IDs.
                                        lstTaskItems = lstTaskPro.FindAll(p => p.xItemID.Length == 12 && p.xItemID.Substring(0, 9) == mLstItem[item]).ToList();
                                    }
                                    else
                                    {
                                        // Without clubbing only tasks with exactly this item ID
                                        // count.
                                        lstTaskItems = lstTaskPro.FindAll(p => p.xItemID == mLstItem[item]).ToList();
                                    }

                                    List<string> lstComp;
                                    // One output row per distinct composition among the item's
                                    // tasks; an item with no tasks for this processor writes no
                                    // row at all.
                                    lstComp = lstTaskItems.Select(p => p.xCompositionName).Distinct().ToList();


                                    for (int c = 0; c < lstComp.Count; c++)
                                    {
                                        string compName;
                                        List<CQBClasses.Task> lstTaskComp;


                                        compName = lstComp[c];
                                        lstTaskComp = lstTaskItems.FindAll(p => p.xCompositionName == compName).ToList();

                                        /// Rate Calculation start                                                                                
                                        ItemRates.xCalcRateByItemIDAndComp(mLstItem[item], compName);
                                        /// Rate Calculation end

                                        RowIndex++;
                                        Int32 xLineClr;
                                        // Colour passed to WriteRepValue for every value cell of
                                        // this row, taken from the item's line properties.
                                        xLineClr = Convert.ToInt32(LineProps.xGetByItemID(mLstItem[item]).xColor);
                                        CQBClasses.Resource xResource;
                                        xResource = Resources.xGetByID(mLstItem[item]);
                                        // Row label: name X, composition C and unit U give "X (C)
                                        // U".
                                        WriteItem(WS, RowIndex, xResource.xName + " (" + compName + ") " + Units.xGetNameFromID(xResource.xUnitID));

                                        double TotQty;
                                        TotQty = 0;
                                        for (int I = 0; I < lstInc.Count; I++)
                                        {
                                            double xQuantity;
                                            double xLengthMSR;
                                            xQuantity = 0;
                                            xLengthMSR = 0;

                                            // Gets the quantity of this composition's tasks
                                            // between the increment's From and To chainages; only
                                            // the quantity output feeds the total.
                                            xGetQtyAndLenInCHRange(lstTaskComp.ToList(), compName, lstInc[I].xFrom, lstInc[I].xTo, out xQuantity, out xLengthMSR);

                                            TotQty += xQuantity;

                                            WriteRepValue(WS, RowIndex, I, xQuantity, xLineClr);
                                        }


                                        // Rounded to two decimals with .NET's default to-even
                                        // midpoint rule, so a sum of 2.125 is written as 2.12;
                                        // this method passes the increment values to WriteRepValue
                                        // without rounding them.
                                        WS.Rows[RowIndex][1].Value = Math.Round(TotQty, 2);

                                    }


                                }
                            }
                        }

                    }
                }

                // Reached only when every work front was processed without an exception.
                return true;
            }
            catch
            {
                // Any exception ends the report with false; rows already written remain and
                // gCur.WFID3 keeps the last value set.
                return false;
            }

        }

        /////  Processwise & Non-Linear & Chainage
        private static bool Pro_IQ_CH_NonLin(ReportDef xDef, Worksheet WS, string xFieldName)
        {
            // Builds the chainage layout for structure items. Columns come from each structure
            // type's own chainage list, and a task is counted in a column only when its start
            // chainage equals that column's chainage exactly.
            try
            {
                List<string> lstWF3;
                // Same set of three-character work front prefixes as in the linear chainage
                // builder.
                lstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<WorkFront> lstWFs;

                lstWFs = WorkFronts.xGetList3();
                int RowIndex;
                RowIndex = -1;
                for (int F = 0; F < lstWFs.Count; F++)
                {
                    string WFID9;
                    WFID9 = lstWFs[F].xID;

                    if (lstWF3.Contains(lstWFs[F].xID))
                    {
                        gCur.WFID3 = lstWFs[F].xID;

                        RowIndex++;
                        RowIndex++;

                        /// WorkFront Merge & Write....
                        WriteAlnName(WS, RowIndex, lstWFs[F].xName);

                        /// tasklist within time
                        List<CQBClasses.Task> lstTask;
                        // No increment list is fetched per work front here; increments are built
                        // later for each structure type.
                        lstTask = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID9);
                        xApplyDateRange(lstTask);
                        List<string> lstProID;
                        lstProID = GetDistProcessor(lstTask, xFieldName);
                        /// Processor wise report Write....

                        for (int P = 0; P < lstProID.Count; P++)
                        {
                            // Advanced before the lookup, so an unknown processor ID leaves a
                            // blank row.
                            RowIndex++;
                            string ProID;
                            ProID = lstProID[P];
                            CQBClasses.Processor xPro;
                            xPro = new CQBClasses.Processor();
                            if (Processors.xGetByID(ProID, out xPro))
                            {
                                WriteProcessor(WS, RowIndex, xPro.xName);
                                List<CQBClasses.Task> lstTaskPro;
                                lstTaskPro = new List<Task>();
                                // Tasks for this processor only, or the full list when the filter
                                // finds no column mapping.
                                lstTaskPro = ApplyProcessorFiltert(lstTask, xFieldName, ProID);



                                /// structure types
                                List<STType> xLstSTType;
                                xLstSTType = new List<STType>();
                                // Structure types are read again for every processor; each type
                                // with tasks gets its own header and item rows.
                                xLstSTType = STTypes.xGetList();

                                for (int ST = 0; ST < xLstSTType.Count; ST++)
                                {
                                    /// tasklist for structure Type
                                    List<CQBClasses.Task> lstTaskST;
                                    // A task belongs to a type when the first three characters of
                                    // its xSTId equal the type ID.
                                    lstTaskST = lstTaskPro.FindAll(p => p.xSTId.Substring(0, 3) == xLstSTType[ST].xID);

                                    // Types with no tasks for this processor write nothing, not
                                    // even a header.
                                    if (lstTaskST.Count != 0)
                                    {
                                        List<string> xLstStrID9;
                                        xLstStrID9 = new List<string>();

                                        /// structure list by ST03 (CD,PCD,SB,MB etc...)
                                        List<Structure> lstStr;
                                        // Structures of this type within the current work front;
                                        // gCur.WFID3 was set above before this lookup.
                                        lstStr = Structures.GetBySTTypeID3(xLstSTType[ST].xID, gCur.WFID3);

                                        /// Structure Converter ST9 -> WF9
                                        xLstStrID9 = STWFs.xGetListByLstStr(lstStr.Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();


                                        List<RepIncSTR> xLstInc;
                                        xLstInc = new List<RepIncSTR>();
                                        ///// Chianage List For Structures....
                                        if (xGetSTRCHIncList(lstStr, out xLstInc))
                                        {
                                            // A failed or empty increment lookup skips this
                                            // structure type and the report carries on, unlike the
                                            // linear builder, which returns false.
                                            if (xLstInc.Count > 0)
                                            {
                                                RowIndex++;
                                                // Header built from the structures' increment list;
                                                // its length sets the number of value columns for
                                                // this type's rows.
                                                WriteLstIncSTR(WS, xLstInc, RowIndex, "Chainage");
                                                WS.Rows[RowIndex][1].Value = "Total";

                                                // get itemlist in workfront list (WF9
                                                List<string> xLstItems;
                                                // Items linked to the structures' work front IDs;
                                                // the next step keeps only those also in mLstItem,
                                                // so an item must be in both lists to get a row.
                                                xLstItems = WFItems.xGetItemsForLstWF9(xLstStrID9).Select(p => p.xID).ToList();

                                                // matching with itemlist in processor wise report
                                                xLstItems.RemoveAll(p => !mLstItem.Contains(p));

                                                //// remove workfront activity...
                                                if (xDef.xClubActivity)
                                                {
                                                    // Only the local item list is trimmed here; mLstItem
                                                    // itself is left unchanged.
                                                    xLstItems.RemoveAll(p => p.Length == 12);
                                                }

                                                for (int Item = 0; Item < xLstItems.Count; Item++)
                                                {
                                                    List<CQBClasses.Task> lstTaskItem;
                                                    lstTaskItem = new List<Task>();
                                                    if (xDef.xClubActivity)
                                                    {
                                                        // Clubbed tasks match when the first nine characters
                                                        // of their item ID equal the item ID.
                                                        lstTaskItem = lstTaskST.FindAll(p => p.xItemID.Substring(0, 9) == xLstItems[Item]);
                                                    }
                                                    else
                                                    {
                                                        lstTaskItem = lstTaskST.FindAll(p => p.xItemID == xLstItems[Item]);
                                                    }





                                                    List<string> lstComp;
                                                    lstComp = lstTaskItem.Select(p => p.xCompositionName).Distinct().ToList();
                                                    // Rates per composition for this item in the first
                                                    // selected phase, so mLstPhase needs at least one
                                                    // entry or the report returns false.
                                                    var xRates = ItemRates.xCalcRateByComp(mLstPhase[0], xLstItems[Item]);

                                                    for (int c = 0; c < lstComp.Count; c++)
                                                    {
                                                        string xCompName;
                                                        double xRate;

                                                        xCompName = lstComp[c];

                                                        xRate = 0;
                                                        // A composition with no rate entry gets a rate of 0.
                                                        var xRateSearch = xRates.Find(p => p.CompName == xCompName);

                                                        if (xRateSearch != null)
                                                        {
                                                            xRate = xRateSearch.Rate;
                                                        }

                                                        List<CQBClasses.Task> xLstTask;
                                                        xLstTask = lstTaskItem.FindAll(p => p.xCompositionName == xCompName);

                                                        RowIndex++;
                                                        Int32 xLineClr;
                                                        xLineClr = Convert.ToInt32(LineProps.xGetByItemID(xLstItems[Item]).xColor);
                                                        CQBClasses.Resource xResource;
                                                        xResource = Resources.xGetByID(xLstItems[Item]);
                                                        // Label spacing differs from the linear layout: name
                                                        // X, composition C and unit U give "X ( C )U".
                                                        WriteItem(WS, RowIndex, xResource.xName + " ( " + xCompName + " )" + Units.xGetNameFromID(xResource.xUnitID));

                                                        double TotQty;
                                                        TotQty = 0;
                                                        for (int I = 0; I < xLstInc.Count; I++)
                                                        {
                                                            double xQty;
                                                            double xAmount;

                                                            List<CQBClasses.Task> xLstTaskByChainage;
                                                            // Exact match of a task's start chainage against the
                                                            // increment's xKMtr; a task that starts between two
                                                            // listed chainages falls in no column.
                                                            xLstTaskByChainage = xLstTask.FindAll(p => p.xKMtrFrom == xLstInc[I].xKMtr);

                                                            xQty = 0;
                                                            xAmount = 0;
                                                            if (xLstTaskByChainage.Count > 0)
                                                            {
                                                                double xQuantity;
                                                                double xAmt;
                                                                // Plain sum of the matching tasks' quantities; for
                                                                // example two tasks of 4 and 6.5 at the same
                                                                // chainage give 10.5.
                                                                xQuantity = xLstTaskByChainage.Sum(p => p.xQuantity);
                                                                xAmt = xQuantity * xRate;
                                                                xQty += xQuantity;
                                                                xAmount += xAmt;
                                                            }

                                                            TotQty += xQty;
                                                            // Every increment column is written, with 0 where no
                                                            // task starts at that chainage.
                                                            WriteRepValue(WS, RowIndex, I, xQty, xLineClr);

                                                        }

                                                        // Total across all chainage columns, rounded to two
                                                        // decimals.
                                                        WS.Rows[RowIndex][1].Value = Math.Round(TotQty, 2);
                                                    }



                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }
                }

                // Reached only when every work front was processed without an exception.
                return true;
            }
            catch
            {
                // Any exception ends the report with false and leaves the rows already written.
                return false;
            }
        }


        /////  Processwise & Linear & Time
        private static bool Pro_IQ_Time_Lin(ReportDef xDef, Worksheet WS, string xFieldName)
        {
            // Builds the time-column layout for linear items. The date increments are computed
            // once from gCur.DateFrom to gCur.DateTo in steps of xDef.xInc, then reused for every
            // work front, processor and item.
            try
            {
                //// Date range List for all day or exclude time list
                List<RepInc> lstInc;
                // Replaced by the out argument of xFillRptDateTable below.
                lstInc = new List<RepInc>();

                /// fill date range
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out lstInc);


                List<string> lstWF3;
                lstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<WorkFront> lstWFs;

                lstWFs = WorkFronts.xGetList3();


                /// WorkFront Wise Report Creation
                int RowIndex;
                RowIndex = -1;
                WorkFront xWF;
                xWF = new WorkFront();
                for (int F = 0; F < lstWFs.Count; F++)
                {
                    /// tag WF3
                    string WFID9;
                    WFID9 = lstWFs[F].xID;


                    // A work front is written only when xGetByID finds it and its ID is among the
                    // selected prefixes; xWF receives the found record.
                    if (WorkFronts.xGetByID(WFID9, out xWF) && lstWF3.Contains(lstWFs[F].xID))
                    {
                        /// set WFID3 for global
                        gCur.WFID3 = lstWFs[F].xID;

                        RowIndex++;
                        RowIndex++;



                        /// WorkFront Merge & Write....
                        WriteAlnName(WS, RowIndex, lstWFs[F].xName);

                        /// tasklist within time
                        List<CQBClasses.Task> lstTask;
                        lstTask = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID9);
                        // This layout narrows tasks by chainage, where the chainage layouts narrow
                        // by date; dates are applied per column further down.
                        xApplyCHRange(lstTask);
                        List<string> lstProID;
                        lstProID = GetDistProcessor(lstTask, xFieldName);


                        for (int P = 0; P < lstProID.Count; P++)
                        {
                            // Advanced before the lookup, so an unknown processor ID leaves a
                            // blank row.
                            RowIndex++;
                            string ProID;
                            ProID = lstProID[P];
                            CQBClasses.Processor xPro;
                            xPro = new CQBClasses.Processor();
                            if (Processors.xGetByID(ProID, out xPro))
                            {
                                WriteProcessor(WS, RowIndex, xPro.xName);
                                List<CQBClasses.Task> lstTaskPro;
                                lstTaskPro = new List<Task>();
                                // Tasks for this processor only, or the full list when no column
                                // mapping exists.
                                lstTaskPro = ApplyProcessorFiltert(lstTask, xFieldName, ProID);

                                string xPhaseName;
                                xPhaseName = Phases.xGetNameFromID(mLstPhase[0]);


                                RowIndex++;
                                // Header labelled Time with one column per date increment, the
                                // same for every processor.
                                WriteLstInc(WS, lstInc, RowIndex, "Time");

                                WS.Rows[RowIndex][1].Value = "Total";


                                //// remove workfront activity

                                if (xDef.xClubActivity)
                                {
                                    // Same removal from the shared mLstItem as in the linear
                                    // chainage builder; the change stays after this method
                                    // returns.
                                    mLstItem.RemoveAll(p => p.Length == 12);
                                }

                                for (int item = 0; item < mLstItem.Count; item++)
                                {
                                    CQBClasses.Resource xResource;
                                    // Looked up once per item and reused for each of its
                                    // composition rows.
                                    xResource = Resources.xGetByID(mLstItem[item]);


                                    List<CQBClasses.Task> lstTaskItems;
                                    lstTaskItems = new List<CQBClasses.Task>();
                                    if (xDef.xClubActivity)
                                    {
                                        // Clubbed tasks are compared on the first nine characters
                                        // of their item ID; there is no length check here, so
                                        // every task item ID must have at least nine characters or
                                        // the report returns false.
                                        lstTaskItems = lstTaskPro.FindAll(p => p.xItemID.Substring(0, 9) == mLstItem[item]).ToList();
                                    }
                                    else
                                    {
                                        lstTaskItems = lstTaskPro.FindAll(p => p.xItemID == mLstItem[item]).ToList();
                                    }

                                    List<string> lstComp;
                                    lstComp = lstTaskItems.Select(p => p.xCompositionName).Distinct().ToList();

                                    for (int c = 0; c < lstComp.Count; c++)
                                    {
                                        string xCompName;
                                        List<CQBClasses.Task> lstTaskComp;

                                        xCompName = lstComp[c];

                                        // Tasks of this item with this composition; they feed
                                        // every date column of the row.
                                        lstTaskComp = lstTaskItems.FindAll(p => p.xCompositionName == xCompName).ToList();

                                        double TotQty;
                                        TotQty = 0;

                                        RowIndex++;

                                        //// Calculation of rates..... start
                                        ItemRates.xCalcRateByItemIDAndComp(mLstItem[item], xCompName);
                                        //// Calculation of rates..... end


                                        Int32 xLineClr;
                                        xLineClr = Convert.ToInt32(LineProps.xGetByItemID(mLstItem[item]).xColor);
                                        // Row label: name X, composition C and unit U give "X (C)
                                        // U".
                                        WriteItem(WS, RowIndex, xResource.xName + " (" + xCompName + ") " + Units.xGetNameFromID(xResource.xUnitID));

                                        for (int I = 0; I < lstInc.Count; I++)
                                        {
                                            double xQuantity;
                                            double xLengthMSR;
                                            xQuantity = 0;
                                            xLengthMSR = 0;

                                            // Gets the quantity of this composition's tasks
                                            // between the increment's From and To dates; only the
                                            // quantity feeds the total.
                                            xGetQtyAndLenInDateRange(lstTaskComp.ToList(), xCompName, lstInc[I].xFrom, lstInc[I].xTo, out xQuantity, out xLengthMSR);
                                            TotQty += xQuantity;

                                            WriteRepValue(WS, RowIndex, I, xQuantity, xLineClr);
                                        }


                                        // Sum across all date columns, rounded to two decimals.
                                        WS.Rows[RowIndex][1].Value = Math.Round(TotQty, 2);
                                    }


                                }
                            }
                        }

                    }
                }

                // Reached only when every work front was processed without an exception.
                return true;
            }
            catch
            {
                // Any exception ends the report with false and leaves the rows already written.
                return false;
            }

        }

        /////  Processwise & Non-Linear & Time
        private static bool Pro_IQ_Time_NonLin(ReportDef xDef, Worksheet WS, string xFieldName)
        {
            // Builds the time-column layout for structure items. Dates run along the columns as in
            // the linear time layout, but items come from each structure type's work fronts, and
            // each type gets its own header labelled with the work front and type names.
            try
            {

                //// Date range List for all day or exclude time list
                List<RepInc> lstInc;
                lstInc = new List<RepInc>();

                /// fill date range
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out lstInc);



                List<string> lstWF3;
                lstWF3 = mLstWF9.Select(p => p.Substring(0, 3)).Distinct().ToList();

                List<WorkFront> lstWFs;

                lstWFs = WorkFronts.xGetList3();

                /// WorkFront Wise Report Creation
                int RowIndex;
                RowIndex = -1;
                WorkFront xWF;
                xWF = new WorkFront();

                for (int F = 0; F < lstWFs.Count; F++)
                {
                    /// tag WF3
                    string WFID9;
                    WFID9 = lstWFs[F].xID;


                    if (WorkFronts.xGetByID(WFID9, out xWF) && lstWF3.Contains(lstWFs[F].xID))
                    {
                        /// set WFID3 for global
                        gCur.WFID3 = lstWFs[F].xID;



                        RowIndex++;
                        RowIndex++;

                        /// WorkFront Merge & Write....
                        WriteAlnName(WS, RowIndex, lstWFs[F].xName);

                        /// tasklist within workfront
                        List<CQBClasses.Task> lstTask;
                        lstTask = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID9);
                        // Tasks are narrowed by chainage here; the dates are applied per column
                        // below.
                        xApplyCHRange(lstTask);
                        /// Processor List of above tasklist
                        List<string> lstProID;
                        lstProID = GetDistProcessor(lstTask, xFieldName);

                        /// Processor wise tasklist            
                        for (int P = 0; P < lstProID.Count; P++)
                        {
                            RowIndex++;
                            string ProID;
                            ProID = lstProID[P];
                            CQBClasses.Processor xPro;
                            xPro = new CQBClasses.Processor();

                            // The row was advanced above, so an unknown processor ID leaves it
                            // blank.
                            if (Processors.xGetByID(ProID, out xPro))
                            {
                                WriteProcessor(WS, RowIndex, xPro.xName);
                                List<CQBClasses.Task> lstTaskPro;
                                lstTaskPro = new List<Task>();
                                // When the filter finds no column mapping it returns lstTask
                                // itself, so the RemoveAll that follows also trims lstTask for the
                                // later processors of this work front.
                                lstTaskPro = ApplyProcessorFiltert(lstTask, xFieldName, ProID);

                                string xPhaseName;
                                xPhaseName = Phases.xGetNameFromID(mLstPhase[0]);


                                //// remove tasks outside the selected workfronts
                                lstTaskPro.RemoveAll(p => !mLstWF9.Contains(p.xWFID9));

                                // If no task remains within the selected work fronts, this
                                // processor's block is only its name row.
                                if (lstTaskPro.Count != 0)
                                {
                                    /// structure types
                                    List<STType> xLstSTType;
                                    xLstSTType = new List<STType>();
                                    xLstSTType = STTypes.xGetList();

                                    for (int ST = 0; ST < xLstSTType.Count; ST++)
                                    {
                                        /// tasklist for structure Type
                                        List<CQBClasses.Task> lstTaskST;
                                        // A task belongs to a type when the first three characters
                                        // of its xSTId equal the type ID.
                                        lstTaskST = lstTaskPro.FindAll(p => p.xSTId.Substring(0, 3) == xLstSTType[ST].xID);

                                        if (lstTaskST.Count != 0)
                                        {
                                            ///// Structure Converter ST9 -> WF9
                                            List<string> xLstStrID9;
                                            // Work front IDs of this type's structures in the
                                            // current work front, converted through STWFs and made
                                            // distinct.
                                            xLstStrID9 = STWFs.xGetListByLstStr(Structures.GetBySTTypeID3(xLstSTType[ST].xID, gCur.WFID3).Select(p => p.xId9).ToList()).Select(p => p.xWFID9).Distinct().ToList();


                                            // get itemlist in workfront list (WF9
                                            List<string> xLstItems;
                                            // Items linked to those work fronts; the next step
                                            // keeps only those also listed in mLstItem.
                                            xLstItems = WFItems.xGetItemsForLstWF9(xLstStrID9).Select(p => p.xID).ToList();

                                            // matching with itemlist in processor wise report
                                            xLstItems.RemoveAll(p => !mLstItem.Contains(p));


                                            //// remove workfront activity
                                            if (xDef.xClubActivity)
                                            {
                                                xLstItems.RemoveAll(p => p.Length == 12);
                                            }


                                            //// if item count is  positive value. then write all....
                                            if (xLstItems.Count > 0)
                                            {
                                                // The header is written only when items remain, so a
                                                // type that has tasks but no matching items leaves
                                                // no rows.
                                                RowIndex++;
                                                // Header label example: work front W and structure
                                                // type T give "W : T".
                                                WriteLstInc(WS, lstInc, RowIndex, xWF.xName + " : " + xLstSTType[ST].xName);
                                                WS.Rows[RowIndex][1].Value = "Total";


                                                for (int item = 0; item < xLstItems.Count; item++)
                                                {
                                                    List<CQBClasses.Task> lstTaskItem;
                                                    lstTaskItem = new List<Task>();
                                                    if (xDef.xClubActivity)
                                                    {
                                                        // Clubbed tasks are compared on the first nine
                                                        // characters of their item ID.
                                                        lstTaskItem = lstTaskST.FindAll(p => p.xItemID.Substring(0, 9) == xLstItems[item]).ToList();
                                                    }
                                                    else
                                                    {
                                                        lstTaskItem = lstTaskST.FindAll(p => p.xItemID == xLstItems[item]).ToList();
                                                    }

                                                    /// Composition wise
                                                    List<string> lstComp;
                                                    lstComp = lstTaskItem.Select(p => p.xCompositionName).Distinct().ToList();
                                                    for (int c = 0; c < lstComp.Count; c++)
                                                    {
                                                        string xCompName;
                                                        List<CQBClasses.Task> lstTaskComp;


                                                        xCompName = lstComp[c];

                                                        lstTaskComp = lstTaskItem.FindAll(p => p.xCompositionName == xCompName).ToList();

                                                        double TotQty;
                                                        TotQty = 0;
                                                        RowIndex++;
                                                        Int32 xLineClr;
                                                        xLineClr = Convert.ToInt32(LineProps.xGetByItemID(xLstItems[item]).xColor);
                                                        CQBClasses.Resource xResource;
                                                        xResource = Resources.xGetByID(xLstItems[item]);
                                                        string xNameStr;
                                                        xNameStr = "";
                                                        // A composition named Default is left out: name X
                                                        // and unit U give "Item : X (  ) U", while
                                                        // composition C gives "Item : X (  ( C ) ) U".
                                                        if (xCompName != "Default")
                                                        {
                                                            xNameStr = " ( " + xCompName + " )";
                                                        }
                                                        WriteItem(WS, RowIndex, "Item : " + xResource.xName + " ( " + xNameStr + " ) " + Units.xGetNameFromID(xResource.xUnitID));

                                                        for (int I = 0; I < lstInc.Count; I++)
                                                        {
                                                            double xQuantity;
                                                            double xLengthMSR;
                                                            xQuantity = 0;
                                                            xLengthMSR = 0;

                                                            // Gets the quantity of this composition's tasks
                                                            // between the increment's From and To dates.
                                                            xGetQtyAndLenInDateRange(lstTaskComp.ToList(), xCompName, lstInc[I].xFrom, lstInc[I].xTo, out xQuantity, out xLengthMSR);

                                                            TotQty += xQuantity;

                                                            WriteRepValue(WS, RowIndex, I, xQuantity, xLineClr);
                                                        }
                                                        // Sum across all date columns, rounded to two
                                                        // decimals.
                                                        WS.Rows[RowIndex][1].Value = Math.Round(TotQty, 2);

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }



                            }
                        }


                    }
                }
                // Reached only when every work front was processed without an exception.
                return true;
            }
            catch
            {
                // Any exception ends the report with false and leaves the rows already written.
                return false;
            }
        }

        /// <summary>
        /// Keeps the tasks whose processor value equals xProcessorID. The phase's detail entry of
        /// type "RPro SS" named xFieldName says which of the task columns V1 to V9 holds the
        /// processor, and only that column is compared. Whenever that mapping cannot be found or
        /// used, the input list is returned as it is.
        /// </summary>
        private static List<CQBClasses.Task> ApplyProcessorFiltert(List<CQBClasses.Task> xLstTask, string xFieldName, string xProcessorID)
        {

            // An empty list is returned at once, which also keeps the xLstTask[0] read below from
            // throwing.
            if (xLstTask.Count == 0)
            {
                return xLstTask;
            }

            string xPhaseID;

            // The phase comes from the first task only, so the whole list is treated as one phase.
            xPhaseID = xLstTask[0].xPhaseID;

            try
            {
                PhaseDetail xPhaseDetail;


                // Match rule: the first six characters of the detail ID equal the phase ID, the
                // name equals xFieldName and the type is "RPro SS"; when several entries match,
                // Find returns the first.
                xPhaseDetail = PhaseDetails.xGetList().Find(p => p.xID.Substring(0, 6) == xPhaseID && p.xName == xFieldName && p.xType == "RPro SS");

                // Without a mapping nothing is filtered and the same list instance comes back, not
                // a copy, so the caller's later changes to the result also reach the list it
                // passed in.
                if (xPhaseDetail == null) { return xLstTask; }

                // For example, a mapping to V3 with processor ID P keeps only tasks whose V3
                // equals P; FindAll returns a new list.
                if (xPhaseDetail.xColName == "V1")
                {
                    return xLstTask.FindAll(p => p.V1 == xProcessorID);
                }
                else if (xPhaseDetail.xColName == "V2")
                {
                    return xLstTask.FindAll(p => p.V2 == xProcessorID);
                }
                else if (xPhaseDetail.xColName == "V3")
                {
                    return xLstTask.FindAll(p => p.V3 == xProcessorID);
                }
                else if (xPhaseDetail.xColName == "V4")
                {
                    return xLstTask.FindAll(p => p.V4 == xProcessorID);
                }
                else if (xPhaseDetail.xColName == "V5")
                {
                    return xLstTask.FindAll(p => p.V5 == xProcessorID);

                }
                else if (xPhaseDetail.xColName == "V6")
                {
                    return xLstTask.FindAll(p => p.V6 == xProcessorID);
                }
                else if (xPhaseDetail.xColName == "V7")
                {
                    return xLstTask.FindAll(p => p.V7 == xProcessorID);
                }
                else if (xPhaseDetail.xColName == "V8")
                {
                    return xLstTask.FindAll(p => p.V8 == xProcessorID);
                }
                else if (xPhaseDetail.xColName == "V9")
                {
                    return xLstTask.FindAll(p => p.V9 == xProcessorID);
                }
                else
                {
                    // A column name outside V1 to V9 leaves the list unfiltered.
                    return xLstTask;
                }

            }
            catch
            {
                // An exception, such as Substring on a detail ID shorter than six characters, also
                // returns the unfiltered list instead of failing the report.
                return xLstTask;
            }


        }




        #endregion
    }
}
