/*
 * Builds a resource-quantity report for the current project from the selections on this form and
 * shows it either in a spreadsheet or in a tree. btnGenerate_Click turns the item and resource
 * choices into ID lists and sends them down one of three paths: a tree of each item's resource
 * breakdown, a per-item spreadsheet listing, or a spreadsheet summary of all items grouped by
 * resource. Quantities are the item's estimated or tender quantity multiplied through its
 * composition coefficients, and rates and amounts are looked up per composition. IDs are read as
 * 3-3-3 codes, so grouping uses their first 3 and 6 characters. The estimate/tender choice is kept
 * in the user registry, and the spreadsheet can be saved or exported to CSV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using CQBClasses;
using DevExpress.Utils.Menu;
using System.IO;
using WinForms = System.Windows.Forms;
using System.Diagnostics;
using CQ_PTM_DLL;

namespace DaldaDex
{
    public partial class frmPTMRes_PrjQty : Form
    {
        public frmPTMRes_PrjQty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the caption, computes item composition rates before any report reads them, restores
        /// the last quantity basis and maximizes the form; any exception is swallowed, so a failure
        /// leaves the form partly set up.
        /// </summary>
        private void frmResBasicRates_Load(object sender, EventArgs e)
        {
            try
            {
                Text = "Resource Qty ( Ref. Des. Qty ) ( " + GVar.PTM.Prj.Name + " ) ";
                // Must run before xPopResQtyDetailsSPSC, which reads ItemRates.xGetGenRate for the
                // item header rows.
                ItemRates.xCalcItemCompGenRates();

                // The stored value defaults to "E" when the key is missing, so a first run uses
                // estimated quantities; only "T" selects tender quantities.
                if ((WinForms.Application.UserAppDataRegistry.GetValue("PrjResQtyEorT", "E").ToString()) == "T")
                {
                    // Setting Checked raises rbtTenderQty_CheckedChanged, which writes "T"
                    // straight back to the registry, and clears rbtEstQty, which the designer
                    // checks by default.
                    rbtTenderQty.Checked = true;
                }
                else
                {
                    rbtEstQty.Checked = true;
                }

                LoadBarManager();

                WindowState = WinForms.FormWindowState.Maximized;
            }
            catch { }
        }

        private void LoadBarManager()
        {
            try
            {
                // Attaches a status bar for the spreadsheet to this form; a failure is ignored and
                // the report still works without it.
                SpSh.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this;
            }
            catch { }
        }

        /// <summary>
        /// Writes, for each selected item and each of its compositions, a red header row with the
        /// item's quantity, rate and amount, a blue column-title row, one row per matching resource
        /// and composition, then one blank row. Items are visited in xSeqNo order of their
        /// 3-character group, then their 6-character subgroup. xResources limits which resources
        /// are listed, xAllLevels keeps or drops non-"Direct" compositions, and xEstQty picks
        /// estimated or tender quantities.
        /// </summary>
        public void xPopResQtyDetailsSPSC(List<string> xLstItemID, List<string> xResources, bool xAllLevels, bool xEstQty)
        {
            try
            {
                // Starts at -1 because every row is written after an increment, so the first row
                // written is row 0.
                int xRow = -1;
                SpSh.BeginUpdate();
                // Ensures the three named styles exist in the workbook before styles["BOLDRED"]
                // and styles["BOLDBLUE"] are looked up below.
                DevExp.CheckWBStyle(SpSh.Document, new List<string>() { "BOLD", "BOLDRED", "BOLDBLUE" });
                StyleCollection styles = SpSh.Document.Styles;
                Worksheet WSht = SpSh.ActiveWorksheet;
                // Clears whatever the previous run wrote, so each Generate replaces the sheet.
                WSht.GetUsedRange().Clear();
                WSht.Columns[0].Width = 500;
                WSht.Columns[1].Width = 1000;
                WSht.Columns[2].Width = 300;
                WSht.Columns[3].Width = 300;
                WSht.Columns[4].Width = 300;
                WSht.Columns[5].Width = 300;
                WSht.Columns[6].Width = 300;

                List<string> xLstItem3 = xLstItemID.Select(p => p.Substring(0, 3)).ToList();
                List<Resource> xLstItem = Resources.xGetLstFromLstID(xLstItem3).OrderBy(p => p.xSeqNo).ToList();
                for (int xi3 = 0; xi3 < xLstItem.Count; xi3++)
                {
                    List<string> xLstItem6 = xLstItemID.FindAll(p => p.Substring(0, 3) == xLstItem[xi3].xID).Select(p => p.Substring(0, 6)).ToList();
                    List<Resource> xLstItem7 = Resources.xGetLstFromLstID(xLstItem6).OrderBy(p => p.xSeqNo).ToList();
                    for (int xi6 = 0; xi6 < xLstItem7.Count; xi6++)
                    {
                        List<string> xLstItem9 = xLstItemID.FindAll(p => p.Substring(0, 6) == xLstItem7[xi6].xID); //3-3-3
                        for (int xi9 = 0; xi9 < xLstItem9.Count; xi9++)
                        {
                            Resource xItem = new Resource();
                            // An ID that does not resolve is skipped with no row written.
                            if (Resources.xGetByID(xLstItem9[xi9], out xItem))
                            {
                                double xQty = 0.00;
                                if (xEstQty == true)
                                {
                                    xQty = Resources.xGetQtyE(xLstItem9[xi9]);
                                }
                                else
                                {
                                    xQty = Resources.xGetQtyT(xLstItem9[xi9]);
                                }

                                // One block of rows is written per distinct composition of the
                                // item, so an item with two compositions gets two header rows.
                                List<string> xLstCompID = ResCompositions.xGetDistComp(xLstItem9[xi9]);

                                for (int xci = 0; xci < xLstCompID.Count; xci++)
                                {
                                    xRow++;
                                    Row DataRow = WSht.Rows[xRow];
                                    DataRow.Style = styles["BOLDRED"];

                                    DataRow[0].Value = "Item : ";
                                    DataRow[1].Value = xItem.xName;
                                    DataRow[2].Value = xLstCompID[xci];
                                    // "#0.##" drops trailing zeros: 12.5 shows as "12.5" and 12 as
                                    // "12".
                                    DataRow[3].Value = xQty.ToString("#0.##");
                                    DataRow[4].Value = Units.xGetByID(xItem.xUnitID).xName;

                                    // The item rate depends on the composition as well as the
                                    // item, so each composition block shows its own rate and
                                    // amount.
                                    double xRate = ItemRates.xGetGenRate(xItem.xID, xLstCompID[xci]);
                                    DataRow[5].Value = xRate.ToString("#0.00");

                                    double xAmt = xQty * xRate;
                                    DataRow[6].Value = Math.Round(xAmt, 2);

                                    // Only composition lines with a positive quantity contribute.
                                    List<ResComposition> xLstComp = ResCompositions.xGetCompForItem(xLstItem9[xi9], xLstCompID[xci]).FindAll(p => p.xQuantity > 0).ToList();
                                    List<ResQty> xLstResQty = new List<ResQty>();

                                    for (int xi = 0; xi < xLstComp.Count; xi++)
                                    {
                                        // The resource quantity is the item quantity times line
                                        // quantity, coefficient and wastage; for example 10 × 2 ×
                                        // 1.5 × 1.05 gives 31.5.
                                        xLstResQty.Add(new ResQty("-", xLstItem9[xi9], "-", xLstComp[xi].xCResID,
                                            xQty * xLstComp[xi].xQuantity * xLstComp[xi].xMFCoeff * xLstComp[xi].xMFWastage, "-", xLstComp[xi].xCCompName));
                                    }

                                    // The list goes in by ref and is read afterwards, so the rows
                                    // below come from what it holds after this call, including the
                                    // composition names the "Direct" filter tests.
                                    CalcResQty.xGetDirectComp(ref xLstResQty);

                                    xRow++;
                                    Row DataRow2 = WSht.Rows[xRow];
                                    DataRow2.Style = styles["BOLDBLUE"];

                                    DataRow2[0].Value = "Resource Code";
                                    DataRow2[1].Value = "Resource Name";
                                    DataRow2[2].Value = "Composition";
                                    DataRow2[3].Value = "Quantity";
                                    DataRow2[4].Value = "Unit";
                                    DataRow2[5].Value = "Rate";
                                    DataRow2[6].Value = "Amount";

                                    if (xAllLevels == false)
                                    {
                                        // Without all levels, only entries whose composition name
                                        // is exactly "Direct" remain.
                                        xLstResQty.RemoveAll(p => p.xCompName != "Direct");
                                    }

                                    List<string> xLstResID = xLstResQty.Select(p => p.xResID).Distinct().ToList();
                                    // Keeps only resource IDs in the caller's resource list; with
                                    // an empty list no resource rows are written, though the
                                    // header rows still are.
                                    xLstResID = xLstResID.FindAll(p => xResources.Contains(p));

                                    for (int xri = 0; xri < xLstResID.Count; xri++)
                                    {
                                        Resource xRes6 = new Resource();
                                        if (Resources.xGetByID(xLstResID[xri], out xRes6))
                                        {
                                            List<ResQty> xLstResQty6 = xLstResQty.FindAll(p => p.xResID == xRes6.xID);
                                            List<string> xLstDistComp = xLstResQty6.Select(p => p.xCompName).Distinct().ToList();
                                            for (int xCompi = 0; xCompi < xLstDistComp.Count; xCompi++)
                                            {
                                                // Entries for the same resource and composition are
                                                // summed into one row; for example 4 and 6 give one
                                                // row of 10. Sums of zero or less write no row.
                                                double xResQty3 = xLstResQty6.FindAll(p => p.xCompName == xLstDistComp[xCompi]).Sum(p => p.xQuantity);
                                                if (xResQty3 > 0)
                                                {
                                                    xRow++;
                                                    Row DataRow3 = WSht.Rows[xRow];

                                                    DataRow3[0].Value = xRes6.xCode;
                                                    DataRow3[1].Value = xRes6.xName;
                                                    DataRow3[2].Value = xLstDistComp[xCompi];
                                                    DataRow3[3].Value = Math.Round(xResQty3, 2);
                                                    DataRow3[4].Value = Units.xGetByID(xRes6.xUnitID).xName;

                                                    // The rate is the resource's general rate for this
                                                    // composition, and the amount is rounded to 2
                                                    // decimals after multiplying.
                                                    double xRes6Rate = ResRates.xGetGenRate(xRes6.xID, xLstDistComp[xCompi]);
                                                    double xRes6Amt = Math.Round(xResQty3 * xRes6Rate, 2);

                                                    DataRow3[5].Value = xRes6Rate;
                                                    DataRow3[6].Value = xRes6Amt;
                                                }
                                            }
                                        }
                                    }
                                    // Leaves an empty row between composition blocks.
                                    xRow++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown, but rows already written stay on the sheet.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success or failure, so every BeginUpdate above is matched.
                SpSh.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the tree: one top node per item, holding its quantity under its default
        /// composition, with child nodes for the resources that make it up, nested to whatever
        /// depth CalcResQty returns. Resource composition rates are recalculated first because the
        /// child nodes read them.
        /// </summary>
        public void xPopResQtyDetailsTL(List<string> xItems, bool xEstQty)
        {
            try
            {
                ResRates.xCalcResCompGenRates();
                TL.BeginUpdate();
                // Columns are recreated on every run; AppendNode fills them by position, so the
                // order of VisibleIndex here must match the order of values in each node array.
                TL.Columns.Clear();
                DevExpress.XtraTreeList.Columns.TreeListColumn tlc = TL.Columns.Add();
                tlc.Caption = "Resource Code";
                tlc.Name = "xResCode";
                tlc.VisibleIndex = 0;
                tlc.Width = 80;

                DevExpress.XtraTreeList.Columns.TreeListColumn tlc2 = TL.Columns.Add();
                tlc2.Caption = "Resource Name";
                tlc2.Name = "xResName";
                tlc2.VisibleIndex = 1;
                tlc2.Width = 300;

                DevExpress.XtraTreeList.Columns.TreeListColumn tlc3 = TL.Columns.Add();
                tlc3.Caption = "Unit";
                tlc3.Name = "xUnit";
                tlc3.VisibleIndex = 2;
                tlc3.Width = 30;

                DevExpress.XtraTreeList.Columns.TreeListColumn tlc5 = TL.Columns.Add();
                tlc5.Caption = "Comp Name";
                tlc5.Name = "xCompName";
                tlc5.VisibleIndex = 3;
                tlc5.Width = 30;

                DevExpress.XtraTreeList.Columns.TreeListColumn tlc6 = TL.Columns.Add();
                tlc6.Caption = "Factor";
                tlc6.Name = "xFactor";
                tlc6.VisibleIndex = 4;
                tlc6.Width = 30;

                DevExpress.XtraTreeList.Columns.TreeListColumn tlc7 = TL.Columns.Add();
                tlc7.Caption = "Quantity";
                tlc7.Name = "Quantity";
                tlc7.VisibleIndex = 5;
                tlc7.Width = 30;

                DevExpress.XtraTreeList.Columns.TreeListColumn tlc8 = TL.Columns.Add();
                tlc8.Caption = "Rate";
                tlc8.Name = "xRate";
                tlc8.VisibleIndex = 6;
                tlc8.Width = 30;

                DevExpress.XtraTreeList.Columns.TreeListColumn tlc9 = TL.Columns.Add();
                tlc9.Caption = "Amount";
                tlc9.Name = "xAmt";
                tlc9.VisibleIndex = 7;
                tlc9.Width = 30;

                TL.EndUpdate();
                // Old nodes are cleared before loading; EndUnboundLoad in finally closes the load
                // even if an item throws.
                TL.Nodes.Clear();
                TL.BeginUnboundLoad();
                for (int xiTop = 0; xiTop < xItems.Count; xiTop++)
                {
                    Resource xPRes = new Resource();
                    if (Resources.xGetByID(xItems[xiTop], out xPRes))
                    {
                        double xEQty = 0.00;
                        if (xEstQty == true)
                        {
                            xEQty = Resources.xGetQtyE(xItems[xiTop]);
                        }
                        else
                        {
                            xEQty = Resources.xGetQtyT(xItems[xiTop]);
                        }

                        // The tree follows only the item's default composition; other compositions
                        // are not shown here.
                        string xDefaultComp = ResCompositions.xGetDefaultComp(xItems[xiTop]);

                        // The top node shows "-" for factor, rate and amount, since only its
                        // quantity is known at this level.
                        DevExpress.XtraTreeList.Nodes.TreeListNode nR3 = TL.AppendNode(new object[] { xPRes.xCode, xPRes.xName, Units.xGetByID(xPRes.xUnitID).xName,
                        xDefaultComp, "-", xEQty,"-","-"}, null);

                        List<ResQty1> xLstResQty = CalcResQty.xFromResIdAndComp(xItems[xiTop], xDefaultComp, xEQty);

                        // Zero-quantity entries are dropped so they get no node and no further
                        // nesting.
                        xLstResQty.RemoveAll(p => p.xQuantity == 0);
                        xPopResQty1Nodes(xLstResQty, nR3, xItems[xiTop], xDefaultComp);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                TL.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Appends a child node under xNode3 for each entry whose parent resource and composition
        /// are xPName and xPComp, then recurses with that child's resource and composition as the
        /// new parent, which builds the nested levels. Any exception is swallowed, leaving the
        /// nodes added so far.
        /// </summary>
        public void xPopResQty1Nodes(List<ResQty1> xLstResQty1, DevExpress.XtraTreeList.Nodes.TreeListNode xNode3, string xPName, string xPComp)
        {
            try
            {
                List<ResQty1> xxLstResQty1 = xLstResQty1.FindAll(p => p.xPResID == xPName && p.xPCompName == xPComp);

                for (int xi = 0; xi < xxLstResQty1.Count; xi++)
                {
                    Resource xRes = new Resource();
                    if (Resources.xGetByID(xxLstResQty1[xi].xResID, out xRes))
                    {
                        double xRQty = xxLstResQty1[xi].xQuantity;
                        double xRate = ResRates.xGetGenRate(xRes.xID, xxLstResQty1[xi].xCompName);
                        // "##0" rounds to a whole number: an amount of 1234.6 shows as "1235".
                        string xAmt = (xRQty * xRate).ToString("##0");

                        DevExpress.XtraTreeList.Nodes.TreeListNode nR3 = TL.AppendNode(new object[] { xRes.xCode, xRes.xName, Units.xGetByID(xRes.xUnitID).xName,
                        xxLstResQty1[xi].xCompName, xxLstResQty1[xi].xCoeff, xRQty.ToString("##0"),xRate.ToString("#0.##"),xAmt}, xNode3);

                        xLstResQty1.RemoveAll(p => p.xPResID == xPName && p.xPResID == xPComp && p.xResID == xRes.xID && p.xCompName == xxLstResQty1[xi].xCompName);

                        // Recursion only continues while entries remain in the shared list.
                        if (xLstResQty1.Count > 0)
                        {
                            xPopResQty1Nodes(xLstResQty1, nR3, xRes.xID, xxLstResQty1[xi].xCompName);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Pools composition quantities for all items into one list, so the same resource used by
        /// several items is summed later, then filters by composition level and by xResType before
        /// drawing the summary sheet. "Mac", "Mat" and "Ser" keep resources whose IDs start with
        /// "104", "101" or "106"; "SS" keeps the resources named by lblRes; "All" keeps everything;
        /// any other value returns without drawing.
        /// </summary>
        public void xPopResourceQtySummary(string xResType, List<string> xItems, List<string> xResources, bool AllCompLevels, bool xEstQty)
        {
            try
            {
                List<ResQty> xLstResQty = new List<ResQty>();
                CalenderDays.xGetMonths();
                for (int xi = 0; xi < xItems.Count; xi++)
                {
                    double xEQty = 0.00;

                    if (xEstQty == true)
                    {
                        xEQty = Resources.xGetQtyE(xItems[xi]);
                    }
                    else
                    {
                        xEQty = Resources.xGetQtyT(xItems[xi]);
                    }

                    // Uses the composition named "Default" for every item, unlike the tree view,
                    // which asks ResCompositions.xGetDefaultComp.
                    List<ResComposition> xLstComp = ResCompositions.xGetCompForItem(xItems[xi], "Default");

                    for (int xj = 0; xj < xLstComp.Count; xj++)
                    {
                        // Quantity per resource is item quantity × line quantity × coefficient ×
                        // wastage, as in the per-item sheet.
                        xLstResQty.Add(new ResQty("-", xItems[xi], "-", xLstComp[xj].xCResID,
                            xEQty * xLstComp[xj].xQuantity * xLstComp[xj].xMFCoeff * xLstComp[xj].xMFWastage, "-", xLstComp[xj].xCCompName));
                    }
                }

                // Expands the pooled list in place; the "Direct" filter on the next lines tests
                // the composition names it leaves.
                CalcResQty.xGetDirectComp(ref xLstResQty);
                if (AllCompLevels == false)
                {
                    xLstResQty = xLstResQty.FindAll(p => p.xCompName == "Direct");
                }

                if (xResType == "Mac")
                {
                    xLstResQty.RemoveAll(p => p.xResID.Substring(0, 3) != "104");
                }
                else if (xResType == "Mat")
                {
                    xLstResQty.RemoveAll(p => p.xResID.Substring(0, 3) != "101");
                }
                else if (xResType == "Ser")
                {
                    xLstResQty.RemoveAll(p => p.xResID.Substring(0, 3) != "106");
                }
                else if (xResType == "SS")
                {
                    List<string> xLstSSRes = new List<string>();
                    // The "SS" filter is rebuilt from lblRes rather than from xResources. Text
                    // beginning "SS:" names a saved set whose member IDs are kept; any other text
                    // is treated as one resource name. Text shorter than 3 characters throws, and
                    // the empty catch ends the method with nothing drawn.
                    if (lblRes.Text.Trim().Substring(0, 3) == "SS:")
                    {
                        string xSSID = "-";
                        if (SSs.GetIDFromName("Resource", lblRes.Text.Trim().Substring(3), out xSSID) == true)
                        {
                            xLstSSRes.AddRange(SSs.xGetLstSSMemberID_BySSID(xSSID));
                        }
                    }
                    else
                    {
                        xLstSSRes.Add(Resources.xGetIDFromName(lblRes.Text.Trim()));
                    }

                    // Drops every pooled entry whose resource is not in the chosen set.
                    xLstResQty.RemoveAll(p => !xLstSSRes.Contains(p.xResID));
                }
                else if (xResType == "All")
                {

                }
                else
                {
                    return;
                }

                // Switches the view to the spreadsheet here because btnGenerate_Click does not do
                // it for this path.
                SpSh.Visible = true;
                TL.Visible = false;
                xPopResourceQtySummarySPSC(xLstResQty);
            }
            catch { }
        }

        /// <summary>
        /// Writes a bold, frozen title row, then for each 6-character subgroup a blank row and a
        /// blue subgroup row labelled "group : subgroup", followed by one row per 9-character
        /// resource and composition with summed quantity, rate and amount. A group or subgroup
        /// whose ID does not resolve is skipped with all its resources.
        /// </summary>
        public void xPopResourceQtySummarySPSC(List<ResQty> xLstResQty)
        {
            try
            {
                DevExp.CheckWBStyle(SpSh.Document, "BOLDRED", "BOLDBLUE");
                SpSh.BeginUpdate();
                Worksheet WSht = SpSh.ActiveWorksheet;
                WSht.GetUsedRange().Clear();
                WSht.Columns[0].Width = 400;
                WSht.Columns[1].Width = 1000;
                WSht.Columns[2].Width = 300;
                WSht.Columns[3].Width = 300;
                WSht.Columns[4].Width = 300;
                WSht.Columns[5].Width = 300;
                WSht.Columns[6].Width = 300;
                StyleCollection styles = SpSh.Document.Styles;
                DevExp.CheckWBStyle(SpSh.Document, "BOLD");
                // The range spans columns 0 to 7; only the first seven cells receive titles.
                CellRange rng = WSht.Range.FromLTRB(0, 0, 7, 0);
                rng[0].Value = "Resource Code";
                rng[1].Value = "Resource Name";
                rng[2].Value = "Comp Name";
                rng[3].Value = "Quantity";
                rng[4].Value = "Unit";
                rng[5].Value = "Rate";
                rng[6].Value = "Amount";
                WSht.Rows[0].Style = styles["BOLD"];
                // Keeps the title row in view while scrolling.
                WSht.FreezeRows(0);
                int xRow = 0;

                List<string> xLstDistResID3 = xLstResQty.Select(p => p.xResID.Substring(0, 3)).Distinct().ToList();
                for (int xi3 = 0; xi3 < xLstDistResID3.Count; xi3++)
                {
                    Resource xRes3 = new Resource();
                    if (Resources.xGetByID(xLstDistResID3[xi3], out xRes3))
                    {
                        List<ResQty> xLstResQty3 = xLstResQty.FindAll(p => p.xResID.Substring(0, 3) == xLstDistResID3[xi3]);
                        List<string> xLstDistResID6 = xLstResQty3.Select(p => p.xResID.Substring(0, 6)).Distinct().ToList();
                        for (int xi6 = 0; xi6 < xLstDistResID6.Count; xi6++)
                        {
                            Resource xRes6 = new Resource();
                            if (Resources.xGetByID(xLstDistResID6[xi6], out xRes6))
                            {

                                List<ResQty> xLstResQty6 = xLstResQty3.FindAll(p => p.xResID.Substring(0, 6) == xLstDistResID6[xi6]);

                                // Two increments leave a blank row before each subgroup row; the
                                // first subgroup row lands on row 2.
                                xRow++;
                                xRow++;
                                CellRange rng3 = WSht.Range.FromLTRB(0, xRow, 7, xRow);

                                rng3[0].Value = xRes6.xCode;
                                rng3[1].Value = xRes3.xName + " : " + xRes6.xName;
                                rng3[2].Value = "-";
                                rng3[3].Value = "-";
                                rng3[4].Value = "-";
                                rng3[5].Value = "-";
                                rng3[6].Value = "-";
                                rng3.Style = SpSh.Document.Styles["BOLDBLUE"];

                                // Only full 9-character IDs become detail rows; shorter IDs in the
                                // list only drive the grouping.
                                List<string> xLstDistResID9 = xLstResQty6.FindAll(p => p.xResID.Length == 9 && p.xResID.Substring(0, 6) == xLstDistResID6[xi6]).
                                    Select(p => p.xResID).Distinct().ToList();
                                for (int xi9 = 0; xi9 < xLstDistResID9.Count; xi9++)
                                {
                                    Resource xRes9 = new Resource();
                                    if (Resources.xGetByID(xLstDistResID9[xi9], out xRes9))
                                    {
                                        List<ResQty> xLstResQty9 = xLstResQty6.FindAll(p => p.xResID == xLstDistResID9[xi9]);
                                        List<string> xLstDistComp = xLstResQty9.Select(p => p.xCompName).Distinct().ToList();
                                        for (int xCompi = 0; xCompi < xLstDistComp.Count; xCompi++)
                                        {
                                            // Entries for one resource and composition are summed
                                            // into a single row; a sum of zero or less writes no
                                            // row.
                                            double xResQty3 = xLstResQty9.FindAll(p => p.xCompName == xLstDistComp[xCompi]).Sum(p => p.xQuantity);
                                            if (xResQty3 > 0)
                                            {
                                                xRow++;
                                                CellRange rngi = WSht.Range.FromLTRB(0, xRow, 7, xRow);

                                                // Summary rates come from ResRates.xGetResRate with
                                                // "U", which is not the lookup the per-item sheet
                                                // uses.
                                                double xRate3 = ResRates.xGetResRate(xRes9.xID, xLstDistComp[xCompi], "U");

                                                rngi[0].Value = xRes9.xCode;
                                                rngi[1].Value = xRes9.xName;
                                                rngi[2].Value = xLstDistComp[xCompi];
                                                // Commas in the pattern turn on digit grouping, with
                                                // group sizes taken from the current culture rather
                                                // than from where the commas sit; two decimals are
                                                // always shown.
                                                rngi[3].Value = xResQty3.ToString("##,##,##,##0.00");
                                                rngi[4].Value = Units.xGetNameFromID(xRes9.xUnitID);
                                                rngi[5].Value = xRate3.ToString("##,##,##,##0.00");
                                                // The amount is shown as a whole number, for example
                                                // 12.5 × 80.4 = 1005 shown as "1,005".
                                                rngi[6].Value = (xRate3 * xResQty3).ToString("##,##,##,##0");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            finally
            {
                SpSh.EndUpdate();
            }
        }

        private void mnuResToolsWrite_Click(object sender, EventArgs e)
        {
            try
            {
                MyPage myPage = new MyPage();
                // The export always goes to the same file in the project folder, and any existing
                // copy is deleted first so the write starts fresh.
                string fName = GVar.Path.Drive + GVar.PTM.Prj.Name + "\\BasicResourceQuantity.csv";
                if (File.Exists(fName))
                {
                    File.Delete(fName);
                }
                // This is MyPage's export taking the spreadsheet document, not the DataGridView
                // overload defined below in this class.
                myPage.xWriteToCSV(SpSh.Document, fName, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes a DataGridView to CSV: a header line of column titles and one line per row, each
        /// field followed by a comma. With xHideInVisible, hidden columns are left out of both
        /// header and rows. The file is then opened with its associated program unless xOpenFile is
        /// false.
        /// </summary>
        public void xWriteToCSV(System.Windows.Forms.DataGridView DGV, string xFileName, bool xHideInVisible, bool xOpenFile = true)
        {
            try
            {
                StreamWriter sw = new StreamWriter(xFileName);

                int NoOfRow = DGV.RowCount;
                int NoOfCol = DGV.ColumnCount;

                string rLine = "";
                // Records per column whether it is written, so the row loop applies the same
                // choice as the header.
                List<bool> xVisibleCol = new List<bool>();
                for (int c = 0; c < NoOfCol; c++)
                {
                    if (xHideInVisible == true)
                    {
                        xVisibleCol.Add(DGV.Columns[c].Visible);
                        if (DGV.Columns[c].Visible == true)
                        {
                            rLine = rLine + DGV.Columns[c].HeaderText + ",";
                        }
                    }
                    else
                    {
                        xVisibleCol.Add(true);
                        rLine = rLine + DGV.Columns[c].HeaderText + ",";
                    }
                }
                sw.WriteLine(rLine);

                for (int r = 0; r < NoOfRow; r++)
                {
                    string rLine2 = "";
                    for (int c = 0; c < NoOfCol; c++)
                    {
                        // A null cell writes nothing, not even its comma, so later values in that
                        // row move one column left.
                        if ((xVisibleCol[c] == true) && (DGV.Rows[r].Cells[c].Value != null))
                        {
                            // Commas inside values are removed rather than quoted, so "1,250" is
                            // written as 1250.
                            rLine2 = rLine2 + DGV.Rows[r].Cells[c].Value.ToString().Replace(",", "") + ",";
                        }
                    }
                    sw.WriteLine(rLine2);
                }
                sw.Close();
                sw.Dispose();
                if (xOpenFile == true)
                {
                    // UseShellExecute lets the system open the CSV with whatever program is
                    // registered for it.
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the item picker as a dialog; the picker leaves its choice in GVar.PTM.Sel.Item,
        /// which becomes the label text that btnGenerate_Click later reads.
        /// </summary>
        private void lblItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmRepLstItem frmA = new frmRepLstItem();
                frmA.ShowDialog();
                frmA.Dispose();

                // "-9999" in the shared selection leaves the label unchanged.
                if (GVar.PTM.Sel.Item == "-9999")
                {
                    return;
                }

                lblItem.Text = GVar.PTM.Sel.Item;                
            }
            catch { }
        }

        /// <summary>
        /// Same as lblItem_Click but with the resource picker; both read the same GVar.PTM.Sel.Item
        /// field, and its value becomes lblRes text.
        /// </summary>
        private void lblRes_Click(object sender, EventArgs e)
        {
            try
            {
                frmRepLstRes frmA = new frmRepLstRes();
                frmA.ShowDialog();
                frmA.Dispose();

                if (GVar.PTM.Sel.Item == "-9999")
                {
                    return;
                }

                lblRes.Text = GVar.PTM.Sel.Item;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuMC_Click(object sender, EventArgs e)
        {

        }

        private void mnuMat_Click(object sender, EventArgs e)
        {

        }

        private void mnuServices_Click(object sender, EventArgs e)
        {

        }

        private void mnuAll_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the item ID list from ChkAllItems or lblItem and the resource ID list from
        /// ChkAllRes or lblRes, then runs one report. TreeList takes precedence and ignores the
        /// resource list and level option; otherwise By Item or Club Items chooses the spreadsheet
        /// layout.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // "SS" here means use the label's text; it becomes "All" when the matching box is
                // checked.
                string xttG1 = "SS";
                string xttG2 = "SS";

                if (ChkAllItems.Checked)
                {
                    xttG1 = "All";
                }

                // ChkAllRes starts checked and disabled, so the resource list is "All" unless the
                // user has enabled it through chkAllCompLevels and unchecked it.
                if (ChkAllRes.Checked)
                {
                    xttG2 = "All";
                }

                List<string> xLstResID = new List<string>();
                List<string> xLstRes = new List<string>();

                #region ItemType G1
                // All items means every resource flagged xIsItem. Otherwise a label starting "SS:"
                // names a saved set and any other text one item name; text shorter than 3
                // characters throws and the empty catch ends the click silently.
                if (xttG1 == "All")
                {
                    xLstResID = Resources.IGetList9().FindAll(p => p.xIsItem).Select(p => p.xID).ToList();
                }
                else if (this.lblItem.Text.Trim().Substring(0, 3) == "SS:")
                {
                    string xSSID = "-";
                    if (SSs.GetIDFromName("Item", lblItem.Text.Trim().Substring(3), out xSSID) == true)
                    {
                        xLstResID = SSs.xGetLstSSMemberID_BySSID(xSSID);
                    }
                }
                else
                {
                    // A single name is turned into its ID; the result goes into the list as
                    // returned.
                    xLstResID.Add(Resources.xGetIDFromName(lblItem.Text.Trim()));
                }
                #endregion

                #region ItemType G2
                if (xttG2 == "All")
                {
                    xLstRes = Resources.xGetList9().Select(p => p.xID).ToList();
                }
                else if (this.lblRes.Text.Trim().Substring(0, 3) == "SS:")
                {
                    string xSSID = "-";
                    if (SSs.GetIDFromName("Resource", lblRes.Text.Trim().Substring(3), out xSSID) == true)
                    {
                        xLstRes = SSs.xGetLstSSMemberID_BySSID(xSSID);
                    }
                }
                else
                {
                    xLstRes.Add(Resources.xGetIDFromName(lblRes.Text.Trim()));
                }
                #endregion      

                if (ChkTreelist.Checked == true)
                {
                    SpSh.Visible = false;
                    TL.Visible = true;
                    xPopResQtyDetailsTL(xLstResID, rbtEstQty.Checked);
                }
                else if (this.rbtByItem.Checked)
                {
                    SpSh.Visible = true;
                    TL.Visible = false;
                    xPopResQtyDetailsSPSC(xLstResID, xLstRes, chkAllCompLevels.Checked, rbtEstQty.Checked);
                }
                else if (this.rbtClubItem.Checked)
                {
                    // The summary receives xttG2 as its type, so from this button it is only ever
                    // "SS" or "All".
                    xPopResourceQtySummary(xttG2, xLstResID, xLstRes, chkAllCompLevels.Checked, rbtEstQty.Checked);
                }
            }
            catch { }
        }

        private void ChkAllItems_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The label is only clickable while all items is off.
                lblItem.Enabled = !ChkAllItems.Checked;
            }
            catch { }
        }

        private void ChkAllRes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lblRes.Enabled = !ChkAllRes.Checked;
            }
            catch { }
        }

        private void ChkTreelist_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The tree path ignores these options, so they are disabled while TreeList is
                // checked.
                rbtByItem.Enabled = !ChkTreelist.Checked;
                rbtClubItem.Enabled = !ChkTreelist.Checked;
                chkAllCompLevels.Enabled = !ChkTreelist.Checked;                                
            }
            catch { }
        }

        private void SpSh_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // A "Save File" item is added to the spreadsheet's context menu each time it
                // opens.
                SpreadsheetMenuItem menuItem = new SpreadsheetMenuItem("Save File", SpSh_ClickHandler);
                e.Menu.Items.Add(menuItem);
            }
            catch { }
        }

        public void SpSh_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Existing "ResQty-" files are backed up before a new one is written.
                BCFunctions.BackUpFiles("ResQty-");
                // The timestamp runs to hundredths of a second, so each save gets a new file name.
                string filePath = GVar.Path.DataFile + "ResQty-"+ DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpSh.Document.SaveDocument(filePath);
                Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
            }
            catch { }
        }

        private void chkAllCompLevels_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking a resource only applies with all composition levels; turning levels off
                // disables both ChkAllRes and lblRes but leaves ChkAllRes.Checked as it was.
                if (chkAllCompLevels.Checked == true)
                {
                    ChkAllRes.Enabled = true;
                    lblRes.Enabled = !ChkAllRes.Checked;
                }
                else
                {
                    ChkAllRes.Enabled = false;
                    lblRes.Enabled = false;
                }
            }
            catch { }
        }

        private void rbtTenderQty_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the newly checked button writes, so each switch stores exactly one value,
                // "T" here or "E" below, which Load reads back next time.
                if (rbtTenderQty.Checked == true)
                {
                    WinForms.Application.UserAppDataRegistry.SetValue("PrjResQtyEorT", "T");
                }
            }
            catch { }
        }

        private void rbtEstQty_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtEstQty.Checked == true)
                {
                    WinForms.Application.UserAppDataRegistry.SetValue("PrjResQtyEorT", "E");
                }
            }
            catch { }
        }
    }
}
