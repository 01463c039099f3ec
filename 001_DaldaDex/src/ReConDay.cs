/*
 * Builds a reconciliation of daily progress tasks and writes it to DevExpress spreadsheet
 * worksheets. ProcessDPR must run first: for each stored task it collects the tasks whose RD span
 * overlaps it, wraps them in a ReConDayTask and calls Calculate, filling mLst. Every xPop method
 * reads mLst, so calling them before ProcessDPR yields header-only or empty sheets. The
 * resource-transfer sheets then tie each transfer row back to a task in mLst and a matching
 * ResComposition to colour it and fill the coefficient columns. Exceptions are swallowed
 * throughout, so a failure leaves a sheet partly written.
 */
using CQBClasses;

using DevExpress.Spreadsheet;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Task = CQBClasses.Task;

namespace DaldaDex
{
    [Serializable]
    public class ReConDay
    {
        /// <summary>
        /// Input tasks; the constructor stores the caller's list reference, so later changes to
        /// that list show up here.
        /// </summary>
        public List<Task> mLst_Tasks = new List<Task>();
        /// <summary>
        /// Resource transfers filtered and listed by xPopRT and xPopRTSingleDPR.
        /// </summary>
        public List<ResTransfer> mLst_RT = new List<ResTransfer>();
        /// <summary>
        /// Results of ProcessDPR, in the same order as mLst_Tasks; empty until ProcessDPR runs.
        /// </summary>
        public List<ReConDayTask> mLst = new List<ReConDayTask>();
        public ReConDay()
        {
        }
        public ReConDay(List<Task> xLst_Tasks, List<ResTransfer> xLst_RT)
        {
            try
            {
                mLst_Tasks = xLst_Tasks;
                mLst_RT = xLst_RT;
            }
            catch (Exception ex)
            {
            }
        }
        public bool ProcessDPR()
        {
            try
            {
                // Clearing first lets ProcessDPR be rerun without duplicating entries; if an
                // exception occurs midway, false is returned and mLst keeps only the tasks
                // processed so far.
                mLst.Clear();
                foreach (Task mTask in mLst_Tasks)
                {
                    ReConDayTask ReCon = new ReConDayTask(mTask, GetRangeTask(mTask));
                    ReCon.Calculate();
                    mLst.Add(ReCon);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        public List<Task> GetRangeTask(Task T)
        {
            try
            {
                // Loads candidate tasks sharing T's phase, item and xWFID9; the null first
                // argument is passed as is.
                List<Task> Lst = MultiTasks.DL_SI_SWF(null, T.xPhaseID, T.xItemID, T.xWFID9);
                // Keeps only tasks whose RD span overlaps T's with a positive length, and spans
                // that merely touch are dropped. Example: T spans 100–200; a task spanning 200–300
                // is removed because T.xRDTo <= p.xRDFrom, while 150–250 is kept.
                Lst.RemoveAll(p => p.xRDTo <= T.xRDFrom || T.xRDTo <= p.xRDFrom);
                return Lst;
            }
            catch
            {
                // Any failure yields an empty range list rather than stopping ProcessDPR.
                return new List<Task>();
            }
        }
        public void xPopDPR(Worksheet xWS)
        {
            try
            {
                int i = 0;
                // Clears old content so a shorter list leaves no stale rows below.
                xWS.GetUsedRange().Clear();
                Row row = xWS.Rows[0];
                row.Font.Bold = true;

                xWS.FreezeRows(0);
                row[0].Value = "xID";
                row[1].Value = "WorkFront";
                row[2].Value = "Item";
                row[3].Value = "Composition";
                row[4].Value = "CH From";
                row[5].Value = "CH To";
                row[6].Value = "Quantity";
                row[7].Value = "ReCon. Qty";
                row[8].Value = "Design Qty";
                // Column 0 carries the task xID for lookups but is hidden from view.
                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[4].Width = 200;
                xWS.Columns[5].Width = 200;

                // Data starts at row 1, one row per ReConDayTask, under the header in row 0.
                for (int k1 = 0; k1 < mLst.Count; k1++)
                {
                    Task T = mLst[k1].mTask;
                    i++;
                    Row Ra = xWS.Rows[i];
                    Ra[0].Value = T.xID;
                    Ra[1].Value = WorkFronts.xGetNameFromID(T.xWFID9);
                    Ra[2].Value = Resources.xGetNameFromID(T.xItemID);
                    Ra[3].Value = T.xCompositionName;
                    Ra[4].Value = T.xKMtrFrom;
                    Ra[5].Value = T.xKMtrTo;
                    // Quantity, ReCon quantity and design quantity are rounded to two decimals for
                    // display only.
                    Ra[6].Value = Math.Round(T.xQuantity, 2);
                    Ra[7].Value = Math.Round(T.xAQuantity, 2);
                    Ra[8].Value = Math.Round(T.xxQty, 2);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Writes two blocks to the DPR_Details sheet for the task whose xID is given: a list of
        /// the tasks in its range, then a grid of split quantities per RD segment with totals,
        /// design quantities, factors and the reconciled quantity. If xID is not in mLst, T1 is
        /// null and the exception ends the fill after the header row.
        /// </summary>
        public void xPopDPRDetails(IWorkbook xWB, string xID)
        {
            try
            {
                // Makes sure the DPR_Details sheet is present before it is indexed by name.
                DevExp.CheckWSExists(xWB, "DPR_Details");
                Worksheet WS = xWB.Worksheets["DPR_Details"];

                int i = 0;

                WS.GetUsedRange().Clear();
                Row row = WS.Rows[0];
                row.Font.Bold = true;

                WS.FreezeRows(0);
                row[0].Value = "Date";
                row[1].Value = "WorkFront";
                row[2].Value = "Item";
                row[3].Value = "Composition";
                row[4].Value = "CH From";
                row[5].Value = "CH To";
                row[6].Value = "Quantity";
                row[7].Value = "Rev CH From";
                row[8].Value = "Rev CH To";
                row[9].Value = "Rev Qty";
                WS.DefaultColumnWidth = 300;

                
                ReConDayTask T1 = mLst.Find(p => p.mTask.xID == xID);

                // Newest tasks first; the same order fixes the row order of the grid below and
                // which task is passed to xCalcDesQty.
                List<Task> xLstTaskInRange = T1.mLst_TaskInRange.OrderByDescending(p => p.xDateFrom).ToList();
                List<Task> xLsT1_SplitTasks = T1.mLst_SplitTasks;


                for (int k2 = 0; k2 < xLstTaskInRange.Count; k2++)
                {
                    Task T = xLstTaskInRange[k2];
                    i++;
                    Row Ra = WS.Rows[i];
                    Ra[0].Value = CalenderDays.DBToDashDate(T.xDateFrom);
                    Ra[1].Value = WorkFronts.xGetNameFromID(T.xWFID9);
                    Ra[2].Value = Resources.xGetNameFromID(T.xItemID);
                    Ra[3].Value = T.xCompositionName;
                    Ra[4].Value = T.xKMtrFrom;
                    Ra[5].Value = T.xKMtrTo;
                    Ra[6].Value = Math.Round(T.xQuantity, 2);
                    // The selected task is shown in dark red without revised chainage columns;
                    // other tasks get chainages converted from their RD values using the first
                    // three characters of xWFID9.
                    if (T.xID == xID)
                    {
                        Ra.Font.Color = Color.DarkRed;
                    }
                    else
                    {
                        Ra[7].Value = KMs.xGetKMtrFromRD(T.xWFID9.Substring(0, 3), T.xRDFrom);
                        Ra[8].Value = KMs.xGetKMtrFromRD(T.xWFID9.Substring(0, 3), T.xRDTo);
                        Ra[9].Value = Math.Round(T.xAQuantity, 2);
                    }

                }
                // Row layout, for N tasks in range: tasks occupy rows 1..N, row N+1 is blank, R
                // (N+2) holds segment start chainages, RH (N+3) holds segment end chainages.
                // Example N=2: R is row 4, RH row 5, grid rows 6–7.
                i++;
                i++;
                Row R = WS.Rows[i];
                R.Font.Bold = true;
                i++;
                Row RH = WS.Rows[i];
                RH.Font.Bold = true;
                RH[0].Value = "Date";

                xLstTaskInRange = xLstTaskInRange.OrderByDescending(p => p.xDateFrom).ToList();

                R[4].Value = "CH From";
                RH[4].Value = "CH To";
                // Each consecutive pair in mLstRD forms one segment column starting at column 5,
                // so k RD points give k−1 columns and fewer than two points give none.
                for (int k2 = 0; k2 < T1.mLstRD.Count - 1; k2++)
                {
                    R[k2 + 5].Value = KMs.xGetKMtrFromRD(T1.mTask.xWFID9.Substring(0, 3), T1.mLstRD[k2]);
                    RH[k2 + 5].Value = KMs.xGetKMtrFromRD(T1.mTask.xWFID9.Substring(0, 3), T1.mLstRD[k2 + 1]);
                }

                for (int k3 = 0; k3 < xLstTaskInRange.Count; k3++)
                {
                    WS.Rows[i + k3 + 1][0].Value = CalenderDays.DBToDashDate(xLstTaskInRange[k3].xDateFrom);
                    if (xLstTaskInRange[k3].xID == T1.mTask.xID)
                    {
                        WS.Rows[i + k3 + 1].Font.Color = Color.DarkRed;
                    }
                }

                // i1 is the last grid row; the Total, Design Qty, M.F. and ReCon rows follow at
                // i1+1..i1+4 (rows 8–11 when N=2).
                int i1 = i + xLstTaskInRange.Count;

                WS.Rows[i1 + 1][0].Value = "Total";
                WS.Rows[i1 + 2][0].Value = "Design Qty";
                WS.Rows[i1 + 3][0].Value = "M.F.";
                WS.Rows[i1 + 4][0].Value = "ReCon";

                double xQ_ = 0;
                for (int k4 = 0; k4 < T1.mLstRD.Count - 1; k4++)
                {
                    double s1 = 0;
                    for (int k5 = 0; k5 < xLstTaskInRange.Count; k5++)
                    {
                        // A grid cell is filled only when the task has a split piece whose xRDFrom
                        // equals the segment start; otherwise the cell stays blank and adds
                        // nothing to the total.
                        Task a = xLsT1_SplitTasks.Find(p => p.xID == xLstTaskInRange[k5].xID && p.xRDFrom == T1.mLstRD[k4]);
                        if (a != null)
                        {
                            WS.Rows[i + k5 + 1][k4 + 5].Value = Math.Round(a.xQuantity, 2);
                            s1 = s1 + a.xQuantity;
                        }
                    }
                    WS.Rows[i1 + 1][k4 + 5].Value = Math.Round(s1, 2);

                    // Design quantity for the segment is computed from the first task in the
                    // date-descending list, the newest one.
                    double xDesQty = ItemQuantitys.xCalcDesQty(xLstTaskInRange[0], T1.mLstRD[k4], T1.mLstRD[k4 + 1]);


                    WS.Rows[i1 + 2][k4 + 5].Value = Math.Round(xDesQty, 2);

                    // The factor scales design over executed quantity. Example: design 120 and
                    // segment total 100 give 1.2; a selected-task split of 40 then reconciles to
                    // 48.
                    double xQ = xDesQty / s1;
                    WS.Rows[i1 + 3][k4 + 5].Value = Math.Round(xQ, 2);

                    // If the selected task has no split starting at this segment, xLst is null and
                    // the following line throws, ending the fill with the exception caught below.
                    Task xLst = xLsT1_SplitTasks.Find(p => p.xID == T1.mTask.xID && p.xRDFrom == T1.mLstRD[k4]);

                    double xQ1 = xQ * xLst.xQuantity;
                    if (T1 != null)
                    {
                        WS.Rows[i1 + 4][k4 + 5].Value = Math.Round(xQ1, 2);
                    }
                    xQ_ = xQ_ + xQ1;
                }
                // The sum of the per-segment reconciled quantities goes in column 4 of the ReCon
                // row.
                WS.Rows[i1 + 4][4].Value = Math.Round(xQ_, 2);
                WS.Rows[i1 + 4].Font.Color = Color.DarkRed;
                xWB.Worksheets.ActiveWorksheet = WS;
            }
            catch (Exception ex)
            {
            }
        }
        public void xPopRTSingleDPR(Worksheet xWS, string xTaskID)
        {
            try
            {
                // The sheet is cleared before the lookup, so an unknown task id leaves it blank.
                xWS.GetUsedRange().Clear();
                ReConDayTask T = mLst.Find(p => p.mTask.xID == xTaskID);

                if (T == null)
                {
                    return;
                }
                Task T1 = T.mTask;

                // Transfers match the task on xWFID9, the first nine characters of the item id and
                // the composition, with xRD inside the task's RD span inclusive at both ends.
                List<ResTransfer> Lst1 = mLst_RT.FindAll(p => T1.xWFID9 == p.xWFID9
                                    && T1.xItemID.Substring(0, 9) == p.xItemID.Substring(0, 9)
                                    && T1.xCompositionName == p.xItemComp
                                    && T1.xRDFrom <= p.xRD && p.xRD <= T1.xRDTo);

                int i = 0;
                Row row = xWS.Rows[0];
                row.Font.Bold = true;

                xWS.FreezeRows(0);
                row[0].Value = "xID";
                row[1].Value = "WorkFront";
                row[2].Value = "Item";
                row[3].Value = "Item Comp";
                row[4].Value = "CH";
                row[5].Value = "Processor";
                row[6].Value = "Resource";
                row[7].Value = "Res Comp";
                row[8].Value = "Quantity";
                row[9].Value = "Coeff.";
                row[10].Value = "ReCon By DPR";
                row[11].Value = "ReCon By ReCon DPR";
                xWS.Columns[0].Visible = false;
                xWS.Columns[4].Width = 200;
                xWS.Columns[8].Width = 200;
                xWS.DefaultColumnWidth = 500;

                List<string> xLstItem = Lst1.Select(p => p.xItemID).Distinct().ToList();
                List<ResComposition> xLstItemResCOmp = new List<ResComposition>();

                // Loads the compositions for the distinct item ids once, so xHighLiteRTRow
                // searches this list per row instead of querying each time.
                ResCompositions.xGetByItemIDAndComp(xLstItem, out xLstItemResCOmp);

                // Sorting by work front, item and RD groups a task's transfers in chainage order.
                Lst1 = Lst1.OrderBy(p => p.xWFID9).ThenBy(p => p.xItemID).ThenBy(p => p.xRD).ToList();
                for (int k1 = 0; k1 < Lst1.Count; k1++)
                {
                    ResTransfer Res = Lst1[k1];
                    i++;
                    Row R = xWS.Rows[i];
                    R[0].Value = Res.xID;
                    R[1].Value = WorkFronts.xGetNameFromID(Res.xWFID9);
                    R[2].Value = Resources.xGetNameFromID(Res.xItemID);
                    R[3].Value = Res.xItemComp;
                    R[4].Value = Res.xKmStr;
                    R[5].Value = Processors.xGetNameFromID(Res.xProc1);
                    R[6].Value = Resources.xGetNameFromID(Res.xResID);
                    R[7].Value = Res.xResComp;
                    R[8].Value = Res.xQuantity;
                    xHighLiteRTRow(R, Res, xLstItemResCOmp);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void xPopRT(Worksheet xWS, string xLinOrNonLinear)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                int i = 0;
                Row row = xWS.Rows[0];
                row.Font.Bold = true;

                xWS.FreezeRows(0);
                row[0].Value = "xID";
                row[1].Value = "WorkFront";
                row[2].Value = "Item";
                row[3].Value = "Item Comp";
                row[4].Value = "CH";
                row[5].Value = "Processor";
                row[6].Value = "Resource";
                row[7].Value = "Res Comp";
                row[8].Value = "Quantity";
                row[9].Value = "Coeff.";
                row[10].Value = "ReCon By DPR";
                row[11].Value = "ReCon By ReCon DPR";
                xWS.Columns[0].Visible = false;
                xWS.Columns[4].Width = 200;
                xWS.Columns[8].Width = 200;
                xWS.DefaultColumnWidth = 500;

                // Keeps transfers whose item id starts with the given string. Only a one-character
                // argument can match, and an empty item id throws, leaving headers only.
                List<ResTransfer> Lst1 = mLst_RT.FindAll(p => p.xItemID.Substring(0, 1) == xLinOrNonLinear);


                List<string> xLstItem = Lst1.Select(p => p.xItemID).Distinct().ToList();
                List<ResComposition> xLstItemResCOmp = new List<ResComposition>();

                ResCompositions.xGetByItemIDAndComp(xLstItem, out xLstItemResCOmp);

                Lst1 = Lst1.OrderBy(p => p.xWFID9).ThenBy(p => p.xItemID).ThenBy(p => p.xRD).ToList();
                for (int k1 = 0; k1 < Lst1.Count; k1++)
                {
                    ResTransfer Res = Lst1[k1];
                    i++;
                    Row R = xWS.Rows[i];
                    R[0].Value = Res.xID;
                    R[1].Value = WorkFronts.xGetNameFromID(Res.xWFID9);
                    R[2].Value = Resources.xGetNameFromID(Res.xItemID);
                    R[3].Value = Res.xItemComp;
                    R[4].Value = Res.xKmStr;
                    R[5].Value = Processors.xGetNameFromID(Res.xProc1);
                    R[6].Value = Resources.xGetNameFromID(Res.xResID);
                    R[7].Value = Res.xResComp;
                    R[8].Value = Res.xQuantity;
                    xHighLiteRTRow(R, Res, xLstItemResCOmp);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Colours one transfer row and fills columns 9–11. A red CH cell means no ReConDayTask
        /// covers the transfer. A red Resource cell means the task's item and composition have no
        /// ResComposition with this resource and resource composition. A green row means both
        /// matched.
        /// </summary>
        private void xHighLiteRTRow(Row xRow, ResTransfer xRT, List<ResComposition> xLstItemResCOmp)
        {
            try
            {
                // Uses the same matching rule as xPopRTSingleDPR; when several tasks qualify, the
                // first in mLst wins.
                ReConDayTask T = mLst.Find(p => p.mTask.xWFID9 == xRT.xWFID9
                                            && p.mTask.xItemID.Substring(0, 9) == xRT.xItemID.Substring(0, 9)
                                            && p.mTask.xCompositionName == xRT.xItemComp
                                            && p.mTask.xRDFrom <= xRT.xRD && xRT.xRD <= p.mTask.xRDTo);
                Task T1 = T?.mTask;
                if (T1 == null)
                {
                    xRow[4].Font.Color = Color.Red;
                    return;
                }

                // Unlike the task match, this one compares the full item id, not just the first
                // nine characters.
                ResComposition R = xLstItemResCOmp.Find(p => p.xPResID == T1.xItemID
                                                                 && p.xPCompName == T1.xCompositionName
                                                                 && p.xCResID == xRT.xResID
                                                                 && p.xCCompName == xRT.xResComp);
                if (R == null)
                {
                    xRow[6].Font.Color = Color.Red;
                    return;
                }

                // The coefficient times the task quantities gives the expected resource use.
                // Example: coefficient 0.25 with task quantity 80 gives 20 under ReCon By DPR;
                // with xAQuantity 96 it gives 24 under ReCon By ReCon DPR.
                xRow[9].Value = Math.Round(R.xQuantity, 4);
                xRow[10].Value = Math.Round(T1.xQuantity * R.xQuantity, 2);
                xRow[11].Value = Math.Round(T1.xAQuantity * R.xQuantity, 2);
                xRow.Font.Color = Color.Green;
            }
            catch
            {

            }

        }
    }
}
