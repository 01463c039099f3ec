/*
 * Builds DevExpress spreadsheet views of a monthly plan and adjusts the month-by-month
 * distributions behind it. Each planning row is keyed by WF ID, item and component and holds month
 * cells: xPlanQty is a fraction of the item's quantity and xWDQty is work done. PCDist1 and
 * PCDistDel write those fractions, and xModifyFactorsForMinor shifts a month/factor list by a
 * minor item's lead or lag. The worksheet routines read the cells back as percentages, quantities
 * or amounts. Month IDs start with a four-character year and are ordered by numeric comparison.
 * Resource IDs form a hierarchy by prefix length of three, six and nine characters, and most
 * methods catch exceptions, then show a message box or return false or an empty list.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MoPlanWSs
    {
        /// <summary>
        /// Writes one row per child resource and component, with a month column for each future
        /// month of the plan. Rows are grouped under headings built from the three- and
        /// six-character ID levels. xQtyOrAmt 'A' writes quantity times rate and any other value
        /// writes plain quantity. showFlag 1 keeps records whose MResID equals PResID, 2 keeps
        /// "Direct" components, and any other value keeps all records.
        /// </summary>
        public static void xPopResQtyByRes(
            Worksheet xWS,
            StyleCollection xStyles,
            Phase xPlan, 
            string xType,
            char   xQtyOrAmt,
            List<string> xLstCurSSItemID,
            int showFlag)
        {
            try
            {
                xWS.Clear(xWS.GetUsedRange());
                xWS.FreezeRows(0);

                // These months fix both the header labels and the order of the data columns,
                // starting at column largeC (4) after Resource, Comp, Unit and Rate.
                List<string> xLstMonthExec = CalenderDays.xGetFutureMonths(xPlan.xPlanMonth);

                List<Resource> xLstRes = xGetListByType(xType);    //res type

                List<string> xLstResID = xLstRes.Select((CQBClasses.Resource p) => { return p.xID; }).ToList();
                MoPlanWS xMoPlanWS = xGetMoPlanWS(xPlan.xID);
                xMoPlanWS.xLstWFItemRows.FindAll(
                    p => p.xLstPlanCells.FindAll(q => q.xPlanQty > 0).Count > 0
                    );

                int largeC = 4;
                int largeR = 0;

                for (int i = 0; i < xLstMonthExec.Count; i++)
                {
                    // The first four characters are the year and the rest is the month ID, so an
                    // ID such as "202403" becomes the month name from xGetMonthFromID("03")
                    // followed by "-2024".
                    string xMon = CalenderDays.xGetMonthFromID(xLstMonthExec[i].Substring(4)) + "-" + xLstMonthExec[i].Substring(0,4);
                    xWS.Rows[largeR][i + largeC].Value = xMon;
                }


                List<ResQtyMo> xLstResQtyMo = ResQtyMos.GetList_ByPlanMonth(xPlan.xPlanMonth);
                if (showFlag == 1)
                    xLstResQtyMo = xLstResQtyMo.FindAll(p => p.MResID == p.PResID);
                else if (showFlag == 2)
                    xLstResQtyMo = xLstResQtyMo.FindAll(p => p.CComp == "Direct");

                // The column labels go into row 0, the same row as the month labels, so the BOLD
                // style applied below covers both.
                Row newRow = xWS.Rows[largeR];
                newRow[0].Value = "Resource";
                newRow[1].Value = "Comp";
                newRow[2].Value = "Unit";
                newRow[3].Value = "Rate";

                xWS.DefaultColumnWidth = 300;
                xWS.Columns[0].Width = 700;
                xWS.Columns[1].Width = 400;

                newRow.Style = xStyles["BOLD"];

                List<string> xLstCRes = ResQtyMos.GetDistCResID(xPlan.xPlanMonth);
                //choose Top 3 and their children
                List<Resource> xLstRes3 = Resources.xGetList3();
                for (int i = 0; i < xLstRes3.Count; i++)
                {
                    // CResID.Substring(0, 3) and Substring(0, 6) throw on IDs shorter than those
                    // lengths; the catch shows the message and leaves the sheet partly filled.
                    List<ResQtyMo> xLstResQtyMoRes3 = xLstResQtyMo.FindAll(p => p.CResID.Substring(0, 3) == xLstRes3[i].xID);
                    List<Resource> xLstRes6 = Resources.xGetList6(xLstRes3[i].xID);
                    for (int k = 0; k < xLstRes6.Count; k++)
                    {
                        List<ResQtyMo> xLstResQtyMoRes6 = xLstResQtyMoRes3.FindAll(p => p.CResID.Substring(0, 6) == xLstRes6[k].xID);
                        // Six-character groups with no matching records are skipped, so no empty
                        // heading is written.
                        if (xLstResQtyMoRes6.Count <= 0)
                            continue;
                        // Advancing by two leaves a blank row above each group heading.
                        largeR += 2;
                        newRow = xWS.Rows[largeR];
                        newRow[0].Value = xLstRes3[i].xName + " : " + xLstRes6[k].xName;
                        newRow.Style = xStyles["BOLDBLUE"];

                        List<Resource> xLstRes9 = Resources.xGetList9(xLstRes6[k].xID);
                        for (int j = 0; j < xLstRes9.Count; j++)
                        {
                            string xResUnit = Units.xGetNameFromID(xLstRes9[j].xUnitID);

                            List<ResQtyMo> xLstResQtyMoRes9 = xLstResQtyMoRes6.FindAll(p => p.CResID == xLstRes9[j].xID);
                            // A resource used by several components gets one row per distinct
                            // component.
                            List<string> xLstDistComp = xLstResQtyMoRes9.Select(p => p.CComp).Distinct().ToList();
                            for (int l = 0; l < xLstDistComp.Count; l++)
                            {

                                List<ResQtyMo> xLstResQtyMoCResID = xLstResQtyMoRes9.FindAll(p => p.CComp == xLstDistComp[l]);
                                // The rate shown and used for amounts is taken from the first
                                // record of the group; other records' rates are not compared.
                                double xRate = xLstResQtyMoCResID[0].Rate;
                                largeR++;
                                newRow = xWS.Rows[largeR];
                                newRow[0].Value = xLstRes9[j].xName;
                                newRow[1].Value = xLstDistComp[l];
                                newRow[2].Value = xResUnit;
                                newRow[3].Value = Math.Round(xRate, 2);
                                for (int i1 = 0; i1 < xLstMonthExec.Count; i1++)
                                {
                                    // Records for the same month are summed. Months with no
                                    // records give 0 and still write a 0 cell.
                                    double xQty = xLstResQtyMoCResID.FindAll(p => p.MonthExec == xLstMonthExec[i1]).Select(p => p.CQty).Sum();
                                    if (xQtyOrAmt == 'A')
                                        xWS.Rows[largeR][i1 + largeC].Value = Math.Round(xQty * xRate, 2);
                                    else
                                        xWS.Rows[largeR][i1 + largeC].Value = Math.Round(xQty, 2);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Spreads a monthly quantity over working days times the capacity value from
        /// Resources.xGetCapacity. ResQty is returned unchanged when no capacity is found or either
        /// factor is not positive.
        /// </summary>
        public static double xGetQuantityByCapacity(string ResId, double ResQty, string xMonth)
        {
            double numWDInMonth = CalenderDays.WDGetForMonth(xMonth);

            double shiftsPerWeek = 8;
            // The out parameter replaces the initial 8, so that value is not used as a fallback; a
            // failed lookup returns early instead.
            if (!Resources.xGetCapacity(ResId, out shiftsPerWeek))
                return ResQty;

            if (numWDInMonth <= 0 || shiftsPerWeek <= 0)
                return ResQty;
            // For example, ResQty 2000 with 25 working days and a capacity of 8 gives 2000 / 200 =
            // 10.
            return ResQty / (numWDInMonth * shiftsPerWeek);
        }

        /// <summary>
        /// Fills one worksheet row for a planning row. Columns 0–9 hold identity, rate, unit,
        /// design quantity, work done and balance, and columns from 10 hold one value per month in
        /// xLstMonthExec. Nothing is written if the item's resource cannot be found.
        /// </summary>
        public static void xPopWBRowMoExData(
            CellRange xRow,
            MoPlanWFItem xMoWFItem,
            MoWFItemRow xMoRow,
            string xFlagPorQorAmt,
            StyleCollection xStyles,
            List<string> xLstMonthExec
            )
        {
            int i;
            try
            {
                Resource xRes = new Resource();
                if (!Resources.xGetByID(xMoWFItem.xItemID, out xRes))
                    return;
                xRow[0].Value = xMoRow.xWFID9;
                xRow[1].Value = xMoRow.xItemID;
                xRow[2].Value = xRes.xCode;
                xRow[3].Value = xRes.xName;
                xRow[4].Value = xMoRow.xCompName;
                xRow[5].Value = Math.Round(xMoWFItem.xRate, 2);
                xRow[6].Value = Units.xGetNameFromID(xRes.xUnitID);
                xRow[7].Value = xMoWFItem.xQty;

                //Balance Qty
                double xWDQty = xMoRow.xLstPlanCells.Select(p => p.xWDQty).Sum();
                // Work done is summed over every month cell, and the balance in column 9 is design
                // quantity minus that sum, which can go negative.
                xRow[8].Value = xWDQty;
                xRow[9].Value = xMoWFItem.xQty - xWDQty;

                int colFact = 10;
                for (i = 0; i < xLstMonthExec.Count; i++)
                {
                    MoPlanCell xPlanRow = xMoRow.xLstPlanCells.Find(p => p.xMonthExec == xLstMonthExec[i]);
                    if (xPlanRow != null)
                    {
                        // Months with no cell or with a zero or negative planned fraction are left
                        // blank rather than written as 0.
                        if (xPlanRow.xPlanQty > 0)
                        {
                            // xPlanQty is a fraction. With 0.25, quantity 400 and rate 12.5, "P"
                            // writes 25, "Q" writes 100 and "A" writes 1250, rounded to a whole
                            // number; any other flag writes nothing.
                            if (xFlagPorQorAmt == "P")
                                xRow[i + colFact].Value = Math.Round(xPlanRow.xPlanQty * 100.0, 2);
                            else if (xFlagPorQorAmt == "Q")
                                xRow[i + colFact].Value = Math.Round(xPlanRow.xPlanQty * xMoWFItem.xQty, 2);
                            else if (xFlagPorQorAmt == "A")
                                xRow[i + colFact].Value = Math.Round(xPlanRow.xPlanQty * xMoWFItem.xQty * xMoWFItem.xRate);
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Colours a node blue when its Name equals a plan ID present in mLst, and black otherwise;
        /// exceptions are ignored.
        /// </summary>
        public static void xHightlightWorkDistribution(TreeView TV)
        {
            try
            {
                List<string> xLstPlanID = mLst.Select(p => p.xPlanID).Distinct().ToList();
                // Only top-level nodes are visited, so child nodes keep their colour.
                foreach (TreeNode N in TV.Nodes)
                {
                    if (xLstPlanID.Contains(N.Name))
                        N.ForeColor = Color.Blue;
                    else
                        N.ForeColor = Color.Black;
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Shifts a month/factor list by xLeadLag days, counted as 30-day months and split into
        /// whole months plus a fraction. Each factor is divided between its shifted month and the
        /// month after, so the total is kept unless clamping merges months. Returns a new list and
        /// leaves the input untouched.
        /// </summary>
        static List<V1V2V3> xModifyFactorsForMinor(List<V1V2V3> xLstMonthExecAndFactor, ItemMajorMinor xMinor)
        {
            List<V1V2V3> xLstMonthExecAndFactorNew = new List<V1V2V3>();
            if (xLstMonthExecAndFactor.Count == 0)
                return new List<V1V2V3>();
            // With zero lead or lag, the result holds a new V1V2V3 built from each input entry, in
            // the same order.
            if (xMinor.xLeadLag == 0)    //for 0 lead lag
            {
                foreach (V1V2V3 xVVV in xLstMonthExecAndFactor)
                    xLstMonthExecAndFactorNew.Add(new V1V2V3(xVVV));
                return xLstMonthExecAndFactorNew;
            }

            try
            {

                List<string> xLstAllMonths = CalenderDays.xGetMonths();
                // For example, 45 days gives 1.5 months: a whole shift of 1 and a fraction of 0.5.
                // A negative lag of -15 days gives -0.5, which floors to -1 with a fraction of
                // 0.5.
                double xLeadLag_Months = Convert.ToDouble(xMinor.xLeadLag) / 30;
                int xLeadLag_Months_wpup = Convert.ToInt32(Math.Floor(xLeadLag_Months));
                double xLeadLag_Months_frc = xLeadLag_Months - xLeadLag_Months_wpup;

                double xLeadLag_Months_Frc1 = 1 - xLeadLag_Months_frc;


                // An input month missing from the calendar gives -1 before shifting, and clamping
                // to the calendar's ends can move it to the first month.
                int newIndex = xLstAllMonths.FindIndex(p => p == xLstMonthExecAndFactor[0].xV1);
                newIndex += xLeadLag_Months_wpup;
                if (newIndex < 0)
                    newIndex = 0;
                if (newIndex >= xLstAllMonths.Count)
                    newIndex = xLstAllMonths.Count - 1;
                string xNewMonth = xLstAllMonths[newIndex];
                double xFactor = Convert.ToDouble(xLstMonthExecAndFactor[0].xV2) * xLeadLag_Months_Frc1;
                // Shifted months can collide after clamping, so a factor is added to any existing
                // entry for that month instead of being appended again.
                int xExistingIndex = xLstMonthExecAndFactorNew.FindIndex(p => p.xV1 == xNewMonth);
                if (xExistingIndex == -1)
                {
                    xLstMonthExecAndFactorNew.Add(new V1V2V3(xNewMonth, xFactor.ToString(), 0, true));
                }
                else
                {
                    xLstMonthExecAndFactorNew[xExistingIndex].xV2 = (Convert.ToDouble(xLstMonthExecAndFactorNew[xExistingIndex].xV2) + xFactor).ToString();
                }

                if (xLstMonthExecAndFactor.Count > 1)
                {
                    for (int i = 1; i < xLstMonthExecAndFactor.Count; i++)
                    {
                        newIndex = xLstAllMonths.FindIndex(p => p == xLstMonthExecAndFactor[i].xV1);
                        newIndex += xLeadLag_Months_wpup;
                        if (newIndex < 0)
                            newIndex = 0;
                        if (newIndex >= xLstAllMonths.Count)
                            newIndex = xLstAllMonths.Count - 1;
                        xNewMonth = xLstAllMonths[newIndex];
                        // Each middle month receives the fractional spill of the previous factor
                        // plus its own remaining share. With shift 1.5 and input (M1 0.6, M2 0.4),
                        // M2 gets 0.3 from the first step, M3 gets 0.3 + 0.2 = 0.5, and the last
                        // step gives M4 0.2, totalling 1.0.
                        xFactor = Convert.ToDouble(xLstMonthExecAndFactor[i - 1].xV2) * xLeadLag_Months_frc
                          + Convert.ToDouble(xLstMonthExecAndFactor[i].xV2) * xLeadLag_Months_Frc1;
                        xExistingIndex = xLstMonthExecAndFactorNew.FindIndex(p => p.xV1 == xNewMonth);
                        if (xExistingIndex == -1)
                        {
                            xLstMonthExecAndFactorNew.Add(new V1V2V3(xNewMonth, xFactor.ToString(), i, true));
                        }
                        else
                        {
                            xLstMonthExecAndFactorNew[xExistingIndex].xV2 = (Convert.ToDouble(xLstMonthExecAndFactorNew[xExistingIndex].xV2) + xFactor).ToString();
                        }
                    }
                }
                //now last one
                newIndex = xLstAllMonths.FindIndex(p => p == xLstMonthExecAndFactor.Last().xV1);
                // The last factor's fractional spill lands one month beyond its shifted month.
                // When the fraction is 0 (for example, exactly 30 days), this adds a zero entry.
                newIndex = newIndex + xLeadLag_Months_wpup + 1;
                if (newIndex < 0)
                    newIndex = 0;
                if (newIndex >= xLstAllMonths.Count)
                    newIndex = xLstAllMonths.Count - 1;
                xNewMonth = xLstAllMonths[newIndex];
                xFactor = Convert.ToDouble(xLstMonthExecAndFactor.Last().xV2) * xLeadLag_Months_frc;
                xExistingIndex = xLstMonthExecAndFactorNew.FindIndex(p => p.xV1 == xNewMonth);
                if (xExistingIndex == -1)
                {
                    xLstMonthExecAndFactorNew.Add(new V1V2V3(xNewMonth, xFactor.ToString(), 1, true));
                }
                else
                {
                    xLstMonthExecAndFactorNew[xExistingIndex].xV2 = (Convert.ToDouble(xLstMonthExecAndFactorNew[xExistingIndex].xV2) + xFactor).ToString();
                }
                return xLstMonthExecAndFactorNew;
            }
            catch
            {
                return new List<V1V2V3>();
            }
        }

        /// <summary>
        /// Replaces the planned fractions of one planning row with the given month/factor list,
        /// scaled by the share of the item quantity not yet done before the plan month. Returns
        /// false if the plan or the item cannot be found, or on any exception.
        /// </summary>
        public static bool PCDist1(
            MoPlanWS xPlanWS,
            List<V1V2V3> xLstDistMoExAndFactor,
            string xWFID9,
            string xItemID,
            string xCompName)
        {
            try
            {
                string xPlanID = xPlanWS.xPlanID;
                CQBClasses.Phase xPlan = new Phase();
                if (!Phases.xGetByID(xPlanID, out xPlan))
                    return false;

                DrareRel.MoPlanWFItem xWFItem = new MoPlanWFItem();
                if (!MoPlanWFItems.xGet(xPlanID, xWFID9, xItemID, xCompName, out xWFItem))
                    return false;

                // The row is created and added to the worksheet data even when the distribution
                // turns out to be empty.
                MoWFItemRow xWIR = xPlanWS.xLstWFItemRows.Find(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xCompName == xCompName);
                if (xWIR == null)
                {
                    xWIR = new MoWFItemRow(xPlanID, xWFID9, xItemID, xCompName);
                    xPlanWS.xLstWFItemRows.Add(xWIR);
                }

                // An empty distribution zeroes every planned fraction and returns before xIsDirty
                // is set.
                if (xLstDistMoExAndFactor.Count == 0) //clear plan if no cells to be planned
                {
                    for (int i = 0; i < xWIR.xLstPlanCells.Count; i++)
                        xWIR.xLstPlanCells[i].xPlanQty = 0;
                    return true;
                }
                xWIR.xIsDirty = true;

                double xWFQty = xWFItem.xQty;
                // Month IDs are compared as numbers, so only work done in months before the plan
                // month reduces what is left to plan.
                double xCurPlanVal = xWIR.xLstPlanCells.FindAll(p => Convert.ToDouble(p.xMonthExec) < Convert.ToDouble(xPlan.xPlanMonth))
                    .Select(p => p.xWDQty).Sum();
                double xRemVal = xWFQty - xCurPlanVal;
                if (xRemVal < 0)
                    xRemVal = 0;
                double xFactor = 1;
                // For example, quantity 1000 with 400 already done gives a factor of 0.6, so an
                // input factor of 0.5 is stored as 0.3. A quantity of zero or less keeps the
                // factor at 1.
                if (xWFQty > 0)
                    xFactor = xRemVal / xWFQty;
                // All cells are cleared first, so months not in the new distribution end with a
                // zero planned fraction.
                for (int i = 0; i < xWIR.xLstPlanCells.Count; i++)
                    xWIR.xLstPlanCells[i].xPlanQty = 0;
                for (int i = 0; i < xLstDistMoExAndFactor.Count; i++)
                {
                    string xMoEx = xLstDistMoExAndFactor[i].xV1;
                    double xVal0 = Convert.ToDouble(xLstDistMoExAndFactor[i].xV2);
                    double xVal1 = xVal0 * xFactor;
                    // A month with no cell gets a new MoPlanCell carrying the scaled fraction and
                    // a zero work-done value.
                    int xMoCellIx = xWIR.xLstPlanCells.FindIndex(p => p.xMonthExec == xMoEx);
                    if (xMoCellIx == -1)
                    {
                        xWIR.xLstPlanCells.Add(new MoPlanCell(
                            xPlanID, xWFID9, xItemID, xCompName,
                            xMoEx, xVal1, 0));
                    }
                    else
                    {
                        xWIR.xLstPlanCells[xMoCellIx].xPlanQty = xVal1;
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
        /// Zeroes the planned quantities of every row matching the item and component, across
        /// every WF ID, and marks them dirty. A missing row counts as success.
        /// </summary>
        public static bool PCDistDel(
            MoPlanWS xWS,
            string xItemID9Or12,
            string xCompName)
        {
            try
            {
                string xPlanID = xWS.xPlanID;
                List<MoWFItemRow> xLstWIR = xWS.xLstWFItemRows.FindAll(p => p.xItemID == xItemID9Or12 && p.xCompName == xCompName);
                foreach (MoWFItemRow xWIR in xLstWIR)
                {
                    // The flag is set even if every cell was already zero.
                    xWIR.xIsDirty = true;
                    for (int i = 0; i < xWIR.xLstPlanCells.Count; i++)
                        xWIR.xLstPlanCells[i].xPlanQty = 0;
                }
                return true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the design, work-done and balance sheet for the major items, grouped by the
        /// three- and six-character ID levels. When xShowMinor is set, each major row is shaded and
        /// its minor items are listed beneath it. If the plan has no entry in mLst, only the header
        /// row is left.
        /// </summary>
        public static void xPopWBDetailPlanQty_Lin(Worksheet xWS, StyleCollection xStyles, Phase xPlan, bool xShowMinor)
        {
            try
            {
                xWS.Clear(xWS.GetUsedRange());
                xWS.Range.FromLTRB(0, 0, 100, 0).Style = xStyles["BOLD"];
                xWS[0, 0].Value = "ID";
                xWS[0, 1].Value = "Code";
                xWS[0, 2].Value = "Item";
                xWS[0, 3].Value = "Unit";
                xWS[0, 4].Value = "Design Qty";
                xWS[0, 5].Value = "WD Qty";
                xWS[0, 6].Value = "Bal. Qty";
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
                xWS.Columns[2].Width = 600;
                xWS.Columns[3].Width = 200;
                xWS.Columns[4].Width = 400;
                xWS.FreezeColumns(6);
                // Running sheet row index; it is incremented before each write, so data starts at
                // row 1 below the header.
                int j2 = 0;
                List<string> xLstMajorItems = ItemMajorMinors.xGetAllMajorID("102", "1");
                // Adds each major ID's six-character prefix so the group resources pass the
                // Contains filter below.
                xLstMajorItems.AddRange(xLstMajorItems.Select((string p) => p.Substring(0, 6)).Distinct().ToList());
                // Three-character prefixes are added only for IDs whose characters at positions
                // 3–4 are "00". The search runs over the list, which by now includes the
                // six-character prefixes.
                xLstMajorItems.AddRange(xLstMajorItems.FindAll((string p) => p.Substring(3, 2) == "00").Select((string p) => p.Substring(0, 3)).Distinct().ToList());
                List<Resource> xLstMajorItems2 = Resources.xGetListAll().FindAll((Resource p) => xLstMajorItems.Contains(p.xID)).ToList();
                List<Resource> xLstItem3 = xLstMajorItems2.FindAll((Resource p) => p.xID.Length == 3);
                MoPlanWS xPlanWS = mLst.Find((MoPlanWS p) => p.xPlanID == xPlan.xID);
                if (xPlanWS == null)
                    return;
                List<MoWFItemRow> xLstWFIRows = xPlanWS.xLstWFItemRows;
                for (int i = 0; i < xLstItem3.Count; i++)
                {
                    // This match also returns the three-character resource itself and its deeper
                    // descendants, but only six-character entries yield rows in the next step.
                    List<Resource> xLstItem4 = xLstMajorItems2.FindAll((Resource p) => p.xID.Substring(0, 3) == xLstItem3[i].xID);
                    for (int j = 0; j < xLstItem4.Count; j++)
                    {
                        // For a six-character entry this returns that group resource plus every
                        // longer ID under it, so each group row is followed by its items in the
                        // order of Resources.xGetListAll.
                        List<Resource> xLstMajorItems3 = xLstMajorItems2.FindAll((Resource p) => p.xID.Length >= 6 && p.xID.Substring(0, 6) == xLstItem4[j].xID);
                        for (int k = 0; k < xLstMajorItems3.Count; k++)
                        {
                            j2++;
                            // A resource with no planning row passes null, which Lin1 writes as
                            // zero work done.
                            MoWFItemRow mr = xLstWFIRows.Find((MoWFItemRow p) => p.xItemID == xLstMajorItems3[k].xID);
                            xPopWBDetailPlanQty_Lin1(xWS, j2, mr, xLstMajorItems3[k], xStyles, xPlan.xPlanMonth, xShowMinor);
                            if (xShowMinor)
                            {
                                xWS.Rows[j2].Fill.BackgroundColor = Color.FromArgb(240, 240, 240);
                                xWS[j2, 2].Style = xStyles["BOLD"];
                                // Minor rows follow the order of Resources.xGetListAll rather than
                                // the order of xLstMinors.
                                List<string> xLstMinors = ItemMajorMinors.xGetListMinorIDByMajorItemID("102", xLstMajorItems3[k].xID);
                                List<Resource> xLstMinorItems = Resources.xGetListAll().FindAll((Resource p) => xLstMinors.Contains(p.xID)).ToList();
                                for (int l = 0; l < xLstMinorItems.Count; l++)
                                {
                                    MoWFItemRow mr2 = xLstWFIRows.Find((MoWFItemRow p) => p.xItemID == xLstMinorItems[l].xID);
                                    j2++;
                                    xPopWBDetailPlanQty_Lin1(xWS, j2, mr2, xLstMinorItems[l], xStyles, xPlan.xPlanMonth, xShowMinor);
                                }
                            }
                        }
                    }
                }
                xPopWBDetailPlanQty_Lin2(xWS, xStyles, xPlan);
                xWS.GetUsedRange().Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                RangeExtensions.AutoFitColumns(xWS.GetUsedRange());
                xWS.Columns[0].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes one resource row at sheet row n. The xPlanID parameter receives the plan month
        /// from its caller and is used to count only work done before that month. Values are
        /// written as formatted text, rounded to whole numbers.
        /// </summary>
        public static void xPopWBDetailPlanQty_Lin1(Worksheet xWS, int n, MoWFItemRow xMoRow, Resource xItem, StyleCollection xStyles, string xPlanID, bool xShowMinor = false)
        {
            try
            {
                xWS[n, 0].Value = xItem.xID;
                xWS[n, 1].Value = xItem.xCode;
                xWS[n, 2].Value = xItem.xName;
                xWS[n, 3].Value = Units.xGetNameFromID(xItem.xUnitID);
                xWS[n, 4].Value = xItem.xQuantityE.ToString("##,##,##0");
                double xWDQty = 0.0;
                // For example, design quantity 12,500 with 4,200 done in earlier months writes
                // 4,200 in column 5 and a balance of 8,300 in column 6.
                if (xMoRow != null)
                    xWDQty = xMoRow.xLstPlanCells.FindAll((MoPlanCell p) => Convert.ToDouble(p.xMonthExec) < Convert.ToDouble(xPlanID)).Select((MoPlanCell p) => p.xWDQty).Sum();
                xWS[n, 5].Value = xWDQty.ToString("##,##,##0");
                double num = xItem.xQuantityE - xWDQty;
                xWS[n, 6].Value = num.ToString("##,##,##0");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
