/*
 * Builds report worksheets from resource consumption records (ResTransfer rows loaded through
 * ResTransfers.DL_MW_MI_MR and revised by PTMFunctions.xReviseResQty) set against time increments,
 * phase quantities, tasks and items. Each report first runs PreProcRep and then reads the shared
 * static lists mLstRes, mLstWF9, mLstItem and mLstPhase and the ranges held in gCur. ItemVsRes and
 * ResConvsItem also overwrite gCur.WFID3, and ItemVsRes rebuilds mLstItem through RePopItems. The
 * detail report runs in a chain: xResConDetails wraps xResconDetails, which matches each record to
 * a task and hands every item and work front group to xTrasferToDGV, which writes rows through
 * PopWBRow. Every method catches its own exceptions and returns false or nothing, so a failure
 * leaves whatever rows were already written.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList;
using Microsoft.Data.SqlClient;
using System.Drawing;

namespace DaldaDex
{
    public partial class RepGens
    {
        #region "Reloaded Codes for Non Linear Variables..."

        /// <summary>
        /// Lays out one block per resource: a title row, a row of time increments, a "Resource
        /// Consumption" row with recorded figures per increment, then one row per phase with the
        /// figures from xNonLin_Time_CalcResQty. "Q" in xLorQorAmt selects quantities and any other
        /// value selects amounts.
        /// </summary>
        public static bool xNonLin_ResConCompareTime(ReportDef xDef, Worksheet WS, SqlConnection DBConn)
        {
            try
            {
                // Runs before the shared lists and gCur ranges are read below.
                PreProcRep(xDef);
                List<RepInc> xLstTimeInc = new List<RepInc>();

                // The increments from gCur.DateFrom to gCur.DateTo at step xDef.xInc come back
                // through the out parameter, replacing the empty list made above.
                CalenderDays.xFillRptDateTable(gCur.DateFrom, gCur.DateTo, xDef.xInc, out xLstTimeInc);
                // Phase rows are matched to increments further down by comparing their xV1 with
                // the increment's xFrom as text.
                List<ResQty> xLstRct = xNonLin_Time_CalcResQty(xDef, xLstTimeInc);

                //..POPULATING WORKSHEET : START..
                int RowNo = 0;

                //..A1 CELL : START..
                WS.Rows[RowNo][0].Value = ReportDefs.xGetNameFromID(xDef.xID.Substring(0, 6));
                //..A1 CELL : STOP..

                //..POPULATING TIME INCREMENTS : START..
                xLstTimeInc = xLstTimeInc.OrderBy(p => p.xSeqNo).ToList();
                //..POPULATING TIME INCREMENTS : STOP..

                //..POPULATING RESOURCE CONSUMPTION PER PHASE : START..
                List<string> xLstWF6 = mLstRes.Select(p => p.Substring(0, 9)).Distinct().ToList();
                // Records are loaded for the first nine characters of each resource ID, so longer
                // IDs share a load with their nine-character prefix, and are then revised against
                // the full mLstRes entries.
                List<ResTransfer> xLstTRT = PTMFunctions.xReviseResQty
                                            (
                                            ResTransfers.DL_MW_MI_MR(DBConn, xLstWF6, mLstWF9, mLstItem),
                                            mLstRes
                                            );
                // These three increments leave rows 1 to 3 empty under the title in A1. With the
                // two increments per resource below, the first resource title lands on row 5, its
                // increments on row 6, its consumption on row 7 and its first phase on row 8.
                RowNo++;
                RowNo++;
                RowNo++;

                for (int i1 = 0; i1 < mLstRes.Count; i1++)
                {
                    // Rates per composition of this resource are used only for the phase rows; the
                    // consumption row uses the rate carried by each record.
                    List<ResRate> xLstResRates = ResRates.xGetRateForAllComp(mLstRes[i1]);
                    RowNo++;
                    RowNo++;
                    // The colour index comes from the line properties of the resource's
                    // nine-character prefix and is passed to WriteRepValue for every consumption
                    // cell of this block.
                    int colId = System.Convert.ToInt32(LineProps.xGetByResID(mLstRes[i1].Substring(0, 9)).xColor);
                    WS.Rows[RowNo][1].Value = "Resource";
                    Resource xRes = Resources.xGetByID(mLstRes[i1]);
                    // The resource name is followed by its unit name in parentheses.
                    WS.Rows[RowNo][2].Value = xRes.xName + " ( " + Units.xGetNameFromID(xRes.xUnitID) + " )";
                    RowNo++;
                    WriteLstInc(WS, xLstTimeInc, RowNo, "Chainage");
                    RowNo++;
                    // Only records whose xResID equals this exact resource ID are kept, so other
                    // entries sharing the same prefix stay apart.
                    List<ResTransfer> xLstResCon = xLstTRT.FindAll(p => p.xResID == mLstRes[i1]);
                    double TotalQty = 0;
                    WS.Rows[RowNo][0].Value = "Resource Consumption";
                    // xLstTimeInc was sorted by xSeqNo above, so column position i2 follows that
                    // sequence.
                    for (int i2 = 0; i2 < xLstTimeInc.Count; i2++)
                    {
                        //..IF OUTPUT IS TO BE DISPLAYED AS QUANTITY, FUNCTION :START..
                        if (xDef.xLorQorAmt == "Q")
                        {
                            double TimeWiseQty = xLstResCon.FindAll(p => System.Convert.ToDouble(p.xDate) >= xLstTimeInc[i2].xFrom && System.Convert.ToDouble(p.xDate) < xLstTimeInc[i2].xTo).Select(p => p.xQuantity).Sum();
                            TotalQty += TimeWiseQty;
                            WriteRepValue(WS, RowNo, i2, TimeWiseQty, colId);
                        }
                        //..IF OUTPUT IS TO BE DISPLAYED AS QUANTITY, FUNCTION :STOP..
                        //..IF OUTPUT IS TO BE DISPLAYED AS AMOUNT, FUNCTION :START..
                        else
                        {
                            List<ResTransfer> ResCons = xLstResCon.FindAll(p => System.Convert.ToDouble(p.xDate) >= xLstTimeInc[i2].xFrom && System.Convert.ToDouble(p.xDate) < xLstTimeInc[i2].xTo);
                            double TimeWiseAmt = 0;
                            // The amount is each record's quantity times its own xRate; for
                            // example 5 units at 2 plus 3 units at 4 gives 22.
                            for (int j3 = 0; j3 < ResCons.Count; j3++)
                            {
                                ResTransfer _xResCon = ResCons[j3];
                                double CostPerUnit = _xResCon.xRate;
                                TimeWiseAmt += _xResCon.xQuantity * CostPerUnit;
                            }
                            // In amount mode the running total collects amounts rather than
                            // quantities.
                            TotalQty += TimeWiseAmt;
                            WriteRepValue(WS, RowNo, i2, TimeWiseAmt, colId);
                        }
                        //..IF OUTPUT IS TO BE DISPLAYED AS AMOUNT, FUNCTION :STOP..
                    }
                    //..POPULATING RESOURCE CONSUMPTION PER PHASE : STOP..

                    for (int i = 0; i < mLstPhase.Count; i++)
                    {
                        string xPhaseID = mLstPhase[i];
                        var xPhaseName = Phases.xGetNameFromID(xPhaseID);
                        // The phase "999999" is shown as "Monthly Plan" only when xMonthlyPlan is
                        // six characters long; otherwise it keeps the name from Phases.
                        if (xDef.xMonthlyPlan.Length == 6 && xPhaseID == "999999") xPhaseName = "Monthly Plan";
                        RowNo++;
                        // Each phase row uses its phase colour rather than the resource colour.
                        int colProjId = LineProps.xGetByPhaseID(xPhaseID).xColor;
                        WS.Rows[RowNo][0].Value = xPhaseName;
                        double xQtyOfProj = 0;
                        double xAmtOfProj = 0;
                        // Keeps the planned rows whose xResID equals this resource ID.
                        List<ResQty> XLSTR = xLstRct.FindAll(p => p.xResID == mLstRes[i1]);
                        //..THIS TAKES INTO CONSIDERATION DISTINCT COMPOSITIONS..

                        //..COLLECTING ALL COMPOSITIONS OF THE RESOURCE THAT HAVE BEEN CONSUMED IN THE 
                        //..PHASE5 (PROJECT) : START..
                        List<string> xLstDistComp = XLSTR.Select(p => p.xCompName).Distinct().ToList();
                        //..COLLECTING ALL COMPOSITIONS OF THE RESOURCE THAT HAVE BEEN CONSUMED IN THE
                        //..PHASE5 (PROJECT) : STOP..

                        for (int _i2 = 0; _i2 < xLstTimeInc.Count; _i2++)
                        {
                            double iTimeWiseQty = 0;
                            double iTimeWiseAmt = 0;

                            // Quantities are summed per distinct composition so each can be priced
                            // at its own rate. A composition missing from xLstResRates keeps rate
                            // 0, so it adds to the quantity but not to the amount; for example 5
                            // units at rate 2 and 3 units with no rate give a quantity of 8 and an
                            // amount of 10.
                            for (int j = 0; j < xLstDistComp.Count; j++)
                            {
                                double xCurrentRate = 0;
                                ResRate xRC = xLstResRates.Find(p => p.xCompName == xLstDistComp[j]);
                                if (xRC != null) xCurrentRate = xRC.xRate;
                                // The match on xV1 is an exact string comparison with
                                // xFrom.ToString(), so both must be written the same way for a row
                                // to count.
                                double xTQty = XLSTR.FindAll(p => p.xV1 == xLstTimeInc[_i2].xFrom.ToString() && p.xCompName == xLstDistComp[j]).Select(p => p.xQuantity).Sum();
                                double xTAmt = xTQty * xCurrentRate;
                                iTimeWiseQty += xTQty;
                                iTimeWiseAmt += xTAmt;
                            }
                            xQtyOfProj += iTimeWiseQty;
                            xAmtOfProj += iTimeWiseAmt;
                            // This is the same "Q" test as the consumption row, so both kinds of
                            // row in a block show the same kind of figure.
                            if (xDef.xLorQorAmt == "Q")
                            {
                                WriteRepValue(WS, RowNo, _i2, iTimeWiseQty, colProjId);
                            }
                            else
                            {
                                WriteRepValue(WS, RowNo, _i2, iTimeWiseAmt, colProjId);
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

        #endregion "Reloaded Codes for Non Linear Variables..."

        /// <summary>
        /// Entry point for the detail report: runs xResconDetails on the active worksheet between
        /// BeginUpdate and EndUpdate, then sets column widths. The bool from xResconDetails is not
        /// inspected, so false comes only from an exception at this level.
        /// </summary>
        public static bool xResConDetails(ReportDef xDef, IWorkbook xWB, SqlConnection DBConn)
        {
            try
            {
                xWB.BeginUpdate();
                // The "BOLD" style is checked here before xResconDetails reads xStyles["BOLD"] for
                // the heading row.
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                StyleCollection cs = xWB.Styles;
                xResconDetails(xDef, WS, cs, DBConn);
                xSetColWidth(WS, 700, 300);
                xWB.EndUpdate();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the sheet and writes the heading. Then, for each item and each selected
        /// nine-character work front, it matches every consumption record to the tasks covering its
        /// RD and date and passes the group to xTrasferToDGV.
        /// </summary>
        public static bool xResconDetails(ReportDef xDef, Worksheet WS, StyleCollection xStyles, SqlConnection DBConn)
        {
            try
            {
                // The used range is captured before clearing, so the loop below can make every
                // formerly used row visible again.
                CellRange cr = WS.GetUsedRange();
                WS.GetUsedRange().Clear();
                WS.Rows[0].Style = xStyles["BOLD"];
                PreProcRep(xDef);
                // Tasks are fetched once for the club activity setting and gCur.WFID3, then
                // filtered per item and work front.
                List<Task> xLstTA = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, gCur.WFID3);
                List<string> xLstWF6 = mLstRes.Select(p => p.Substring(0, 9)).Distinct().ToList();
                List<ResTransfer> xLstTRT = PTMFunctions.xReviseResQty
                                            (
                                            ResTransfers.DL_MW_MI_MR(DBConn, xLstWF6, mLstWF9, mLstItem),
                                            mLstRes
                                            );
                // Row 0 takes the heading, whose sixteen labels follow the column order that
                // PopWBRow writes; xTrasferToDGV starts writing below the last used row.
                int RNo = 0;
                //..write heading..
                PopWBRow(WS.Rows[RNo++], "Flag", "Resource", "WF", "Item", "ReConDate",
                        "ReConKMtr", "ActualQty", "KMFrom", "KMTo",
                        "DateFrom", "DateTo", "CompName", "CompFactor", "ItemQty",
                        "TheroticalQty", "Variation");


                // Column 0 holds the "0" or "1" flag written for each row.
                WS.Columns[0].Visible = false;
                WS.DefaultColumnWidth = 300;
                WS.Columns[0].Width = 150; //Flag..
                WS.Columns[1].Width = 500; //Resource..
                WS.Columns[2].Width = 150; //WF..

                WS.FreezeRows(0);
                for (int i = cr.TopRowIndex; i <= cr.BottomRowIndex; i++)
                {
                    WS.Rows[i].Visible = true;
                }
                // Row ids start above one million and go up for every record, so they cannot clash
                // with small numbers. Records matched to the same task share one id, so they are
                // grouped together in xTrasferToDGV.
                int TaskId = 1000000;
                // Every row carries the name of the first resource in mLstRes, while the records
                // come from all of mLstRes.
                string xResName = Resources.xGetNameFromID(mLstRes[0]);
                for (int resId = 0; resId < mLstItem.Count; resId++)
                {
                    string xItem = Resources.xGetNameFromID(mLstItem[resId]);
                    List<ResTransfer> xLstRC = xLstTRT.FindAll(p => p.xItemID == mLstItem[resId]);
                    List<Task> xLstTsk = xLstTA.FindAll(p => p.xItemID == mLstItem[resId]);

                    for (int i = 0; i < mLstWF9.Count; i++)
                    {
                        string xWF = WorkFronts.xGetNameFromID(mLstWF9[i]);
                        //..get workdone for the current item and wf..
                        List<ResTransfer> xLstCD = xLstRC.FindAll(p => p.xWFID9 == mLstWF9[i]);
                        //..get tasks for the current item and wf..
                        List<Task> xLstT = xLstTsk.FindAll(p => p.xWFID9 == mLstWF9[i]);

                        List<ResConAndTask> xLstCON = new List<ResConAndTask>();
                        List<ResConAndTask> xLstNotCON = new List<ResConAndTask>();
                        Dictionary<string, int> xTaskNos = new Dictionary<string, int>();

                        for (int j = 0; j < xLstCD.Count; j++)
                        {
                            ResTransfer xRC = xLstCD[j];
                            // A task covers a record when xRDFrom <= xRD <= xRDTo and its date
                            // range holds the record's date, with both ends inclusive and dates
                            // compared as numbers.
                            List<Task> xLstTask = xLstT.FindAll(p => p.xRDFrom <= xRC.xRD && p.xRDTo >= xRC.xRD
                                                && System.Convert.ToDouble(p.xDateFrom) <= System.Convert.ToDouble(xRC.xDate)
                                                && System.Convert.ToDouble(p.xDateTo) >= System.Convert.ToDouble(xRC.xDate));
                            // Only a record matching exactly one task is scored against it. A
                            // record that falls inside two or more overlapping tasks is listed
                            // with the unmatched records.
                            if (xLstTask.Count == 1)
                            {
                                // Each task gets one number per item and work front pass, the
                                // first time one of its records matches. Later records of the same
                                // task reuse that number, which is what groups them in
                                // xTrasferToDGV.
                                if (!xTaskNos.TryGetValue(xLstTask[0].xID, out int xTaskNo))
                                {
                                    TaskId++;
                                    xTaskNo = TaskId;
                                    xTaskNos[xLstTask[0].xID] = xTaskNo;
                                }
                                // Theoretical consumption is the composition factor times the task
                                // quantity; for example factor 0.4 on a task quantity of 50 gives
                                // 20.
                                double CompFactor = ResCompositions.xGetChildFactor(mLstItem[resId], xLstTask[0].xCompositionName, mLstRes[0].Substring(0, 9), xRC.xResComp);
                                double therotConWrtComp = CompFactor * xLstTask[0].xQuantity;
                                // The final argument 1 marks a matched record, which xTrasferToDGV
                                // writes with flag "1".
                                xLstCON.Add(new ResConAndTask(xTaskNo.ToString(), xResName, xWF, xItem, ((CalenderDays.DBToDashDate(xRC.xDate))),
                                        KMs.xGetKMtrFromRD(mLstWF9[i].Substring(0, 3), xRC.xRD), xRC.xRD,
                                        xRC.xQuantity, therotConWrtComp,
                                        xLstTask[0].xQuantity, xRC.xRate, xLstTask[0].xID,
                                        xLstTask[0].xKMtrFrom, xLstTask[0].xKMtrTo,
                                        xLstTask[0].xDateFrom, xLstTask[0].xDateTo,
                                        xLstTask[0].xCompositionName, CompFactor,
                                        (1)
                                        ));
                            }
                            else
                            {
                                // An unmatched record gets its own number so it forms a group of
                                // one. It carries task ID "-999999", composition "NA", zero
                                // theoretical and item quantity, and a task count of 0, which
                                // becomes flag "0".
                                TaskId++;
                                xLstNotCON.Add(new ResConAndTask(TaskId.ToString(), xResName, xWF, xItem, ((CalenderDays.DBToDashDate(xRC.xDate))),
                                        KMs.xGetKMtrFromRD(mLstWF9[i].Substring(0, 3), xRC.xRD), xRC.xRD,
                                        xRC.xQuantity, 0, 0, xRC.xRate, "-999999",
                                        KMs.xGetKMtrFromRD(mLstWF9[i].Substring(0, 3), xRC.xRD), "-",
                                        "-", "-", "NA", 0, (0)
                                        ));
                            }
                        }


                        // The matched numbers are parsed as doubles so the largest can be found.
                        var xLstDstIds = xLstCON.Select(p => System.Convert.ToDouble(p.xTaskId)).ToList();
                        // When no record in this item and WF matches a task, the unmatched records
                        // are numbered after the last id given out.
                        if (xLstCON.Count + xLstNotCON.Count != 0)
                        {
                            // Unmatched records are renumbered after the largest matched number,
                            // or after TaskId when none matched. For example, with matched 1000001
                            // and 1000003 and one unmatched record numbered 1000002 when created,
                            // the unmatched record becomes 1000004.
                            double MaxTaskId = xLstDstIds.Count != 0 ? xLstDstIds.Max() : TaskId;
                            for (int j = 0; j < xLstNotCON.Count; j++)
                            {
                                MaxTaskId++;
                                xLstNotCON[j].xTaskId = MaxTaskId.ToString();
                                xLstCON.Add(xLstNotCON[j]);
                            }
                            // Each item and work front group is written as soon as it is complete,
                            // below the rows of earlier groups.
                            xTrasferToDGV(xDef, WS, xLstCON);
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
        /// Writes the sixteen values into columns 0 to 15 of the row, in the order of the heading.
        /// An exception while writing is swallowed, leaving the cells written so far.
        /// </summary>
        private static void PopWBRow(Row xRow, string xFlag, string xResource,
                                        string xWF, string xItem, string xRCDate,
                                        string KMtr, string ActualQty, string TaskKMFrom,
                                        string TaskKMTo, string TaskDateFrom, string TaskDateTo,
                                        string TaskCompName, string TaskCompFactor, string ItemQty,
                                        string TheroticalQty, string Variation)
        {
            try
            {
                xRow[0].Value = xFlag;
                xRow[1].Value = xResource;
                xRow[2].Value = xWF;
                xRow[3].Value = xItem;
                xRow[4].Value = xRCDate;
                xRow[5].Value = KMtr;
                xRow[6].Value = ActualQty;
                xRow[7].Value = TaskKMFrom;
                xRow[8].Value = TaskKMTo;
                xRow[9].Value = TaskDateFrom;
                xRow[10].Value = TaskDateTo;
                xRow[11].Value = TaskCompName;
                xRow[12].Value = TaskCompFactor;
                xRow[13].Value = ItemQty;
                xRow[14].Value = TheroticalQty;
                xRow[15].Value = Variation;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes one item and work front group. Records are sorted by RD and grouped by task
        /// number, in the order each number first appears after sorting. A group of one gets a full
        /// row; a larger group gets one short row per record and shows the task details only on its
        /// last record, with the variation taken from the group's total actual quantity.
        /// </summary>
        private static void xTrasferToDGV(ReportDef xDef, Worksheet xWS, List<ResConAndTask> xRC)
        {
            try
            {

                xRC = xRC.OrderBy(p => p.xRD).ToList();
                List<string> xDistTask = xRC.Select(p => p.xTaskId).Distinct().ToList();
                // Writing starts below the last used row, so row 0 keeps the heading written by
                // xResconDetails and each item and WF combination follows the earlier ones.
                int rowId = xWS.GetUsedRange().BottomRowIndex + 1;
                for (int j = 0; j < xDistTask.Count; j++)
                {
                    //..Get all workdone for the current unique task..
                    List<ResConAndTask> xLstCurTaskResCon = xRC.FindAll(p => p.xTaskId == xDistTask[j]);
                    //..Actual quantity is the sum of all the workdone for the current task..
                    double xRCActual = xLstCurTaskResCon.Select(p => p.xRCActual).Sum();
                    // Unmatched records each have their own number, so they always come here
                    // alone.
                    if (xLstCurTaskResCon.Count == 1)
                    {
                        if (xLstCurTaskResCon[0].xRCTherotical > 0)
                        {
                            // The variation is the actual quantity as a percentage of the
                            // theoretical one, rounded to two places; for example 18 against 20
                            // gives 90. With a theoretical quantity of 0, as for unmatched
                            // records, it is not computed.
                            xLstCurTaskResCon[0].xRCVariation = Math.Round(100 * xRCActual / xLstCurTaskResCon[0].xRCTherotical, 2);
                        }
                        // A task count of 0 marks an unmatched record, written with flag "0";
                        // matched records get "1".
                        if (xLstCurTaskResCon[0].xTaskCount == 0)
                        {
                            PopWBRow(xWS.Rows[rowId++], "0", xLstCurTaskResCon[0].xResName, xLstCurTaskResCon[0].xWFName,
                                xLstCurTaskResCon[0].xItemName, xLstCurTaskResCon[0].xDate,
                                xLstCurTaskResCon[0].xKmStr, xLstCurTaskResCon[0].xRCActual.ToString("#0.##"),
                                xLstCurTaskResCon[0].xTaskKMFrom, xLstCurTaskResCon[0].xTaskKMTo, xLstCurTaskResCon[0].xTaskDateFrom,
                                xLstCurTaskResCon[0].xTaskDateTo, xLstCurTaskResCon[0].xCompName, xLstCurTaskResCon[0].xCompFactor.ToString("#0.##"),
                                xLstCurTaskResCon[0].xTaskItemQty.ToString("#0.##"), xLstCurTaskResCon[0].xRCTherotical.ToString("#0.##"),
                                xLstCurTaskResCon[0].xRCVariation.ToString("#0.##")
                            );
                        }
                        else
                        {
                            PopWBRow(xWS.Rows[rowId++], "1", xLstCurTaskResCon[0].xResName, xLstCurTaskResCon[0].xWFName,
                                xLstCurTaskResCon[0].xItemName, xLstCurTaskResCon[0].xDate,
                                xLstCurTaskResCon[0].xKmStr, xLstCurTaskResCon[0].xRCActual.ToString("#0.##"),
                                xLstCurTaskResCon[0].xTaskKMFrom, xLstCurTaskResCon[0].xTaskKMTo, xLstCurTaskResCon[0].xTaskDateFrom,
                                xLstCurTaskResCon[0].xTaskDateTo, xLstCurTaskResCon[0].xCompName, xLstCurTaskResCon[0].xCompFactor.ToString("#0.##"),
                                xLstCurTaskResCon[0].xTaskItemQty.ToString("#0.##"), xLstCurTaskResCon[0].xRCTherotical.ToString("#0.##"),
                                xLstCurTaskResCon[0].xRCVariation.ToString("#0.##")
                            );
                        }
                    }
                    else
                    {
                        // Every record except the last gets a row with its own date, chainage and
                        // actual quantity, and dashes in the task columns.
                        for (int k1 = 0; k1 < xLstCurTaskResCon.Count - 1; k1++)
                        {
                            xLstCurTaskResCon[k1].xRCVariation = Math.Round(100 * xRCActual / xLstCurTaskResCon[k1].xRCTherotical, 2);
                            PopWBRow(xWS.Rows[rowId++], "1", xLstCurTaskResCon[k1].xResName, xLstCurTaskResCon[k1].xWFName,
                                xLstCurTaskResCon[k1].xItemName, xLstCurTaskResCon[k1].xDate,
                                xLstCurTaskResCon[k1].xKmStr, xLstCurTaskResCon[k1].xRCActual.ToString("#0.##"),
                                "-", "-", "-",
                                "-", "-", "-",
                                "-", "-",
                                "-"
                            );
                        }
                        // Reversing puts the last record of the RD sort at index 0, so the closing
                        // row carries it, the task details and the group variation. For example,
                        // records of 6, 8 and 4 against a theoretical 20 give rows showing 6, 8
                        // and then 4 with variation 100 × 18 / 20 = 90.
                        xLstCurTaskResCon.Reverse();
                        if (xLstCurTaskResCon[0].xRCTherotical > 0)
                            xLstCurTaskResCon[0].xRCVariation = Math.Round(100 * xRCActual / xLstCurTaskResCon[0].xRCTherotical, 2);
                        PopWBRow(xWS.Rows[rowId++], "1", xLstCurTaskResCon[0].xResName, xLstCurTaskResCon[0].xWFName,
                                xLstCurTaskResCon[0].xItemName, xLstCurTaskResCon[0].xDate,
                                xLstCurTaskResCon[0].xKmStr, xLstCurTaskResCon[0].xRCActual.ToString("#0.##"),
                                xLstCurTaskResCon[0].xTaskKMFrom, xLstCurTaskResCon[0].xTaskKMTo, xLstCurTaskResCon[0].xTaskDateFrom,
                                xLstCurTaskResCon[0].xTaskDateTo, xLstCurTaskResCon[0].xCompName, xLstCurTaskResCon[0].xCompFactor.ToString("#0.##"),
                                xLstCurTaskResCon[0].xTaskItemQty.ToString("#0.##"), xLstCurTaskResCon[0].xRCTherotical.ToString("#0.##"),
                                xLstCurTaskResCon[0].xRCVariation.ToString("#0.##")
                            );
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// As ItemVsRes, with the resources as consumed: per main work front, one row per item with the
        /// item quantity of the phase's tasks in the chainage range, and per resource the quantity the RT
        /// rows of that item record in the date range ("A": the amount at the composition rates).
        /// </summary>
        public static bool ResConvsItem(ReportDef xDef, Worksheet WS, Microsoft.Data.SqlClient.SqlConnection DBConn)
        {

            try
            {
                ResetWS(WS);
                PreProcRep(xDef);
                // This is the same load and revision as in the other reports.
                List<ResTransfer> xLstRT = PTMFunctions.xReviseResQty(ResTransfers.DL_MW_MI_MR(DBConn, mLstRes.Select(p => p.Substring(0, 9)).Distinct().ToList(), mLstWF9, mLstItem), mLstRes);
                // Records dated exactly gCur.DateFrom or gCur.DateTo are kept, with dates compared
                // as numbers.
                xLstRT.RemoveAll(p => Convert.ToDouble(p.xDate) < Convert.ToDouble(gCur.DateFrom) || Convert.ToDouble(p.xDate) > Convert.ToDouble(gCur.DateTo));
                // Each three-character work front gets one section, provided at least one selected
                // nine-character work front starts with its ID.
                List<WorkFront> xWf3List = WorkFronts.xGetList3();
                int RNo = 0;
                for (int i = 0; i < xWf3List.Count; i++)
                {
                    string WFID3 = xWf3List[i].xID;
                    List<string> xLstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                    if (xLstWF9.Count == 0) continue;
                    // Two rows are left empty before each section name.
                    RNo++;
                    RNo++;
                    WriteAlnName(WS, RNo, xWf3List[i].xName);
                    // gCur.WFID3 is set before tasks are fetched and is left at the last section's
                    // work front when the method ends.
                    gCur.WFID3 = WFID3;
                    List<Task> xLstTA = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID3);
                    RNo++;
                    Row xRow = WS.Rows[RNo];
                    xRow[0].Value = "Items";
                    xRow[1].Value = "Item Qty";
                    xRow[2].Value = "Item Units";
                    // Resource columns start at column 3, after the item name, quantity and units.
                    for (int j = 0; j < mLstRes.Count; j++)
                    {
                        Resource _xres = Resources.xGetByID(mLstRes[j]);
                        xRow[j + 3].Value = _xres.xName + " ( " + Units.xGetByID(_xres.xUnitID).xName + " )";
                    }
                    xRow.Font.Color = Color.Blue;
                    for (int j = 0; j < mLstItem.Count; j++)
                    {
                        RNo++;
                        Resource _xItem = Resources.xGetByID(mLstItem[j]);
                        xRow = WS.Rows[RNo];
                        xRow[0].Value = _xItem.xName;
                        List<ItemQuantity> xLstIQ = new List<ItemQuantity>();
                        // The item quantity comes from this item's tasks in the section's work
                        // fronts, within gCur.RDFrom to gCur.RDTo. The quantity and units are
                        // written whatever xGetQtyAndLenInCHRange returns.
                        xGetQtyAndLenInCHRange(xLstTA.FindAll(p => p.xItemID == mLstItem[j] && xLstWF9.Contains(p.xWFID9)).ToList(), gCur.RDFrom, gCur.RDTo, out xLstIQ);
                        xRow[1].Value = Math.Round(xLstIQ.Select(p => p.xQuantity).Sum(), 2);
                        xRow[2].Value = Units.xGetByID(_xItem.xUnitID).xName;
                        for (int j1 = 0; j1 < mLstRes.Count; j1++)
                        {
                            // Selects records of this resource and item in any of the section's
                            // work fronts, already limited to the date range above.
                            List<ResTransfer> xLstCon = xLstRT.FindAll(p => p.xResID == mLstRes[j1] && p.xItemID == mLstItem[j] && xLstWF9.Contains(p.xWFID9));
                            List<ResRate> xLstRate = ResRates.xGetRateForAllComp(mLstRes[j1]);
                            double xVal = 0;
                            foreach (ResTransfer xRT in xLstCon)
                            {
                                ResRate xRate = xLstRate.Find(p => p.xCompName == xRT.xResComp);
                                // "A" prices each record at the rate of its composition, or 0 when
                                // the composition has no rate; any other value sums quantities.
                                // For example, 4 units at rate 2.5 plus 2 units of an unpriced
                                // composition give 10 in "A" and 6 otherwise.
                                xVal += xDef.xLorQorAmt == "A" ? xRT.xQuantity * (xRate == null ? 0 : xRate.xRate) : xRT.xQuantity;
                            }
                            xRow[j1 + 3].Value = Math.Round(xVal, 2);
                        }
                    }
                }
                xSetColWidth(WS, 700, 300);
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }


        /// <summary>
        /// Uses the same section layout as ResConvsItem, but the resource columns hold the
        /// quantities that xCalcResQty derives from the item quantities, not recorded consumption.
        /// The items are rebuilt by RePopItems after PreProcRep; errors are swallowed and nothing
        /// is returned.
        /// </summary>
        public static void ItemVsRes(ReportDef xDef, Worksheet WS)
        {
            try
            {
                ResetWS(WS);
                PreProcRep(xDef);
                RePopItems(xDef, WS);
                //..HEADING..
                //      Structure WF 3          Res 1
                //                              ActualQty

                List<WorkFront> xWf3List = WorkFronts.xGetList3();
                int RNo = 0;

                for (int i = 0; i < xWf3List.Count; i++)
                {
                    string WFID3 = xWf3List[i].xID;
                    List<string> xLstWF9 = mLstWF9.FindAll(p => p.Substring(0, 3) == WFID3);
                    if (xLstWF9.Count == 0) continue;
                    RNo++;
                    RNo++;
                    WriteAlnName(WS, RNo, xWf3List[i].xName);
                    gCur.WFID3 = WFID3;
                    List<Task> xLstTA = xGetTasksInRangeSP_MI_MW(xDef.xClubActivity, WFID3);
                    RNo++;
                    Row xRow = WS.Rows[RNo];
                    xRow[0].Value = "Items";
                    xRow[1].Value = "Item Qty";
                    xRow[2].Value = "Item Units";
                    for (int j = 0; j < mLstRes.Count; j++)
                    {
                        Resource _xres = Resources.xGetByID(mLstRes[j]);
                        string iUnitName = Units.xGetByID(_xres.xUnitID).xName;
                        xRow[j + 3].Value = _xres.xName + " ( " + iUnitName + " )";
                    }
                    xRow.Font.Color = Color.Blue;

                    //If resource is composite, this serves as the multiplying factor..
                    double XMFactor = 1;
                    for (int j = 0; j < mLstItem.Count; j++)
                    {
                        RNo++;
                        Resource _xItem = Resources.xGetByID(mLstItem[j]);
                        List<ItemQuantity> xLstRC = new List<ItemQuantity>();
                        xRow = WS.Rows[RNo];
                        xRow[0].Value = _xItem.xName;
                        //..THE FUNCTION WILL COLLECT SELECTIVE TASKS THAT LIE WITH THE JOIN OF WORKFRONT 3 AND THE RELATED WORKFRONT 9..
                        //..COMPLETE CHAINAGE IS CONSIDERED..
                        if (xGetQtyAndLenInCHRange(xLstTA.FindAll(p => p.xItemID == mLstItem[j] && xLstWF9.Contains(p.xWFID9)).ToList(),
                                        gCur.RDFrom, gCur.RDTo, out xLstRC))
                        {
                            // The quantity and resource columns are filled only when
                            // xGetQtyAndLenInCHRange returns true; otherwise the row holds only
                            // the item name.
                            double iqty = xLstRC.Select(p => p.xQuantity).Sum();
                            List<ResQty> xLstQRT = xCalcResQty(xLstRC);
                            xRow[1].Value = Math.Round(iqty, 2);
                            xRow[2].Value = Units.xGetByID(_xItem.xUnitID).xName;
                            for (int j1 = 0; j1 < mLstRes.Count; j1++)
                            {
                                string xResId9 = mLstRes[j1];
                                List<ResQty> xLstRS = xLstQRT.FindAll(p => p.xResID == xResId9);
                                var xLstDistComp = xLstRS.Select(p => p.xCompName).Distinct().ToList();

                                // A twelve-character resource ID scales its quantities by the
                                // resource's xAUMF, while nine-character IDs keep factor 1. For
                                // example, 200 units with xAUMF 0.05 give 10.
                                XMFactor = 1;
                                if (xResId9.Length == 12)
                                {
                                    XMFactor = Resources.xGetByID(xResId9).xAUMF;
                                    xResId9 = xResId9.Substring(0, 9);
                                }

                                var xRsQty = 0D;
                                // Summing per distinct composition adds every row of the resource
                                // once, each multiplied by XMFactor.
                                for (int k = 0; k < xLstDistComp.Count; k++)
                                {
                                    xRsQty += xLstRS.FindAll(p => p.xCompName == xLstDistComp[k]).Select(p => p.xQuantity).Sum() * XMFactor;
                                }

                                xRow[j1 + 3].Value = Math.Round(xRsQty, 2);
                            }
                        }
                    }
                }
                xSetColWidth(WS, 700, 300);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds mLstItem from xDef.xItem. "All" takes every ID from Resources.xGetList9, and a
        /// value starting with "SI" takes the single ID after those two characters. Any other value
        /// is read as a set ID after its first two characters and is replaced by that set's
        /// members.
        /// </summary>
        private static void RePopItems(ReportDef xDef, Worksheet WS)
        {
            try
            {
                // The list is cleared first, so if xItem is null or shorter than two characters,
                // the Substring call throws, the exception is swallowed and the list stays empty.
                mLstItem.Clear();
                if (xDef.xItem == "All")
                {
                    mLstItem = Resources.xGetList9().Select(p => p.xID).ToList();
                }
                else if (xDef.xItem.Substring(0, 2) == "SI")
                {
                    mLstItem.Add(xDef.xItem.Substring(2));
                }
                else
                {
                    mLstItem = SSs.xGetLstSSMemberID_BySSID(xDef.xItem.Substring(2));
                }
            }
            catch
            {
            }
        }
    }
}
