/*
 * Fills DevExpress worksheets with reconciliation data held in mReConData. xPopWS_DPR_SW_NonLin
 * rewrites the active sheet for one workfront, one row per non-linear task record, and shades each
 * row by comparing the entered and designed quantities. xPopRT456 clears the sheets, then runs
 * four sheet writers in a fixed order: invalid linear, invalid non-linear, linear, then
 * non-linear. A sheet-position counter is passed by reference through all four. Both public
 * methods wrap their work in BeginUpdate/EndUpdate and report errors in a message box instead of
 * throwing.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        public static void xPopWS_DPR_SW_NonLin(IWorkbook xWB, string xPhaseID, string WFID9)
        {
            try
            {
                // EndUpdate sits in the finally block, so the workbook leaves batch-update mode
                // even when an exception stops the fill partway.
                xWB.BeginUpdate();

                Worksheet ws = xWB.Worksheets.ActiveWorksheet;
                // Clears everything left on the sheet, so rows from an earlier workfront cannot
                // remain below a shorter new list.
                ws.GetUsedRange().Clear();
                ws.FreezeRows(0);
                Row r = ws.Rows[0];
                // Runs before the "BOLD" style is looked up by name for the header row below.
                DevExp.CheckWBStyle(xWB, "BOLD");
                r[0].Value = "xID";
                r[1].Value = "WorkFront";
                r[2].Value = "Item";
                r[3].Value = "Activity";
                r[4].Value = "CH From";
                r[5].Value = "Date From";
                r[6].Value = "Quantity";
                r[7].Value = "Des. Quantity";
                r[8].Value = "Remark";
                r[9].Value = "Is Complete";

                // Sorting by xColName fixes the column order of the phase details, which must
                // match the columns xPopPhDtlsValues fills for each task row.
                List<PhaseDetail> xLst_PhaseDtl =
                    PhaseDetails.xGetList(xPhaseID).OrderBy(p => p.xColName).ToList();

                for (int p = 0; p < xLst_PhaseDtl.Count; p++)
                {
                    // Detail headers start at column 11, so column 10 stays empty. For example,
                    // three details go to columns 11, 12 and 13.
                    r[p + 11].Value = xLst_PhaseDtl[p].xName;
                }
                r.Style = xWB.Styles["BOLD"];

                // Incremented before each write, so data starts at row 1 under the header.
                int rIndex = 0;

                // Filters by workfront once, so the per-item searches below scan only this
                // workfront's tasks.
                List<NonLinTasks> lstNonLinTasks =
                    mReConData.mLst_NonLin_Tasks.FindAll(p => p.xWF6ID == WFID9);

                List<WFItem> wfi6 = WFItems.GetListByWFID9(WFID9);

                for (int n = 0; n < wfi6.Count; n++)
                {
                    string xItemID9 = wfi6[n].ItemId;
                    List<NonLinTasks> tch6 = lstNonLinTasks.FindAll(p => p.xItemID == xItemID9);
                    // Distinct subtask IDs keep the order in which they first appear for the item.
                    List<string> xLstStr = tch6.Select(p => p.xSTID).Distinct().ToList();

                    for (int l = 0; l < xLstStr.Count; l++)
                    {
                        // Find returns the first task with this xSTID. If several share it, only
                        // the first one's xLst_ReCon rows are written.
                        NonLinTasks tsk = tch6.Find(p => p.xSTID == xLstStr[l]);

                        if (tsk != null)
                        {
                            // Each reconciliation record becomes one sheet row, in ascending
                            // xRDFrom order.
                            List<Task> t1 = tsk.xLst_ReCon.OrderBy(p => p.xRDFrom).ToList();

                            for (int m = 0; m < t1.Count; m++)
                            {
                                rIndex++;
                                r = ws.Rows[rIndex];
                                r[0].Value = t1[m].xID;
                                r[1].Value = WorkFronts.xGetNameFromID(t1[m].xWFID9);
                                // The first nine characters name the item, and the full ID names
                                // the activity. An ID shorter than nine characters throws here,
                                // and the catch below reports it.
                                r[2].Value = Resources.xGetNameFromID(t1[m].xItemID.Substring(0, 9));
                                r[3].Value = Resources.xGetNameFromID(t1[m].xItemID);
                                r[4].Value = t1[m].xKMtrFrom;
                                r[5].Value = t1[m].xDateFrom;
                                // Rounding applies only to the displayed value. The colour test
                                // below compares the unrounded quantities.
                                r[6].Value = Math.Round(t1[m].xQuantity, 2);
                                r[7].Value = Math.Round(t1[m].xAQuantity, 2);
                                r[8].Value = t1[m].xRemark;
                                r[9].Value = t1[m].xIsComplete;

                                // If the designed quantity is below the entered one, the row is
                                // pale red when complete and stronger red when not. Otherwise it
                                // is green when complete and yellow when not. Example: Quantity
                                // 10, Des. Quantity 8, complete gives (255,200,200).
                                if (t1[m].xAQuantity < t1[m].xQuantity)
                                {
                                    if (t1[m].xIsComplete)
                                    {
                                        ws.Rows[rIndex].Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 200, 200);
                                    }
                                    else
                                    {
                                        ws.Rows[rIndex].Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 100, 100);
                                    }
                                }
                                else if (t1[m].xIsComplete)
                                {
                                    ws.Rows[rIndex].Fill.BackgroundColor = System.Drawing.Color.FromArgb(0, 255, 100);
                                }
                                else
                                {
                                    ws.Rows[rIndex].Fill.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 100);
                                }

                                // Passes 11 as the first detail column, the same offset used for
                                // the detail headers.
                                DPRFunctions.xPopPhDtlsValues(r, t1[m], xLst_PhaseDtl, 11);
                            }
                        }
                    }
                }

                // Applied after all rows are written, so the border covers the header and every
                // data row.
                ws.GetUsedRange().Borders.SetAllBorders(System.Drawing.Color.Gray, BorderLineStyle.Thin);
                // Hides the xID column; its values remain in the cells.
                ws.Columns[0].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Returns true when all sheets are written, and false after showing the error message.
        /// </summary>
        public static bool xPopRT456(IWorkbook xWB, Phase xPhLin, Phase xPhNonLin)
        {
            xWB.BeginUpdate();

            try
            {
                xClear_Sheets1(xWB);

                // xPop_RT_456_Lin advances the counter with ++ before moving its sheet. Starting
                // at -1 makes a first sheet placed that way land at position 0, and the call order
                // below sets the tab order.
                int r = -1;

                xPop_RT_456_InValid(xWB, mReConData.mLst_RT_IV_Lin, "IV_RT_" + xPhLin.xName, ref r);
                xPop_RT_456_InValid(xWB, mReConData.mLst_RT_IV_NonLin, "IV_RT_" + xPhNonLin.xName, ref r);
                xPop_RT_456_Lin(xWB, xPhLin, ref r);
                xPop_RT_456_NonLin(xWB, xPhNonLin, ref r);
                // Selects the first tab after the sheets have been moved into place.
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[0];

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the linear phase sheet as a hierarchy: items are walked by three-, six- and
        /// nine-character resource IDs, and for each nine-character item that has linear tasks, one
        /// bold header row per item component is followed by one row per resource and resource
        /// component. Any error is passed on to the caller, leaving the sheet partly filled.
        /// </summary>
        private static void xPop_RT_456_Lin(IWorkbook xWB, Phase xPh, ref int xSheetNo)
        {
            try
            {
                // Index of the last written row, with the header at row 0.
                int xCount = 0;

                string xWSName = "RT_PH_Road";
                if (!xWB.Worksheets.Contains(xWSName))
                {
                    xWB.Worksheets.Add(xWSName);
                }

                Worksheet ws = xWB.Worksheets[xWSName];
                ws.GetUsedRange().Clear();
                // Moves the sheet to the next position and advances the caller's counter. For
                // example, a counter of 1 on entry places the sheet at index 2, and the caller
                // then sees 2.
                xWB.Worksheets[xWSName].Move(++xSheetNo);

                Row r = ws.Rows[0];
                ws.FreezeRows(0);
                ws.Rows[0].Font.Bold = true;
                ws.Columns[1].Width = 800;
                ws.Columns[2].Width = 500;
                ws.Columns[3].Width = 350;
                ws.Columns[4].Width = 350;
                ws.Columns[5].Width = 350;

                r[0].Value = "Item";
                r[1].Value = "Item Comp";
                r[2].Value = "Name (Item/Res)";
                r[3].Value = "Composition";
                r[4].Value = "Qty (Entered)";
                r[5].Value = "Qty (Calc)";
                r[6].Value = "Qty-By-Des.Qty-Coeff";
                r[7].Value = "Variance-1 (%)";
                r[8].Value = "Variance-2 (%)";

                // Columns 0 and 1 hold the item name and item component on every resource row but
                // are hidden. Header rows fill columns 2 to 5 only.
                ws.Columns[0].Visible = false;
                ws.Columns[1].Visible = false;

                List<ResTransfer> xLst_RTIN1_Valid_1 = mReConData.mLst_RT_ReCon_Summary_456.ToList();

                List<string> xLstRTItems9 = xLst_RTIN1_Valid_1.Select(p => p.xItemID).Distinct().ToList();
                List<string> xLstRTItems6 = xLstRTItems9.Select(p => p.Substring(0, 6)).Distinct().ToList();
                List<string> xLstRTItems3 = xLstRTItems6.Select(p => p.Substring(0, 3)).Distinct().ToList();

                // Keeps class "1" resources whose IDs compare ordinally at or above "300102". For
                // example, "301" passes because '1' > '0' at the third character, while "300"
                // fails because it is a shorter prefix.
                List<Resource> xLstItem3 = Resources.xGetList3().FindAll(p => p.xClas == "1" && string.CompareOrdinal(p.xID, "300102") >= 0).ToList();

                for (int i3 = 0; i3 < xLstItem3.Count; i3++)
                {
                    // Transfers are narrowed by three-character prefix, then six, then the full
                    // nine-character item ID. Substring throws on IDs shorter than the prefix.
                    List<ResTransfer> xLst_RTIN1_Valid_3 = xLst_RTIN1_Valid_1.FindAll(p => p.xItemID.Substring(0, 3) == xLstItem3[i3].xID);
                    List<Resource> xLstItem6 = Resources.xGetList6(xLstItem3[i3].xID).FindAll(p => p.xClas == "2");

                    for (int i6 = 0; i6 < xLstItem6.Count; i6++)
                    {
                        List<ResTransfer> xLst_RTIN1_Valid_6 =
                            xLst_RTIN1_Valid_3.FindAll(p => p.xItemID.Substring(0, 6) == xLstItem6[i6].xID);

                        List<Resource> xLstItem9 = Resources.xGetList9(xLstItem6[i6].xID).FindAll(p => p.xClas == "3");

                        for (int i9 = 0; i9 < xLstItem9.Count; i9++)
                        {
                            List<ResTransfer> xLst_RTIN1_Valid_9 =
                                xLst_RTIN1_Valid_6.FindAll(p => p.xItemID == xLstItem9[i9].xID);

                            // An item is written only when it has linear tasks. Its transfers are
                            // otherwise skipped even if they exist.
                            List<LinTasks> xLst_Lin_Tasks = mReConData.mLst_Lin_Tasks.FindAll(p => p.xItemID == xLstItem9[i9].xID);
                            List<Task> xLst_Tasks = new List<Task>();

                            if (xLst_Lin_Tasks.Count > 0)
                            {
                                foreach (LinTasks LT in xLst_Lin_Tasks)
                                {
                                    xLst_Tasks.AddRange(LT.xLst_ReCon.ToList());
                                }

                                // Item components come from the transfers' xResID. Below, they are
                                // matched against task xItemID for the header totals and against
                                // transfer xResComp for the detail rows.
                                List<string> xLstItemComp = xLst_RTIN1_Valid_9.Select(p => p.xResID).Distinct().ToList();
                                string xName = xLstItem9[i9].xName;

                                for (int ic = 0; ic < xLstItemComp.Count; ic++)
                                {
                                    List<Task> xLst_Tasks_Res = xLst_Tasks.FindAll(p => p.xItemID == xLstItemComp[ic]);
                                    xCount++;
                                    r = ws.Rows[xCount];

                                    r[2].Value = xName;
                                    r[3].Value = xLstItemComp[ic];
                                    // The header row sums the entered and xAQuantity values of
                                    // tasks whose item ID equals the component. It shows 0 when no
                                    // task matches.
                                    r[4].Value = xLst_Tasks_Res.Select(p => p.xQuantity).Sum();
                                    r[5].Value = xLst_Tasks_Res.Select(p => p.xAQuantity).Sum();
                                    r.Font.Bold = true;
                                    r.Font.Color = System.Drawing.Color.DeepSkyBlue;

                                    List<ResTransfer> xLst_RTIN1_Valid_IC =
                                        xLst_RTIN1_Valid_9.FindAll(p => p.xResComp == xLstItemComp[ic]);

                                    List<string> xLstRes = xLst_RTIN1_Valid_IC.Select(p => p.xResID).Distinct().ToList();

                                    for (int iR = 0; iR < xLstRes.Count; iR++)
                                    {
                                        List<ResTransfer> xLst_RTIN1_Valid_IR =
                                            xLst_RTIN1_Valid_IC.FindAll(p => p.xResID == xLstRes[iR]);

                                        List<string> xLstResComp = xLst_RTIN1_Valid_IR.Select(p => p.xResComp).Distinct().ToList();

                                        for (int iRC = 0; iRC < xLstResComp.Count; iRC++)
                                        {
                                            List<ResTransfer> xLst_RTIN1_Valid_IRC =
                                                xLst_RTIN1_Valid_IR.FindAll(p => p.xResComp == xLstResComp[iRC]);

                                            // Each row totals one resource and resource-component
                                            // pair. xxReConQty1 goes under "Qty (Calc)" and
                                            // xxReConQty2 under "Qty-By-Des.Qty-Coeff".
                                            double xQty = xLst_RTIN1_Valid_IRC.Select(p => p.xQuantity).Sum();
                                            double xDesQty = xLst_RTIN1_Valid_IRC.Select(p => p.xxReConQty1).Sum();
                                            double xCoeff = xLst_RTIN1_Valid_IRC.Select(p => p.xxReConQty2).Sum();

                                            xCount++;
                                            r = ws.Rows[xCount];
                                            r[0].Value = xName;
                                            r[1].Value = xLstItemComp[ic];
                                            r[2].Value = Resources.xGetNameFromID(xLstRes[iR]);
                                            r[3].Value = xLstResComp[iRC];
                                            r[4].Value = Math.Round(xQty, 2);
                                            r[5].Value = Math.Round(xDesQty, 2);
                                            r[6].Value = Math.Round(xCoeff, 2);

                                            // Variance cells are left blank when the divisor is
                                            // zero or negative, which avoids dividing by zero.
                                            // Example: quantity 120 and calculated quantity 100
                                            // give 120.
                                            if (xDesQty > 0.00)
                                            {
                                                r[7].Value = Math.Round((100.00 * xQty / xDesQty), 2);
                                            }

                                            if (xCoeff > 0.00)
                                            {
                                                r[8].Value = Math.Round((100.00 * xQty / xCoeff), 2);
                                            }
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
                // Rethrows with the original stack trace, so xPopRT456 catches the error, shows it
                // and returns false.
                throw;
            }
        }
    }
}
