/*
 * Builds worksheet reports of resource quantities for a monthly plan and clears distributed plan
 * quantities for one work-front item. The clearing method zeroes the quantities both in the
 * database table and in the in-memory plan list `mLst`, so the two stay in step. The summary
 * method writes one row per resource whose quantity total is positive, with one column per future
 * month. The by-item method walks the resource hierarchy and calls `xPopResQtyByItem1` once per
 * planned item, threading a shared row counter through it so the blocks stack down the sheet. The
 * two report methods clear the sheet first, so each call redraws the report from scratch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class MoPlanWSs
    {
        /// <summary>
        /// Sets `xPlanQty` to 0 for every stored row matching plan, work front, item and component.
        /// It then does the same to the cached cells of the matching row in `mLst`. Any exception
        /// is swallowed, so callers get no signal of failure. If the update throws, the in-memory
        /// cells are left unchanged.
        /// </summary>
        public static void xDelWDistForItemID(SqlConnection DBCQConn, string xPlanID, string xWFID9, string xItemID, string xCompName)
        {
            try
            {
                string strcon = "UPDATE dbo.PTM_PrjMonthlyPlanning1 SET xPlanQty = 0  WHERE xPlanID = @xPlanID AND xWFID9 = @xWFID9 AND xItemID = @xItemID AND xCompName = @xCompName ";
                using (SqlCommand cmd = new SqlCommand(strcon, DBCQConn))
                {
                    // Null arguments are sent as empty strings, so a null never reaches the SQL
                    // parameters.
                    cmd.Parameters.AddWithValue("@xPlanID", xPlanID ?? "");
                    cmd.Parameters.AddWithValue("@xWFID9", xWFID9 ?? "");
                    cmd.Parameters.AddWithValue("@xItemID", xItemID ?? "");
                    cmd.Parameters.AddWithValue("@xCompName", xCompName ?? "");
                    // The connection is opened only if it was closed and is closed again only in
                    // that case. A connection the caller already opened stays open afterwards.
                    bool wasClosed = DBCQConn.State == ConnectionState.Closed;
                    if (wasClosed) DBCQConn.Open();
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        if (wasClosed) DBCQConn.Close();
                    }
                }

                // The cache is updated only after the database update succeeds. If the plan or its
                // work-front item row is not cached, the method simply returns.
                MoPlanWS xRow = mLst.Find(delegate (MoPlanWS p)
                {
                    return p.xPlanID == xPlanID;
                });
                if (xRow == null) return;

                MoWFItemRow xWFRow = xRow.xLstWFItemRows.Find(delegate (MoWFItemRow p)
                {
                    return p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xCompName == xCompName;
                });
                if (xWFRow == null) return;

                foreach (MoPlanCell cell in xWFRow.xLstPlanCells)
                {
                    cell.xPlanQty = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the sheet and writes a header row, then one row per resource with positive total
        /// quantity. Columns are code (hidden), name, total, unit and rate, with months from column
        /// 5 on. When `xQtyOrAmt` is 'A', month cells show quantity times the resource rate;
        /// otherwise they show plain quantity.
        /// </summary>
        public static void xPopResourceQtySummary(Worksheet xWS, StyleCollection xStyles, CQBClasses.Phase xPlan,
            string xType, char xQtyOrAmt, List<string> xLstCurSSItemID)
        {
            try
            {
                xWS.Clear(xWS.GetUsedRange());

                List<ResQty> xLstResQty = new List<ResQty>();
                List<string> xMonths = CalenderDays.xGetFutureMonths(xPlan.xPlanMonth);

                Column xColCode = xWS.Columns[0];
                Column xColName = xWS.Columns[1];
                Column xColTotal = xWS.Columns[2];
                Column xColUnit = xWS.Columns[3];
                Column xColRate = xWS.Columns[4];

                xColCode[0].Value = "Resource Code";
                xColName[0].Value = "Resource Name";
                xColTotal[0].Value = "Total";
                xColUnit[0].Value = "Unit";
                xColRate[0].Value = "Rate";

                xWS.Rows[0].Style = xStyles["BOLD"];
                xColName.Style = xStyles["BOLD"];
                xColTotal.Width = 400;

                // Month columns start at index 5, after the five fixed columns. A month whose
                // label cannot be converted keeps its column, but its header is left empty.
                for (int i = 0; i < xMonths.Count; i++)
                {
                    string s = "-";
                    if (CalenderDays.DBToDashMonth(xMonths[i], out s))
                    {
                        xWS.Rows[0][i + 5].Value = s;
                        xWS.Rows[0][i + 5].ColumnWidth = 300;
                    }
                }

                xColName.Width = 600;
                xColCode.Visible = false;
                xColTotal.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Right;
                xWS.FreezePanes(0, 1);

                List<Resource> xLst9 = Resources.xGetList9();

                List<Resource> xLst9AdditionRows = new List<Resource>();
                // Each sum-activity resource is replaced by its `xGetList12` children. `RemoveAt`
                // plus `i--` re-checks the element that shifts into slot `i`. The children are
                // appended after the loop, so they are not examined again. Example: [A, B(sum), C]
                // becomes [A, C, children of B].
                for (int i = 0; i < xLst9.Count; i++)
                {
                    if (xLst9[i].xSumActivity)
                    {
                        xLst9AdditionRows.AddRange(Resources.xGetList12(xLst9[i].xID));
                        xLst9.RemoveAt(i);
                        i--;
                    }
                }
                xLst9.AddRange(xLst9AdditionRows); 
            
                // This filter runs after the expansion, so a child that replaced a sum-activity
                // entry survives only if its own ID is in `xLstCurSSItemID`.
                xLst9.RemoveAll(delegate (Resource p)
                {
                    return !xLstCurSSItemID.Contains(p.xID);
                });

                List<ItemQuantity> xLstItemQty = new List<ItemQuantity>();
                for (int c = 0; c < xMonths.Count; c++)
                {
                    for (int i = 0; i < xLst9.Count; i++)
                    {
                        List<string> xLst12 = ResCompositions.xGetListCompByItemID9Or12(xLst9[i].xID);
                        for (int j = 0; j < xLst12.Count; j++)
                        {
                            double xQty = 0;

                            if (xQty > 0)
                            {
                                xLstItemQty.Add(new ItemQuantity(xLst9[i].xID, xLst12[j], xQty, xMonths[c]));
                            }
                        }
                    }
                }

                List<string> xLstRes = new List<string>();
                // `xType` picks the resource IDs to report. Material, Services and Machinery keep
                // 9-character IDs starting with "101", "106" and "104" respectively. Subset takes
                // the members of the current subset `gCur.ResSSID`, and any other value takes
                // every level-9 resource. The length test comes first, so `Substring` never runs
                // on a shorter ID.
                if (xType == "Material")
                {
                    xLstRes = Resources.xGetList9().FindAll(delegate (Resource p)
                    {
                        return (p.xID.Length == 9 && p.xID.Substring(0, 3) == "101");
                    }).Select(p => p.xID).ToList<string>();
                }
                else if (xType == "Services")
                {
                    xLstRes = Resources.xGetList9().FindAll(delegate (Resource p)
                    {
                        return (p.xID.Length == 9 && p.xID.Substring(0, 3) == "106");
                    }).Select(p => p.xID).ToList<string>();
                }
                else if (xType == "Machinery")
                {
                    xLstRes = Resources.xGetList9().FindAll(delegate (Resource p)
                    {
                        return (p.xID.Length == 9 && p.xID.Substring(0, 3) == "104");
                    }).Select(p => p.xID).ToList<string>();
                }
                else if (xType == "Subset")
                {
                    xLstRes = SSs.xGetLstSSMemberID_BySSID(gCur.ResSSID);
                }
                else
                {
                    xLstRes = Resources.xGetList9().Select(p => p.xID).ToList<string>();
                }

                xLstResQty.AddRange(CalcResQty.xFromItemQty(xLstItemQty, xLstRes));

                // `j1` is the sheet row for the next written resource. Row 0 is the header, and
                // skipped resources leave no gaps. Example: with totals 0, 5 and 3, the second and
                // third resources land on rows 1 and 2.
                int j1 = 0;
                for (int i = 0; i < xLstRes.Count; i++)
                {
                    // The total is the raw quantity over all months. It is not multiplied by the
                    // rate in 'A' mode and not adjusted for capacity.
                    double xTotal = xLstResQty.FindAll(delegate (ResQty p) { return p.xResID == xLstRes[i]; }).Select(p => p.xQuantity).Sum();
                    if (xTotal <= 0) continue;

                    j1 += 1;

                    Resource xRes = Resources.xGetByID(xLstRes[i]);
                    xColCode[j1].Value = xRes.xCode;
                    xColName[j1].Value = xRes.xName;
                    // The commas in this format turn on the current culture's digit grouping, and
                    // two decimals are always shown.
                    xColTotal[j1].Value = xTotal.ToString("##,##,##,##0.00");

                    xColUnit[j1].Value = Units.xGetNameFromID(Resources.xGetByID(xLstRes[i]).xUnitID);

                    xColRate[j1].Value = xRes.xRate;

                    double dRate = 1;
                    if (xQtyOrAmt == 'A')
                    {
                        dRate = xRes.xRate;
                    }

                    for (int j = 0; j < xMonths.Count; j++)
                    {
                        // Month value is the sum of this resource's entries whose `xV1` equals the
                        // month, times `dRate`. Example: entries 2.5 and 1.5 with rate 40 in 'A'
                        // mode give 160.
                        double xMonthTotal = xLstResQty.FindAll(delegate (ResQty p) 
                        { 
                            return p.xResID == xLstRes[i] && p.xV1 == xMonths[j]; 
                        }).Select(p => p.xQuantity).Sum() * dRate;

                        // Only resources with a positive capacity pass through
                        // `xGetQuantityByCapacity`. Others keep the summed value.
                        if (xRes.xCapacity > 0)
                        {
                            xMonthTotal = xGetQuantityByCapacity(xLstRes[i], xMonthTotal, xMonths[j]);
                        }

                        // Zero or negative month values are shown blank rather than as numbers.
                        if (xMonthTotal > 0)
                            xWS.Rows[j1][j + 5].Value = Math.Round(xMonthTotal, 3);
                        else xWS.Rows[j1][j + 5].Value = "";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the sheet, freezes the first column, and writes one block per planned item with
        /// at least one positive plan cell. Only items in `xLstCurSSItemID` are included. Blocks
        /// are ordered by the resource hierarchy, level 3, then 6, then 9, and within it by their
        /// order in the plan's item list. Errors are shown in a message box.
        /// </summary>
        public static void xPopResQtyByItem(Worksheet xWS, StyleCollection xStyles, CQBClasses.Phase xPlan,
                string xType, char xQtyOrAmt, List<string> xLstCurSSItemID, int showFlag)
        {
            try
            {
                xWS.Clear(xWS.GetUsedRange());
                xWS.FreezeColumns(1);

                List<string> xLstMonthExec = CalenderDays.xGetFutureMonths(xPlan.xPlanMonth);
                List<string> xLstResID = xGetListByType(xType).Select(p => p.xID).ToList<string>();

                List<MoWFItemRow> xLstMoWFItem = xGetMoPlanWS(xPlan.xID).xLstWFItemRows.FindAll(delegate (MoWFItemRow p)
                {
                    return p.xLstPlanCells.FindAll(delegate (MoPlanCell q)
                    {
                        return q.xPlanQty > 0;
                    }).Count > 0;
                });

                xLstMoWFItem.RemoveAll(delegate (MoWFItemRow p)
                {
                    return !xLstCurSSItemID.Contains(p.xItemID);
                });

                // `xRowNo` is shared by reference with `xPopResQtyByItem1`. That method returns
                // with it on its last written row.
                int xRowNo = 0;

                List<Resource> xLst3 = Resources.xGetList3();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    List<Resource> xLst6 = Resources.xGetList6(xLst3[i].xID);
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        List<Resource> xLst9 = Resources.xGetList9(xLst6[j].xID);
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            // One item can appear under several work fronts or components, so
                            // several rows may match one level-9 resource.
                            List<MoWFItemRow> xLstItems = xLstMoWFItem.FindAll(delegate (MoWFItemRow p)
                            {
                                return p.xItemID == xLst9[k].xID;
                            });

                            for (int l = 0; l < xLstItems.Count; l++)
                            {
                                xPopResQtyByItem1(xPlan, xWS, xStyles, xLstItems[l], xLstMonthExec, xLstResID, xQtyOrAmt, showFlag, ref xRowNo);
                                // Adding 2 to the last written row leaves one blank row before the
                                // next block's header. If `xPopResQtyByItem1` returned early
                                // without writing, this still advances by two rows.
                                xRowNo += 1;
                                xRowNo += 1;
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
        /// Writes one item block at xRowNo: a header row, an item row, then one row per resource
        /// and component. On return xRowNo points at the last row written. showFlag 1 keeps entries
        /// with positive quantity; 2 keeps entries with no quantity but a positive CCoeff; other
        /// values keep all.
        /// </summary>
        public static void xPopResQtyByItem1(CQBClasses.Phase xPlan, Worksheet xWS, StyleCollection xStyles, MoWFItemRow xMoRow, 
            List<string> xLstMonthExec, List<string> xLstResID, char xQtyOrAmt, int showFlag, ref int xRowNo)
        {
            try
            {
                int xColFirstMonth = 5;

                Resource xItem = new Resource();
                WorkFront xWF = new WorkFront();
                // If the item or work front cannot be found, nothing is written and `xRowNo` is
                // left unchanged.
                if (!Resources.xGetByID(xMoRow.xItemID, out xItem)) return;
                if (!WorkFronts.xGetByID(xMoRow.xWFID9, out xWF))  return;

                // Quantity entries are fetched for this plan month, work front and item, then
                // narrowed by `showFlag`.
                List<ResQtyMo> xLstResQtyMo = ResQtyMos.GetListByItemID(xPlan.xPlanMonth, xMoRow.xWFID9, xItem.xID);
                if (showFlag == 1)
                {
                    xLstResQtyMo = xLstResQtyMo.FindAll(p => p.CQty > 0);
                }
                else if (showFlag == 2)
                {
                    xLstResQtyMo = xLstResQtyMo.FindAll(p => p.CQty <= 0 && p.CCoeff > 0);
                }

                double xRate = 0;
                Row xMoRow1 = xWS.Rows[xRowNo];
                xMoRow1[0].Value = "Name";
                xMoRow1[1].Value = "Comp";
                xMoRow1[2].Value = "Unit";
                xMoRow1[3].Value = "Rate";
                xMoRow1[4].Value = "Qty";

                xWS.DefaultColumnWidth = 300;
                xWS.Columns[0].Width = 700;
                xWS.Columns[1].Width = 400;

                Row xRow = xWS.Rows[xRowNo + 1];
                xRow[0].Value = xWF.xName + " : " + xItem.xName;
                xRow[1].Value = xMoRow.xCompName;
                xRow[2].Value = Units.xGetNameFromID(xItem.xUnitID);
                xRow[3].Value = xRate;
                // The item row's Qty is the recorded planned quantity minus `xTWDQty`. Example:
                // 120 and 20 give 100.
                double xMoDone = MoPlanWFItems.xGetQty(xPlan.xID, xWF.xID, xItem.xID, xMoRow.xCompName);
                double xMoQty = xMoDone - xMoRow.xTWDQty;
                xRow[4].Value = Math.Round(xMoQty, 2);
                xRow.Style = xStyles["BOLD"];

                xWS.Rows[xRowNo].Style = xStyles["BOLD"];
                for (int i = 0; i < xLstMonthExec.Count; i++)  
                {
                    // The month ID is split after its fourth character, with the remaining part
                    // converted to a month name and the first four characters appended after a
                    // dash. This needs IDs of at least four characters.
                    string S1 = CalenderDays.xGetMonthFromID(xLstMonthExec[i].Substring(4)) + "-" + xLstMonthExec[i].Substring(0, 4);
                    xWS.Rows[xRowNo][i + xColFirstMonth].Value = S1;

                    MoPlanCell xCell = xMoRow.xLstPlanCells.Find(delegate (MoPlanCell q)
                    {
                        return q.xMonthExec == xLstMonthExec[i];
                    });
                    if (xCell != null)
                    {
                        // Item-row month cells hold the cell's `xPlanQty` times `xMoDone`, not
                        // times `xMoQty`. Example: 0.25 times 120 gives 30. Months with no plan
                        // cell stay empty.
                        xWS.Rows[xRowNo + 1][i + xColFirstMonth].Value = Math.Round(xCell.xPlanQty * xMoDone, 2);
                    }
                }
                
                // `xRowNo` moves onto the item row. The BOLDBLUE style set next replaces the BOLD
                // style given to that row above.
                xRowNo = xRowNo + 1;

                xWS.Rows[xRowNo].Style = xStyles["BOLDBLUE"];
                List<string> xLstDistResItem = xLstResQtyMo.Select(p => p.CResID).Distinct().ToList<string>();

                for (int i = 0; i < xLstDistResItem.Count; i++)
                {
                    List<ResQtyMo> xLstResQty1 = xLstResQtyMo.FindAll(p => p.CResID == xLstDistResItem[i]);
                    List<string> xLstDistComp = xLstResQty1.Select(p => p.CComp).Distinct().ToList<string>();

                    Resource xResItem = new Resource();
                    // Resources that cannot be looked up are skipped, so none of their component
                    // rows are written.
                    if (!Resources.xGetByID(xLstDistResItem[i], out xResItem)) continue;
                    string xUnitName = Units.xGetNameFromID(xResItem.xUnitID);


                    for (int j = 0; j < xLstDistComp.Count; j++)
                    {
                        List<ResQtyMo> xLstDistComp1 = xLstResQty1.FindAll(p => p.CComp == xLstDistComp[j]);
                        // The group is never empty, since each component name came from
                        // `xLstResQty1`. The first entry's rate is used for every month of that
                        // component.
                        double xRate1 = xLstDistComp1[0].Rate;


                        // The counter advances before writing, which keeps the rule that `xRowNo`
                        // ends on the last written row.
                        xRowNo = xRowNo + 1;
                        // The range covers columns 0 to 4 of this row, so `xRange[0]` to
                        // `xRange[4]` address the five fixed cells left to right.
                        CellRange xRange = xWS.Range.FromLTRB(0, xRowNo, xColFirstMonth - 1, xRowNo);
                        xRange[0].Value = xResItem.xName;
                        xRange[1].Value = xLstDistComp[j];
                        xRange[2].Value = xUnitName;
                        xRange[3].Value = Math.Round(xRate1, 2);
                        // The Qty column sums every entry for this resource and component,
                        // whatever its month.
                        xRange[4].Value = Math.Round(xLstDistComp1.Select(p => p.CQty).Sum(), 2);

                        for (int k = 0; k < xLstMonthExec.Count; k++)
                        {
                            // Entries are matched to columns by MonthExec; entries for months
                            // outside the future-month list add to the Qty column but to no month
                            // cell.
                            double dQty = xLstDistComp1.FindAll(p => p.MonthExec == xLstMonthExec[k]).
                                                Select(p => p.CQty).Sum();

                            // In 'A' mode the month cell shows amount, not quantity. Example: 12
                            // units at rate 3.5 gives 42.
                            if (xQtyOrAmt == 'A')
                            {
                                xWS.Rows[xRowNo][k + xColFirstMonth].Value = Math.Round(dQty * xRate1, 2);
                            }
                            else
                            {
                                xWS.Rows[xRowNo][k + xColFirstMonth].Value = Math.Round(dQty,2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported to the user, and the row counter keeps whatever value
                // it had reached.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
