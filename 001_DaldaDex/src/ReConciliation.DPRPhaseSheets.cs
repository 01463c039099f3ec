/*
 * Builds spreadsheet sheets that set daily progress quantities beside reconciled design quantities
 * for a phase. The workbook-level fillers reuse or add a sheet named after the phase and clear it.
 * They then write the header row and a phase title row, pass a running row index by ref to a
 * worksheet-level filler, and end with notes in column 7. Rows are read from the shared mReConData
 * task lists and named through DaldaDex.Resources lookups. The single-item summary shares a header
 * flag with its caller, and the linear detail sheet lists one workfront's reconciled tasks on the
 * active sheet.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        /// <summary>
        /// Walks the resource tree for the phase and writes one row per item and composition for
        /// non-linear work. Each row is written at xRowNo + 1, and the advanced index goes back to
        /// the caller through ref.
        /// </summary>
        private static void xPop_DPR_NonLin(DevExpress.Spreadsheet.Worksheet xWS, CQBClasses.Phase xPh, ref int xRowNo)
        {
            try
            {
                List<CQBClasses.Resource> mList = new List<CQBClasses.Resource>();
                // Keeps resources whose ID begins with the phase's xType; an item lacking that
                // prefix gets no rows.
                mList = DaldaDex.Resources.xGetList3().FindAll(p => p.xID.StartsWith(xPh.xType));
                for (int i = 0; i < mList.Count; i++)
                {
                    // Only resources whose ID starts with "2" are expanded; every other entry in
                    // the list is passed over.
                    if (mList[i].xID.Substring(0, 1) == "2")
                    {
                        List<CQBClasses.Resource> xLstItem6 = DaldaDex.Resources.xGetList6(mList[i].xID);
                        for (int k = 0; k < xLstItem6.Count; k++)
                        {
                            // Set again for each level-6 entry, so its bold heading row is written
                            // at most once. The heading is written only if one of its level-9
                            // items has DPR tasks.
                            bool got_first = true;
                            List<CQBClasses.Resource> xlstItem9 = DaldaDex.Resources.xGetList9(xLstItem6[k].xID);
                            for (int xRD = 0; xRD < xlstItem9.Count; xRD++)
                            {
                                List<Task> xLstTasks = new List<Task>();
                                List<Task> xlstTasks_ReCon = new List<Task>();
                                List<Task> xLstTasks_IV = new List<Task>();
                                // The same item ID filters the containers first and then each of
                                // their DPR, ReCon and IV lists. Tasks of other items inside a
                                // matching container are therefore left out.
                                List<CQBClasses.NonLinTasks> xLstNonLinTasks = mReConData.mLst_NonLin_Tasks.FindAll(p => p.xItemID == xlstItem9[xRD].xID);
                                for (int xNL = 0; xNL < xLstNonLinTasks.Count; xNL++)
                                {
                                    CQBClasses.NonLinTasks xTask = xLstNonLinTasks[xNL];
                                    xLstTasks.AddRange(xTask.xLst_DPR.FindAll(p => p.xItemID == xlstItem9[xRD].xID));
                                    xlstTasks_ReCon.AddRange(xTask.xLst_ReCon.FindAll(p => p.xItemID == xlstItem9[xRD].xID));
                                    xLstTasks_IV.AddRange(xTask.xLst_IV.FindAll(p => p.xItemID == xlstItem9[xRD].xID));
                                }
                                // Items with no DPR tasks write nothing, even if they have
                                // reconciled or IV entries.
                                if (xLstTasks.Count != 0)
                                {
                                    if (got_first)
                                    {
                                        xRowNo += 1;
                                        DevExpress.Spreadsheet.Row mRow = xWS.Rows[xRowNo];
                                        mRow[1].Value = xLstItem6[k].xName;
                                        mRow.Font.Bold = true;
                                        mRow.Font.Color = System.Drawing.Color.DeepSkyBlue;
                                        got_first = false;
                                    }
                                    // Compositions are taken from the DPR tasks alone. A
                                    // composition found only among reconciled tasks gets no row,
                                    // and its design quantity is not shown.
                                    List<string> xLstDistComp = xLstTasks.Select(p => p.xCompositionName).Distinct().ToList();
                                    for (int xComp = 0; xComp < xLstDistComp.Count; xComp++)
                                    {
                                        List<Task> xLstAch_Temp = new List<Task>();
                                        List<Task> xLstRC_Temp = new List<Task>();
                                        List<Task> xLstIV_Temp = new List<Task>();
                                        xLstAch_Temp = xLstTasks.FindAll(p => p.xCompositionName == xLstDistComp[xComp]);
                                        xLstRC_Temp = xlstTasks_ReCon.FindAll(p => p.xCompositionName == xLstDistComp[xComp]);
                                        xLstIV_Temp = xLstTasks_IV.FindAll(p => p.xCompositionName == xLstDistComp[xComp]);
                                        xRowNo += 1;
                                        DevExpress.Spreadsheet.Row mRow = xWS.Rows[xRowNo];

                                        mRow[0].Value = xPh.xName;
                                        mRow[1].Value = xlstItem9[xRD].xName;
                                        mRow[2].Value = xLstDistComp[xComp];

                                        double xTskQty = Math.Round(xLstAch_Temp.Select(p => p.xQuantity).Sum(), 2);
                                        // Design quantity here sums xAQuantity of the reconciled
                                        // tasks, as the summary method does for the same list.
                                        double xTskDTQty = Math.Round(xLstRC_Temp.Select(p => p.xAQuantity).Sum(), 2);
                                        double xTskAQty = Math.Round(xLstIV_Temp.Select(p => p.xAQuantity).Sum(), 2);

                                        mRow[3].Value = xTskQty;
                                        mRow[4].Value = xTskDTQty;
                                        // Guards the division. With quantity 45 and design 50, the
                                        // cell holds 45 * 100 / 50 = 90. With design 0, column 5
                                        // stays blank.
                                        if (xTskDTQty > 0)
                                        {
                                            mRow[5].Value = Math.Round(xTskQty * 100 / xTskDTQty, 2);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the per-composition rows of a single level-9 item, using the same columns and
        /// ratio as the non-linear sheet. The caller's xAddHeaderRow flag is cleared by ref after
        /// the first item that has DPR tasks, so only one styled row precedes the whole block.
        /// </summary>
        private static void xPop_DPR_Summary_NonLin1(DevExpress.Spreadsheet.Worksheet xWS, CQBClasses.Phase xPh, CQBClasses.Resource xItem9, ref bool xAddHeaderRow, ref int xRowNo)
        {
            try
            {

                List<Task> xLstTasks = new List<Task>();
                List<Task> xlstTasks_ReCon = new List<Task>();
                List<Task> xLstTasks_IV = new List<Task>();

                // Scans every non-linear container rather than first keeping those whose xItemID
                // matches, so matching tasks held under other containers are also counted.
                for (int i = 0; i < mReConData.mLst_NonLin_Tasks.Count; i++)
                {
                    CQBClasses.NonLinTasks xTask = mReConData.mLst_NonLin_Tasks[i];
                    xLstTasks.AddRange(xTask.xLst_DPR.FindAll(p => p.xItemID == xItem9.xID));
                    xlstTasks_ReCon.AddRange(xTask.xLst_ReCon.FindAll(p => p.xItemID == xItem9.xID));
                    xLstTasks_IV.AddRange(xTask.xLst_IV.FindAll(p => p.xItemID == xItem9.xID));
                }
                // Returns before touching the row index or header flag, so items without DPR tasks
                // leave the sheet and flag unchanged.
                if (xLstTasks.Count == 0)
                { return; }

                // The row is skipped and styled bold and blue but given no text; the flag clears
                // only here.
                if (xAddHeaderRow)
                {
                    xRowNo += 1;
                    DevExpress.Spreadsheet.Row xRow = xWS.Rows[xRowNo];
                    xRow.Font.Bold = true;
                    xRow.Font.Color = System.Drawing.Color.DeepSkyBlue;
                    xAddHeaderRow = false;
                }
                // As in the non-linear sheet, the distinct DPR composition names decide the row
                // set. The sums for a composition are each rounded to two places before the ratio
                // is taken.
                List<string> xLstDistComp = xLstTasks.Select(p => p.xCompositionName).Distinct().ToList();
                for (int xComp = 0; xComp < xLstDistComp.Count; xComp++)
                {
                    List<Task> xLstAch_Temp = new List<Task>();
                    List<Task> xLstRC_Temp = new List<Task>();
                    List<Task> xLstIV_Temp = new List<Task>();
                    xLstAch_Temp = xLstTasks.FindAll(p => p.xCompositionName == xLstDistComp[xComp]);
                    xLstRC_Temp = xlstTasks_ReCon.FindAll(p => p.xCompositionName == xLstDistComp[xComp]);
                    xLstIV_Temp = xLstTasks_IV.FindAll(p => p.xCompositionName == xLstDistComp[xComp]);
                    xRowNo += 1;
                    DevExpress.Spreadsheet.Row mRow = xWS.Rows[xRowNo];

                    mRow[0].Value = xPh.xName;
                    mRow[1].Value = xItem9.xName;
                    mRow[2].Value = xLstDistComp[xComp];

                    double xTskQty = Math.Round(xLstAch_Temp.Select(p => p.xQuantity).Sum(), 2);
                    // Design quantity sums xAQuantity of reconciled entries, as the non-linear
                    // sheet does.
                    double xTskDTQty = Math.Round(xLstRC_Temp.Select(p => p.xAQuantity).Sum(), 2);
                    double xTskAQty = Math.Round(xLstIV_Temp.Select(p => p.xAQuantity).Sum(), 2);
                    mRow[3].Value = xTskQty;
                    mRow[4].Value = xTskDTQty;
                    if (xTskDTQty > 0)
                    {
                        mRow[5].Value = Math.Round(xTskQty * 100 / xTskDTQty, 2);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the six column titles at row xRowNo without advancing it. Callers step past the
        /// header themselves before writing data.
        /// </summary>
        private static void xPop_DPR_Summary_Header(DevExpress.Spreadsheet.Worksheet xWS, ref int xRowNo)
        {
            try
            {
                // Widths are set for columns 1 to 5 only. Column 0 holds the phase name on every
                // data row and is hidden at the end.
                xWS.Columns[1].Width = 800;
                xWS.Columns[2].Width = 500;
                xWS.Columns[3].Width = 350;
                xWS.Columns[4].Width = 350;
                xWS.Columns[5].Width = 350;
                // Keeps the top row, where callers place this header at index 0, in view while
                // scrolling.
                xWS.FreezeRows(0);
                DevExpress.Spreadsheet.Row mRow = xWS.Rows[xRowNo];
                mRow[0].Value = "Phase";
                mRow[1].Value = "Item";
                mRow[2].Value = "Composition";
                mRow[3].Value = "Quantity";
                mRow[4].Value = "Des. Qty";
                mRow[5].Value = "Variance (%)";
                mRow.Font.Bold = true;
                xWS.Columns[0].Visible = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds the phase's sheet from scratch. Running it again for the same phase name
        /// overwrites rather than adds a second sheet.
        /// </summary>
        private static void xPop_DPR_Lin(DevExpress.Spreadsheet.IWorkbook xWB, CQBClasses.Phase xAchPh)
        {
            try
            {
                int xRowNo = 0;
                string xWSName = xAchPh.xName;
                // Sheet names come straight from the phase name; a second phase with the same name
                // shares and clears the same sheet.
                if (!xWB.Worksheets.Contains(xWSName))
                {
                    xWB.Worksheets.Add(xWSName);
                }
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets[xWSName];
                xWS.GetUsedRange().Clear();
                xPop_DPR_Summary_Header(xWS, ref xRowNo);
                // Row 1 carries the phase name in column 1; the worksheet overload starts writing
                // after it, because it adds 1 before each row.
                xRowNo++;
                DevExpress.Spreadsheet.Row mRow = xWS.Rows[xRowNo];
                mRow[1].Value = xAchPh.xName;
                mRow.Font.Color = System.Drawing.Color.DarkBlue;
                xPop_DPR_Lin(xWS, xAchPh, ref xRowNo);
                // Notes go in column 7, leaving column 6 empty as a gap after the Variance column.
                DaldaDex.ReConciliation.PopNotes(xWS, 7);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Public entry for a non-linear phase; it follows the same create, clear, header, title,
        /// fill and notes order as the linear variant.
        /// </summary>
        public static void xPop_DPR_NonLin(DevExpress.Spreadsheet.IWorkbook xWB, CQBClasses.Phase xPhase)
        {
            try
            {
                int xRowNo = 0;
                string xWSName = xPhase.xName;
                if (!xWB.Worksheets.Contains(xWSName))
                {
                    xWB.Worksheets.Add(xWSName);
                }
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets[xWSName];
                xWS.GetUsedRange().Clear();
                xPop_DPR_Summary_Header(xWS, ref xRowNo);
                xRowNo++;
                DevExpress.Spreadsheet.Row mRow = xWS.Rows[xRowNo];
                mRow[1].Value = xPhase.xName;
                mRow.Font.Color = System.Drawing.Color.DarkBlue;
                xPop_DPR_NonLin(xWS, xPhase, ref xRowNo);
                DaldaDex.ReConciliation.PopNotes(xWS, 7);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Lists the reconciled tasks of one workfront and item on the active sheet, one row per
        /// task ordered by xRDFrom. Early returns still reach the finally block, so EndUpdate
        /// always pairs with BeginUpdate.
        /// </summary>
        private static void xPopWS_DPR_SWSI_Lin(DevExpress.Spreadsheet.IWorkbook xWB, CQBClasses.Phase xPhase, string xWFID9, string xItemID)
        {
            try
            {
                xWB.BeginUpdate();
                CQBClasses.Resource xItem = new CQBClasses.Resource();
                // Stops before clearing anything if the item ID does not resolve, so the sheet
                // keeps its old contents.
                if (!DaldaDex.Resources.xGetByID(xItemID, out xItem))
                {
                    return;
                }

                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                // Called before row 0 takes the style by name from xWB.Styles["BOLD"].
                DaldaDex.DevExp.CheckWBStyle(xWB, "BOLD");
                DevExpress.Spreadsheet.Row mRow = xWS.Rows[0];
                mRow[0].Value = "xID";
                mRow[1].Value = "WorkFront";
                mRow[2].Value = "Item";
                mRow[3].Value = "Activity";
                mRow[4].Value = "CH From";
                mRow[5].Value = "CH To";
                mRow[6].Value = "Date From";
                mRow[7].Value = "Quantity";
                mRow[8].Value = "Design Qty";
                mRow[9].Value = "Remark";
                mRow[10].Value = "Is Complete";
                // Phase detail columns are sorted by xColName and start at column 11. The same
                // list and offset go to xPopPhDtlsValues, so values line up under their titles.
                List<CQBClasses.PhaseDetail> mlstPhDtl = DaldaDex.PhaseDetails.xGetList(xPhase.xID).OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mlstPhDtl.Count; i++)
                {
                    mRow[11 + i].Value = mlstPhDtl[i].xName;
                }
                mRow.Style = xWB.Styles["BOLD"];

                xWS.FreezeRows(0);

                CQBClasses.LinTasks mLinTask = mReConData.mLst_Lin_Tasks.Find(p => p.xWF9ID == xWFID9 && p.xItemID == xItemID);
                // With no linear task for this workfront and item, the sheet is left with only the
                // header row.
                if (mLinTask == null) { return; }
                List<CQBClasses.Task> mLstTasks = mLinTask.xLst_ReCon.ToList();
                mLstTasks = mLstTasks.OrderBy(p => p.xRDFrom).ToList();
                int xRowNo = 0;
                for (int i = 0; i < mLstTasks.Count; i++)
                {
                    xRowNo += 1;
                    mRow = xWS.Rows[xRowNo];
                    mRow[0].Value = mLstTasks[i].xID;
                    mRow[1].Value = DaldaDex.WorkFronts.xGetNameFromID(mLstTasks[i].xWFID9);
                    // The first nine characters of the task's item ID name the parent item, while
                    // the full ID names the activity in column 3.
                    mRow[2].Value = DaldaDex.Resources.xGetNameFromID(mLstTasks[i].xItemID.Substring(0, 9));
                    mRow[3].Value = DaldaDex.Resources.xGetNameFromID(mLstTasks[i].xItemID);
                    mRow[4].Value = mLstTasks[i].xKMtrFrom;
                    mRow[5].Value = mLstTasks[i].xKMtrTo;
                    mRow[6].Value = mLstTasks[i].xDateFrom;
                    mRow[7].Value = Math.Round(mLstTasks[i].xQuantity, 2);
                    mRow[8].Value = Math.Round(mLstTasks[i].xAQuantity, 2);
                    mRow[9].Value = mLstTasks[i].xRemark;
                    mRow[10].Value = mLstTasks[i].xIsComplete;
                    // Colouring
                    if (mLstTasks[i].xAQuantity < mLstTasks[i].xQuantity)
                    {
                        // Red tones mark tasks whose design quantity is below the DPR quantity,
                        // pale if complete and strong if not. Otherwise complete tasks are green
                        // and incomplete ones yellow. For example, quantity 12 with design 10 on
                        // an incomplete task gives (255, 100, 100).
                        if (mLstTasks[i].xIsComplete)
                        {
                            mRow.Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 200, 200);
                        }
                        else
                        {
                            mRow.Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 100, 100);
                        }
                    }
                    else
                    {
                        if (mLstTasks[i].xIsComplete)
                        {
                            mRow.Fill.BackgroundColor = System.Drawing.Color.FromArgb(0, 255, 100);
                        }
                        else
                        {
                            mRow.Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 100);
                        }
                    }

                    // Fills the phase detail cells from column 11 onward, matching the header
                    // offset used above.
                    DaldaDex.DPRFunctions.xPopPhDtlsValues(mRow, mLstTasks[i], mlstPhDtl, 11);
                }
                // Hides the ID, workfront, item and activity columns; they stay in the sheet but
                // out of view.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Visible = false;
                xWS.Columns[3].Visible = false;
                xWS.GetUsedRange().SetInsideBorders(System.Drawing.Color.Gray, DevExpress.Spreadsheet.BorderLineStyle.Thin);
                return;
            }
            catch (Exception ex)
            {
                // Unlike the summary fillers, which ignore errors, this sheet shows the exception
                // message to the user.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Writes fixed explanatory text down rows 1 to 5 of one column. That column lies beside
        /// the data, so the text sits next to the first data rows instead of below them.
        /// </summary>
        public static void PopNotes(DevExpress.Spreadsheet.Worksheet WS, int ColNo)
        {
            try
            {
                WS.Rows[1][ColNo].Value = "Notes";
                WS.Rows[2][ColNo].Value = "Des. Qty. is only of DPR Chainages";
                WS.Rows[3][ColNo].Value = "In Case of Work Not Complete ";
                WS.Rows[4][ColNo].Value = "And DPR Qty < Des Qty ";
                WS.Rows[5][ColNo].Value = "Lesser Qty is considered as Des Qty ";
                WS.Columns[ColNo].Width = 400;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

    }
}
