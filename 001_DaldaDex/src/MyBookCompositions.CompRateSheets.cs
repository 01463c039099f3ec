/*
 * Fills the active worksheet of a DevExpress workbook with composition data taken from the shared
 * static list mLst of ResComposition records. The SPSH methods lay out one parent resource's
 * composition for one vertical. xPopSPSH writes the headers, then xPopSPSH1 writes one row per
 * child component and returns a running total and a row number, which xPopSPSH2 uses to place the
 * item-rate line. The CompRates methods list rates per composition name, either across verticals
 * for one resource or for a resource group, using xPopWSRowCompRates for each row. Each method
 * catches and discards every exception, so a failure partway leaves whatever rows were already
 * written.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System.Drawing;
using System.Linq;
using Label = System.Windows.Forms.Label;

namespace DaldaDex
{
    public partial class MyBookCompositions
    {
        #region xl SPSH    ........................................SPSH  SPSH  S.P.S.H. SPSH SPSH  ........................................ 
        /// <summary>
        /// Rebuilds the active sheet for one vertical, parent resource and composition name.
        /// xPopSPSH1 must run before xPopSPSH2, because its out values give the total and the row
        /// below which the summary goes.
        /// </summary>
        public static void xPopSPSH(IWorkbook xWB, string xVerID, string xPResID, string xCompName)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // Clearing the used range first stops rows from an earlier, longer fill from
                // staying under the new data.
                xWS.GetUsedRange().Clear();
                Row xRowFirst = xWS.Rows[0];
                DevExp.CheckWBStyle(xWB, "BOLD");                                         xRowFirst.Style = xWB.Styles["BOLD"];
                xWS.FreezeRows(0);

                // These column positions are the indexes that xPopSPSH1 and xPopSPSH2 write to, so
                // reordering headers means changing those indexes too.
                xRowFirst[0].Value = "xxID";
                xRowFirst[1].Value = "PResID";
                xRowFirst[2].Value = "PCompName";
                xRowFirst[3].Value = "CResID";
                xRowFirst[4].Value = "CResCode";
                xRowFirst[5].Value = "CResource";
                xRowFirst[6].Value = "CCompName";
                xRowFirst[7].Value = "Quantity";
                xRowFirst[8].Value = "Comp. By";
                xRowFirst[9].Value = "Unit";
                xRowFirst[10].Value = "Coeff";
                xRowFirst[11].Value = "Wastage";
                xRowFirst[12].Value = "Res.Rate";
                xRowFirst[13].Value = "Res.Amount";
                xRowFirst[14].Value = "xW";
                xRowFirst[15].Value = "xD";
                xRowFirst[16].Value = "Remark";

                // The ID columns stay in each row but are hidden, and so are columns 14 and 15.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Visible = false;
                xWS.Columns[3].Visible = false;
                xWS.Columns[4].Visible = false;
                xWS.Columns[5].Width = 800;
                xWS.Columns[6].Width = 300;
                xWS.Columns[7].Width = 300;
                xWS.Columns[8].Width = 300;
                xWS.Columns[9].Width = 300;
                xWS.Columns[10].Width = 300;
                xWS.Columns[11].Width = 300;
                xWS.Columns[12].Width = 300;
                xWS.Columns[13].Width = 300;
                xWS.Columns[14].Visible = false;
                xWS.Columns[15].Visible = false;
                xWS.Columns[16].Width = 800;

                double xTotal = 0;
                int    xRowNo = 0;
                xPopSPSH1(xWS, xVerID, xPResID, xCompName, out xTotal, out xRowNo);

                xPopSPSH2(xWS, xVerID, xPResID, xCompName, xTotal, xRowNo);
            }
            catch
            {
            }
            finally
            {
                // Being in finally, EndUpdate runs even when a step above throws, so the workbook
                // is never left in update mode.
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Takes the records that match the vertical, parent and composition name, ordered by
        /// xSeqNo, and writes them from row 1 down. xTotal adds up rate × quantity × coeff ×
        /// wastage for each record that is written.
        /// </summary>
        public static void xPopSPSH1(Worksheet xWS, string xVerID, string xResID, string xCompName, out double xTotal, out int xRowNo)
        {
            xTotal = 0;
            xRowNo = 0;
            try
            {
                List<ResComposition> xLst = mLst.FindAll(p => p.xVerID == xVerID&&p.xPResID == xResID&&p.xPCompName == xCompName).OrderBy(p => p.xSeqNo).ToList();
                // With no matching records both outputs stay 0, so xPopSPSH2 puts the summary on
                // row 1.
                if (xLst.Count == 0) return;

                int i = 0;
                for (i = 0; i < xLst.Count; i++)
                {
                    Resource xCRes = MyBookResS.xGetByID(xLst[i].xCResID, "B");
                    // When the child resource is not found, every record in this vertical that
                    // uses that child is removed from the shared mLst, under any parent and not
                    // only this one, and no row is written. The loop goes on safely because xLst
                    // is a separate list.
                    if (xCRes == null) { mLst.RemoveAll(p => p.xVerID == xVerID && p.xCResID == xLst[i].xCResID); continue; } 

                    xRowNo++;
                    Row xRow = xWS.Rows[xRowNo];

                    xRow[0].Value = xLst[i].xxID.ToString();
                    xRow[1].Value = xLst[i].xPResID;
                    xRow[2].Value = xLst[i].xPCompName;
                    xRow[3].Value = xLst[i].xCResID;

                    Resource xRes = new Resource();
                    // If this second lookup fails, the row keeps only its hidden ID cells and adds
                    // nothing to xTotal.
                    if (MyBookResS.xGetByID(xLst[i].xCResID, out xRes))
                    {
                        xRow[4].Value =xRes.xCode;
                        xRow[5].Value = xRes.xName;
                        xRow[6].Value =  xLst[i].xCCompName;

                        xRow[7].Value = xLst[i].xQuantity;
                        double xCompRate = xGetResRate(xVerID, xLst[i].xCResID, xLst[i].xCCompName, false, "B");
                        double xAmount = 0; 

                        xRow[8].Value = "Quantity"; xAmount = xCompRate * xLst[i].xQuantity;

                        xRow[9].Value = MyBookUnits.xGetNameFromID(xCRes.xUnitID);
                        xRow[10].Value = xLst[i].xMFCoeff;
                        // Wastage is stored as a multiplier and shown as a percentage rounded to 3
                        // places, for example 1.05 gives 100 × 0.05 = 5.
                        double xPercent = 100 * (xLst[i].xMFWastage - 1);
                        xRow[11].Value = Math.Round(xPercent, 3).ToString();
                        // In .NET custom formats the commas only turn on grouping, and the group
                        // sizes come from the current culture, so 1234567.5 shows as 1,234,567.50
                        // under en-US.
                        xRow[12].Value = xCompRate.ToString("##,##,##,##0.00");
                        // The rate cell is coloured dark blue when xIsRateCalc returns true for
                        // this child.
                        if (xIsRateCalc(xVerID, xLst[i].xCResID))
                        {
                            xRow[12].Font.Color = Color.DarkBlue;
                        }

                        // Example: rate 250, quantity 2, coeff 1 and wastage 1.05 give 250 × 2 × 1
                        // × 1.05 = 525.
                        xAmount = xAmount * xLst[i].xMFCoeff * xLst[i].xMFWastage;

                        xRow[13].Value = Math.Round(xAmount,2).ToString("##,##,##,##0.00");
                        // The total adds the unrounded amount, so it can differ by a cent from the
                        // sum of the rounded cells shown.
                        xTotal += xAmount;

                        xRow[16].Value = xLst[i].xRemark;
                    }
                }
                // After the loop i equals xLst.Count, so the returned row number counts every
                // record, including any skipped by the null check above.
                xRowNo = i;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the summary row just below xRowNo: the parent's unit, a label and the total
        /// rounded to 2 places.
        /// </summary>
        public static void xPopSPSH2(Worksheet xWS, string xVerID,string xPResID, string xCompName, double xTotal, int  xRowNo)
        {
            try
            {
                xRowNo++;
                Row xRow = xWS.Rows[xRowNo];
                // If the parent lookup returns null, this line throws, the catch ends the method
                // and no summary cell is written.
                xRow[8].Value = MyBookUnits.xGetNameFromID( MyBookResS.xGetByID(xPResID, "-").xUnitID);
                xRow[9].Value = "Item Rate : ";
                xRow[10].Value = Math.Round(xTotal, 2).ToString("##,##,##,##0.00");

            }
            catch 
            {
            }
        }
        #endregion

        #region xl CompRates   .................................CR  CR CR CompRates CR CR ...................................................
        /// <summary>
        /// Writes one row per vertical and composition name under which xRes is a parent, with the
        /// rate for each pair.
        /// </summary>
        public static void xPopWB_CompNames(IWorkbook xWB, Resource xRes)
        {
            try
            {
                #region Declare

                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");
                DevExp.CheckWBStyle(xWB, "DARKBLUE");

                #endregion

                xWS.FreezeRows(0);
                Row xRowFirst = xWS.Rows[0];
                xRowFirst.Style = xWB.Styles["BOLD"];
                xRowFirst[0].Value = "Resource"; xRowFirst[1].Value = "Vertical"; xRowFirst[2].Value = "Composition";
                xRowFirst[3].Value = "Rate"; xRowFirst[4].Value = "Unit";
                
                xWS.Columns[0].Width = 800;
                xWS.Columns[1].Width = 400;      xWS.Columns[2].Width = 400;
                xWS.Columns[3].Width = 400;      xWS.Columns[4].Width = 400;

                #region VerIDs, Comp & Rates
  
                // The verticals come from every record in mLst, so a vertical with no compositions
                // for xRes simply adds no rows.
                List<string> xLstVerIDs = mLst.Select(p => p.xVerID).Distinct().ToList();
                
                // xi runs across both loops, so rows follow on from row 1 without gaps.
                int xi = 0;
                for (int i = 0; i < xLstVerIDs.Count; i++)
                {
                    string xVerID = xLstVerIDs[i];
                    List<string> xLstCompName = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xRes.xID).Select(p => p.xPCompName).Distinct().ToList();
                    for (int j = 0; j < xLstCompName.Count; j++)
                    {
                        xi++;
                        Row xRow = xWS.Rows[xi];
                        xRow.Style = xWB.Styles["DARKBLUE"];
                        xRow[0].Value = xRes.xName; 
                        xRow[1].Value = MBProjects.xGetNameFromID(xVerID);
                        xRow[2].Value = xLstCompName[j];
                        // The rate is stored as a number rounded to 2 places rather than as
                        // formatted text.
                        xRow[3].Value = Math.Round(xGetResRate(xVerID, xRes.xID, xLstCompName[j], false, "U"), 2);
                        xRow[4].Value = MyBookUnits.xGetNameFromID(xRes.xUnitID);
                    }
                }

                #endregion
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// For a three-character group ID, walks the level-6 resources and then the level-9
        /// resources under each. It writes one grey heading row per level-6 resource, but only if
        /// at least one composition exists beneath it. Then it writes one row for each level-9
        /// resource and composition name pair.
        /// </summary>
        public static void xPopWSCompRates3(IWorkbook xWB, string xVerID, string xResID3)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");

                Row xRow = xWS.Rows[0];
                xRow.Style = xWB.Styles["BOLD"];
                xWS.FreezePanes(0, 4);
                xRow[0].Value = "Resource"; xRow[1].Value = "Unit"; xRow[2].Value = "Direct Rate";
                xRow[3].Value = "Comp Name"; xRow[4].Value = "Comp Rate";

                // Group resources whose numeric ID is below 110 become amount columns from column
                // 5 on, so "101" is included and "110" is not. An ID that is not numeric makes
                // Convert.ToInt64 throw, which ends the whole fill.
                List<Resource> xLstRes3 = MyBookResS.xGetList3().FindAll(p => Convert.ToInt64(p.xID) < 110).OrderBy(p => p.xSeqNo).ToList();
                for (int j = 0; j < xLstRes3.Count; j++) { xRow[j + 5].Value = xLstRes3[j].xName; }

                int xiR = 0;
                // Parents are matched on their first three characters, and a parent ID shorter
                // than three characters throws and stops the fill.
                List<ResComposition> xLstCom = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID.Substring(0,3) == xResID3).ToList();
                List<Resource> xLstRes6 = MyBookResS.xGetList6(xResID3);

                bool xIsBlank = false;
                for (int ii = 0; ii < xLstRes6.Count; ii++)
                {
                    // Resetting the flag for each level-6 resource delays its grey heading row
                    // until its first composition row is about to be written.
                    xIsBlank = false;

                    List<Resource> xLstRes9 = MyBookResS.xGetList9(xLstRes6[ii].xID);
                    for (int i = 0; i < xLstRes9.Count; i++)
                    {
                        List<string> xLstCompNames = xLstCom.FindAll(p => p.xPResID == xLstRes9[i].xID).Select(p => p.xPCompName).Distinct().ToList();

                        for (int j = 0; j < xLstCompNames.Count; j++)
                        {
                            if (!xIsBlank)
                            {
                                xiR++;
                                xRow = xWS.Rows[xiR];
                                xRow[0].Value = xLstRes6[ii].xName;            xRow[1].Value = MyBookUnits.xGetNameFromID(xLstRes6[ii].xUnitID);
                                xRow[2].Value = "-";                           xRow[3].Value = "-";                               xRow[4].Value = "-";
                                xRow.Fill.BackgroundColor = Color.LightGray;
                                xIsBlank = true;
                            }
                            xiR++;
                            xRow = xWS.Rows[xiR];
                            xPopWSRowCompRates(xRow, xVerID, xLstRes9[i], xLstCompNames[j], xLstRes3);
                        }
                    }

                }
                // The widths are set after filling.
                xWS.Columns[0].Width = 800; xWS.Columns[2].Width = 300;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Same layout as xPopWSCompRates3, but for a single level-6 resource. If that resource is
        /// not found, only the header row is left, and EndUpdate still runs.
        /// </summary>
        public static void xPopWSCompRates6(IWorkbook xWB, string xVerID, string xResID6)
        {
            try
            {
                xWB.BeginUpdate();
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                DevExp.CheckWBStyle(xWB, "BOLD");

                Row xRow = xWS.Rows[0];
                xRow.Style = xWB.Styles["BOLD"];
                xWS.FreezePanes(0, 4);
                xRow[0].Value = "Resource"; xRow[1].Value = "Unit"; xRow[2].Value = "Rate";
                xRow[3].Value = "Comp Name"; xRow[4].Value = "Comp Rate";

                List<Resource> xLstRes3 = MyBookResS.xGetList3().FindAll(p => Convert.ToInt64(p.xID) < 110).OrderBy(p => p.xSeqNo).ToList();
                for (int j = 0; j < xLstRes3.Count; j++) {  xRow[j + 5].Value = xLstRes3[j].xName;  }

                int xiR = 0;
                List<ResComposition> xLstCom = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID.Substring(0,6) == xResID6).ToList();

                Resource xRes6 = new Resource();
                if (!MyBookResS.xGetByID(xResID6,out xRes6)) { return; }

                xiR++;
                xRow = xWS.Rows[xiR];
                xRow[0].Value = xRes6.xName;                       xRow[1].Value = MyBookUnits.xGetNameFromID(xRes6.xUnitID);
                xRow[2].Value = "-";                               xRow[3].Value = "-";                                          xRow[4].Value = "-";
                // This heading row is written even when no compositions follow it.
                xRow.Fill.BackgroundColor = Color.LightGray;

                List<Resource> xLstRes9 = MyBookResS.xGetList9(xResID6);
                for (int i = 0; i < xLstRes9.Count; i++)
                {
                    List<string> xLstCompNames = xLstCom.FindAll(p => p.xPResID == xLstRes9[i].xID).Select(p => p.xPCompName).Distinct().ToList();

                    for (int j = 0; j < xLstCompNames.Count; j++)
                    {
                        xiR++;
                        xRow = xWS.Rows[xiR];
                        xPopWSRowCompRates(xRow, xVerID, xLstRes9[i], xLstCompNames[j], xLstRes3);
                    }
                }
                xWS.Columns[0].Width = 800; xWS.Columns[2].Width = 300; xWS.Columns[3].Width = 300; xWS.Columns[3].Width = 300; xWS.Columns[4].Width = 300;
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Fills one row for a level-9 parent and composition name. Columns 0–3 hold the parent's
        /// details. Column j+5 holds the cost of the children whose ID begins with group j's ID,
        /// and column 4 holds the sum over all groups.
        /// </summary>
        public static void xPopWSRowCompRates(CellRange xRange, string xVerID, Resource xPRes9, string xPComp, List<Resource> xLstResGrp3)
        {
            try
            {
                xRange[0].Value = xPRes9.xName;
                xRange[1].Value = MyBookUnits.xGetNameFromID(xPRes9.xUnitID);
                // This is the resource's own stored rate, which column 4 can be compared with as
                // the rate built up from the composition.
                xRange[2].Value = Math.Round(xPRes9.xRate,2);
                xRange[3].Value = xPComp;

                double xAmt = 0;
                List<ResComposition> xLstC = mLst.FindAll(p => p.xVerID == xVerID && p.xPResID == xPRes9.xID && p.xPCompName == xPComp);

                for (int j = 0; j < xLstResGrp3.Count; j++)
                {
                    double xAmt3 = 0;
                    List<ResComposition> xLstC3 = xLstC.FindAll(p => p.xVerID == xVerID && p.xCResID.Substring(0, 3) == xLstResGrp3[j].xID);
                    for (int k = 0; k < xLstC3.Count; k++)
                    {
                        // Example: children costing 2 × 1.05 × 1 × 100 = 210 and 1 × 1 × 1 × 40 =
                        // 40 put 250 in that group's column.
                        xAmt3 += (xLstC3[k].xQuantity * xLstC3[k].xMFWastage * xLstC3[k].xMFCoeff * xGetResRate(xVerID, xLstC3[k].xCResID, xLstC3[k].xCCompName, false, "U"));
                    }

                    xRange[j + 5].Value = Math.Round(xAmt3, 2);
                    // Children whose ID prefix matches none of the listed groups add nothing here,
                    // and the group amounts are added unrounded before the final rounding.
                    xAmt += xAmt3;
                }
                xRange[4].Value = Math.Round(xAmt, 2);
            }
            catch
            {
            }
        }
        #endregion
    }
}
