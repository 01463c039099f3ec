/*
 * Tests four Resource Tracking definition screens by setting their controls directly and calling
 * their click handlers by name through the ProjectDB helpers. Results are checked either in the
 * project database or in the screens' own trees and spreadsheets. The constructor seeds a
 * processor tree (employees, vendors, machinery) and a cement resource tree, and the tests find
 * these records by their IDs. Each form is shown before its controls are used and is disposed when
 * its test ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The Resource Tracking menu's definition screens (RT Form Definitions, Machinery Allocation,
    // Resource Stock, RT Form Lists), shown and worked through their own controls and handlers.
    public class RTDefinitionTests : IClassFixture<MyBookDB>
    {
        /// <summary>
        /// A single fixture instance is shared by every test in the class, and each OpenPrj call
        /// opens a new connection to its project database.
        /// </summary>
        readonly MyBookDB mDB;

        /// <summary>
        /// xUnit builds a new instance for each test, so this seeding runs before every test.
        /// </summary>
        public RTDefinitionTests(MyBookDB xDB)
        {
            mDB = xDB;
            using (SqlConnection xConn = mDB.OpenPrj())
            {
                // Each level's ID is its parent's ID plus three digits. For example, 103101101
                // (Ravi) sits under 103101 (Supervisors), which sits under 103 (Employees). The
                // tests look nodes up by these IDs.
                Processors.AddRange(xConn, new List<Processor> { new Processor("103", "Employees"), new Processor("103101", "Supervisors"),
                        new Processor("103101101", "Ravi"), new Processor("104", "Vendors"), new Processor("104101", "Cement Vendors"),
                        new Processor("104101101", "Acme Cements"), new Processor("104101102", "Zenith Cements"),
                        new Processor("105", "Machinery"), new Processor("105101", "Excavators"), new Processor("105101101", "EX-200"),
                        new Processor("105101102", "EX-210") });
                Resources.IAddRange(xConn, new List<Resource> { MyBookTests.Res("101", "Construction Material", "-", 0),
                    MyBookTests.Res("101101", "Cement", "-", 0), MyBookTests.Res("101101101", "OPC 53", "-", 0) }, true);
            }
        }

        /// <summary>
        /// Nodes.Find matches node Names (keys) at any depth. If no node has the key, [0] throws
        /// and the test fails at this point.
        /// </summary>
        static void Select(TreeView TV, string xName)
        {
            TV.SelectedNode = TV.Nodes.Find(xName, true)[0];
        }

        // frmRTFormDef36: Forms > Add two forms in the Supply_Issued_Road group; General Style > Add
        // a style to each (processor and item subsets picked); Shift Data moves the first style's
        // rows of a vendor to the second style, and only that vendor's; then, filtered by Item, the
        // rest of the item's rows.
        [Fact]
        public void RTFormsTakeStylesAndShiftDataMovesAVendorsRows()
        {
            using (SqlConnection xConn = mDB.OpenPrj())
            {
                // Adds a processor subset and an item subset. The style steps later pick them by
                // their text in TVGenStyleProc1 and TVGenStyleItem.
                SSs.DownLoad(xConn);
                // This tree is only passed to the add calls so they have a tree to work on.
                TreeView TVSS = new TreeView();
                SSs.xAddSSNameClick(xConn, TVSS, "Cement Vendors", "Processor");
                SSs.xAddSSNameClick(xConn, TVSS, "Road Items", "Item");
            }
            List<string> xStyles = new List<string>();
            using (frmRTFormDef36 xForm = new frmRTFormDef36())
            {
                xForm.Show();
                TreeView TVForms = ProjectDB.Ctl<TreeView>(xForm, "TVFormForms");
                // Each pass adds a form under the Vendors group (104) and gives it one style named
                // "Bulk" that uses both subsets. The style node must be the only one whose text
                // ends with the form's name.
                foreach (string xName in new[] { "Cement Issue A", "Cement Issue B" })
                {
                    Select(TVForms, "104");
                    ProjectDB.Ctl<TextBox>(xForm, "txtName").Text = xName;
                    ProjectDB.Click(xForm, "btnFormAdd_Click");
                    // Confirms the new form node is left selected and that its text ends with ":"
                    // followed by the typed name.
                    Assert.EndsWith(":" + xName, TVForms.SelectedNode.Text);
                    TabControl TC = ProjectDB.Ctl<TabControl>(xForm, "TC");
                    TC.SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabStyleGen456");
                    TreeView TVStyle = ProjectDB.Ctl<TreeView>(xForm, "TVGenStyleStyle456");
                    TVStyle.SelectedNode = TVStyle.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith(xName));
                    TreeView TVProc1 = ProjectDB.Ctl<TreeView>(xForm, "TVGenStyleProc1"), TVItem = ProjectDB.Ctl<TreeView>(xForm, "TVGenStyleItem");
                    TVProc1.SelectedNode = TVProc1.Nodes.Cast<TreeNode>().Single(n => n.Text == "Cement Vendors");
                    TVItem.SelectedNode = TVItem.Nodes.Cast<TreeNode>().Single(n => n.Text == "Road Items");
                    ProjectDB.Ctl<TextBox>(xForm, "txtGenStyleName").Text = "Bulk";
                    ProjectDB.Click(xForm, "btnGenStyleAdd_Click");
                    // Switches back to the forms tab so the next pass starts from the same tab as
                    // the first.
                    TC.SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabDefineForms");
                }
                TabControl xTC = ProjectDB.Ctl<TabControl>(xForm, "TC");
                xTC.SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabShiftData");
                TreeView TVFrom = ProjectDB.Ctl<TreeView>(xForm, "TVShiftFrom");
                // Each "Cement Issue" form under group 104 must have exactly one child, its style,
                // and that child's Name is the style ID. The IDs are collected in the tree's
                // order.
                xStyles = TVFrom.Nodes["104"].Nodes.Cast<TreeNode>().Where(n => n.Text.Contains("Cement Issue")).Select(n => n.Nodes.Cast<TreeNode>().Single().Name).ToList();
                Assert.Equal(2, xStyles.Count);

                // Puts two rows on the first style, one per vendor: Acme (104101102 is Zenith,
                // 104101101 is Acme) with 40 and Zenith with 25. Both rows are for OPC 53
                // (101101101).
                using (SqlConnection xConn = mDB.OpenPrj())
                    Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer> {
                        new ResTransfer { xStyleID = xStyles[0], xDate = "20240310", xProc1 = "104101101", xProc2 = "-", xResID = "101101101", xItemID = "101101101", xQuantity = 40 },
                        new ResTransfer { xStyleID = xStyles[0], xDate = "20240311", xProc1 = "104101102", xProc2 = "-", xResID = "101101101", xItemID = "101101101", xQuantity = 25 } }));
                Select(TVFrom, xStyles[0]);
                TreeView TVTo = ProjectDB.Ctl<TreeView>(xForm, "TVShiftTo"), TVBy = ProjectDB.Ctl<TreeView>(xForm, "TVShiftFilterBy");
                Select(TVTo, xStyles[1]);
                // Filters by Proc1 with only Acme checked. After the shift, the first style keeps
                // only Zenith's row and the second style holds only Acme's.
                TVBy.SelectedNode = TVBy.Nodes.Cast<TreeNode>().Single(n => n.Text == "Proc1");
                ProjectDB.Ctl<TreeView>(xForm, "TVShiftFilterValue").Nodes.Find("104101101", true)[0].Checked = true;
                ProjectDB.Click(xForm, "btnShift_Click");
                using (SqlConnection xConn = mDB.OpenPrj())
                {
                    Assert.Equal(new[] { "104101102" }, ResTransfers.DL_All_Distinct_ProcID(xConn, xStyles[0], "xProc1"));
                    Assert.Equal(new[] { "104101101" }, ResTransfers.DL_All_Distinct_ProcID(xConn, xStyles[1], "xProc1"));
                }

                // Shifts again, now filtered by the item that both rows share. This moves Zenith's
                // remaining row as well.
                TVBy.SelectedNode = TVBy.Nodes.Cast<TreeNode>().Single(n => n.Text == "Item");
                ProjectDB.Ctl<TreeView>(xForm, "TVShiftFilterValue").Nodes.Find("101101101", true)[0].Checked = true;
                ProjectDB.Click(xForm, "btnShift_Click");
            }
            // Checked after the form is closed. OrderBy is there because the order of the returned
            // IDs is not asserted.
            using (SqlConnection xConn = mDB.OpenPrj())
                Assert.Equal(new[] { "104101101", "104101102" }, ResTransfers.DL_All_Distinct_ProcID(xConn, xStyles[1], "xProc1").OrderBy(x => x));
        }

        // frmPTMRT_ProcAssign: Allocate two checked machines to a supervisor; Tracking lists them
        // as allocated; Returned (the machine's row selected on the Allocate sheet) takes one back.
        [Fact]
        public void MachineryIsAllocatedTrackedAndReturned()
        {
            using (frmPTMRT_ProcAssign xForm = new frmPTMRT_ProcAssign())
            {
                xForm.Show();
                // Picks Ravi as the supervisor and checks both excavators, then allocates them.
                Select(ProjectDB.Ctl<TreeView>(xForm, "TVMachAllocateSup"), "103101101");
                TreeView TVMach = ProjectDB.Ctl<TreeView>(xForm, "TVMachAllocateMach");
                TVMach.Nodes.Find("105101101", true)[0].Checked = true;
                TVMach.Nodes.Find("105101102", true)[0].Checked = true;
                ProjectDB.Click(xForm, "btnMachAllocate_Click");
                Worksheet xAlloc = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShMachAllocate").Document.Worksheets.ActiveWorksheet;
                // Row 0 is skipped, and column 2 of rows 1 and 2 holds the allocated machines'
                // names.
                Assert.Equal(new[] { "EX-200", "EX-210" }, new[] { xAlloc.Rows[1][2].DisplayText, xAlloc.Rows[2][2].DisplayText });

                // Each call presses Show again and reads rows 1 through the used range's last row,
                // joining column 0 and column 1 as "supervisor:machine". If only row 0 is used,
                // Range(1, 0) gives an empty array.
                Func<string[]> Tracked = () =>
                {
                    ProjectDB.Click(xForm, "btnTrackingShow_Click");
                    Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShTracking").Document.Worksheets.ActiveWorksheet;
                    return Enumerable.Range(1, xWS.GetUsedRange().BottomRowIndex).Select(r => xWS.Rows[r][0].DisplayText + ":" + xWS.Rows[r][1].DisplayText).ToArray();
                };
                Assert.Equal(new[] { "Ravi:EX-200", "Ravi:EX-210" }, Tracked());

                // Selecting the whole of row 2 (EX-210) marks the allocation that Returned acts
                // on. Afterwards EX-200 alone is tracked.
                xAlloc.Selection = xAlloc.Rows[2];
                ProjectDB.Click(xForm, "btnMachAllocateReturned_Click");
                Assert.Equal(new[] { "Ravi:EX-200" }, Tracked());

                // Picking the supervisor again unchecks every machine, a checked group too.
                TVMach.Nodes.Find("105101", true)[0].Checked = true;
                // Runs the private AfterSelect handler by reflection, passing null for both the
                // sender and the event arguments.
                typeof(frmPTMRT_ProcAssign).GetMethod("TVMachAllocateSup_AfterSelect", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(xForm, new object[] { null, null });
                ProjectDB.Click(xForm, "btnMachAllocate_Click");
                // The tracking list is unchanged, which shows the allocate found no checked
                // machine after the supervisor was picked again.
                Assert.Equal(new[] { "Ravi:EX-200" }, Tracked());
            }
        }

        // frmPTMRT_ResStock: Define List > New List, then Add a store with a checked resource; Stock:
        // the list's sheet takes the day's quantity (Save), and picking the date shows it again.
        [Fact]
        public void ResourceStockListTakesADaysQuantity()
        {
            using (frmPTMRT_ResStock xForm = new frmPTMRT_ResStock())
            {
                xForm.Show();
                TabControl TC = ProjectDB.Ctl<TabControl>(xForm, "TC");
                TC.SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabStyleGen");
                ProjectDB.Ctl<TextBox>(xForm, "txtStyleName").Text = "Site Stores";
                // Creates the list "Site Stores", picks Acme Cements as its store, checks OPC 53,
                // and adds the store to the list.
                ProjectDB.Click(xForm, "btnDefNewList_Click");
                Select(ProjectDB.Ctl<TreeView>(xForm, "TVDefProc"), "104101101");
                ProjectDB.Ctl<TreeView>(xForm, "TVDefResource").Nodes.Find("101101101", true)[0].Checked = true;
                ProjectDB.Click(xForm, "btnGenStyleAdd_Click");

                TC.SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabGen");
                ComboBox xCmb = ProjectDB.Ctl<ComboBox>(xForm, "cmbGenStyle");
                // The combo's items are KeyValuePair<string, string>, and the list is matched by
                // its Value, which holds the name.
                xCmb.SelectedItem = xCmb.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Value == "Site Stores");
                Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShGen").Document.Worksheets.ActiveWorksheet;
                // Row 1 holds the store: its name is in column 2 and the day's quantity goes in
                // column 4.
                Assert.Equal("Acme Cements", xWS.Rows[1][2].DisplayText);
                xWS.Rows[1][4].Value = 320;
                ProjectDB.Click(xForm, "btnGenSave_Click");

                // Clears the cell and deselects the date tree. Picking the date node again must
                // then reload 320 from what was saved.
                xWS.Rows[1][4].Value = "";
                TreeView TVDates = ProjectDB.Ctl<TreeView>(xForm, "TVGenDates");
                TVDates.SelectedNode = null;
                // The saved day appears as a node named by today's date in yyyyMMdd form.
                Select(TVDates, DateTime.Today.ToString("yyyyMMdd"));
                Assert.Equal(320, xWS.Rows[1][4].Value.NumericValue);
            }
        }

        // frmRepLstFormDefs (RT Form Lists): a form checked on the Dynamic tab is saved as a named
        // list (Save SubSet, the name typed in the input box); the screen opened again shows the
        // list with the form on its SubSets tab.
        [Fact]
        public void RTFormListSavedFromCheckedFormsIsListedAgain()
        {
            string xForm6;
            using (SqlConnection xConn = mDB.OpenPrj())
            {
                RTFormDef36s.DownLoad(xConn);
                SSs.DownLoad(xConn);
                TreeView TV = new TreeView();
                TV.SelectedNode = TV.Nodes.Add("142", "Supply");
                // Adds the form "Diesel Supply" under a group node keyed 142. The extra textboxes,
                // checkboxes and grid only satisfy the add method's parameters.
                RTFormDef36s.xAdd(xConn, TV, ProjectDB.T("Diesel Supply"), ProjectDB.T(""), ProjectDB.T(""), ProjectDB.T(""), ProjectDB.T(""),
                    new CheckBox(), ProjectDB.T(""), new CheckBox(), new DataGridView());
                // Looks up the form's ID by its name, since the ID is needed to find the form's
                // node in the list screen.
                xForm6 = RTFormDef36s.xGetIDFromName("Diesel Supply");
            }
            using (frmRepLstFormDefs xForm = new frmRepLstFormDefs())
            {
                xForm.Show();
                ProjectDB.Ctl<TreeView>(xForm, "TV").Nodes.Find(xForm6, true)[0].Checked = true;
                // Sets up the answer to the input box before the click that opens it: it types
                // "Fuel Forms" and presses OK.
                ProjectDB.Answer(f => f is frmKXInputBox, f => { ProjectDB.Ctl<TextBox>(f, "txtInput").Text = "Fuel Forms"; ProjectDB.Click(f, "btnOK_Click"); });
                ProjectDB.Click(xForm, "btnDynaTempSaveSS_Click");
                // The saved list becomes the current selection, with "SS:" in front of its name.
                Assert.Equal("SS:Fuel Forms", GVar.PTM.Sel.Item);
            }
            // A second instance of the screen must show the list from what was saved, not from the
            // first instance's controls.
            using (frmRepLstFormDefs xForm = new frmRepLstFormDefs())
            {
                xForm.Show();
                TreeNode xList = ProjectDB.Ctl<TreeView>(xForm, "TVSSSel").Nodes.Cast<TreeNode>().Single(n => n.Text == "Fuel Forms");
                // Each child node's Name ends with its form's ID, and the test takes that ID to be
                // six characters long. A name shorter than six characters would make Substring
                // throw.
                Assert.Equal(new[] { xForm6 }, xList.Nodes.Cast<TreeNode>().Select(n => n.Name.Substring(n.Name.Length - 6)));
            }
        }
    }
}
