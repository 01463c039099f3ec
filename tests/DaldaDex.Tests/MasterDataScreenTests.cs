/*
 * Drives the program's master-data screens and the classes behind them against a live SQL Server
 * project database, by setting control text and clicking buttons the way a user would. Every test
 * first calls NewProjectDB, which points the global GVar connection settings at one database
 * shared by the class and reloads the project lists. The small helpers find controls by name
 * anywhere on a form, select tabs, type into text boxes and click buttons. Dump flattens a tree
 * view into one string so a whole tree can be compared in a single assertion. Modal dialogs that a
 * click opens are answered from a WinForms timer, because its ticks still run while the dialog's
 * own message loop blocks the click.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The master-data screens of the PTM main window's Planning and Data Collection menus, opened and
    // clicked through their own controls on a project database the program's TBStrs builds.
    public class MasterDataScreenTests
    {
        // One project database for the class (its tables take seconds to make); each test reads the
        // project's lists from it anew, as the main window does, and works on its own entries.
        static string mDBName;

        /// <summary>
        /// Only the first call creates the database and its tables; later calls reuse the name kept
        /// in mDBName. mDBName is set only after the tables are built, so if the CREATE or the
        /// table build throws, the next call starts over with a fresh name. Every call reloads the
        /// project's lists with xDownLoadPTMDPRData, which lets a test see what an earlier screen
        /// saved. The caller owns the returned open connection and disposes it.
        /// </summary>
        static SqlConnection NewProjectDB()
        {
            // The data folder variable is set once per process and left alone afterwards, so a
            // value already present in the environment is kept.
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "mds-data-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.UserRole = "-";
            // On the first call mDBName is null, so a name such as "MDS" followed by eight hex
            // digits is made. After that the stored name wins.
            GVar.ConnString.DBName = mDBName ?? "MDS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Files the program writes for this project take this prefix: the temp folder, then
            // the database name, then an underscore.
            GVar.Path.DataFile = Path.Combine(Path.GetTempPath(), GVar.ConnString.DBName) + "_";
            if (mDBName == null)
            {
                using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
                {
                    xMaster.Open();
                    // The database has to exist before the project connection string below can
                    // open it, so this runs against the server's master connection.
                    new SqlCommand("CREATE DATABASE " + GVar.ConnString.DBName, xMaster).ExecuteNonQuery();
                }
            }
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            // Tables are built only for a database this call has just created.
            if (mDBName == null) TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
            mDBName = GVar.ConnString.DBName;
            PTMFunctions.xDownLoadPTMDPRData(xConn);
            return xConn;
        }

        /// <summary>
        /// Find with true searches nested containers too, so controls on tab pages are reached. If
        /// no control has the name, indexing [0] throws, and if the control has another type, the
        /// cast throws. Either way a renamed control fails the test at once.
        /// </summary>
        static T Ctl<T>(Form xF, string xName) where T : Control
        {
            return (T)xF.Controls.Find(xName, true)[0];
        }

        static void Tab(Form xF, string xTab)
        {
            // Each screen used here holds its tabs in a TabControl named "TC". Selecting a tab is
            // what makes that screen fill the tab.
            Ctl<TabControl>(xF, "TC").SelectedTab = Ctl<TabPage>(xF, xTab);
        }

        static void Type(Form xF, params string[] xNameText)
        {
            // The arguments come as name/text pairs, for example ("txtUnitName", "Brass",
            // "txtUnitDesc", "100 cubic feet"). An odd count makes the last i + 1 index run past
            // the array.
            for (int i = 0; i < xNameText.Length; i += 2) Ctl<TextBox>(xF, xNameText[i]).Text = xNameText[i + 1];
        }

        static void Click(Form xF, string xButton)
        {
            Ctl<Button>(xF, xButton).PerformClick();
        }

        static string Dump(TreeView xTV)
        {
            List<string> xLst = new List<string>();
            Action<TreeNodeCollection, string> xWalk = null;
            // The lambda is declared as null first so that its body can call itself. Each level
            // deeper adds one "-" before a node's text.
            xWalk = (ns, p) => { foreach (TreeNode n in ns) { xLst.Add(p + n.Text); xWalk(n.Nodes, p + "-"); } };
            xWalk(xTV.Nodes, "");
            // Nodes come out in depth-first order, so a group with one child reads "Earthwork |
            // -Embankment".
            return string.Join(" | ", xLst);
        }

        // Planning > Items: the load reaches the unit tree, the Item Group tab adds a group and a
        // sub-group with its own buttons, each tab fills when it is shown, and an item added on the
        // Items tab of the reopened screen is listed under its sub-group.
        [Fact]
        public void ItemScreenFillsItsTabsAndTakesGroupsAndItems()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                using (frmItem xF = new frmItem())
                {
                    // Show runs the form's Load handler, and the assertion below depends on that
                    // handler having filled the unit tree.
                    xF.Show();
                    Assert.NotEmpty(Ctl<TreeView>(xF, "TVItemUnit").Nodes);
                    Tab(xF, "tabItemGroup");
                    Type(xF, "txtGroupCode", "G01", "txtGroupShortName", "Earthwork", "txtGroupDescription", "Earthwork", "txtGrpPercent", "0");
                    Click(xF, "btnAddGroup");
                    TreeView xGroups = Ctl<TreeView>(xF, "TVItemGroup");
                    // With the group selected, the sub-group button below adds its node under that
                    // group.
                    xGroups.SelectedNode = xGroups.Nodes[0];
                    Type(xF, "txtGroupCode", "SG01", "txtGroupShortName", "Embankment", "txtGroupDescription", "Embankment");
                    Click(xF, "btnItemAddSubGrp");
                    // The group tab lists names alone, with no codes in brackets, unlike the item
                    // tree at the end of this test.
                    Assert.Equal("Earthwork | -Embankment", Dump(xGroups));
                    Tab(xF, "tabActivity");
                    // The Activity tab is filled only when it is shown, so this checks that its
                    // tree has picked up the groups just added.
                    Assert.Equal("Earthwork | -Embankment", Dump(Ctl<TreeView>(xF, "TVWBSItems")));
                    Tab(xF, "tabUnits");
                    TreeView xUnitTV = Ctl<TreeView>(xF, "TVUnitUnit");
                    // The new unit goes under the selected root unit, which is why it appears one
                    // level deep as "-Brass".
                    xUnitTV.SelectedNode = xUnitTV.Nodes[0];
                    Type(xF, "txtUnitName", "Brass", "txtUnitDesc", "100 cubic feet");
                    Click(xF, "btnUnitAdd");
                    Assert.Contains("-Brass", Dump(xUnitTV));
                }
                // Opening a second instance makes the screen read its lists again, so the groups
                // added above must have reached the database.
                using (frmItem xF = new frmItem())
                {
                    xF.Show();
                    Tab(xF, "tabItems");
                    TreeView xItems = Ctl<TreeView>(xF, "TVBOQItem");
                    // This selects Embankment, the first child of the first group, as the parent
                    // of the new item.
                    xItems.SelectedNode = xItems.Nodes[0].Nodes[0];
                    TreeView xUnits = Ctl<TreeView>(xF, "TVItemUnit");
                    xUnits.SelectedNode = xUnits.Nodes[0].Nodes[0];
                    Type(xF, "txtItemCode", "I01", "txtShortName", "Subgrade", "txtDescription", "Subgrade preparation", "txtQuantity", "120", "txtRate", "55", "txtRateExec", "50", "txtItemPercent", "100");
                    Click(xF, "cmdAddItem");
                    // This tree shows each node as its name followed by its code in brackets,
                    // nested three levels deep.
                    Assert.Equal("Earthwork ( G01 ) | -Embankment ( SG01 ) | --Subgrade ( I01 )", Dump(xItems));
                }
            }
        }

        // Planning > Items > Update of an item whose fixed duration is typed beyond what the item
        // holds (40000): the box takes 0, as it does for text, and the item's new name is stored.
        [Fact]
        public void ItemUpdatedWithAnOutOfRangeFixedDurationIsStored()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                // Unit and resource IDs grow in three-digit steps: 181 is a group, 181101 its
                // child and 181101101 an item under that child. The trees below find nodes by
                // these keys.
                Units.AddRange(cnn, new List<Unit> { new Unit("181", "FD Units", "-", 181), new Unit("181101", "Rmt", "Running metre", 1) }, false);
                Resources.IAddRange(cnn, new List<Resource> { new Resource("181", "FD", "Fixed Works", "-", 0, "-9999", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 181, true),
                    new Resource("181101", "FDS", "Fixed Works Sub", "-", 0, "-9999", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 182, true),
                    new Resource("181101101", "FDI", "Kerb Stone", "-", 10, "181101", 5, 50, 5, 'Q', 0, 0, 3, 0, 100, false, 1, "-", "-", 183, true) }, false);
                using (frmItem xF = new frmItem())
                {
                    xF.Show();
                    Tab(xF, "tabItems");
                    TreeView xItems = Ctl<TreeView>(xF, "TVBOQItem");
                    // Nodes are looked up by their Name key, which is the ID, so the path follows
                    // the IDs 181 > 181101 > 181101101.
                    xItems.SelectedNode = xItems.Nodes["181"].Nodes["181101"].Nodes["181101101"];
                    TreeView xUnits = Ctl<TreeView>(xF, "TVItemUnit");
                    xUnits.SelectedNode = xUnits.Nodes["181"].Nodes["181101"];
                    Type(xF, "txtItemCode", "FDI", "txtShortName", "Kerb Edging", "txtDescription", "Kerb edging", "txtQuantity", "10", "txtRate", "5", "txtRateExec", "5",
                        "txtItemPercent", "100", "txtItemCount", "1", "txtLayerLag", "0", "txtFixedDuration", "40000");
                    Click(xF, "cmdUpdate");
                    // The box is expected to read "0" after the update, while the other typed
                    // fields are still stored, as checked below.
                    Assert.Equal("0", Ctl<TextBox>(xF, "txtFixedDuration").Text);
                }
                // The list is reloaded from the table, so the assertion reads the stored name and
                // not the copy held in memory.
                Resources.DownLoad(cnn);
                Assert.Equal("Kerb Edging", Resources.xGetByID("181101101").xName);
            }
        }

        // Resources' whole-table upload (restore, Delete Garbage, Re-Order, resource Save) and the
        // groups' upload (Move Up / Move Down) whose insert the database refuses, here a unique ID
        // index meeting two resources of one ID: the stored resources stay and both report false.
        [Fact]
        public void ResourcesStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                Resources.IAddRange(cnn, new List<Resource> { new Resource("182", "RKG", "Kept Group", "-", 0, "-9999", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 182, true) }, false);
                // The index is built only after ID 182 is stored, so the existing row passes it.
                // From here on, any upload that writes ID 183 twice is refused by the database.
                new SqlCommand("CREATE UNIQUE INDEX IX_ResID ON dbo.PTM_PrjResource (xID)", cnn).ExecuteNonQuery();
                try
                {
                    Resource xTwin = new Resource("183", "RTG", "Twin Group", "-", 0, "-9999", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 183, true);
                    Resources.IAddRange(null, new List<Resource> { xTwin, xTwin }, false);
                    Assert.False(Resources.RIUpLoadAll(cnn));
                    // Both the whole-table upload and the group upload must report false, and must
                    // not remove the rows already stored.
                    Assert.False(Resources.UpLoad3(cnn));
                }
                finally { new SqlCommand("DROP INDEX IX_ResID ON dbo.PTM_PrjResource", cnn).ExecuteNonQuery(); }
                Resources.DownLoad(cnn);
                Assert.True(Resources.xExistID("182"));
                Assert.False(Resources.xExistID("183"));
            }
        }

        // Items > RFI Heads > RFIRead: the CSV file picked in the open-file dialog, the typed code
        // confirmed; the file's RFI heads of an item are stored in the project.
        [Fact]
        public void RFIReadStoresTheFilesRFIHeads()
        {
            string xFile = Path.Combine(Path.GetTempPath(), "RFIHeads_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".CSV");
            File.WriteAllText(xFile, "Item,RFI\nRFI Wall,Check line and level\n");
            // The using covers only the next statement, so this connection is closed as soon as
            // the resource is added.
            using (SqlConnection cnn = NewProjectDB())
                Resources.IAddRange(cnn, new List<Resource> { new Resource("391101101", "RW", "RFI Wall", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true) }, false);
            // This reads a non-public instance field by name, walking up through the base types
            // because the field may be declared on a parent class. It returns null when no type
            // declares the field.
            Func<object, string, object> xField = (o, n) => { for (Type t = o.GetType(); t != null; t = t.BaseType) { var f = t.GetField(n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic); if (f != null) return f.GetValue(o); } return null; };
            using (frmItem xF = new frmItem())
            using (Timer xTimer = new Timer { Interval = 50 })
            {
                xF.Show();
                Tab(xF, "tabRFIHeads");
                // The screen keeps its own open-file dialog in a private field. Holding that
                // instance lets the timer tell this dialog apart from other open forms.
                OpenFileDialog xOpenFile = (OpenFileDialog)xField(xF, "mOpenFile");
                // Every 50 ms the handler looks at each visible form. It answers the confirmation
                // prompt, fills in and accepts the file dialog, and closes message boxes with OK.
                // The click below does not return until these modal steps finish.
                xTimer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p.Visible).ToList())
                    {
                        if (f is frmPTMSel_Confirmation)
                        {
                            // The code to confirm is the second space-separated word of the
                            // prompt's label. A label with only one word would make index [1]
                            // throw.
                            ProjectDB.Ctl<TextBox>(f, "txtCode").Text = ProjectDB.Ctl<Label>(f, "lblCode").Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
                            ProjectDB.Ctl<Button>(f, "btnOK").PerformClick();
                        }
                        else if (f == xField(xOpenFile, "form"))
                        {
                            ((ComboBox)xField(xOpenFile, "fileNameComboBox")).Text = xFile;
                            ((Button)xField(xOpenFile, "openSaveButton")).PerformClick();
                        }
                        else if (ProjectDB.IsMessageBox(f))
                            f.DialogResult = DialogResult.OK;
                    }
                };
                xTimer.Start();
                // This call returns only after the dialogs it opens have been answered by the
                // timer above.
                Click(xF, "btnRFIRead");
            }
            // The RFI items are read back through a fresh connection to the same database, so the
            // assertion checks what was stored and not the screen's state.
            using (SqlConnection cnn = NewProjectDB())
                RFIItems.DownLoad(cnn);
            Assert.Contains("Check line and level", RFIItems.xGetList().Select(p => p.xRFIItem));
        }

        // Items > Major/Minor on a project opened as the picker opens it, after another project's
        // lists were loaded: a new group takes the ID after the project's saved groups, which stay.
        [Fact]
        public void MajorMinorGroupAddedAfterAnotherProjectKeepsTheSavedGroups()
        {
            using (SqlConnection cnn = NewProjectDB())
                ItemMajorMinors.AddGrp(cnn, "Old Group");
            // ProjectDB opens a different project, and downloading its groups puts that project's
            // lists in memory. This is the state the screen must not carry over.
            using (SqlConnection xOther = new ProjectDB().Open())
                ItemMajorMinors.DownLoad(xOther);
            // Reopening reuses the shared database name and reloads this project's lists before
            // the screen opens.
            using (SqlConnection cnn = NewProjectDB())
            {
                using (frmItem xF = new frmItem())
                {
                    xF.Show();
                    Tab(xF, "tabMajorMinor");
                    Type(xF, "txtMajorNewGrpName", "S6 Group");
                    Click(xF, "btnMajorGrp");
                }
                List<string> xGroups = new List<string>();
                // Group IDs are three characters long, so LEN(xID) = 3 leaves out the members
                // nested below the groups.
                using (SqlDataReader xReader = new SqlCommand("SELECT xID, xRemark FROM dbo.PTM_PrjItemMajorMinor WHERE LEN(xID) = 3 ORDER BY xID", cnn).ExecuteReader())
                    while (xReader.Read()) xGroups.Add(xReader.GetString(0) + " " + xReader.GetString(1));
                // Groups 101 and 102 are never added by this test, so they come with the project's
                // tables. The saved group takes 103 and the new one 104; a reused or restarted ID
                // would break this order.
                Assert.Equal(new[] { "101 General", "102 Planning", "103 Old Group", "104 S6 Group" }, xGroups);
            }
        }

        // Planning > SAP Connect: the SAP server is the stand-in's MCP database (stubs/SapMcp), named
        // by the setting SAPConnectionString; Connect lists the plant's employees by org unit and the
        // vendors, and Add makes processors of the ticked employees, written when the screen closes.
        [Fact]
        public void SapConnectListsEmployeesAndVendorsAndAddMakesProcessors()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                // Opening and closing this connection makes the test fail here if the configured
                // external server cannot be reached, before the screen is used.
                using (SqlConnection xSap = new SqlConnection(GVar.ConnString.SAP)) xSap.Open();
                using (SqlConnection xSa = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=MCP;User ID=sa;Password=admin"))
                {
                    xSa.Open();
                    // The three tables are cleared so that only these rows are present. The third
                    // employee has another plant code, and only one of the two vendors is expected
                    // in the list below, so the assertions also check what Connect leaves out.
                    new SqlCommand("DELETE FROM mcp.PA0001; DELETE FROM mcp.HRP1000; DELETE FROM mcp.LFA1;" +
                        "INSERT INTO mcp.PA0001 (PERNR,ENAME,WERKS,PERSK,ORGEH) VALUES ('10001','Asha Rao','3180','01','5001'),('10002','Ravi Iyer','3180','01','5001'),('10003','Noor Khan','9999','01','5001');" +
                        "INSERT INTO mcp.HRP1000 (OBJID,OTYPE,ENDDA,STEXT) VALUES ('5001','O','99991231','Site Engineering');" +
                        "INSERT INTO mcp.LFA1 (LIFNR,NAME1) VALUES ('0000100200','Old Vendor'),('4000123','Apex Aggregates')", xSa).ExecuteNonQuery();
                }
                using (frmSAPConnect xF = new frmSAPConnect())
                {
                    xF.Show();
                    // The project code entered here is the plant code that the employee rows are
                    // matched on.
                    Type(xF, "txtProjectCode", "3180");
                    Ctl<RadioButton>(xF, "rbtnVendor").Checked = true;
                    Click(xF, "btnConnect");
                    // The vendor list is flat: each node reads "code : name".
                    Assert.Equal("4000123 : Apex Aggregates", Dump(Ctl<TreeView>(xF, "TVSAP")));
                    Ctl<RadioButton>(xF, "rbtnEmployee").Checked = true;
                    Click(xF, "btnConnect");
                    TreeView xSAP = Ctl<TreeView>(xF, "TVSAP");
                    // The employee list is grouped by organisation unit. The unit's text is the
                    // parent node and the employees sit one level below it.
                    Assert.Equal("Site Engineering | -10001 : Asha Rao | -10002 : Ravi Iyer", Dump(xSAP));
                    // Ticking the unit node is what Add acts on for the employees under it.
                    xSAP.Nodes[0].Checked = true;
                    Click(xF, "btnAdd");
                    // Processors are written on close, so the form is closed inside the using
                    // before the list is reloaded.
                    xF.Close();
                }
                Processors.DownLoad(cnn);
                Processor xP;
                Assert.True(Processors.xGetByName("Asha Rao", out xP));
                Assert.Equal("10001", xP.xCode);
                // A processor's ID nests like the other IDs: its first six characters name the
                // unit group, and its first three the top-level Employees group.
                Assert.Equal("Site Engineering", Processors.xGetNameFromID(xP.xID.Substring(0, 6)));
                Assert.Equal("Employees", Processors.xGetNameFromID(xP.xID.Substring(0, 3)));
            }
        }

        // Data Collection > Quality Control: the tests entered are written when the screen closes
        // and listed again when it is reopened.
        [Fact]
        public void QualityControlTestsAreSavedOnCloseAndListedOnReopen()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                using (frmQc xF = new frmQc())
                {
                    xF.Show();
                    Tab(xF, "tabTests");
                    // The test table is created before any test can be added on this tab.
                    Click(xF, "btnQCTestCreateTable");
                    Type(xF, "txtTestName", "Concrete", "txtTestDesc", "Concrete tests");
                    Click(xF, "btnQCTestAddGr");
                    TreeView xTests = Ctl<TreeView>(xF, "TVQCTests");
                    // Selecting the new group makes the next add go under it as a child test.
                    xTests.SelectedNode = xTests.Nodes[0];
                    Type(xF, "txtTestName", "Cube 28 days", "txtTestDesc", "Compressive strength");
                    Click(xF, "btnQCTestAdd");
                    // Closing the form is what writes the tests to the database.
                    xF.Close();
                }
                using (frmQc xF = new frmQc())
                {
                    xF.Show();
                    Tab(xF, "tabTests");
                    Assert.Equal("Concrete | -Cube 28 days", Dump(Ctl<TreeView>(xF, "TVQCTests")));
                    // Resource-test links: each new link gets its own ID.
                    QCResTests.xAdd("101101101", "101101101");
                    QCResTests.xAdd("101101101", "101101102");
                    // With two links added, the next ID asked for is expected to be "103". Two
                    // entries with one shared resource ID must not reuse an ID.
                    Assert.Equal("103", QCResTests.xGetNewID());
                }
            }
        }

        // Quality Control, Tests tab: a test moved down is shown below its neighbour, and a test added
        // to its group after that gets an ID of its own.
        [Fact]
        public void QualityControlTestAddedAfterAMoveGetsItsOwnID()
        {
            // This works on a bare tree view and plain text boxes, calling the same QCTests
            // methods the screen's buttons call, without opening the form.
            TreeView TV = new TreeView();
            Func<string, TextBox> T = x => new TextBox { Text = x };
            QCTests.xAddClick6(TV, T("Soil"), T("Soil tests"));
            // The group is found by its text and then addressed by its Name key, so the loop does
            // not depend on the group's ID.
            string xGrp = TV.Nodes.Cast<TreeNode>().Single(n => n.Text == "Soil").Name;
            foreach (string xName in new[] { "Moisture", "Density", "CBR", "Plasticity" })
            {
                TV.SelectedNode = TV.Nodes[xGrp];
                QCTests.xAddClick9(TV, T(xName), T(xName));
                // After CBR is added the order is Moisture, Density, CBR. Index 1 is Density, and
                // moving it down gives Moisture, CBR, Density; Plasticity is then added at the
                // end.
                if (xName == "CBR") { TV.SelectedNode = TV.Nodes[xGrp].Nodes[1]; QCTests.xUpOrDown(TV, false); }
            }
            Assert.Equal(new[] { "Moisture", "CBR", "Density", "Plasticity" }, TV.Nodes[xGrp].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Four distinct Name keys among four children means the test added after the move did
            // not repeat an ID.
            Assert.Equal(4, TV.Nodes[xGrp].Nodes.Cast<TreeNode>().Select(n => n.Name).Distinct().Count());
        }

        // Monthly InDirect Costs' Load IDC Items (PrjIDCMonthlys.xAddPrevPlanDataForNewPlan) on a plan
        // copies the amounts of the plan before it.
        [Fact]
        public void LoadIDCItemsCopiesThePreviousPlansAmounts()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                // One amount of 5000 for item 911101101 in month 202403, under plan 101101.
                PrjIDCMonthlys.AddRange(new List<PrjIDCMonthly> { new PrjIDCMonthly("101101", "911101101", "202403", 5000) });
                PrjIDCMonthlys.UpLoadByPlanMonth(cnn, "101101");
                // This copies plan 101101's amounts into plan 101102, and the assertion below
                // reads them back from the database.
                PrjIDCMonthlys.xAddPrevPlanDataForNewPlan(cnn, "101102");
                PrjIDCMonthlys.DownLoadAll(cnn);
                Assert.Equal(5000, PrjIDCMonthlys.xGetAmountID9("101102", "911101101", "202403"));
            }
        }

        // Planning > InDirect Costs adds an item as "Monthly" (frmIDC.btnItemAdd_Click), and Monthly
        // InDirect Costs' Load IDC Items lists it with that type.
        [Fact]
        public void IndirectCostItemKeepsItsMonthlyType()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                // The IDC methods take their inputs as text boxes, so each value is wrapped in a
                // new TextBox.
                Func<string, TextBox> T = x => new TextBox { Text = x };
                TreeView TVItem = new TreeView();
                Resources.xIDCAdd3(cnn, TVItem, T("IDC1"), T("Site Overheads"), T("Site Overheads"));
                // Each add goes under the selected node: IDC1 is the group, IDC11 its sub-group
                // and IDC111 the item.
                TVItem.SelectedNode = TVItem.Nodes[0];
                Resources.xIDCAdd6(cnn, TVItem, T("IDC11"), T("Staff"), T("Staff"));
                TVItem.SelectedNode = TVItem.Nodes[0].Nodes[0];
                TreeView TVUnit = new TreeView();
                // The unit tree is filled from the project's units, and the new unit is added
                // under the first root node.
                Units.xPopTV(TVUnit);
                TVUnit.SelectedNode = TVUnit.Nodes[0];
                Units.xAddClick6(cnn, TVUnit, T("Man-Month"), T("Man-Month"));
                Resources.xIDCAdd9(cnn, TVItem, T("IDC111"), T("Site Engineer"), T("Site Engineer"), TVUnit, "Monthly");
                // A second sub-group: the list shows a Total row under each sub-group.
                TVItem.SelectedNode = TVItem.Nodes[0];
                Resources.xIDCAdd6(cnn, TVItem, T("IDC12"), T("Plant"), T("Plant"));
                Resources.xIDCAdd9(cnn, TVItem, T("IDC121"), T("Generator"), T("Generator"), TVUnit, "Monthly");

                // The resources are reloaded so that the items just added are in the list that
                // xUpDateItems and xPopWB read.
                Resources.DownLoad(cnn);
                PrjIDCs.xUpDateItems(cnn, new List<string> { "101101" });
                DevExpress.Spreadsheet.Workbook xWB = new DevExpress.Spreadsheet.Workbook();
                PrjIDCs.xPopWB(xWB, "101101");
                DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // The row is found by its code in column 1 within rows 1 to 20. If no such row
                // exists, First throws.
                int r = Enumerable.Range(1, 20).First(i => xWS.Rows[i][1].DisplayText == "IDC111");
                Assert.Equal("Monthly", xWS.Rows[r][5].DisplayText);
                // Each sub-group is followed by its items and then a row that is blank in column
                // 1, which is the Total row counted on the next line.
                Assert.Equal(new[] { "IDC11", "IDC111", "", "IDC12", "IDC121", "" }, Enumerable.Range(1, 6).Select(i => xWS.Rows[i][1].DisplayText));
                Assert.Equal(2, Enumerable.Range(1, 20).Count(i => xWS.Rows[i][5].DisplayText == "Total"));
            }
        }

        // Planning > InDirect Costs, Items tab: Delete on a selected sub-group (answered Yes) deletes that sub-group and
        // keeps its group.
        [Fact]
        public void IndirectCostSubGroupIsDeleted()
        {
            using (SqlConnection cnn = NewProjectDB())
            using (frmIDC xF = new frmIDC())
            {
                xF.Show();
                Tab(xF, "tabItems");
                TreeView TVItem = Ctl<TreeView>(xF, "TVItem");
                Type(xF, "txtItemCode", "IDC2", "txtItemShortName", "Camp", "txtItemDescription", "Camp");
                Click(xF, "btnItemAddGrp");
                TVItem.SelectedNode = TVItem.Nodes.Cast<TreeNode>().Single(n => n.Text == "Camp");
                Type(xF, "txtItemCode", "IDC21", "txtItemShortName", "Camp Upkeep", "txtItemDescription", "Camp Upkeep");
                Click(xF, "btnItemAdd");
                TVItem.SelectedNode = TVItem.Nodes.Cast<TreeNode>().Single(n => n.Text == "Camp").Nodes[0];
                // Message boxes are found by their runtime type name. Setting DialogResult to Yes
                // closes the confirmation that Delete waits on.
                Timer xTm = new Timer { Interval = 100 };
                xTm.Tick += (s, e) => { foreach (Form xBox in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList()) xBox.DialogResult = DialogResult.Yes; };
                xTm.Start();
                Click(xF, "btnItemDelete");
                xTm.Stop();
                // Only the sub-group goes; the group node stays, now with no children.
                Assert.Empty(TVItem.Nodes.Cast<TreeNode>().Single(n => n.Text == "Camp").Nodes);
                // The deletion must also reach the resource table, not only the tree.
                Assert.Equal(0, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM dbo.PTM_PrjResource WHERE xName = 'Camp Upkeep'", cnn).ExecuteScalar()));
            }
        }

        // Planning > Project Property, CHNE page: "Read All" asks for the file to read and "Exit"
        // closes the screen.
        [Fact]
        public void ProjectPropertyChneButtonsReadAllAndExit()
        {
            using (SqlConnection cnn = NewProjectDB())
            using (frmProjectProperty xF = new frmProjectProperty())
            {
                xF.Show();
                Tab(xF, "tabCHNE");
                string xAsked = null;
                Timer xTm = new Timer { Interval = 100 };
                xTm.Tick += (s, e) =>
                {
                    // The file dialog is recognised by its runtime type name. The tick does
                    // nothing until that dialog is visible.
                    Form xDlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                    if (xDlg == null) return;
                    xAsked = xDlg.Text;
                    // Cancel closes the dialog without choosing a file, so the click below returns
                    // with nothing read.
                    xDlg.DialogResult = DialogResult.Cancel;
                };
                xTm.Start();
                // button2 is the "Read All" button of the CHNE page, and button5 below is "Exit".
                Click(xF, "button2");
                xTm.Stop();
                Assert.Equal("Open", xAsked);
                Click(xF, "button5");
                Assert.False(xF.Visible);
            }
        }

        // Planning > Drawing Setup opens on its first tab, which shows the drawing settings and
        // saves a changed CH scale and a Y (time line) scale with a fraction.
        [Fact]
        public void DrawingSetupFirstTabShowsAndSavesTheSettings()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                // The drawing settings and line styles are loaded before the form opens, because
                // the form fills its boxes from them.
                DwgSetups.DownLoad(cnn);
                LineProps.DownLoad(cnn);
                using (frmPTMDwgSetup xF = new frmPTMDwgSetup())
                {
                    xF.Show();
                    Tab(xF, "tabDrawingSetup");
                    TextBox xCHScale = Ctl<TextBox>(xF, "txtGenCHScale");
                    // This checks that the box sits directly on the first tab page and not in a
                    // nested container.
                    Assert.Same(Ctl<TabPage>(xF, "tabDrawingSetup"), xCHScale.Parent);
                    // 0.1 is the CH scale a new project starts with.
                    Assert.Equal("0.1", xCHScale.Text);
                    xCHScale.Text = "0.5";
                    Ctl<TextBox>(xF, "txtGenTimeLineScale").Text = "1.5";
                    Click(xF, "btnDwgSetupSave");
                    // The fraction must still show in the box after Save and must not be rounded
                    // to a whole number.
                    Assert.Equal("1.5", Ctl<TextBox>(xF, "txtGenTimeLineScale").Text);
                }
                DwgSetups.DownLoad(cnn);
                // "XScale" is read with 0.1 as its default, so a save that never reached the table
                // would read back 0.1 and fail this check. The last argument compares to six
                // decimal places.
                Assert.Equal(0.5, DwgSetups.xGetNumericValue("XScale", 0.1), 6);
                Assert.Equal(1.5, GVar.Misc.YScale, 6);
            }
        }

        // Planning > Drawing Setup > Phase Defaults gives a style to each phase that has none and
        // keeps the style a phase already has.
        [Fact]
        public void DrawingSetupPhaseDefaultsKeepAPhaseOwnStyle()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                // The phases are added only to the in-memory list. The two children share the
                // parent 902, and only 902101 gets a style below.
                Phases.AddRange(null, new List<Phase> { new Phase("902", "Works", 902, "0"), new Phase("902101", "Road", 101, "1"), new Phase("902102", "Bridge", 102, "1") });
                // 103 is the kind that the phase styles are filed under here, as 101 is for the
                // item styles further down.
                LineProps.UpLoadSingle(cnn, new LineProp(103, "902101", "DASH", "LW_100", 1.0, -16776961, 1));
                LineProps.DownLoad(cnn);
                using (frmPTMDwgSetup xF = new frmPTMDwgSetup())
                {
                    xF.Show();
                    Tab(xF, "tabPhase");
                    Click(xF, "btnPhaseDefaults");
                }
                LineProps.DownLoad(cnn);
                Assert.Equal("DASH", LineProps.xGetByPhaseID("902101").xLineType);
                // After Phase Defaults, the phase that had no style has one of kind 103.
                Assert.Contains(LineProps.xGetList(103), p => p.xEntityID == "902102");
            }
        }

        // A workbook written through clsXLS fills each resource's style with that resource's own colour, and
        // each phase's style with that phase's own colour.
        [Fact]
        public void WorkbookResourceStyleTakesTheResourceColour()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                LineProps.UpLoadSingle(cnn, new LineProp(101, "912101101", "SOLID", "LW_50", 1.0, -16776961, 1));
                LineProps.UpLoadSingle(cnn, new LineProp(103, "912101", "SOLID", "LW_50", 1.0, -16711936, 1));
                LineProps.DownLoad(cnn);
            }
            string xFile = Path.Combine(Path.GetTempPath(), "wb-" + Guid.NewGuid().ToString("N") + ".xml");
            // clsXLS builds one workbook at a time, so the calls must run in this order: open,
            // load, then close with the file name.
            clsXLS.OpenWB();
            clsXLS.LoadItems(new List<Resource> { new Resource("912101101", "Kerb") }, "Solid");
            clsXLS.LoadPhases(new List<Phase> { new Phase("912101", "Road", 101, "1") }, "Solid");
            clsXLS.CloseWB(xFile, false);
            // Each resource style is named "I" followed by the resource ID, and each phase style
            // "P" followed by the phase ID.
            Assert.Contains("<Style ss:ID=\"I912101101\" >", File.ReadAllText(xFile));
            Assert.Contains("<Interior ss:Color=\"#0000FF\" ss:Pattern=\"Solid\"/>", File.ReadAllText(xFile));
            Assert.Contains("<Style ss:ID=\"P912101\" >", File.ReadAllText(xFile));
            Assert.Contains("<Interior ss:Color=\"#00FF00\" ss:Pattern=\"Solid\"/>", File.ReadAllText(xFile));
        }

        // Planning > Drawing Setup > Item: an item picked and saved with only a new text size keeps
        // its own colour.
        [Fact]
        public void DrawingSetupItemSavedWithANewTextSizeKeepsItsColour()
        {
            using (SqlConnection cnn = NewProjectDB())
            {
                Resources.IAddRange(cnn, new List<Resource> {
                    new Resource("911", "RW", "Road Works", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("911101", "EW", "Earthwork", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("911101101", "EMB", "Embankment", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true) }, false);
                LineProps.UpLoadSingle(cnn, new LineProp(101, "911101101", "DASH", "LW_100", 1.0, -16776961, 1));
                LineProps.DownLoad(cnn);
                using (frmPTMDwgSetup xF = new frmPTMDwgSetup())
                {
                    xF.Show();
                    Tab(xF, "tabItem");
                    TreeView TV = Ctl<TreeView>(xF, "TVItems");
                    // Find with true searches every level of the tree, so the item is found by its
                    // ID key wherever it is nested.
                    TV.SelectedNode = TV.Nodes.Find("911101101", true)[0];
                    Type(xF, "txtAnnoTextSize", "2");
                    Click(xF, "btnTaskSave");
                }
                LineProps.DownLoad(cnn);
                // Only the text size was typed, so it changes to 2 while the colour stored at the
                // start must come back unchanged.
                Assert.Equal(2, LineProps.xGetByItemID("911101101").xTextSize);
                Assert.Equal(-16776961, LineProps.xGetByItemID("911101101").xColor);
            }
        }
    }
}
