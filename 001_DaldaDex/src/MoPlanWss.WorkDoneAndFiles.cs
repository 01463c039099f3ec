/*
 * Keeps the static cache mLst of monthly plan sheets in step with task work-done quantities from
 * SQL Server and shows it in DevExpress spreadsheets, combo boxes and tree views. Each MoPlanWS is
 * looked up by plan ID and holds rows per work front, item and composition, and each row holds one
 * MoPlanCell per month. WDLoad and xTransferWorkDone write work done into cells for months before
 * a plan's month, xReCalcWorkDistPC rescales the planned fractions over the quantity still left,
 * and xReadFile and xWriteFile move those fractions through a sheet or CSV as percentages. Plan
 * IDs and months are digit strings with the year in the first four characters and the month in the
 * next two, and they are compared by converting to double, so "earlier" means numerically smaller.
 * Each method catches its own exceptions and then stays silent, shows a message box, or returns
 * false or an empty result.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Data;
using System.Text;
using System.IO;

namespace DaldaDex
{
    public partial class MoPlanWSs
    {
        /// <summary>
        /// Fills one spreadsheet row for a plan item. Column 0 is the item name and column 1 is the
        /// work done before the plan month. Each month in xLstMonths then takes two columns: the
        /// planned quantity at xFixedCols + 2i and the work done at xFixedCols + 2i + 1. For
        /// example, with xFixedCols = 2, month index 3 writes to columns 8 and 9. Any exception
        /// leaves the row partly filled.
        /// </summary>
        static void xPopComplete1(Microsoft.Data.SqlClient.SqlConnection DBConn, List<string> xLstMonths, Phase xPlan, MoPlanWFItem xWFItem, MoWFItemRow xPlanRow, Row xRow, string xPhId, int xFixedCols)
        {
            try
            {
                xRow[0].Value = Resources.xGetNameFromID(xPlanRow.xItemID);
                double xQty = xWFItem.xQty;

                // Adds the cached work done of every cell whose month is numerically earlier than
                // the plan month, so the balance counts only months that have already passed.
                double xPlanQtyBal = xPlanRow.xLstPlanCells.FindAll(p => Convert.ToDouble(p.xMonthExec) < Convert.ToDouble(xPlan.xPlanMonth)).Select(p => p.xWDQty).Sum();

                xRow[1].Value = Math.Round(xPlanQtyBal, 3);

                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    MoPlanCell xPlanCell = xPlanRow.xLstPlanCells.Find(p => p.xMonthExec == xLstMonths[i]);
                    double xPlanQty = 0;
                    double xWDQty = 0;

                    if (xPlanCell != null)
                    {
                        // Cells store planned quantity as a fraction of the item total, so
                        // multiplying by xQty gives units. For example, 0.25 × 400 = 100.
                        xPlanQty = Math.Round(xPlanCell.xPlanQty * xQty, 2);

                        xRow[((xFixedCols) + i * 2)].Value = xPlanQty;

                    }

                    // Work done is read from the database for each month, whether or not a plan
                    // cell exists. When there is no cell, xPlanQty stays 0, so any work done shows
                    // green.
                    xWDQty = GetMonthWDQty(DBConn, xPhId, xLstMonths[i], xWFItem);

                    if (xWDQty > 0)
                    {
                        xRow[((xFixedCols) + i * 2 + 1)].Value = xWDQty;

                        // Red marks a month whose work done fell short of its planned quantity.
                        // Equal or greater work done shows green.
                        if (xWDQty < xPlanQty)
                        {
                            xRow[((xFixedCols) + i * 2 + 1)].Font.Color = System.Drawing.Color.Red;
                        }
                        else
                        {
                            xRow[((xFixedCols) + i * 2 + 1)].Font.Color = System.Drawing.Color.Green;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the task quantity recorded for one phase, work front and item in a month, or 0
        /// when the query reports failure or throws. Month6 + "00" and Month6 + "31" bound the
        /// range as yyyyMMdd-style strings, so the range covers any day of that month.
        /// </summary>
        static double GetMonthWDQty(Microsoft.Data.SqlClient.SqlConnection DBConn, string xPhId, string Month6, MoPlanWFItem xWFItem)
        {
            try
            {
                double U = 0;
                List<CQBClasses.Task> L = new List<CQBClasses.Task>();

                if (DL_A_Tasks.GetQty_3(DBConn, "xPhaseID", xPhId, "xWFID9", xWFItem.xWFID9,  
                    "xItemID", xWFItem.xItemID, Month6 + "00", Month6 + "31", true, out U, out L))
                {
                    return U;
                }

                return 0;
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// Fills a combo box with KeyValuePair items. The key is the cached plan ID and the text is
        /// the month name followed by "-" and the four-digit year taken from that ID. Because
        /// DisplayMember and ValueMember are set, the box shows the text and yields the ID.
        /// </summary>
        public static void xPopCoMonths(ComboBox cmb)
        {
            try
            {
                cmb.DisplayMember = "Value";
                cmb.ValueMember = "Key";

                cmb.Items.Clear();

                List<string> xLstMonths = MoPlanWSs.xGetMonths();

                for (int i = 0; i < xLstMonths.Count; i++)
                {
                    string xMonth8 = xLstMonths[i];

                    cmb.Items.Add(new KeyValuePair<string, string>(xLstMonths[i],
                        (CalenderDays.xGetMonthFromID(xMonth8.Substring(4, 2)) + "-" + xMonth8.Substring(0, 4))));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds a tree view with one top-level node per resource returned for the IDs of the
        /// given type. The resource name is used as both the node key and the node text.
        /// </summary>
        public static void xPopProcRes(TreeView TV, string xType)
        {
            try
            {
                TV.Nodes.Clear();

                List<Resource> xLstRes = Resources.xGetLstByLstID(xGetListByType(xType).Select(p => p.xID).ToList());

                for (int i = 0; i < xLstRes.Count; i++)
                {
                    string xBalMonth = xLstRes[i].xName;

                    TV.Nodes.Add(xBalMonth, xBalMonth);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rewrites a worksheet as a three-level item list for one sheet. Item IDs nest by prefix:
        /// the first 3 characters give the group, the first 6 the subgroup, and the full ID the
        /// item. A group gets a bold dark-blue heading row only when the sheet has rows under it.
        /// Each matching item then gets one row per composition, filled by xPopRow for the given
        /// month.
        /// </summary>
        public static bool xPopSPSHItems(MoPlanWS xMoPlanWS, Worksheet xWS, StyleCollection  xStyle2, string xMonth)
        {
            try
            {
                // Clears the previous content so that rows left over from a longer earlier listing
                // do not remain below the new one.
                xWS.Clear(xWS.GetUsedRange());
                xWS.FreezeRows(0);

                Row xHeader = xWS.Rows[0];

                xHeader[0].Value = "ID";
                xHeader[1].Value = "Code";
                xHeader[2].Value = "Item-Activity";
                xHeader[3].Value = "Composition";
                xHeader[4].Value = "Unit";
                xHeader[5].Value = "Quantity";
                xHeader[6].Value = "Rate";
                xHeader[7].Value = "Amount";
                xHeader[8].Value = "WD Quantity";

                xHeader.Style = xStyle2["BOLD"];

                List<Resource> xLstItem3 = Resources.xGetList3();

                xLstItem3 = xLstItem3.OrderBy(p => p.xSeqNo).ToList();

                // iRow is incremented before each write, so data starts at row 1 under the header
                // in row 0.
                int iRow = 0;

                for (int i = 0; i < xLstItem3.Count; i++)
                {
                    List<MoWFItemRow> xLstTF = xMoPlanWS.xLstWFItemRows.FindAll(p => p.xItemID.Substring(0, 3) == xLstItem3[i].xID);

                    if (xLstTF.Count != 0)
                    {
                        iRow++;

                        Row xH = xWS.Rows[iRow];

                        xH[0].Value = xLstItem3[i].xID;
                        xH[1].Value = xLstItem3[i].xCode;
                        xH[2].Value = xLstItem3[i].xName;
                        xH[3].Value = "-";
                        xH[4].Value = "-";
                        xH[5].Value = "-";
                        xH[6].Value = "-";
                        xH[7].Value = "-";
                        xH[8].Value = "-";

                        xH.Font.Bold = true;
                        xH.Font.Color = System.Drawing.Color.DarkBlue;

                        List<Resource> xLstItem6 = Resources.xGetList6(xLstItem3[i].xID);

                        for (int j = 0; j < xLstItem6.Count; j++)
                        {
                            // The 6-character prefix narrows the group's sheet rows to this
                            // subgroup before item-level lookups, so subgroups with no sheet rows
                            // skip the resource query.
                            List<MoWFItemRow> xLstTasks9 = xLstTF.FindAll(p => p.xItemID.Substring(0, 6) == xLstItem6[j].xID);

                            if (xLstTasks9.Count != 0)
                            {
                                List<Resource> xLstItem9 = Resources.xGetList9(xLstItem6[j].xID);

                                for (int k = 0; k < xLstItem9.Count; k++)
                                {
                                    List<MoWFItemRow> xLstTasks = xLstTasks9.FindAll(p => p.xItemID == xLstItem9[k].xID);

                                    if (xLstTasks.Count != 0)
                                    {
                                        List<string> xLstItemComp = ResCompositions.xGetListCompByItemID9Or12(xLstItem9[k].xID);

                                        for (int l = 0; l < xLstItemComp.Count; l++)
                                        {
                                            iRow++;
                                            // Items are listed from the resource catalogue, not
                                            // from the sheet rows. A row is written for every
                                            // catalogue composition of the item, even a
                                            // composition that has no sheet row of its own.
                                            xPopRow(xWS.Rows[iRow], xLstItem9[k], xMonth, xLstItemComp[l]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Column 0 holds the item ID for lookups and is hidden from view. The wider column
                // 2 holds the item-activity name.
                xWS.Columns[0].Visible = false;
                xWS.DefaultColumnWidth = 300;
                xWS.Columns[2].Width = 500;

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Marks in a tree view the items planned in any cached sheet whose plan ID equals xMonth.
        /// Every node at three levels is unchecked and collapsed first. Each item ID is then
        /// located by node key at the 3-character, 6-character and full-ID levels, expanding the
        /// parents along the way, so node keys must equal these ID prefixes.
        /// </summary>
        public static bool xPopTVInRevItems(TreeView TV, string xMonth)
        {
            try
            {
                List<string> xLstItemID = new List<string>();

                foreach (var item in mLst.FindAll(p => p.xPlanID == xMonth))
                {
                    xLstItemID.AddRange(item.xLstWFItemRows.Select(p => p.xItemID));
                }

                // Distinct is needed because the same item appears once per work front and
                // composition, and can appear in several sheets.
                xLstItemID = xLstItemID.Distinct().ToList();

                for (int i = 0; i < TV.Nodes.Count; i++)
                {
                    TreeNode xTN = TV.Nodes[i];
                    for (int j = 0; j < xTN.Nodes.Count; j++)
                    {
                        xTN.Nodes[j].Checked = false;

                        TreeNode xTN1 = xTN.Nodes[j];

                        xTN1.Checked = false;

                        for (int k = 0; k < xTN1.Nodes.Count; k++)
                        {
                            xTN1.Nodes[k].Checked = false;
                        }

                        xTN1.Collapse();
                    }

                    xTN.Collapse();

                    for (int j = 0; j < xLstItemID.Count; j++)
                    {
                        // Looking up a node by a key that is not present gives null, so items
                        // whose group or subgroup has no node are skipped instead of failing.
                        TreeNode xTN2 = TV.Nodes[xLstItemID[j].Substring(0, 3)];

                        if (xTN2 != null)
                        {
                            if (!xTN2.IsExpanded)
                            {
                                xTN2.Expand();
                            }

                            TreeNode xTN3 = xTN2.Nodes[xLstItemID[j].Substring(0, 6)];

                            if (xTN3 != null)
                            {
                                if (!xTN3.IsExpanded)
                                {
                                    xTN3.Expand();
                                }
                                
                                TreeNode xTN4 = xTN3.Nodes[xLstItemID[j]];

                                if (xTN4 != null)
                                {
                                    xTN4.Checked = true;
                                }
                            }
                        }

                    }
                }

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes one item-composition row: ID, code, name, composition, unit name, quantity, rate,
        /// amount and work done. Quantity, rate and amount are rounded to 2 decimals, and amount is
        /// computed from the unrounded quantity × rate. The values come from the cached sheet whose
        /// plan ID equals xMonth.
        /// </summary>
        static void xPopRow(CellRange xRange, Resource xItem, string xMonth, string xCompName)
        {
            try
            {
                xRange[0].Value = xItem.xID;
                xRange[1].Value = xItem.xCode;
                xRange[2].Value = xItem.xName;
                xRange[3].Value = xCompName;
                xRange[4].Value = Units.xGetNameFromID(xItem.xUnitID);

                double xWDQty = 0;
                double xQty = 0;
                double xRate = 0;

                xGetQtyAndRate(xMonth, xItem.xID,
                  xCompName, out xQty, out xRate, out xWDQty);

                xRange[5].Value = Math.Round(xQty, 2);
                xRange[6].Value = Math.Round(xRate, 2);
                xRange[7].Value = Math.Round(xQty * xRate, 2);
                xRange[8].Value = xWDQty;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes every database planning row for the plan and item, then removes every cached row
        /// for that item from the matching sheet. Together these drop all work fronts and
        /// compositions of the item. Null IDs are sent as empty strings.
        /// </summary>
        public static bool xDelMonthItem(Microsoft.Data.SqlClient.SqlConnection DBConn, Resource xItem9, string xPlanID)
        {
            try
            {
                string mSQLIns1 = "DELETE dbo.PTM_PrjMonthlyPlanning1 WHERE xPlanID = @xPlanID AND xItemID = @xItemID";

                using (Microsoft.Data.SqlClient.SqlCommand xCmd = new Microsoft.Data.SqlClient.SqlCommand(mSQLIns1, DBConn))
                {
                    xCmd.Parameters.AddWithValue("@xPlanID", xPlanID ?? "");
                    xCmd.Parameters.AddWithValue("@xItemID", xItem9.xID ?? "");

                    // The connection is opened only if it was not already open, and only a
                    // connection opened here is closed again, so a caller's open connection stays
                    // open.
                    bool xOpened = DBConn.State != ConnectionState.Open;

                    if (xOpened)
                    {
                        DBConn.Open();
                    }

                    xCmd.ExecuteNonQuery();

                    if (xOpened)
                    {
                        DBConn.Close();
                    }
                }

                mLst.Find(p => p.xPlanID == xPlanID).xLstWFItemRows.RemoveAll(p => p.xItemID == xItem9.xID);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Applies each work-done cell to the cache first. Only then does it recompute every row's
        /// total work done as the sum of its cells' work done, so the totals reflect all the
        /// transferred values.
        /// </summary>
        public static void xTransferWorkDone(List<MoPlanCell> xLstWD)
        {
            try
            {
                for (int i = 0; i < xLstWD.Count; i++)
                {
                    xTransferWorkDone1(xLstWD[i]);
                }

                for (int i = 0; i < mLst.Count; i++)
                {
                    MoPlanWS xMPWS = mLst[i];

                    for (int j = 0; j < xMPWS.xLstWFItemRows.Count; j++)
                    {
                        xMPWS.xLstWFItemRows[j].xTWDQty = xMPWS.xLstWFItemRows[j].xLstPlanCells.Select(p => p.xWDQty).Sum();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies one month's work done into every cached sheet that has a row with the same item
        /// and composition. Work fronts are not compared, so the first matching row in each sheet
        /// receives it. A missing month cell is created with zero plan and zero work done.
        /// </summary>
        public static void xTransferWorkDone1(MoPlanCell xWD)
        {
            try
            {
                for (int i = 0; i < mLst.Count; i++)
                {
                    MoPlanWS xMPWS = mLst[i];
                    string xPlanID = xMPWS.xPlanID;

                    MoWFItemRow xWFItem = xMPWS.xLstWFItemRows.Find(p => p.xItemID == xWD.xItemID && p.xCompName == xWD.xCompName);

                    if (xWFItem == null)
                    {
                        continue;
                    }

                    MoPlanCell xBP = xWFItem.xLstPlanCells.Find(p => p.xMonthExec == xWD.xMonthExec);

                    if (xBP == null)
                    {
                        xBP = new MoPlanCell(xPlanID, xWD.xWFID9, xWD.xItemID, xWD.xCompName, xWD.xMonthExec, 0.0, 0.0);

                        xWFItem.xLstPlanCells.Add(xBP);
                    }

                    // Work done counts only for months earlier than the sheet's plan ID. The same
                    // month in a later sheet keeps the value, while in that month's own sheet or
                    // an earlier one it is set to 0.
                    if (Convert.ToDouble(xWD.xMonthExec) < Convert.ToDouble(xPlanID))
                    {
                        xBP.xWDQty = xWD.xWDQty;
                    }
                    else
                    {
                        xBP.xWDQty = 0;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resets work done for one plan month. It first zeroes it in the database through
        /// UpDateWDTo0, then zeroes the cached row totals and every cell of that month's sheet.
        /// </summary>
        public static void xClearWorkDone(Microsoft.Data.SqlClient.SqlConnection DBCQConn, string xMonth)
        {
            try
            {
                UpDateWDTo0(DBCQConn, xMonth);

                MoPlanWS xMoPlanWS = mLst.Find(p => p.xPlanID == xMonth);

                for (int i = 0; i < xMoPlanWS.xLstWFItemRows.Count; i++)
                {
                    MoWFItemRow xWD = xMoPlanWS.xLstWFItemRows[i];

                    xWD.xTWDQty = 0;

                    for (int j = 0; j < xWD.xLstPlanCells.Count; j++)
                    {
                        xWD.xLstPlanCells[j].xWDQty = 0;
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the distinct cached plan IDs in ascending order. For fixed-width digit strings
        /// this order is also chronological. An empty list is returned on failure.
        /// </summary>
        public static List<string> xGetMonths()
        {
            try
            {
                return mLst.Select(p => p.xPlanID).Distinct().OrderBy(p => p).ToList();
            }
            catch
            {
                return new List<string>();
            }

        }

        /// <summary>
        /// Reports cached values for an item and composition in one plan. It returns false, with
        /// all outputs at 0, when either the sheet or the row is missing. On success, xWDQty
        /// carries the row's total work done.
        /// </summary>
        public static bool xGetQtyAndRate(string xPlanID, string xItemID, string xCompName, out double xQty, out double xRate, out double xWDQty)
        {
            xWDQty = 0;
            xRate = 0;
            xQty = 0;

            try
            {
                MoPlanWS xMPWS = mLst.Find(p => p.xPlanID == xPlanID);

                if (xMPWS == null)
                {
                    return false;
                }

                MoWFItemRow xWFItem = xMPWS.xLstWFItemRows.Find(p => p.xItemID == xItemID && p.xCompName == xCompName);

                if (xWFItem == null)
                {
                    return false;
                }

                xQty = 0;
                xRate = 0;
                xWDQty = xWFItem.xTWDQty;

                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Rebuilds work done for a base plan from task records. For each plan item it gets or
        /// creates the sheet row, zeroes all cell work done, then replaces each month before the
        /// plan month with a freshly queried cell. After the loop it uploads the sheet with
        /// UpLoadSiPlan.
        /// </summary>
        public static void WDLoad(Microsoft.Data.SqlClient.SqlConnection DBCQConn, Phase xBasePlan, Label xLbl, string xPhID1, string xPhID2)
        {
            try
            {
                List<string> xWDMonths = CalenderDays.xGetMonths();

                //Get months for getting work done 
                xWDMonths = xWDMonths.FindAll(p => Convert.ToDouble(p) < Convert.ToDouble(xBasePlan.xPlanMonth));

                //Get items and qty done from tasks for the planned months
                List<MoPlanWFItem> xLstWFItem = MoPlanWFItems.xGetLstByID(xBasePlan.xID);

                //Get the MoPlanWS of the respective month
                MoPlanWS xMPWS = mLst.Find(p => p.xPlanID == xBasePlan.xID);

                if (xMPWS == null)
                {
                    xMPWS = new MoPlanWS(xBasePlan.xID);

                    mLst.Add(xMPWS);
                }

                for (int i = 0; i < xLstWFItem.Count; i++)
                {
                    // A row is identified by work front, item and composition together. When none
                    // matches, a new empty row is added, so every plan item ends up with a row.
                    MoWFItemRow xWFIem = xMPWS.xLstWFItemRows.Find(p => p.xWFID9 == xLstWFItem[i].xWFID9 &&
                        p.xItemID == xLstWFItem[i].xItemID && p.xCompName == xLstWFItem[i].xCompName);

                    if (xWFIem == null)
                    {
                        xWFIem = new MoWFItemRow(xBasePlan.xID, xLstWFItem[i].xWFID9,
                            xLstWFItem[i].xItemID, xLstWFItem[i].xCompName);

                        xMPWS.xLstWFItemRows.Add(xWFIem);
                    }

                    // Work done is zeroed on every cell, including future months, so values from
                    // an earlier load cannot remain on cells the loop below does not replace.
                    for (int j = 0; j < xWFIem.xLstPlanCells.Count; j++)
                    {
                        xWFIem.xLstPlanCells[j].xWDQty = 0;
                    }

                    string xPhID = xPhID1;

                    // Items whose ID starts with "2" are read from the second phase ID, and all
                    // others from the first.
                    if (xLstWFItem[i].xItemID.Substring(0, 1) == "2")
                    {
                        xPhID = xPhID2;
                    }

                    // The counter shown is the zero-based index, so the last item shows Count - 1
                    // of Count.
                    xLbl.Text = "(" + i.ToString() + " | " + xLstWFItem.Count.ToString() + ") " + WorkFronts.xGetNameByID(xLstWFItem[i].xWFID9) +
                             " : " + Resources.xGetNameFromID(xLstWFItem[i].xItemID);

                    for (int j = 0; j < xWDMonths.Count; j++)
                    {
                        // Removing before adding keeps at most one cell per month. The added cell
                        // replaces any planned fraction that was cached for that month.
                        xWFIem.xLstPlanCells.RemoveAll(p => p.xMonthExec == xWDMonths[j]);

                        xWFIem.xLstPlanCells.Add(xGetMonthlyWDQty(DBCQConn, xPhID, xLstWFItem[i], xWDMonths[j]));
                    }
                }

                // Pumps the message queue so the progress label repaints before the upload starts.
                System.Windows.Forms.Application.DoEvents();

                UpLoadSiPlan(DBCQConn, xBasePlan.xID);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies xReCalcWorkDistPCRow to every row of every cached sheet.
        /// </summary>
        public static void xReCalcWorkDistPC()
        {
            try
            {
                for (int i = 0; i < mLst.Count; i++)
                {
                    List<MoWFItemRow> xMoPlanRows = mLst[i].xLstWFItemRows;
                    for (int j = 0; j < xMoPlanRows.Count; j++)
                    {
                        xReCalcWorkDistPCRow(xMoPlanRows[j]);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Redistributes a row's planned fractions over the quantity still to do. The remaining
        /// fraction is (total − done) / total. Each cell from the planning month onward becomes its
        /// share of the fraction sum × that remaining fraction, and earlier cells become 0.
        /// Example: total 400, done 100, cells 0.3, 0.3 and 0.4 (sum 1.0) give 0.75 remaining and
        /// new cells 0.225, 0.225 and 0.3.
        /// </summary>
        public static void xReCalcWorkDistPCRow(MoWFItemRow xRow)
        {
            try
            {
                double xWDQty = 0;
                // xRow.xID is used both as the plan ID for the item lookup and, below, as the
                // planning month. The item's planned total comes from the matching work front,
                // item and composition.
                MoPlanWFItem xPlanItem = MoPlanWFItems.xGetLstByID(xRow.xID).Find(p => p.xWFID9 == xRow.xWFID9 &&
                    p.xItemID == xRow.xItemID && p.xCompName == xRow.xCompName);

                if (xPlanItem != null)
                {
                    xWDQty = xPlanItem.xQty;
                }

                double xWDQtyBal = xRow.xTWDQty;
                string xPlanningMonth = xRow.xID;
                double xReductionAllocatedWDFactor = 0;
                // The sum includes cells before the planning month, so their share is divided out
                // even though those cells end at 0.
                double xWDFactor = xRow.xLstPlanCells.Select(p => p.xPlanQty).Sum();

                // When the total is unknown, no fractions are set, or work done already meets the
                // total, the multiplier is 0. Every cell then becomes 0, and setting the divisor
                // to 1 avoids dividing by zero.
                if (xWDQty == 0 || xWDFactor == 0 || xWDQty <= xWDQtyBal)
                {
                    xReductionAllocatedWDFactor = 0;
                    xWDFactor = 1;
                }
                else
                {
                    xReductionAllocatedWDFactor = (xWDQty - xWDQtyBal) / xWDQty;
                }

                for (int j = 0; j < xRow.xLstPlanCells.Count; j++)
                {
                    MoPlanCell xMonthItem = xRow.xLstPlanCells[j];
                    if (Convert.ToDouble(xPlanningMonth) <= Convert.ToDouble(xMonthItem.xMonthExec))
                    {
                        xMonthItem.xPlanQty = xMonthItem.xPlanQty / xWDFactor * xReductionAllocatedWDFactor;
                    }
                    else
                    {
                        xMonthItem.xPlanQty = 0;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads planned percentages from the active worksheet into the cache for a plan. The sheet
        /// has one header row. Columns 0 to 2 hold work front name, item name and composition, and
        /// from column 3 there is one column per future month in the order of xGetFutureMonths,
        /// which is the layout xWriteFile produces. It then uploads the sheet.
        /// </summary>
        public static bool xReadFile(Microsoft.Data.SqlClient.SqlConnection DBConn, IWorkbook xWB, Phase xPlan)
        {
            try
            {
                MoPlanWS xMoPlanWS = mLst.Find(p => p.xPlanID == xPlan.xID);

                if (xMoPlanWS == null)
                {
                    xMoPlanWS = new MoPlanWS(xPlan.xID, new List<MoWFItemRow>());

                    mLst.Add(xMoPlanWS);

                }

                PrjIDC xIDC = new PrjIDC();

                int mSCol1 = 3;
                List<string> xFutureMonths = CalenderDays.xGetFutureMonths(xPlan.xPlanMonth);

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                int R = xWS.GetUsedRange().BottomRowIndex;

                // Row 0 is skipped as the header, and the loop runs to the last used row
                // inclusive.
                for (int i = 1; i <= R; i++)
                {
                    Row xRow = xWS.Rows[i];
                    string xWFID9 = WorkFronts.xGetIDFromName(xRow[0].Value.ToString());
                    string xItemID = Resources.xGetIDFromName(xRow[1].Value.ToString());
                    string xComp = xRow[2].Value.ToString();

                    MoWFItemRow xMoPlanWFItem = xMoPlanWS.xLstWFItemRows.Find(p => p.xWFID9 == xWFID9 && p.xItemID == xItemID && p.xCompName == xComp);

                    // Only rows that already exist in the cached sheet are updated. Lines whose
                    // names do not resolve to an existing row are ignored.
                    if (xMoPlanWFItem != null)
                    {
                        for (int j = 0; j < xFutureMonths.Count; j++)
                        {
                            string xMonthExec = xFutureMonths[j];
                            double xValue = 0;
                            // A blank or non-numeric cell parses as 0, and only positive values
                            // are applied, so such cells leave the existing fraction unchanged
                            // instead of clearing it.
                            Double.TryParse(xRow[j + mSCol1].Value.ToString(), out xValue);

                            if (xValue > 0)
                            {
                                MoPlanCell xMonthItem = xMoPlanWFItem.xLstPlanCells.Find(p => p.xMonthExec == xMonthExec);

                                if (xMonthItem == null)
                                {
                                    MoPlanCell xNew = new MoPlanCell();
                                    xNew.xWFID9 = xWFID9;
                                    xNew.xPlanID = xPlan.xID;
                                    xNew.xItemID = xItemID;
                                    xNew.xCompName = xComp;
                                    xNew.xMonthExec = xMonthExec;
                                    xNew.xWDQty = 0;
                                    // Values are percentages and are stored as fractions, so 25
                                    // becomes 0.25.
                                    xNew.xPlanQty = xValue / 100;

                                    xMoPlanWFItem.xLstPlanCells.Add(xNew);
                                }
                                else
                                {
                                    xMonthItem.xPlanQty = xValue / 100;
                                }
                            }
                        }
                    }
                }

                UpLoadSiPlan(DBConn, xPlan.xID);

                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes a plan's future-month fractions to a comma-separated file in the data folder. The
        /// file name holds the plan ID and a timestamp, and the values are multiplied by 100 so
        /// that xReadFile can load them back. It returns false when the plan has no cached sheet.
        /// Optionally, it opens the file with the shell's default program.
        /// </summary>
        public static bool xWriteFile(Phase xPlan, bool xOpen)
        {
            try
            {
                string xFile = GVar.Path.DataFile +
                     "301_" + xPlan.xID + "_WorkDistribution Monthly Planning-" + DateTime.Now.ToString("yyyMMddHHmmffss") + ".csv";

                MoPlanWS xMoPlanWS = mLst.Find(p => p.xPlanID == xPlan.xID);

                if (xMoPlanWS == null)
                {
                    return false;
                }

                List<string> xFutureMonths = CalenderDays.xGetFutureMonths(xPlan.xPlanMonth);

                StringBuilder xSB = new StringBuilder();

                List<MoWFItemRow> xMoPlanRows = xMoPlanWS.xLstWFItemRows;

                string xHeader = "WorkFront,Item,Comp";

                for (int j = 0; j < xFutureMonths.Count; j++)
                {
                    xHeader += "," + xFutureMonths[j];
                }

                xSB.AppendLine(xHeader);

                for (int i = 0; i < xMoPlanRows.Count; i++)
                {
                    MoWFItemRow xRow = xMoPlanRows[i];

                    Resource xItem = new Resource();

                    // Rows whose item ID does not resolve to a resource are left out of the file.
                    if (Resources.xGetByID(xRow.xItemID, out xItem))
                    {
                        xHeader = WorkFronts.xGetNameFromID(xRow.xWFID9) + "," + xItem.xName + "," + xRow.xCompName;

                        for (int j = 0; j < xFutureMonths.Count; j++)
                        {
                            MoPlanCell xMonthItem = xRow.xLstPlanCells.Find(p => p.xMonthExec == xFutureMonths[j]);

                            // A month without a cell becomes an empty field, so each line keeps
                            // one field per month header.
                            if (xMonthItem == null)
                            {
                                xHeader += ",";
                            }
                            else
                            {
                                xHeader += "," + (xMonthItem.xPlanQty * 100).ToString();
                            }
                        }

                        xSB.AppendLine(xHeader);
                    }
                }

                StreamWriter xFile1 = new StreamWriter(xFile);

                xFile1.Write(xSB);

                xFile1.Close();

                if (xOpen)
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFile) { UseShellExecute = true });
                }

                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }
        }
    }
}
