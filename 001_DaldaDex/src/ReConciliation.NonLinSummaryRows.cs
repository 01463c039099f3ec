/*
 * Fills one spreadsheet row per non-linear item with pairs of quantity and value columns, using
 * the tasks held in the shared static reconciliation data. It also sums invalid structure
 * quantities, writes that data to a file and resets workbooks. Row filling reads mReConData and
 * mRate, so both must be loaded before rows are filled, and each value column is the quantity
 * beside it times mRate. The invalid-quantity total adds three independent checks of an item's
 * tasks against structure and work-front links for the current context in gCur. Errors are shown
 * in a message box or turned into 0, so callers get a partial row or a zero total rather than an
 * exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using CQBClasses;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        #region "Excel"

        /// <summary>
        /// Rate multiplied into each quantity to give the value column beside it; while it stays 0,
        /// every value column comes out as 0.
        /// </summary>
        static double mRate = 0;
        static int mRowNo = 0;
        static List<ResTransfer> mLstRT_IVLoc = new List<ResTransfer>();
        static List<ResTransfer> mLstRT_IVRes = new List<ResTransfer>();
        static List<ResTransfer> mLstRT_IVWF = new List<ResTransfer>();
        static List<ResTransfer> mLstRT_IVWFItem = new List<ResTransfer>();
        /// <summary>
        /// Shared reconciliation data: its non-linear task groups feed row filling, and the whole
        /// object is what the file routine serialises.
        /// </summary>
        static ReConData mReConData = new ReConData();

        #region "Excel Methods"

        /// <summary>
        /// Fills columns 5 to 24 of one item's row as quantity and value pairs: work done,
        /// progress-report total, completed for the month, remaining incomplete reconciliation,
        /// reconciliation total, invalid structure quantity, the unexplained difference, and three
        /// sums for the current date range. Only work done and the progress total are rounded to
        /// two places.
        /// </summary>
        private static void xPopRowNonLinDesQty(Row xRow, Resource xItem, string xMonth)
        {
            try
            {
                double xAchieved = 0;
                double xReConQty = 0;
                double xTotalCompleQty = 0;

                double xCompleQuty = 0;

                double xRemWrkQuty = 0;
                double xInValidSTRQty = 0;
                double xDifference = 0;

                //Work Done Qty
                xAchieved = Math.Round(StQuants.xGetItemQty(xItem.xID), 2);
                // A pink fill marks an item with no work done; the colour check after the
                // difference column may replace it.
                if (xAchieved == 0)
                {
                    xRow.Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 240, 240);
                }
                xRow[5].Value = xAchieved;
                xRow[6].Value = xAchieved * mRate;

                List<Task> mLstTasksFortheItem = new List<Task>();

                List<Task> mLstWorkCompleteList = new List<Task>();

                // Each matching group adds its progress-report tasks to the first list and its
                // reconciliation tasks to the second; an item with no groups leaves both lists
                // empty and their sums 0.
                List<NonLinTasks> mLstTmpRes = mReConData.mLst_NonLin_Tasks.FindAll(delegate (NonLinTasks p) { return p.xItemID == xItem.xID; });

                for (int i = 0; i < mLstTmpRes.Count; i++)
                {
                    mLstTasksFortheItem.AddRange(mLstTmpRes[i].xLst_DPR);
                    mLstWorkCompleteList.AddRange(mLstTmpRes[i].xLst_ReCon);
                }

                xTotalCompleQty = mLstTasksFortheItem.Select(p => p.xQuantity).Sum();
                xRow[7].Value = Math.Round(xTotalCompleQty, 2);
                xRow[8].Value = xTotalCompleQty * mRate;

                //-----Actual Work Completed.
                xCompleQuty = WorkCompletes.GetWCQtyNonLinAllAln(xMonth, xItem);

                xRow[9].Value = xCompleQuty;
                xRow[10].Value = xCompleQuty * mRate;

                //-----Remaining Work for Completion.
                xRemWrkQuty = mLstWorkCompleteList.FindAll(delegate (Task p) { return p.xIsComplete == false; })
                    .Select(p => p.xQuantity).Sum();
                xRow[11].Value = xRemWrkQuty;
                xRow[12].Value = xRemWrkQuty * mRate;

                // Unlike the remaining sum, this counts every reconciliation task, complete or
                // not.
                xReConQty = mLstWorkCompleteList.Select(p => p.xQuantity).Sum();
                xRow[13].Value = xReConQty;
                xRow[14].Value = xReConQty * mRate;

                //------Invalid STR Qty.
                xInValidSTRQty = xCalInValidSTRQty(mLstTasksFortheItem, gCur.PhID2);

                xRow[15].Value = xInValidSTRQty;
                xRow[16].Value = xInValidSTRQty * mRate;

                //------Work done not yet completed or pending.
                xDifference = xAchieved - xCompleQuty - xRemWrkQuty;
                // Example: achieved 100, completed 60 and remaining 25 leave 15, shown as 37.5 at
                // a rate of 2.5; a negative result means completed plus remaining exceed the work
                // done.
                xRow[17].Value = xDifference;
                xRow[18].Value = xDifference * mRate;

                // With no work done, the colour depends on reported tasks: pink if progress tasks
                // still carry quantity, pale yellow if they carry none either.
                if (xAchieved == 0)
                {
                    if (xTotalCompleQty > 0)
                    {
                        xRow.Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 240, 240);
                    }
                    else
                    {
                        xRow.Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 240);
                    }
                }

                //------Week vice Activity Qty.
                double xDateFrom = Convert.ToDouble(gCur.DateFrom);
                double xDateTo = Convert.ToDouble(gCur.DateTo);
                double xItemQty = 0;
                double xCompQty = 0;
                double xDifQty = 0;

                // A task counts only if its whole span lies inside the period; one that starts
                // before it or ends after it is left out of both week sums.
                xItemQty = mLstTasksFortheItem.FindAll(delegate (Task p) { return xDateFrom <= Convert.ToDouble(p.xDateFrom) && Convert.ToDouble(p.xDateTo) <= xDateTo; })
                    .Select(p => p.xQuantity).Sum();
                xRow[19].Value = xItemQty;
                xRow[20].Value = xItemQty * mRate;


                xCompQty = mLstWorkCompleteList.FindAll(delegate (Task p) { return xDateFrom <= Convert.ToDouble(p.xDateFrom) && Convert.ToDouble(p.xDateTo) <= xDateTo; })
                    .Select(p => p.xQuantity).Sum();
                xRow[21].Value = xCompQty;
                xRow[22].Value = xCompQty * mRate;


                xDifQty = xItemQty - xCompQty;
                xRow[23].Value = xDifQty;
                xRow[24].Value = xDifQty * mRate;
            }
            catch (Exception ex)
            {
                // Any failure stops filling, so the cells after the failing step keep their
                // earlier values.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion "Phase Line"
        #region "Non Linear Item"

        #endregion "Phase Non Line"

        #region "Invalid STR Quantity"

        /// <summary>
        /// Adds three separate checks, each given its own copy of the task list. A task caught by
        /// more than one check adds its quantity once per check, and any failure makes the whole
        /// sum 0.
        /// </summary>
        private static double xCalInValidSTRQty(List<Task> xLstItemTasks, string xDesPh)
        {
            try
            {
                return xStrInvalidWF(xLstItemTasks.ToList())
                        + xStrInvalidWFItem(xLstItemTasks.ToList())
                        + xStrInvalidZeroDesQty(xLstItemTasks.ToList(), xDesPh);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Sums the quantities of tasks whose work-front field matches none of the work fronts
        /// linked to their structure, checked for each front returned by WorkFronts.xGetList3.
        /// </summary>
        private static double xStrInvalidWF(List<Task> xLstTasks)
        {
            try
            {
                double xTaskQty = 0;

                // Structure IDs are grouped by first character, but the loops still visit each
                // distinct ID exactly once per work front; an empty ID makes Substring throw and
                // the method return 0.
                List<string> xLstSTID = xLstTasks.Select(p => p.xSTId).Distinct().ToList();

                List<string> xLstSTRType = xLstSTID.Select(p => p.Substring(0, 1)).Distinct().ToList();

                List<WorkFront> xLstWF3 = WorkFronts.xGetList3();

                for (int a = 0; a < xLstWF3.Count; a++)
                {
                    // Only tasks whose work-front field equals this front's ID are checked in this
                    // pass.
                    List<Task> d1 = xLstTasks.FindAll(delegate (Task p) { return p.xWFID9 == xLstWF3[a].xID; });

                    for (int c = 0; c < xLstSTRType.Count; c++)
                    {
                        List<string> xLstSTRID1 = xLstSTID.FindAll(delegate (string p) { return p.Substring(0, 1) == xLstSTRType[c]; });

                        for (int i = 0; i < xLstSTRID1.Count; i++)
                        {
                            // The three-character prefixes of the linked work fronts are the
                            // allowed values; a task of this structure whose work-front field is
                            // not among them adds its quantity, so with prefixes {W01} a task on
                            // W02 counts.
                            List<string> xLstSTWF9 = STWFs.xGetListByStID9(xLstWF3[a].xID, xLstSTRID1[i]).Select(p => p.xWFID9.Substring(0, 3)).Distinct().ToList();

                            List<Task> xLstTask1 = d1.FindAll(delegate (Task p) { return p.xSTId == xLstSTRID1[i]; });

                            xTaskQty += xLstTask1.FindAll(delegate (Task p) { return xLstSTWF9.Contains(p.xWFID9) == false; })
                                .Select(p => p.xQuantity).Sum();
                        }
                    }
                }

                return xTaskQty;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Sums the quantities of tasks that match a link of their structure but whose item is not
        /// listed under any of that structure's linked work fronts.
        /// </summary>
        private static double xStrInvalidWFItem(List<Task> xLstTasks)
        {
            double xTaskQty = 0;

            try
            {
                // Structures come from the work front in gCur.WFID3, so tasks of structures
                // outside that list are never counted.
                List<Structure> xLstStr = Structures.GetList(gCur.WFID3);

                for (int i = 0; i < xLstStr.Count; i++)
                {
                    List<Task> xTasks1 = xLstTasks.FindAll(delegate (Task p) { return p.xSTId == xLstStr[i].xId9; });

                    List<STWF> xLstSTRW = STWFs.xGetListByStID9(gCur.WFID3, xLstStr[i].xId9);
                    List<Task> xTasksAll = new List<Task>();
                    List<string> xLstItemsAll = new List<string>();

                    for (int j = 0; j < xLstSTRW.Count; j++)
                    {
                        List<Task> xTasks = xTasks1.FindAll(delegate (Task p) { return p.xWFID9 == xLstSTRW[j].xWFID9.Substring(0, 3); });
                        List<string> xLstItems = WFItems.GetLstItemIDForWFID9(xLstSTRW[j].xWFID9);

                        // A task matched through several links is kept once, so its quantity is
                        // not summed twice.
                        xTasksAll.AddRange(xTasks.FindAll(delegate (Task p) { return xTasksAll.Contains(p) == false; }));
                        // Item IDs from all links are pooled, so a task passes if the first nine
                        // characters of its item ID appear under any link of its structure, not
                        // only under the link that matched it.
                        xLstItemsAll.AddRange(xLstItems);
                    }

                    //---For All Task
                    xTaskQty += xTasksAll.FindAll(delegate (Task p) { return xLstItemsAll.Contains(p.xItemID.Substring(0, 9)) == false; })
                        .Select(p => p.xQuantity).Sum();
                }

                return xTaskQty;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Sums the quantities of tasks whose item has a zero default area on a linked work front
        /// and whose structure quantity is also zero.
        /// </summary>
        private static double xStrInvalidZeroDesQty(List<Task> xLstTasks, string xDesPh)
        {
            double xTaskQty = 0;

            try
            {
                List<CQBClasses.Task> xTasks1 = new List<CQBClasses.Task>();

                List<Structure> xLstStr = Structures.GetList(gCur.WFID3);

                for (int i = 0; i < xLstStr.Count; i++)
                {
                    List<Task> xTasks2 = xLstTasks.FindAll(delegate (Task p) { return p.xSTId == xLstStr[i].xId9; });

                    List<STWF> xLstSTRW = STWFs.xGetListByStID9(gCur.WFID3, xLstStr[i].xId9);

                    for (int j = 0; j < xLstSTRW.Count; j++)
                    {
                        List<Task> xTasks = xTasks2.FindAll(delegate (Task p) { return p.xWFID9 == xLstSTRW[j].xWFID9.Substring(0, 3); });
                        List<string> xLstItems = WFItems.GetLstItemIDForWFID9(xLstSTRW[j].xWFID9);

                        for (int k = 0; k < xLstItems.Count; k++)
                        {
                            // Only items with a default area of 0 on the linked work front are
                            // collected.
                            if (WFItems.GetDefaultArea(xLstSTRW[j].xWFID9, xLstItems[k]) == 0)
                            {
                                // A task matched through several linked work fronts that share
                                // its three-character prefix is added only once.
                                xTasks1.AddRange(xTasks.FindAll(delegate (Task p) { return p.xItemID.Substring(0, 9) == xLstItems[k] && xTasks1.Contains(p) == false; }));    //Add Additional quantity with Barcode Reconciliation
                            }
                        }
                    }
                }

                for (int i = 0; i < xTasks1.Count; i++)
                {
                    // A collected task adds its quantity only when its structure quantity is also
                    // 0, so both conditions must hold.
                    if (StQuants.xGetSTRQty(xTasks1[i].xWFID9, xTasks1[i].xSTId, xTasks1[i].xItemID) == 0)
                    {
                        xTaskQty += xTasks1[i].xQuantity;
                    }
                }

                return xTaskQty;
            }
            catch
            {
                return 0;
            }
        }

        #endregion "Invalid STR Quantity"

        #region "File"

        /// <summary>
        /// The 14-digit timestamp prefix makes file names sort by save time. The name is passed
        /// back through the ref parameter even if the write then fails, and a failure shows the
        /// message and returns false.
        /// </summary>
        private static bool xSerialiseData(Phase xPh, ref string xFileName)
        {
            try
            {
                xFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + xPh.xName;

                PTMFunctions.xBinSerializeWithPath(mReConData, CQBClasses.GVar.Path.ReCon + xFileName + ".cqd");
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Empties the used range of every sheet but keeps all sheets and their names.
        /// </summary>
        private static void xClear_Sheets1(IWorkbook xWB)
        {
            try
            {
                for (int i = 0; i < xWB.Worksheets.Count; i++)
                {
                    xWB.Worksheets[i].GetUsedRange().Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Leaves the workbook with a single empty sheet named Sheet1, creating that sheet first if
        /// it is absent.
        /// </summary>
        private static void xDelete_Sheets(IWorkbook xWB)
        {
            try
            {
                if (xWB.Worksheets.Contains("Sheet1") == false)
                {
                    xWB.Worksheets.Add("Sheet1");
                }

                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets["Sheet1"];
                xWB.Worksheets.ActiveWorksheet.GetUsedRange().Clear();

                // The active sheet's index is read again on each pass because removals shift it,
                // and after a removal i steps back so the sheet that moved into slot i is checked.
                // Example: with [A, Sheet1, B], A is removed, Sheet1 at slot 0 is skipped, then B
                // is removed.
                for (int i = 0; i < xWB.Worksheets.Count; i++)
                {
                    if (i != xWB.Worksheets.ActiveWorksheet.Index)
                    {
                        xWB.Worksheets.RemoveAt(i);
                        i = i - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

    }
}
