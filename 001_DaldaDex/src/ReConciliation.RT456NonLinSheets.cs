/*
 * Writes reconciliation sheets into a spreadsheet workbook by comparing resource-transfer
 * quantities with task quantities, all read from the shared mReConData. xPop_RT_456_NonLin walks
 * the summary transfers down a code hierarchy built from 3-, 6- and 9-character prefixes of each
 * item composition. For each composition it writes a highlighted summary row with task totals from
 * GetTask_NonLin, followed by one row per resource and resource composition with variance
 * percentages. xPop_RT_456_InValid lists a given set of transfers on a named sheet. Both of these
 * take the sheet counter by reference and advance it before moving their sheet, so sheets from
 * consecutive calls land in call order. xPop_RT_456_Details_Lin rebuilds a "Details" sheet for one
 * item, composition, resource and resource composition, split into blocks by xProc1.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DaldaDex
{
    public partial class ReConciliation
    {
        /// <summary>
        /// The empty catch swallows every exception, so a failure part-way leaves the sheet holding
        /// only the rows written so far, and the caller is not told.
        /// </summary>
        private static void xPop_RT_456_NonLin(IWorkbook xWB, Phase xPh, ref int xSheetNo)
        {
            try
            {
                string xSheetName = "RT_PH_STR";
                // The sheet is reused when it already exists; clearing its used range removes
                // output from an earlier run, so rows always start from the top.
                if (xWB.Worksheets.Contains(xSheetName) == false) { xWB.Worksheets.Add(xSheetName); };
                Worksheet xWS = xWB.Worksheets[xSheetName];
                xWS.GetUsedRange().Clear();

                // The counter is incremented before the move, so with xSheetNo at 2 the sheet goes
                // to index 3 and the caller sees 3 afterwards.
                xWS.Move(++xSheetNo);

                // Row 0 holds the header, and every data row is written after incrementing vRow,
                // so data starts at row 1.
                int vRow = 0;
                Row vRS = xWS.Rows[vRow];
                xWS.FreezeRows(0);
                xWS.Rows[0].Font.Bold = true;
                xWS.Columns[1].Width = 800;
                xWS.Columns[2].Width = 500;
                xWS.Columns[3].Width = 350;
                xWS.Columns[4].Width = 350;
                xWS.Columns[5].Width = 350;

                vRS["A"].Value = "Item";
                vRS["B"].Value = "Item Composition";
                vRS["C"].Value = "Name (Item/Res)";
                vRS["D"].Value = "Composition";
                vRS["E"].Value = "Quantity";
                vRS["F"].Value = "Qty-By-Coeff";
                vRS["G"].Value = "Qty-By-Des.Qty-Coeff";
                vRS["H"].Value = "Variance-1 (%)";
                vRS["I"].Value = "Variance-2 (%)";
                // Columns A and B are filled only on detail rows, with the item name and
                // composition, and then hidden; the visible copy of those values is in columns C
                // and D of each summary row.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;

                var vLst_All = mReConData.mLst_RT_ReCon_Summary_456.ToList();
                // The distinct composition codes and their 6- and 3-character prefixes mark which
                // hierarchy nodes have transfers; for example, a code "ABCDEFGHIJ" adds "ABCDEF"
                // and "ABC". A code shorter than six characters makes Substring throw, and control
                // goes to the catch.
                var vLstRTItems9 = mReConData.mLst_RT_ReCon_Summary_456.Select(p => p.xItemComp).Distinct().ToList();
                var vLstRTItems6 = vLstRTItems9.Select(p => p.Substring(0, 6)).Distinct().ToList();
                var vLstRTItems3 = vLstRTItems6.Select(p => p.Substring(0, 3)).Distinct().ToList();
                var vLst_Item = Resources.xGetList3();
                // Top-level items are kept only when they have at least one transfer and their
                // unit ID equals the given value.
                vLst_Item = vLst_Item.FindAll(p => vLstRTItems3.Contains(p.xID));
                vLst_Item = vLst_Item.FindAll(p => p.xUnitID == "2000000003"); // Only Nozzle

                for (int i = 0; i < vLst_Item.Count; i++)
                {
                    var vLstTR = vLst_All.FindAll(p => p.xItemID == vLst_Item[i].xID);

                    // Second-level children are narrowed to those whose ID occurs as a 6-character
                    // prefix, so nodes without transfers produce no rows.
                    var vLst6 = Resources.xGetList6(vLst_Item[i].xID).FindAll(p => vLstRTItems6.Contains(p.xID));
                    for (int j = 0; j < vLst6.Count; j++)
                    {
                        var vLstTR6s = vLstTR.FindAll(p => p.xItemComp.Substring(0, 6) == vLst6[j].xID);

                        var vLst9 = Resources.xGetList9(vLst6[j].xID).FindAll(p => vLstRTItems9.Contains(p.xID));
                        for (int k = 0; k < vLst9.Count; k++)
                        {
                            var vLstTR9s = vLstTR6s.FindAll(p => p.xItemComp.Substring(0, 9) == vLst9[k].xID);
                            // Task totals for this third-level node come from every non-linear
                            // task group, not only from the group of one item.
                            var vLstTask = GetTask_NonLin(vLst9[k].xID);

                            // Each distinct full composition under this 9-character node gets its
                            // own summary row and detail block.
                            var vLstItemComp_Str = vLstTR9s.Select(p => p.xItemComp).Distinct().ToList();

                            string vItemName_Str = vLst9[k].xName;
                            for (int a = 0; a < vLstItemComp_Str.Count; a++)
                            {
                                // Tasks are matched to the transfer composition by comparing their
                                // composition name with the composition code.
                                var vLstTaskItemComp_Str = vLstTask.FindAll(p => p.xCompositionName == vLstItemComp_Str[a]);

                                vRow++;
                                vRS = xWS.Rows[vRow];
                                vRS[2].Value = vItemName_Str;
                                vRS[3].Value = vLstItemComp_Str[a];
                                // The summary row holds the task xQuantity and xAQuantity totals,
                                // unrounded, in columns E and F.
                                vRS[4].Value = vLstTaskItemComp_Str.Select(p => p.xQuantity).Sum();
                                vRS[5].Value = vLstTaskItemComp_Str.Select(p => p.xAQuantity).Sum();
                                vRS.Font.Bold = true;
                                vRS.Font.Color = Color.DeepSkyBlue;

                                var vLstRT9s = vLstTR9s.FindAll(p => p.xItemComp == vLstItemComp_Str[a]);
                                // Detail rows are grouped first by resource and then by resource
                                // composition, each in order of first appearance.
                                var vLstRes = vLstRT9s.Select(p => p.xResID).Distinct().ToList();
                                for (int b = 0; b < vLstRes.Count; b++)
                                {
                                    var vLstRT_Res = vLstRT9s.FindAll(p => p.xResID == vLstRes[b]);
                                    var vLstResComps = vLstRT_Res.Select(p => p.xResComp).Distinct().ToList();
                                    for (int c = 0; c < vLstResComps.Count; c++)
                                    {
                                        var vLstRT_ResComp = vLstRT_Res.FindAll(p => p.xResComp == vLstResComps[c]);
                                        // The transferred quantity is summed next to both
                                        // reconciled quantities, giving the three figures compared
                                        // on the row.
                                        double v1 = vLstRT_ResComp.Select(p => p.xQuantity).Sum();
                                        double v2 = vLstRT_ResComp.Select(p => p.xxReConQty1).Sum();
                                        double v3 = vLstRT_ResComp.Select(p => p.xxReConQty2).Sum();

                                        vRow++;
                                        vRS = xWS.Rows[vRow];
                                        vRS[0].Value = vItemName_Str;
                                        vRS[1].Value = vLstItemComp_Str[a];
                                        vRS[2].Value = Resources.xGetNameFromID(vLstRes[b]);
                                        vRS[3].Value = vLstResComps[c];
                                        vRS[4].Value = Math.Round(v1, 2);
                                        vRS[5].Value = Math.Round(v2, 2);
                                        vRS[6].Value = Math.Round(v3, 2);
                                        // A variance is written only when its denominator is
                                        // positive; for example, v1 = 12 and v2 = 10 give 120,
                                        // while v2 = 0 leaves the cell empty.
                                        if(v2>0)vRS[7].Value = Math.Round(100.0 * v1 / v2, 2);
                                        if(v3>0)vRS[8].Value = Math.Round(100.0 * v1 / v3, 2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Collects recon tasks whose xItemID matches, appending them from every non-linear task
        /// group in list order; an exception yields an empty list instead.
        /// </summary>
        private static List<Task> GetTask_NonLin(string xItemId)
        {
            try
            {
                var xLstRet = new List<Task>();
                var xLst = mReConData.mLst_NonLin_Tasks;
                for (int i = 0; i < xLst.Count; i++)
                {
                    xLstRet.AddRange(xLst[i].xLst_ReCon.FindAll(p => p.xItemID == xItemId));
                }
                return xLstRet;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// The empty catch hides any failure, leaving the sheet partly filled.
        /// </summary>
        private static void xPop_RT_456_InValid(IWorkbook xWB, List<ResTransfer> xLst, string xName, ref int xSheetNo)
        {
            try
            {
                // An empty list removes any existing sheet of that name and returns before
                // xSheetNo is touched, so no sheet position is used.
                if (xLst.Count == 0)
                {
                    if (xWB.Worksheets.Contains(xName)) { xWB.Worksheets.Remove(xWB.Worksheets[xName]); };
                    return;
                }

                if (xWB.Worksheets.Contains(xName) == false) { xWB.Worksheets.Add(xName); };
                Worksheet xWS = xWB.Worksheets[xName];
                // The same pre-increment rule applies as for the non-linear sheet: the sheet takes
                // the next index, and the counter keeps that value.
                xWS.Move(++xSheetNo);
                xWS.GetUsedRange().Clear();

                int vRow = 0;
                Row vRS = xWS.Rows[vRow];
                vRS["A"].Value = "Date";
                vRS["B"].Value = "Item";
                vRS["C"].Value = "ItemComp";
                vRS["D"].Value = "Resource";
                vRS["E"].Value = "ResComp";
                vRS["F"].Value = "WorkFront";
                vRS["G"].Value = "KMtr";
                vRS["H"].Value = "Quantity";
                vRS["I"].Value = "Remark";
                vRS["J"].Value = "Form-Style";
                xWS.FreezeRows(0);
                xWS.Rows[0].Font.Bold = true;
                xWS.DefaultColumnWidth = 400;

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Each transfer gets one row, in the order of the input list.
                    vRS = xWS.Rows[++vRow];
                    vRS["A"].Value = xLst[i].xDate;
                    vRS["B"].Value = Resources.xGetByID(xLst[i].xItemID).xName;
                    vRS["C"].Value = xLst[i].xItemComp;
                    vRS["D"].Value = Resources.xGetByID(xLst[i].xResID).xName;
                    vRS["E"].Value = xLst[i].xResComp;
                    vRS["F"].Value = WorkFronts.xGetByID(xLst[i].xWFID9).xName;
                    vRS["G"].Value = xLst[i].xKmStr;
                    vRS["H"].Value = xLst[i].xQuantity;
                    vRS["I"].Value = xLst[i].xRemark1;
                    // The form style joins, with a hyphen, the name looked up from the first six
                    // characters of the style ID and the name looked up from the full style ID.
                    vRS["J"].Value = RTFormDef36s.xGetNameFromID(xLst[i].xStyleID.Substring(0,6)) + "-" + RTFormDef912s.xGetNameFromID(xLst[i].xStyleID);
                }

            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the Details sheet for exactly one item, composition, resource and resource
        /// composition. Rows are grouped by xProc1 and compared per date against linear tasks.
        /// </summary>
        public static void xPop_RT_456_Details_Lin(IWorkbook xWB, string xItemID, string xItemComp, string xResID, string xResComp)
        {
            // BeginUpdate is paired with EndUpdate in the finally block, so early returns and
            // swallowed exceptions still end the update.
            xWB.BeginUpdate();
            try
            {
                // Only 9-character item IDs are handled; any other length returns before the
                // workbook is changed.
                if (xItemID.Length != 9) { return; }
                string xSheetName = "Details";
                // The sheet is removed and added again, so it is always newly created; after the
                // removal the second check is always true.
                if (xWB.Worksheets.Contains(xSheetName)) { xWB.Worksheets.Remove(xWB.Worksheets[xSheetName]); };
                if (xWB.Worksheets.Contains(xSheetName) == false) { xWB.Worksheets.Add(xSheetName); };
                Worksheet xWS = xWB.Worksheets[xSheetName];
                xWS.GetUsedRange().Clear();
                xWS.Rows[0].Font.Bold = true;
                xWS.DefaultColumnWidth = 600;
                xWS.Columns[1].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 300;

                // vRow starts at -1 so that the first pre-increment writes row 0, which was made
                // bold above.
                int vRow = -1;
                var vLst = new List<ResTransfer>();
                // Matching transfers are gathered from the xLstRT456 of every entry in mLst_MoRT,
                // and all four keys must match.
                for (int i = 0; i < mReConData.mLst_MoRT.Count; i++)
                {
                    vLst.AddRange(mReConData.mLst_MoRT[i].xLstRT456.FindAll(p => p.xItemID == xItemID && p.xItemComp == xItemComp && p.xResID == xResID && p.xResComp == xResComp).ToList());
                }


                LinTasks vLinTasks_Item = mReConData.mLst_Lin_Tasks.Find(p => p.xItemID == xItemID);
                // When the item has no linear tasks, the method returns and leaves the new Details
                // sheet empty.
                if (vLinTasks_Item == null) { return; }
                var vLstTask = vLinTasks_Item.xLst_ReCon.FindAll(p => p.xCompositionName == xItemComp);


                // Each distinct xProc1 value produces one block: an item row, a resource row, a
                // header, a summary row and one row per transfer.
                List<string> xLstRPID = vLst.Select(p => p.xProc1).Distinct().ToList();
                for (int i = 0; i < xLstRPID.Count; i++)
                {
                    var vRS0 = xWS.Rows[++vRow];
                    vRS0[0].Value = "Item";
                    vRS0[1].Value = Resources.xGetNameFromID(xItemID);
                    vRS0[2].Value = xItemComp;
                    vRS0.Font.Color = Color.DarkRed;
                    vRS0.Font.Bold = true;

                    var vRS00 = xWS.Rows[++vRow];
                    vRS00[0].Value = "Resource";
                    vRS00[1].Value = Resources.xGetNameFromID(xResID);
                    vRS00[2].Value = xResComp;
                    vRS00[3].Value = ResCompositions.xGetChildFactor(xItemID, xItemComp, xResID, xResComp);
                    vRS00.Font.Color = Color.Blue;
                    vRS00.Font.Bold = true;

                    var vRS1 = xWS.Rows[++vRow];
                    vRS1[0].Value = "Date";
                    vRS1[1].Value = "Qty";
                    vRS1[2].Value = "ReCon Qty";
                    vRS1[3].Value = "Variance (%)";
                    vRS1[4].Value = "CH";
                    vRS1.Font.Bold = true;

                    // A block's rows are sorted by date, so the per-transfer rows read
                    // chronologically.
                    var vLstRT_RP = vLst.FindAll(p => p.xProc1 == xLstRPID[i]).OrderBy(p => p.xDate).ToList();
                    var vRS2 = xWS.Rows[++vRow];
                    vRS2[0].Value = Processors.xGetNameFromID(xLstRPID[i]);
                    // Summary values are written as text formatted with "0.##": 12.5 shows as
                    // "12.5" and 10 as "10". The variance is 100 times quantity divided by
                    // reconciled quantity, so 15 over 12 gives "125".
                    vRS2[1].Value = vLstRT_RP.Select(p => p.xQuantity).Sum().ToString("0.##");
                    vRS2[2].Value = vLstRT_RP.Select(p => p.xxReConQty1).Sum().ToString("0.##");
                    vRS2[3].Value = (100.0 * vLstRT_RP.Select(p => p.xQuantity).Sum() / vLstRT_RP.Select(p => p.xxReConQty1).Sum()).ToString("0.##");
                    vRS2.Font.Color = Color.DeepSkyBlue;
                    vRS2.Font.Bold = true;

                    for (int j = 0; j < vLstRT_RP.Count; j++)
                    {
                        var vRS5 = xWS.Rows[++vRow];
                        vRS5[0].Value = vLstRT_RP[j].xDate;
                        vRS5[1].Value = vLstRT_RP[j].xQuantity;
                        vRS5[2].Value = vLstRT_RP[j].xxReConQty1;
                        // Per-transfer rows keep numeric cells, with the variance rounded to two
                        // decimals.
                        vRS5[3].Value = Math.Round(100.0 * vLstRT_RP[j].xQuantity / vLstRT_RP[j].xxReConQty1, 2);
                        vRS5[4].Value = vLstRT_RP[j].xKmStr;

                        // A task counts only when the transfer's xRD lies strictly between xRDFrom
                        // and xRDTo; a transfer exactly on either bound matches no task at that
                        // bound.
                        var vLstTask_Date = vLstTask.FindAll(p => p.xRDFrom < vLstRT_RP[j].xRD && vLstRT_RP[j].xRD < p.xRDTo);
                        vRS5[5].Value = vLstTask_Date.Select(p => p.xQuantity).Sum();
                        vRS5[6].Value = vLstTask_Date.Select(p => p.xAQuantity).Sum();
                    }
                    // The extra increment leaves one blank row between processor blocks.
                    vRow++;
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

    }
}
