/*
 * Answers quantity questions against the static list mLst of monthly plan worksheets, and fills
 * DevExpress worksheets from it. Each worksheet holds rows keyed by work front, item and
 * composition, and each row holds month cells with a plan fraction (xPlanQty) and a work-done
 * quantity (xWDQty). A lookup finds the plan by ID, then a row, then a cell by month; a missing
 * link at any step gives 0 or an empty result, and most methods also turn any exception into that
 * empty value. Quarter and year totals expand a month into a month list from CalenderDays and sum
 * xGetItemQty5, which sums xGetItemQty4 per work front. The clear and delete methods prune mLst in
 * place, and xDelGarbage reloads everything from the database, prunes it and uploads the result.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class MoPlanWSs
    {
        /// <summary>
        /// Gives the work-done total for one work front and item in a plan, summed over every month
        /// cell. Composition is not compared, so only the first row that matches work front and
        /// item is counted.
        /// </summary>
        public static double xGetWFItemWDQty(string xItemID, string xWFID9, string xPlanID, string xMonthExce)
        {
            try
            {
                MoPlanWS xPlan = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlan == null) return 0;

                MoWFItemRow xMoWFItemRow = xPlan.xLstWFItemRows.Find(p => (p.xWFID9 == xWFID9 && p.xItemID == xItemID));
                if (xMoWFItemRow == null) return 0;

                // Every cell counts whatever its month; a row with no cells gives 0.
                return xMoWFItemRow.xLstPlanCells.Select(p => p.xWDQty).Sum();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Spreads the quantity still to do over the given month. The total mapped quantity comes
        /// from MoPlanWFItems, the work done before the phase's plan month is subtracted, and the
        /// difference is scaled by the month's plan fraction. Example: mapped 1000, done 300,
        /// fraction 0.25 gives 0.25 × 700 = 175.
        /// </summary>
        public static double xGetItemQty4(string xItemId9, string WFID9,string xCompName, Phase xPhase,string xMonthExce)
        {
            try
            {
                double xQtyOfWD = MoPlanWFItems.xGetQty(xPhase.xID, WFID9, xItemId9, xCompName);
                // The plan worksheet is looked up by the phase ID, so plans and phases share one
                // key.
                MoPlanWS xWSFromLst = mLst.Find(p => p.xPlanID == xPhase.xID);   
                if (xWSFromLst == null) return 0;
                MoWFItemRow xItemRowFromLst = xWSFromLst.xLstWFItemRows.Find(p => p.xItemID==xItemId9 && p.xWFID9==WFID9 && p.xCompName==xCompName);
                if (xItemRowFromLst == null) return 0;
                MoPlanCell xItemCellFromLst = xItemRowFromLst.xLstPlanCells.Find(p => p.xMonthExec == xMonthExce);
                if (xItemCellFromLst == null) return 0;
                // Months are compared as integers, so "202403" counts as earlier than "202405".
                // Only cells strictly before the plan month are subtracted, and a month that is
                // not numeric throws, which makes the whole result 0.
                double xCumDQty = xItemRowFromLst.xLstPlanCells.FindAll(p=>Convert.ToInt32(p.xMonthExec) < Convert.ToInt32 (xPhase.xPlanMonth)).Select(p => p.xWDQty).Sum();
                return xItemCellFromLst.xPlanQty * ( xQtyOfWD - xCumDQty);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Sums xGetItemQty4 over the work fronts that are both mapped to the item in the phase and
        /// present in LstWFID9. A listed work front with no mapping contributes nothing, and a null
        /// list makes the result 0.
        /// </summary>
        public static double xGetItemQty5(string xItemId9, List<string> LstWFID9, string xCompName, Phase xPhase, string xMonthExce)
        {
            try
            {   
                List<string> WFID9s = MoPlanWFItems.xGetLstWF9ByItem(xPhase.xID, xItemId9).FindAll(p=>LstWFID9.Contains(p));
                double xAcumQty = 0;
                for(int f=0;f<WFID9s.Count();f++)
                {
                    // Each call returns 0 on its own misses, so one absent row or cell does not
                    // stop the sum.
                    xAcumQty += xGetItemQty4(xItemId9, WFID9s[f], xCompName, xPhase, xMonthExce);
                }
                return xAcumQty;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Multiplies the month's plan fraction by the item's mapped quantity across all
        /// compositions ("All"). Example: fraction 0.1 of 500 gives 50. The row is matched on work
        /// front and item only.
        /// </summary>
        public static double xGetWFItemQty(string xItemID, string xWFID9, string xPlanID, string xMonthExce)
        {
            try
            {
                MoPlanWS xPlan = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlan == null) return 0;

                MoWFItemRow xMoWFItemRow = xPlan.xLstWFItemRows.Find(p => (p.xWFID9 == xWFID9 && p.xItemID == xItemID));
                if (xMoWFItemRow == null) return 0;

                MoPlanCell xMoPlanCell = xMoWFItemRow.xLstPlanCells.Find(p => p.xMonthExec == xMonthExce);
                if (xMoPlanCell == null) return 0;

                return xMoPlanCell.xPlanQty * MoPlanWFItems.xGetQty(xPlanID, xWFID9, xItemID,"All");
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Reads the plan fraction for one month from a row the caller already holds; a null row
        /// throws and is returned as 0.
        /// </summary>
        public static double xGetItemQty(MoWFItemRow xItemCompRow, string xMonthExce)
        {
            try
            {
                MoPlanCell xIQFromLst = xItemCompRow.xLstPlanCells.Find(p => p.xMonthExec == xMonthExce);
                if (xIQFromLst == null)
                {
                    return 0;
                }
                return xIQFromLst.xPlanQty;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Each quarter month is computed independently through xGetItemQty5, and every one still
        /// subtracts only the work done before the phase's plan month. The total is therefore the
        /// sum of the quarter's monthly fractions applied to one remaining quantity.
        /// </summary>
        public static double xGetItemQtyByQuarter(string xItemId9, List<string> LstWFID9, string xCompName, Phase xPh, string xMonthExce)
        {
            try
            {
                double xQty = 0;
                List<string> xLstMthExec = CalenderDays.xGetQuarterMonths(xMonthExce);

                for (int f = 0; f < xLstMthExec.Count; f++)
                {
                    xQty += xGetItemQty5(xItemId9, LstWFID9, xCompName, xPh, xLstMthExec[f]);
                }
                return xQty;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Works the same way as the quarter total, over the months CalenderDays gives for the year
        /// of xMonthExce.
        /// </summary>
        public static double xGetItemQtyByYear(string xItemId9, List<string> LstWFID9, string xCompName, Phase xPh, string xMonthExce)
        {
            try
            {
                double xQty = 0;
                List<string> xLstMthExec = CalenderDays.xGetYearMonths(xMonthExce);

                for (int f = 0; f < xLstMthExec.Count; f++)
                {
                    xQty += xGetItemQty5(xItemId9, LstWFID9, xCompName, xPh, xLstMthExec[f]);
                }
                return xQty;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Builds one ItemQuantity for each row whose item is in xLstItemID and which has a cell
        /// for the month. An item spread over several work fronts or compositions gives several
        /// entries.
        /// </summary>
        public static List<ItemQuantity> xGetItemQty(string xPlanID, string xMonthExc, List<string> xLstItemID)
        {
            try
            {
                List<ItemQuantity> xLstItemQty = new List<ItemQuantity>();
                MoPlanWS xPlanWS = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlanWS == null) return new List<ItemQuantity>();

                List<MoWFItemRow> xLstWFItems = xPlanWS.xLstWFItemRows.ToList();
                for (int f = 0; f < xLstWFItems.Count; f++)
                {
                    string xItemId = xLstWFItems[f].xItemID;
                    if (xLstItemID.Contains(xItemId) == true)
                    {
                        string xCompName = xLstWFItems[f].xCompName;
                        // Only the first six characters of xMonthExc are matched against the cell
                        // month, so "20240315" finds cell "202403". The full xMonthExc is what
                        // gets stored, and a string shorter than six characters throws, which
                        // makes the whole result empty.
                        MoPlanCell xItemCellFromLst = xLstWFItems[f].xLstPlanCells.Find(p => p.xMonthExec == xMonthExc.Substring(0, 6));
                        if (xItemCellFromLst == null) continue;

                        xLstItemQty.Add(new ItemQuantity(xItemId, xCompName, xItemCellFromLst.xPlanQty, xMonthExc));
                    }
                }
                return xLstItemQty;

            }
            catch
            {
                return new List<ItemQuantity>();
            }
        }
        /// <summary>
        /// Matches on item and composition inside a list the caller supplies, ignoring work front,
        /// and takes the first such row.
        /// </summary>
        public static double xGetItemQty(string xItemId, string xCompName, List<MoWFItemRow> xLst, string xMonthExce)
        {
            try
            {
                MoWFItemRow xItemCompRow = xLst.Find(p => p.xItemID == xItemId && p.xCompName == xCompName);
                if (xItemCompRow == null)
                {
                    return 0;
                }
                MoPlanCell xMoPlanCell = xItemCompRow.xLstPlanCells.Find(p => p.xMonthExec == xMonthExce);
                if (xMoPlanCell == null)
                {
                    return 0;
                }
                return xMoPlanCell.xPlanQty;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Returns a new list holding the same plan objects. Adding or removing entries does not
        /// touch mLst, but changes made to a plan do.
        /// </summary>
        public static List<MoPlanWS> xGetList()
        {
            try
            {
                return mLst.ToList();
            }
            catch
            {
                return new List<MoPlanWS>();
            }
        }
        /// <summary>
        /// A miss returns a new empty MoPlanWS that is not added to mLst, so callers never receive
        /// null.
        /// </summary>
        public static MoPlanWS xGetMoPlanWS(string xPlanID)
        {
            try
            {
                MoPlanWS xPlan = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlan == null) return new MoPlanWS();
                return xPlan;
            }
            catch
            {
                return new MoPlanWS();
            }
        }
        public static List<MoWFItemRow> xGetListRows(string xPlanID)
        {
            try
            {
                MoPlanWS xPlan = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlan == null) return new List<MoWFItemRow>();

                return xPlan.xLstWFItemRows.ToList();
            }
            catch
            {
                return new List<MoWFItemRow>();
            }
        }
        /// <summary>
        /// Has no try block, so an exception reaches the caller. The row is the first one with the
        /// item, whatever its work front or composition.
        /// </summary>
        public static List<MoPlanCell> xGetListCells(string xPlanID, string xItemID)
        {   
            MoPlanWS xPlan = mLst.Find(p => p.xPlanID == xPlanID);
            if (xPlan == null) return new List<MoPlanCell>();

            MoWFItemRow xMoWFItemRow = xPlan.xLstWFItemRows.Find(p => p.xItemID == xItemID);
            if (xMoWFItemRow == null) return new List<MoPlanCell>();

            return xMoWFItemRow.xLstPlanCells.ToList();
           
        }
        /// <summary>
        /// Selects resources by type. Material, Services and Machinery keep nine-character IDs
        /// whose first three characters are "101", "106" and "104" respectively. "Subset" takes the
        /// members of subset gCur.ResSSID, "All" takes every resource, and any other type gives an
        /// empty list.
        /// </summary>
        static private List<Resource> xGetListByType(string xType)
        {
            try
            {
                List<Resource> xLst = new List<Resource>();

                if (xType == "Material")
                {
                    xLst = Resources.xGetList9().FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == "101");
                }
                else if (xType == "Services")
                {
                    xLst = Resources.xGetList9().FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == "106");
                }
                else if (xType == "Machinery")
                {
                    xLst = Resources.xGetList9().FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 3) == "104");
                }
                else if (xType == "Subset")
                {
                    xLst = Resources.xGetLstByLstID(SSs.xGetLstSSMemberID_BySSID(gCur.ResSSID));
                }
                else if (xType == "All")
                {
                    xLst = Resources.xGetList9();
                }
                return xLst;
            }
            catch
            {
                return new List<Resource>();
            }
        }
        /// <summary>
        /// Sums task quantities for a phase and item whose xDateFrom falls in the month. Example:
        /// month "202403" becomes bounds 20240300 and 20240400, both exclusive, which admits
        /// yyyyMMdd values 20240301 to 20240399.
        /// </summary>
        static double xGetDPRQtyFromDB(SqlConnection DBConn, string xPhaseID, string xMonth, string xItemID)
        {
            try
            {   
                double xMonth1 = Convert.ToDouble(xMonth);
                double xMonth2 = xMonth1 + 1;
                xMonth1 *= 100;
                xMonth2 *= 100;
                SqlCommand DBCom = new SqlCommand("SELECT SUM(xQuantity) FROM dbo.PTM_PrjTask1 WHERE xPhaseID = @xPhaseID AND xItemID = @xItemID AND  xDateFrom > " + xMonth1.ToString() + "  AND xDateFrom < " + xMonth2.ToString(), DBConn);
                DBCom.CommandType = CommandType.Text;
                DBCom.Parameters.AddWithValue("@xPhaseID", xPhaseID ?? "");
                DBCom.Parameters.AddWithValue("@xItemID", xItemID ?? "");
                double xWDQty = 0;
                using (SqlDataReader DBReader = DBCom.ExecuteReader())
                {
                    while (DBReader.Read())
                    {
                        // The aggregate returns a single row. When no task matches, SUM yields
                        // NULL, whose text is empty, so the quantity stays 0.
                        string xT = DBReader[0].ToString().Trim();
                        if (xT != "")
                        {
                            xWDQty = Convert.ToDouble( xT);
                        }
                    }
                }
                return xWDQty;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and reported as 0, which cannot be told apart from
                // no work done.
                MessageBox.Show(ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Sets xWDQuantity on every monthly planning row with this month and item; phase and work
        /// front are not part of the filter. Single quotes in the month and item are doubled, and
        /// any failure is ignored.
        /// </summary>
        static void xUpDateWDQtyToDB(SqlConnection DBConn, string xExecMonth, string xItemID, double xWDQty)
        {
            try
            {
                CQSQL.ExeNonQuery(DBConn, "UPDATE dbo.PTM_PrjMonthlyPlanning1  SET xWDQuantity = " + xWDQty.ToString() + " WHERE xMonthExec = '" + xExecMonth?.Replace("'", "''") + "' AND xItemID = '" + xItemID?.Replace("'", "''") + "'  ", false);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Writes the display form of each month from the plan month onward into the row, starting
        /// at column 8. Ordering by the string gives chronological order for six-digit year-month
        /// keys, and a month that DBToDashMonth cannot convert leaves its cell unchanged.
        /// </summary>
        public static void xPopWB_PlanMonths(Row xRow, Phase xPlan)
        {
            try
            {   
                List<string> xLstExecMonths = CalenderDays.xGetMonths().FindAll(p => Convert.ToDouble(p) >= Convert.ToDouble(xPlan.xPlanMonth)).OrderBy(p => p ).ToList();
                for (int f = 0; f < xLstExecMonths.Count; f++)
                {
                    string xDashMonth = "-";
                    if (CalenderDays.DBToDashMonth(xLstExecMonths[f], out xDashMonth))
                    {
                        xRow[f + 8].Value = xDashMonth;
                    }
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// Fills the work-distribution sheet. Column 0 holds the work front, 1 the item, 3 the
        /// composition and 4 the BOQ; the sheet gets total done in column 6, remaining in column 7,
        /// and months from the plan month onward from column 8.
        /// </summary>
        public static void xPopWB_WorkDist(IWorkbook xWB, Phase xPlan, string xFlagPorQ)
        {
            // BeginUpdate is paired with EndUpdate in finally, so the workbook is released even
            // after the early return or an exception.
            xWB.BeginUpdate();
            try
            {   
                DevExp.CheckWBStyle(xWB, "BOLD");
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                int xColDec = 8;
                WS.FreezeColumns(1);

                // The used range is taken once, and clearing and row iteration both rely on its
                // bounds.
                CellRange xRange = WS.GetUsedRange();
                
                for (int f = xColDec; f <= xRange.RightColumnIndex; f++)
                {
                    Column xColumn = WS.Columns[f];
                    for (int p = 0; p <= xRange.BottomRowIndex; p++)
                    {
                        xColumn[p].Value = "";
                    }
                }
                // Headers follow the order in which CalenderDays returns the months, and month i
                // is written to column i + 8 both here and for the values below.
                List<string> xLstMonths = CalenderDays.xGetMonths().FindAll(p => Convert.ToDouble(p) >= Convert.ToDouble(xPlan.xPlanMonth));
                for (int f = 0; f < xLstMonths.Count; f++)
                {
                    string xDashMonth = "-";
                    if (CalenderDays.DBToDashMonth(xLstMonths[f], out xDashMonth))
                    {
                        xRange[0, f + xColDec].Value = xDashMonth;
                    }
                }
                MoPlanWS xPlanWS = mLst.Find(p => p.xPlanID == xPlan.xID);
                // With no plan in memory, only the cleared sheet and its headers remain.
                if (xPlanWS == null) return;

                for (int f = 1; f <= xRange.BottomRowIndex; f++)
                {
                    if (xRange[f, 0].Value == null || xRange[f, 1].Value != null)
                    {
                        string xWFID9 = xRange[f, 0].Value.ToString();
                        string xItemID = xRange[f, 1].Value.ToString();
                        // Only rows with a nine-character work front and an item of at least nine
                        // characters are filled; other rows are left as they are.
                        if (xWFID9.Length == 9 && xItemID.Length >= 9)
                        {
                            string xCompName = xRange[f, 3].Value.ToString();

                            
                            MoWFItemRow xItemCompRow = xPlanWS.xLstWFItemRows.Find(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xCompName == xCompName);
                            if (xItemCompRow != null)
                            {
                                double xRTotalDQty = xItemCompRow.xLstPlanCells.Select(p => p.xWDQty).Sum();
                                xRange[f, xColDec - 2].Value = Math.Round(xRTotalDQty, 2);
                                double xBOQ = 0, xRemainQty = 0;
                                // When the BOQ cell does not parse, TryParse leaves xBOQ at 0, so
                                // the remaining quantity and every quantity-mode value become 0.
                                if (double.TryParse(xRange[f, 4].Value.ToString(), out xBOQ))
                                {
                                    xRemainQty = xBOQ - xRTotalDQty;
                                }
                                xRange[f, xColDec - 1].Value = Math.Round(xRemainQty, 2);
                                for (int i = 0; i < xLstMonths.Count; i++)
                                {
                                    MoPlanCell xIQFromLst = xItemCompRow.xLstPlanCells.Find(p => p.xMonthExec == xLstMonths[i]);
                                    if (xIQFromLst != null)
                                    {
                                        // "P" writes percentages and anything else writes
                                        // quantities. Example: fraction 0.2 with BOQ 500 gives 20
                                        // in "P" mode and 100 otherwise.
                                        if(xFlagPorQ=="P")
                                        {
                                            xRange[f, i + xColDec].Value = Math.Round(xIQFromLst.xPlanQty * 100, 2);
                                        }    
                                        else
                                        {
                                            xRange[f, i + xColDec].Value = Math.Round(xIQFromLst.xPlanQty * xBOQ, 2);
                                        }    

                                    }
                                }
                            }

                        }

                    }

                }
                // The work-front column is hidden after use and the first two columns stay frozen.
                WS.Columns[0].Visible = false;
                WS.FreezePanes(0, 2);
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
        /// Uses the same sheet layout as xPopWB_WorkDist, but the month columns cover months before
        /// the plan month and show recorded work done instead of planned amounts.
        /// </summary>
        public static void xPopWB_WDDetails(IWorkbook xWB, Phase xPlan)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;
                int xColDec = 8;
                WS.FreezeColumns(1);

                CellRange xRange = WS.GetUsedRange();

                for (int f = xColDec; f <= xRange.RightColumnIndex; f++)
                {
                    Column xColumn = WS.Columns[f];
                    for (int p = 0; p <= xRange.BottomRowIndex; p++)
                    {
                        xColumn[p].Value = "";
                    }
                }
                // Only months earlier than the plan month are kept, so these columns hold history.
                List<string> xLstMonthExec = CalenderDays.xGetMonths().FindAll(p => Convert.ToDouble(p) < Convert.ToDouble(xPlan.xPlanMonth) ); 
                for (int f = 0; f < xLstMonthExec.Count; f++)
                {
                    string xDashMonth = "-";
                    if (CalenderDays.DBToDashMonth(xLstMonthExec[f], out xDashMonth))
                    {
                        xRange[0, f + xColDec].Value = xDashMonth;
                    }
                }
                MoPlanWS xPlanWS = mLst.Find(p => p.xPlanID == xPlan.xID);
                if (xPlanWS == null) return;

                for (int f = 1; f <= xRange.BottomRowIndex; f++)
                {
                    if (xRange[f, 0].Value == null || xRange[f, 1].Value != null)
                    {
                        string xWFID9 = xRange[f, 0].Value.ToString();
                        string xItemID = xRange[f, 1].Value.ToString();
                        if (xWFID9.Length == 9 && xItemID.Length >= 9)
                        {
                            string xCompName = xRange[f, 3].Value.ToString();


                            MoWFItemRow xItemCompRow = xPlanWS.xLstWFItemRows.Find(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xCompName == xCompName);
                            if (xItemCompRow != null)
                            {
                                for (int i = 0; i < xLstMonthExec.Count; i++)
                                {
                                    if (Convert.ToDouble(xPlan.xPlanMonth) > Convert.ToDouble(xLstMonthExec[i]))
                                    {
                                        MoPlanCell xIQFromLst = xItemCompRow.xLstPlanCells.Find(p => p.xMonthExec == xLstMonthExec[i]);
                                        if (xIQFromLst != null)
                                        {   
                                            xRange[f, i + xColDec].Value = Math.Round(xIQFromLst.xWDQty, 2);
                                        }
                                    }
                                }
                                // The total counts every cell, including months at or after the
                                // plan month, so it can exceed the sum of the columns shown.
                                double xRTotalDQty = xItemCompRow.xLstPlanCells.Select(p => p.xWDQty).Sum();
                                xRange[f, xColDec - 2].Value = Math.Round(xRTotalDQty, 2);
                                double xBOQ = 0, xRemainQty = 0;
                                if (double.TryParse(xRange[f, 4].Value.ToString(), out xBOQ))
                                {
                                    xRemainQty = xBOQ - xRTotalDQty;
                                }
                                xRange[f, xColDec - 1].Value = Math.Round(xRemainQty, 2);
                            }
                        }
                    }
                }
                WS.Columns[0].Visible = false;
                WS.FreezePanes(0, 2);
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
        /// Returns one entry per row, so an item in several rows is repeated.
        /// </summary>
        public static List<string> xGetItems(string xPlanID)
        {
            try
            {
                MoPlanWS xPlan = mLst.Find(p => p.xPlanID == xPlanID);
                if (xPlan == null) return new List<string>();

                return xPlan.xLstWFItemRows.Select(p => p.xItemID).ToList();
            }
            catch
            {
                return new List<string>();
            }
        }
        public static void xClearAll()
        {
            mLst.Clear();
        }
        /// <summary>
        /// Removes every plan with this ID, not only the first.
        /// </summary>
        public static void xClear(string xPlanID)
        {
            mLst.RemoveAll(p => p.xPlanID == xPlanID);
        }
        /// <summary>
        /// Removes all of the item's rows in the plan, whatever their work front or composition.
        /// </summary>
        public static void xClear(string xPlanID, string xItemID)
        {
            MoPlanWS xPlanWS = mLst.Find(p => p.xPlanID == xPlanID);
            if (xPlanWS == null) return;
            xPlanWS.xLstWFItemRows.RemoveAll(p => p.xItemID == xItemID);
        }
        public static void xClear(string xPlanID, string xItemID, string xMonthExec)
        {
            MoPlanWS xPlanWS = mLst.Find(p => p.xPlanID == xPlanID);
            if (xPlanWS == null) return;

            // Only the first row with this item has its month cells removed; any other rows for
            // the same item keep theirs.
            MoWFItemRow xItemRow = xPlanWS.xLstWFItemRows.Find(p => p.xItemID == xItemID);
            if (xItemRow == null) return;

            xItemRow.xLstPlanCells.RemoveAll(p => p.xMonthExec == xMonthExec);
        }
        public static void xDelGarbage(SqlConnection dbConn)
        {
            try
            {
                // Resources, the calendar and the compositions must be loaded before the plans,
                // because these lists are used as the filter below; the plans are built from the
                // work front and item map.
                Resources.DownLoad(dbConn);
                CalenderDays.DownLoad(dbConn);
                ResCompositions.DownLoad(dbConn);
                MoPlanWFItems.DownLoadAll(dbConn);
                // Taken after Resources has been reloaded, so the list reflects the current
                // nine-character resource IDs.
                List<string> xLstItem9 = Resources.xGetList9().Select(p => p.xID).ToList();
                DownLoad(dbConn);
                List<string> xLstCalMonths = CalenderDays.xGetMonths();
                // Plans are keyed by their phase ID; a plan whose phase's plan month is not a
                // calendar month is dropped whole.
                mLst.RemoveAll(p => (xLstCalMonths.Contains(Phases.xGetByID(p.xPlanID)?.xPlanMonth) == false ));
                foreach (MoPlanWS xPlan in mLst)
                {
                    // Rows whose item is no longer a resource are removed before the per-item
                    // composition check.
                    xPlan.xLstWFItemRows.RemoveAll(p => xLstItem9.Contains(p.xItemID) == false);
                    for (int f = 0; f < xLstItem9.Count; f++)
                    {
                        List<string> xLstDistComp = ResCompositions.xGetListCompByItemID9Or12(xLstItem9[f]);
                        // For each item, rows whose composition is not one of the item's current
                        // compositions are dropped.
                        xPlan.xLstWFItemRows.RemoveAll(p => p.xItemID == xLstItem9[f] && (xLstDistComp.Contains(p.xCompName) == false));
                       
                        foreach (MoWFItemRow xItemRow in xPlan.xLstWFItemRows)
                        {
                            // Cells for months outside the calendar are dropped, and xTWDQty is
                            // recomputed from the remaining cells so the row total matches its
                            // cells.
                            xItemRow.xLstPlanCells.RemoveAll(p => xLstCalMonths.Contains(p.xMonthExec) == false);
                            xItemRow.xTWDQty = xItemRow.xLstPlanCells.Select(p => p.xWDQty).Sum();
                        }

                    }
                }
                // Writes the pruned lists back; an exception at any earlier step skips the upload
                // without notice.
                UpLoad(dbConn);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Removes the item's rows from every plan in memory, then calls DeleteSIAll for the
        /// database. Exceptions are ignored, so a failure can leave memory and database differing.
        /// </summary>
        public static void xDelAllForItemID(SqlConnection DBCQConn, string xItemID)
        {   
            try
            {
                foreach (MoPlanWS xPlan in mLst)
                {
                    xPlan.xLstWFItemRows.RemoveAll(p => p.xItemID==xItemID);
                }
                DeleteSIAll(DBCQConn, xItemID);

            }
            catch
            {

            }

        }
    }
}
