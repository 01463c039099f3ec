/*
 * Builds DevExpress spreadsheet reports from the linear and non-linear task lists held in
 * mReConData. Two public methods each rebuild one sheet per item, listing its reconciled tasks
 * followed by its IV tasks in blue. Two methods list IV tasks on one sheet and delete that sheet
 * when no row was written. xPop_DPR_Lin appends a phase summary, grouped by sub-item, item and
 * composition, to a sheet owned by the caller, advancing the caller's row counter by reference.
 * Failures are swallowed silently, except in the summary, which shows the message in a box.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        /// <summary>
        /// Pop up linear element item wise data -report
        /// </summary>
        /// <param name="xWB"></param>
        /// <param name="xPhId"></param>
        /// <param name="xItem"></param>
        public static void xPop_Lin_DPR_ByItem(IWorkbook xWB, string xPhId, Resource xItem)
        {
            // Any exception, such as a null xItem or a failing lookup, ends the method silently
            // and can leave a partly filled sheet behind.
            try
            {
                //---valid item
                if (xItem.xID.Substring(0, 1) != "1" || xItem.xID.Length != 9) { return; }

                //---lin item relate tasks
                List<LinTasks> Lst_Lts = mReConData.mLst_Lin_Tasks.FindAll(p => p.xItemID == xItem.xID);
                // Returning here, before the workbook is touched, means an item with no linear
                // task entries gets no sheet at all and keeps any sheet it already had.
                if (Lst_Lts.Count == 0) { return; }

                // Reconciled tasks are not filtered by phase, but IV tasks are filtered to xPhId.
                List<Task> mLstTasks = new List<Task>();
                List<Task> mLstIVTasks = new List<Task>();
                for (int i = 0; i < Lst_Lts.Count; i++)
                {
                    // Sorting happens within each entry before appending, so the sheet is
                    // date-ordered per entry, not overall. For example, entry A with dates 5 and 9
                    // followed by entry B with date 2 gives the rows 5, 9, 2.
                    mLstTasks.AddRange(Lst_Lts[i].xLst_ReCon.OrderBy(p => p.xDateFrom).ToList());
                    mLstIVTasks.AddRange(Lst_Lts[i].xLst_IV.FindAll(p => p.xPhaseID == xPhId));
                }

                //---work sheet---
                string xWsName = xItem.xName;
                // Keeps the sheet name within the spreadsheet's sheet-name length limit. Two items
                // whose names share their first 30 characters map to the same sheet, so the later
                // call replaces the earlier one's sheet.
                if (xWsName.Length > 30) { xWsName = xWsName.Substring(0, 30); }
                // The old sheet is removed and a new one added, so formatting and rows from
                // earlier runs do not survive. After the removal, the check on the next line
                // always passes.
                if (xWB.Worksheets.Contains(xWsName)) { xWB.Worksheets.Remove(xWB.Worksheets[xWsName]); }
                if (!xWB.Worksheets.Contains(xWsName)) { xWB.Worksheets.Add(xWsName); }
                Worksheet mWs_ReCon = xWB.Worksheets[xWsName];
                mWs_ReCon.GetUsedRange().Clear();

                //---declaration---
                mWs_ReCon.FreezeRows(0);
                // Row 0 is the header row. Data rows start at 1 because the counter is
                // pre-incremented.
                Row mRow = mWs_ReCon.Rows[0];
                mRow.Font.Bold = true;
                mWs_ReCon.DefaultColumnWidth = 300;
                mWs_ReCon.Columns[6].Width = 500;
                mWs_ReCon.Columns[7].Width = 500;
                mRow[0].Value = "Date";
                mRow[1].Value = "KmFrom";
                mRow[2].Value = "KmTo";
                mRow[3].Value = "Quantity";
                mRow[4].Value = "ReCon.Qty";
                mRow[5].Value = "Remark";
                mRow[6].Value = "Item";
                mRow[7].Value = "ItemComp";
                mRow[8].Value = "WorkFront";
                mRow[9].Value = "WorkComplete";
                mRow[10].Value = "Des.Qty";
                int mm = 0;

                //----dpr----
                for (int i = 0; i < mLstTasks.Count; i++)
                {
                    // One counter serves both loops, so IV rows continue directly below the last
                    // reconciled row with no gap.
                    mRow = mWs_ReCon.Rows[++mm];
                    Task xTask = mLstTasks[i];
                    mRow[0].Value = xTask.xDateFrom;
                    mRow[1].Value = xTask.xKMtrFrom;
                    mRow[2].Value = xTask.xKMtrTo;
                    // Column 3 holds xQuantity and column 4 holds xAQuantity, both rounded to 2
                    // decimals. The IV loop below writes these two fields in the opposite columns.
                    mRow[3].Value = Math.Round(xTask.xQuantity, 2);
                    mRow[4].Value = Math.Round(xTask.xAQuantity, 2);
                    mRow[5].Value = xTask.xRemark;
                    mRow[6].Value = Resources.xGetNameFromID(xTask.xItemID);
                    mRow[7].Value = xTask.xCompositionName;
                    mRow[8].Value = WorkFronts.xGetNameFromID(xTask.xWFID9);
                    mRow[9].Value = xTask.xIsComplete;

                    double mDQty = 0;
                    // Design quantity is computed from the task's work front and RD range, but for
                    // the item passed in rather than the task's own item. When the call returns
                    // false, column 10 stays empty.
                    if (ItemQuantitys.xCalculateQty(xTask.xWFID9, xItem, xTask.xRDFrom, xTask.xRDTo, out mDQty))
                    {
                        mRow[10].Value = mDQty;
                    }
                }

                //----iv----
                for (int i = 0; i < mLstIVTasks.Count; i++)
                {
                    mRow = mWs_ReCon.Rows[++mm];
                    // Blue text marks IV rows. Columns 8 to 10 stay empty for them.
                    mRow.Font.Color = System.Drawing.Color.Blue;
                    Task xTask = mLstIVTasks[i];
                    mRow[0].Value = xTask.xDateFrom;
                    mRow[1].Value = xTask.xKMtrFrom;
                    mRow[2].Value = xTask.xKMtrTo;
                    mRow[3].Value = Math.Round(xTask.xAQuantity, 2);
                    mRow[4].Value = Math.Round(xTask.xQuantity, 2);
                    mRow[5].Value = xTask.xRemark;
                    mRow[6].Value = Resources.xGetNameFromID(xTask.xItemID);
                    mRow[7].Value = xTask.xCompositionName;
                }
            }
            catch { }
        }

        /// <summary>
        /// Pop up non linear item wise elemet data -report
        /// </summary>
        /// <param name="xWB"></param>
        /// <param name="xPhId"></param>
        /// <param name="xItem"></param>
        public static void xPop_NonLin_DPR_ByItem(IWorkbook xWB, string xPhId, Resource xItem)
        {
            // As with the linear sheet, any exception ends the method silently, with the rows
            // written so far kept.
            try
            {
                //---valid item
                if (xItem.xID.Substring(0, 1) != "2" || xItem.xID.Length != 9) { return; }

                //---work sheet---
                string xWsName = xItem.xName;
                // Same 30-character truncation and sheet replacement as the linear item sheet, so
                // name collisions behave the same way.
                if (xWsName.Length > 30) { xWsName = xWsName.Substring(0, 30); }
                if (xWB.Worksheets.Contains(xWsName)) { xWB.Worksheets.Remove(xWB.Worksheets[xWsName]); }
                if (!xWB.Worksheets.Contains(xWsName)) { xWB.Worksheets.Add(xWsName); }
                Worksheet mWs_ReCon = xWB.Worksheets[xWsName];
                mWs_ReCon.GetUsedRange().Clear();

                //---declaration---
                mWs_ReCon.FreezeRows(0);
                Row mRow = mWs_ReCon.Rows[0];
                mRow.Font.Bold = true;
                mWs_ReCon.DefaultColumnWidth = 300;
                mWs_ReCon.Columns[6].Width = 500;
                mWs_ReCon.Columns[7].Width = 500;
                mRow[0].Value = "Date";
                mRow[1].Value = "KmFrom";
                mRow[2].Value = "KmTo";
                mRow[3].Value = "Quantity";
                mRow[4].Value = "ReCon.Qty";
                mRow[5].Value = "Remark";
                mRow[6].Value = "Item";
                mRow[7].Value = "ItemComp";
                mRow[8].Value = "WorkFront";
                mRow[9].Value = "WorkComplete";
                mRow[10].Value = "Design Qty";

                //============
                int mrN = 0;
                // Rows are produced work front by work front, then structure by structure, in the
                // order the lists are returned.
                List<WorkFront> mLstWf = WorkFronts.xGetList3();
                for (int i = 0; i < mLstWf.Count; i++)
                {
                    // Only structures that this work front holds for the item are visited. Entries
                    // for other structures are never reached.
                    List<Structure> mLstSt = Structures.GetListForItem(mLstWf[i].xID, xItem.xID);
                    // This list is created empty for each work front and is filled per NonLinTasks
                    // entry with its rejected entries of this item and phase.
                    List<Task> mLstIVTasks = new List<Task>();

                    for (int m = 0; m < mLstSt.Count; m++)
                    {
                        // The structure id is kept for the design-quantity lookup further down.
                        var mStId = mLstSt[m].xId9;
                        // Task entries are matched on structure id alone. Their work front is not
                        // compared with the current one.
                        List<NonLinTasks> Lst_NTs = mReConData.mLst_NonLin_Tasks.FindAll(p => p.xSTID == mLstSt[m].xId9);
                        for (int j = 0; j < Lst_NTs.Count; j++)
                        {
                            // Reconciled tasks are filtered to this item and date-sorted within
                            // each entry. Unlike the linear sheet, they are not filtered by phase.
                            List<Task> mLstTasks = Lst_NTs[j].xLst_ReCon.FindAll(p => p.xItemID == xItem.xID).OrderBy(p => p.xDateFrom).ToList();
                            // Reassigned for every entry, so each entry's IV rows come right after
                            // that entry's reconciled rows. The result is an interleaved sheet,
                            // not one IV block at the end.
                            mLstIVTasks = Lst_NTs[j].xLst_IV.FindAll(p => p.xItemID == xItem.xID && p.xPhaseID == xPhId);
                            for (int k = 0; k < mLstTasks.Count; k++)
                            {
                                mRow = mWs_ReCon.Rows[++mrN];
                                Task xTask = mLstTasks[k];
                                mRow[0].Value = xTask.xDateFrom;
                                mRow[1].Value = xTask.xKMtrFrom;
                                mRow[2].Value = xTask.xKMtrTo;
                                mRow[3].Value = Math.Round(xTask.xQuantity, 2);
                                mRow[4].Value = Math.Round(xTask.xAQuantity, 2);
                                mRow[5].Value = xTask.xRemark;
                                mRow[6].Value = Resources.xGetNameFromID(xTask.xItemID);
                                mRow[7].Value = xTask.xCompositionName;
                                mRow[8].Value = WorkFronts.xGetNameFromID(xTask.xWFID9);
                                // Unlike the linear sheet, which stores the boolean, this column
                                // stores text such as "True".
                                mRow[9].Value = xTask.xIsComplete.ToString();

                                //---design qty---
                                mRow[10].Value = StQuants.xGetSTRQty(xTask.xWFID9, mStId, xTask.xItemID);
                            }

                            // Writes only the first eight columns, in blue, with the quantity
                            // fields swapped as in the linear IV rows.
                            for (int k = 0; k < mLstIVTasks.Count; k++)
                            {
                                mRow = mWs_ReCon.Rows[++mrN];
                                mRow.Font.Color = System.Drawing.Color.Blue;
                                Task xTask = mLstIVTasks[k];
                                mRow[0].Value = xTask.xDateFrom;
                                mRow[1].Value = xTask.xKMtrFrom;
                                mRow[2].Value = xTask.xKMtrTo;
                                mRow[3].Value = Math.Round(xTask.xAQuantity, 2);
                                mRow[4].Value = Math.Round(xTask.xQuantity, 2);
                                mRow[5].Value = xTask.xRemark;
                                mRow[6].Value = Resources.xGetNameFromID(xTask.xItemID);
                                mRow[7].Value = xTask.xCompositionName;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Non linear invalid DPR tasks report
        /// </summary>
        /// <param name="xWB"></param>
        /// <param name="xName"></param>
        public static void xPop_DPR_InValid_NonLin(IWorkbook xWB,string xName)
        {
            try
            {
                // Batches the sheet changes. The finally block guarantees the matching EndUpdate
                // on normal exit, on an early return and after an exception.
                xWB.BeginUpdate();

                //---work sheet---        
                if (!xWB.Worksheets.Contains(xName)) { xWB.Worksheets.Add(xName); }
                // The existing sheet is reused and cleared, not replaced, so its column widths and
                // formatting carry over.
                Worksheet xWS = xWB.Worksheets[xName];
                xWS.GetUsedRange().Clear();

                //---headers----
                int xRowN = 0;
                Row mRow = xWS.Rows[xRowN];
                mRow[0].Value = "xID";
                mRow[1].Value = "Date";
                mRow[2].Value = "Structure";
                mRow[3].Value = "WorkFront";
                mRow[4].Value = "Item";
                mRow[5].Value = "Quantity";
                mRow[6].Value = "Remark";
                xWS.FreezeRows(0);
                mRow.Font.Bold = true;
                xWS.DefaultColumnWidth = 400;
                // Column 0 still holds each task's xID, but it is hidden from view.
                xWS.Columns[0].Visible = false;

                //---bind data ---
                bool mIsDone = false;
                // Every non-linear entry is reported, with no phase or item filter.
                for (int i = 0; i < mReConData.mLst_NonLin_Tasks.Count; i++)
                {
                    Structure xSt = new Structure();
                    // Entries whose structure id does not resolve are skipped, so their IV tasks
                    // never appear on the sheet.
                    if (Structures.GetByID(mReConData.mLst_NonLin_Tasks[i].xSTID, out xSt))
                    {
                        List<Task> mLstTask = mReConData.mLst_NonLin_Tasks[i].xLst_IV;
                        for (int m = 0; m < mLstTask.Count; m++)
                        {
                            mRow = xWS.Rows[++xRowN];
                            mRow[0].Value = mLstTask[m].xID;
                            mRow[1].Value = mLstTask[m].xDateFrom;
                            mRow[2].Value = xSt.xName;
                            mRow[3].Value = WorkFronts.xGetNameByID(mLstTask[m].xWFID9);
                            mRow[4].Value = Resources.xGetByID(mLstTask[m].xItemID).xName;
                            mRow[5].Value = mLstTask[m].xQuantity;
                            mRow[6].Value = mLstTask[m].xRemark;
                            // Set on the first written row. It decides below whether the sheet is
                            // kept.
                            mIsDone = true;
                        }
                    }
                }

                // With no rows written, the sheet is deleted, even if it existed before this call.
                if(!mIsDone && xWB.Worksheets.Contains(xName))
                {
                    xWB.Worksheets.Remove(xWB.Worksheets[xName]);
                }
            }
            catch
            {
                // The finally block still runs after this return, so EndUpdate is not skipped.
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Same pattern as the non-linear IV report, but the rows are filtered to one phase and
        /// written without BeginUpdate or EndUpdate. Exceptions are swallowed, and if one escapes
        /// mid-loop the empty-sheet cleanup below does not run.
        /// </summary>
        private static void xPop_DPR_InValid_Lin(IWorkbook xWB, Phase xPh)
        {
            try
            {
                //---work sheet---
                string mWsName = "IV_" + xPh.xName;
                // Tracks whether any row was written, so the sheet can be dropped when the phase
                // has no IV tasks.
                bool xIsData = false;
                if (!xWB.Worksheets.Contains(mWsName)) { xWB.Worksheets.Add(mWsName); }
                Worksheet xWS = xWB.Worksheets[mWsName];
                xWS.GetUsedRange().Clear();

                //---headers----
                int xRowN = 0;
                Row mRow = xWS.Rows[xRowN];
                mRow[0].Value = "xID";
                mRow[1].Value = "Date";
                mRow[2].Value = "WorkFront";
                mRow[3].Value = "Item";
                mRow[4].Value = "KMtrFrom";
                mRow[5].Value = "KMtrTo";
                mRow[6].Value = "Quantity";
                mRow[7].Value = "Remark";
                xWS.FreezeRows(0);
                mRow.Font.Bold = true;
                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 400;

                //---bind data ---
                for (int i = 0; i < mReConData.mLst_Lin_Tasks.Count; i++)
                {
                    // Only IV tasks whose xPhaseID equals the phase's xID are listed. Rows are
                    // ordered by list entry, then by task position.
                    List<Task> mLstTask = mReConData.mLst_Lin_Tasks[i].xLst_IV.FindAll(p => p.xPhaseID == xPh.xID);
                    for (int m = 0; m < mLstTask.Count; m++)
                    {
                        mRow = xWS.Rows[++xRowN];
                        Task xTask = mLstTask[m];
                        mRow[0].Value = xTask.xID;
                        mRow[1].Value = xTask.xDateFrom;
                        // The work front and item names come from lookups by ID; any exception
                        // they throw is swallowed and ends the sheet at the last complete row.
                        mRow[2].Value = WorkFronts.xGetByID(xTask.xWFID9).xName;
                        mRow[3].Value = Resources.xGetByID(xTask.xItemID).xName;
                        mRow[4].Value = xTask.xKMtrFrom;
                        mRow[5].Value = xTask.xKMtrTo;
                        mRow[6].Value = xTask.xQuantity;
                        mRow[7].Value = xTask.xRemark;
                        xIsData = true;
                    }
                }

                // With nothing written, the sheet is removed, even if it existed from an earlier
                // run.
                if (!xIsData && xWB.Worksheets.Contains(mWsName))
                {
                    xWB.Worksheets.Remove(xWB.Worksheets[mWsName]);
                }
            }
            catch { }
        }

        /// <summary>
        /// DPR linear tasks report for phase
        /// </summary>
        /// <param name="xWS"></param>
        /// <param name="xPh"></param>
        /// <param name="xRowNo"></param>
        private static void xPop_DPR_Lin(Worksheet xWS, Phase xPh, ref int xRowNo)
        {
            // The caller owns xWS and xRowNo. On entry, xRowNo must point at the last used row. On
            // return, it points at the last row written here, so the caller can continue below it.
            try
            {
                //--- sub-heads of item---
                List<Resource> mLinItms = Resources.xGetList3().FindAll(p => p.xIsItem && p.xID.StartsWith(xPh.xType));
                for (int i = 0; i < mLinItms.Count; i++)
                {
                    List<Resource> mLinSubItms = Resources.xGetList6(mLinItms[i].xID);
                    for (int j = 0; j < mLinSubItms.Count; j++)
                    {
                        // Reset for each sub-item, so its heading row is written once, just before
                        // its first leaf item that has DPR tasks. Sub-items with none get no
                        // heading.
                        bool mIsHead = true;
                        List<Resource> mLstItmS = Resources.xGetList9(mLinSubItms[j].xID);
                        for (int k = 0; k < mLstItmS.Count; k++)
                        {
                            List<LinTasks> mLstLt = mReConData.mLst_Lin_Tasks.FindAll(p => p.xItemID == mLstItmS[k].xID);
                            // Leaf items without task entries add no rows at all.
                            if (mLstLt.Count == 0) { continue; }

                            List<Task> mAllTasks = new List<Task>();
                            List<Task> mAllIVTasks = new List<Task>();
                            List<Task> mAllReConTasks = new List<Task>();
                            // All entries for the leaf item are merged. None of the three lists is
                            // filtered by phase.
                            foreach (LinTasks xLt in mLstLt)
                            {
                                mAllTasks.AddRange(xLt.xLst_DPR);
                                mAllReConTasks.AddRange(xLt.xLst_ReCon);
                                mAllIVTasks.AddRange(xLt.xLst_IV);
                            }
                            // A leaf item with only reconciled or IV tasks, and no DPR tasks, is
                            // skipped entirely.
                            if (mAllTasks.Count == 0) { continue; }

                            if (mIsHead)
                            {
                                // The heading row uses column 1 only, in bold DeepSkyBlue.
                                Row mRow = xWS.Rows[++xRowNo];
                                mRow[1].Value = mLinSubItms[j].xName;
                                mRow.Font.Bold = true;
                                mRow.Font.Color = System.Drawing.Color.DeepSkyBlue;
                                mIsHead = false;
                            }

                            //--- component wise grouping---
                            List<string> mLstComps = mAllTasks.Select(p => p.xCompositionName).Distinct().ToList();
                            // Compositions are taken from DPR tasks only, so a composition that
                            // appears just in the reconciled or IV lists gets no row.
                            for (int m = 0; m < mLstComps.Count; m++)
                            {
                                List<Task> mLstF1 = mAllTasks.FindAll(p => p.xCompositionName == mLstComps[m]);
                                List<Task> mLstF2 = mAllReConTasks.FindAll(p => p.xCompositionName == mLstComps[m]);
                                List<Task> mLstF3 = mAllIVTasks.FindAll(p => p.xCompositionName == mLstComps[m]);

                                Row mRow = xWS.Rows[++xRowNo];
                                mRow[0].Value = xPh.xName;
                                mRow[1].Value = mLstItmS[k].xName;
                                mRow[2].Value = mLstComps[m];
                                // Each total is rounded after summing. For example, 12.345 + 20.1
                                // sums to 32.445 and is written as 32.44 or 32.45, depending on
                                // binary rounding.
                                double xQty = Math.Round(mLstF1.Select(p => p.xQuantity).Sum(), 2);
                                double AQty = Math.Round(mLstF2.Select(p => p.xAQuantity).Sum(), 2);
                                double IVQty = Math.Round(mLstF3.Select(p => p.xAQuantity).Sum(), 2);
                                mRow[3].Value = xQty;
                                mRow[4].Value = AQty;
                                // The percentage is written only when the reconciled total is
                                // positive, which prevents division by zero. For example, xQty 45
                                // and AQty 60 give 75 in column 5. When AQty is 0 or negative, the
                                // cell stays empty.
                                if (AQty > 0)
                                {
                                    mRow[5].Value = Math.Round(100 * xQty / AQty, 2);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
