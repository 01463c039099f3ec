/*
 * Sets up shared databases once per test class and drives MyBook and document screens against
 * them, checking results through their trees, sheets, labels and the classes' downloaded lists.
 * MyBookDB is an xUnit class fixture. Its constructor creates the databases, registers a project
 * in master under the first project group, and uploads the project list to MyBook. OpenMB and
 * OpenPrj write into the static GVar.ConnString before opening, so the last call decides which
 * database later code connects to. The tests share one fixture per class, so each adds rows with
 * its own IDs or names. Most of them call DownLoad before asserting on a static list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DrareRel;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The admin console's databases (master, MyBook and a project registered in both) for the
    // screens FrmLogIn opens beside the PTM main window.
    public class MyBookDB
    {
        /// <summary>
        /// The project registered by the constructor. Its xName becomes the project database name
        /// in OpenPrj, and its xName and xID are what the monitor and field-book tests search for.
        /// </summary>
        public readonly MBProject Prj;

        /// <summary>
        /// The steps run in order: create the databases, read the default group and the projects,
        /// fill a tree and select its first node, add the project under that node, then download
        /// again before the name lookup fills Prj.
        /// </summary>
        public MyBookDB()
        {
            MBProject xPrj = AdminTests.CreateDatabases();
            using (SqlConnection xCQM = new SqlConnection(GVar.ConnString.CQMaster))
            {
                xCQM.Open();
                Projects.xGetDefaultGrp(xCQM);
                Projects.DownLoad(xCQM);
                TreeView TV = new TreeView();
                Projects.xPopTV(TV, false);
                // The add goes under the first top node of the tree, and Nodes[0].Name is passed
                // as its parent key.
                TV.SelectedNode = TV.Nodes[0];
                string xID6;
                // The project code is "P" plus the six characters of the name starting at index 3,
                // so a name shorter than nine characters throws here.
                Projects.xAddProject(xCQM, TV, TV.Nodes[0].Name, xPrj.xName, ProjectDB.T("Road project"), ProjectDB.T("P" + xPrj.xName.Substring(3, 6)), out xID6);
                Projects.DownLoad(xCQM);
                // The assertion fails the fixture, and with it every test in the class, if the new
                // project cannot be found by name.
                Assert.True(Projects.xGetByName(xPrj.xName, out Prj));
            }
            using (SqlConnection xMB = OpenMB())
                Projects.UL_MB(xMB);
        }

        /// <summary>
        /// Sets the user name and password on the shared GVar.ConnString and then builds the
        /// connection from its MB string. The caller owns the open connection and must dispose it.
        /// </summary>
        public SqlConnection OpenMB()
        {
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            SqlConnection xConn = new SqlConnection(GVar.ConnString.MB);
            xConn.Open();
            return xConn;
        }

        /// <summary>
        /// DBName stays set after the returned connection is closed.
        /// DocumentGroupsAndStatusTypesAreListedAgain relies on that.
        /// </summary>
        public SqlConnection OpenPrj()
        {
            GVar.ConnString.DBName = Prj.xName;
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            return xConn;
        }
    }

    // FrmLogIn's enterprise (MyBook) screens and the document manager, through their handlers and
    // the classes they call.
    public class MyBookTests : IClassFixture<MyBookDB>
    {
        readonly MyBookDB mDB;

        public MyBookTests(MyBookDB xDB)
        {
            mDB = xDB;
        }

        /// <summary>
        /// Passes the ID for both of the first two constructor arguments and the name for the next
        /// two. The unit and rate come from the caller, and the remaining arguments are fixed.
        /// </summary>
        internal static Resource Res(string xID, string xName, string xUnit, double xRate)
        {
            return new Resource(xID, xID, xName, xName, xUnit, xRate, false, false, 0, 1, 0, false);
        }

        // frmMyBookRes, Composition tab: a new composition on a resource takes two child resources
        // (Add); the sheet's Item Rate, and the rate the composition gives the resource elsewhere,
        // is the sum of quantity x rate of its children.
        [Fact]
        public void CompositionRateIsSumOfChildQuantityTimesRate()
        {
            using (SqlConnection xMB = mDB.OpenMB())
            {
                // IDs nest in steps of three digits, for example group 101, subgroup 101101 and
                // resource 101101101. The trees below find nodes by these keys. PCC M15
                // (109101101) is given rate 0, so any rate it shows later comes from its
                // composition.
                MyBookResS.AddRange(xMB, new List<Resource> { Res("101", "Materials", "-", 0), Res("101101", "Binders", "-", 0),
                    Res("101101101", "Cement", "-", 7000), Res("101102", "Aggregates", "-", 0), Res("101102101", "Sand", "-", 1500),
                    Res("109", "Works", "-", 0), Res("109101", "Concrete", "-", 0), Res("109101101", "PCC M15", "-", 0) });
                MyBookCompositions.DownLoad(xMB, "101");
                TreeView TVPRes = new TreeView(), TVCRes = new TreeView();
                // Both trees are filled from group 101. One is for picking the parent resource and
                // the other for picking children.
                MyBookResS.xPopTVAll(TVPRes, "101", true);
                MyBookResS.xPopTVAll(TVCRes, "101", true);
                TVPRes.SelectedNode = TVPRes.Nodes.Find("109101101", true)[0];
                MyBookCompositions.xNewCompNameClick(TVPRes, "Std Mix");
                // Each pair is a child ID and its quantity. The "1" passed after the quantity is
                // the Coeff box.
                foreach (string[] xChild in new[] { new[] { "101101101", "0.22" }, new[] { "101102101", "0.47" } })
                {
                    TVCRes.SelectedNode = TVCRes.Nodes.Find(xChild[0], true)[0];
                    Assert.True(MyBookCompositions.xAddClick(xMB, "101", TVPRes, TVCRes, ProjectDB.T(xChild[1]), ProjectDB.T("1"), ProjectDB.T(""), ProjectDB.T("")));
                }

                // Downloads and refills the tree so the saved composition appears as a child node
                // of the resource.
                MyBookCompositions.DownLoad(xMB, "101");
                MyBookResS.xPopTVAll(TVPRes, "101", true);
                Assert.Equal("Std Mix", TVPRes.Nodes.Find("109101101", true)[0].Nodes[0].Text);
                IWorkbook xWB = new SpreadsheetControl().Document;
                MyBookCompositions.xPopSPSH(xWB, "101", "109101101", "Std Mix");
                // Row index 3 holds the total. Column 9 is its caption and column 10 its value:
                // 0.22 x 7000 = 1540 and 0.47 x 1500 = 705, which give 2245 and display as
                // "2,245.00".
                Row xTotal = xWB.Worksheets.ActiveWorksheet.Rows[3];
                Assert.Equal("Item Rate : ", xTotal[9].DisplayText);
                Assert.Equal("2,245.00", xTotal[10].DisplayText);
                Assert.Equal(0.22 * 7000 + 0.47 * 1500, MyBookCompositions.xGetResRate("101", "109101101", "Std Mix"), 6);

                // Delete (composition tree) removes the composition's rows from the database too.
                TVPRes.SelectedNode = TVPRes.Nodes.Find("109101101", true)[0].Nodes[0];
                // After the delete, a fresh download of group 101 must find no compositions at
                // all.
                MyBookCompositions.xDeleteCompNameClick(xMB, "101", TVPRes);
                MyBookCompositions.DownLoad(xMB, "101");
                Assert.Empty(MyBookCompositions.xGetList("101"));

                // A child added with the Coeff box left blank counts with coefficient 1.
                TVPRes.SelectedNode = TVPRes.Nodes.Find("109101101", true)[0];
                MyBookCompositions.xNewCompNameClick(TVPRes, "Lean Mix");
                TVCRes.SelectedNode = TVCRes.Nodes.Find("101101101", true)[0];
                // The coefficient is blank here, so the expected rate is 0.2 x 7000 = 1400.
                Assert.True(MyBookCompositions.xAddClick(xMB, "101", TVPRes, TVCRes, ProjectDB.T("0.2"), ProjectDB.T(""), ProjectDB.T(""), ProjectDB.T("")));
                MyBookCompositions.DownLoad(xMB, "101");
                Assert.Equal(0.2 * 7000, MyBookCompositions.xGetResRate("101", "109101101", "Lean Mix"), 6);
            }
        }

        // frmMyBookRes > Read (a group's file) with a row of an unknown unit: the file is refused and
        // the group keeps its entries.
        [Fact]
        public void GroupReadFromAFileWithABadRowKeepsItsEntries()
        {
            using (SqlConnection xMB = mDB.OpenMB())
            {
                MyBookResS.AddRange(xMB, new List<Resource> { Res("101", "Materials", "-", 0), Res("101101", "Binders", "-", 0), Res("101101101", "Cement", "-", 7000) });
                string xFile = System.IO.Path.GetTempFileName();
                System.IO.File.WriteAllText(xFile, "xID,Code,Name,Desc,Unit,Rate\n101101102,Lime,Lime,-,NoSuchUnit,900\n");
                ProjectDB.Answer(ProjectDB.IsMessageBox);
                int xLineNo;
                Assert.False(MyBookResS.xReadFromFile(xMB, xFile, "101", out xLineNo));
                Assert.Equal(2, xLineNo);
                Assert.Equal("Cement", MyBookResS.xGetByID("101101101", "-").xName);
            }
        }

        // frmMyBookRes > Save (rates typed in the sheet's Rate column), on a machine whose decimal
        // separator is a comma: a fractional rate is stored and shown again.
        [Fact]
        public void FractionalRateSavedFromTheSheetUnderACommaDecimalCultureIsStored()
        {
            // The thread culture is saved here and restored in the finally block, so de-DE does
            // not outlive this test on the runner's thread.
            System.Globalization.CultureInfo xCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            using (SqlConnection xMB = mDB.OpenMB())
            {
                MyBookResS.AddRange(xMB, new List<Resource> { Res("101", "Materials", "-", 0), Res("101101", "Binders", "-", 0),
                    Res("101101101", "Cement", "-", 7000) });
                IWorkbook xWB = new SpreadsheetControl().Document;
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // The sheet holds just what the save needs: an "xID" header in A1, the resource ID
                // in A2, and the rate in column E as a double.
                xWS.Cells["A1"].Value = "xID";
                xWS.Cells["A2"].Value = "101101101";
                xWS.Cells["E2"].Value = 7250.5;
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    MyBookResS.xSaveDirectClick(xMB, xWB);
                }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = xCulture; }
                // Reloads resources so that the assertion, run after the connection is closed,
                // reads the stored rate from the downloaded list.
                MyBookResS.DownLoadGrp(xMB, "", true);
            }
            Assert.Equal(7250.5, MyBookResS.xGetByID("101101101", "-").xRate);
        }

        // frmMyBookIDC: the screen lists MyBook's indirect-cost items; an item's Details sheet
        // (Col1..Col6 captions) is saved and comes back when the screen is opened again.
        [Fact]
        public void IndirectCostItemDetailsAreSavedAndShownAgain()
        {
            using (SqlConnection xMB = mDB.OpenMB())
            {
                // Keys 905 / 905111 / 905111109 form the three tree levels that are selected
                // below.
                MyBookIDCs.AddRange(new List<MBIDC> { new MBIDC("905", "9", "Site Overheads", "Site Overheads", "-", "-", 0, 1, "0", "0", "0"),
                    new MBIDC("905111", "91", "Camp", "Camp", "-", "-", 0, 1, "0", "0", "0"),
                    new MBIDC("905111109", "971", "Office Rent", "Office Rent", "100109", "Monthly", 0, 1, "7214000110", "0", "0") });
                MyBookIDCs.UpLoad(xMB);
            }
            // Sets the role on shared static state before any frmMyBookIDC is created. It stays
            // set for later tests.
            GVar.ConnString.UserRole = "MBADMIN";
            // Opens a new form on each call, so the second call reads what the first one saved. It
            // returns the captions in column 1 of rows 0 to 2 as shown before any edit. A null
            // xCol1 makes the call read-only.
            Func<string, string, string[]> Details = (xCol1, xCol2) =>
            {
                using (frmMyBookIDC xForm = new frmMyBookIDC())
                {
                    xForm.Show();
                    TreeView TV = ProjectDB.Ctl<TreeView>(xForm, "TV");
                    TV.SelectedNode = TV.Nodes["905"].Nodes["905111"].Nodes["905111109"];
                    Assert.Equal("Office Rent", TV.SelectedNode.Text);
                    ProjectDB.Click(xForm, "btnPopWB_Dtl_9_Click");
                    Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpSh").Document.Worksheets.ActiveWorksheet;
                    string[] xShown = { xWS.Rows[0][1].DisplayText, xWS.Rows[1][1].DisplayText, xWS.Rows[2][1].DisplayText };
                    if (xCol1 == null) return xShown;
                    xWS.Rows[0][1].Value = xCol1;
                    xWS.Rows[1][1].Value = xCol2;
                    ProjectDB.Click(xForm, "btnSave_Dtl_9_Click");
                    return xShown;
                }
            };
            // Nothing is stored yet, so all three captions are blank. This call then saves
            // Landlord and Months in the first two rows.
            Assert.Equal(new[] { "", "", "" }, Details("Landlord", "Months"));
            // The third row was never written, so it stays blank.
            Assert.Equal(new[] { "Landlord", "Months", "" }, Details(null, null));
        }

        // frmMyBookProcessor: MyBook's processors are shown as groups with their processors, and a
        // selected processor's details beside them.
        [Fact]
        public void ProcessorsAreListedUnderTheirGroups()
        {
            using (SqlConnection xMB = mDB.OpenMB())
                MyBookProcessors.AddRange(xMB, new List<Processor> { new Processor("101", "Suppliers"), new Processor("101101", "Cement Suppliers"),
                    new Processor("101101101", "Acme Cements") { xCode = "V-17" } });
            using (frmMyBookProcessor xForm = new frmMyBookProcessor())
            {
                xForm.Show();
                TreeView TV = ProjectDB.Ctl<TreeView>(xForm, "TV");
                TreeNode xNode = TV.Nodes["101"].Nodes["101101"].Nodes["101101101"];
                Assert.Equal("Acme Cements", xNode.Text);
                TV.SelectedNode = xNode;
                // The label shows the processor's xCode set at 415, in the form "Code : V-17".
                Assert.Equal("Code : V-17", ProjectDB.Ctl<Label>(xForm, "lblCode").Text);
            }
        }

        // frmEnterprise_Monitor > Show: one row per project of MyBook with the date of its latest
        // DPR entry, linear (Road) and non-linear (Structure) items apart.
        [Fact]
        public void MonitorShowsEachProjectsLatestDPRDates()
        {
            using (SqlConnection xPrj = mDB.OpenPrj())
            {
                // One task goes to each DPR phase: 102101 (Road) dated 10 March and 102102
                // (Structure) dated 2 March. Each is uploaded for its own phase and day.
                Task xRoad = new Task("102101", "u1") { xDateFrom = "20240310", xDateTo = "20240310", xWFID9 = "101101101", xItemID = "111103103", xQuantity = 5, xSTId = "-" };
                Task xStr = new Task("102102", "u1") { xDateFrom = "20240302", xDateTo = "20240302", xWFID9 = "101201101", xItemID = "211101101", xQuantity = 1, xSTId = "-" };
                Assert.True(MultiTasks.UL_Day_Phase(xPrj, "102101", "20240310", new List<Task> { xRoad }, false));
                Assert.True(MultiTasks.UL_Day_Phase(xPrj, "102102", "20240302", new List<Task> { xStr }, false));
            }
            using (frmEnterprise_Monitor xForm = new frmEnterprise_Monitor())
            {
                xForm.Show();
                ProjectDB.Click(xForm, "btnShowPrjStatus_Click");
                Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SPSCPrjStatus").Document.Worksheets.ActiveWorksheet;
                // Scans rows 1 to BottomRowIndex, skipping header row 0. Single also checks that
                // exactly one row carries the project's name in column 1.
                Row xRow = Enumerable.Range(1, xWS.GetUsedRange().BottomRowIndex).Select(r => xWS.Rows[r]).Single(r => r[1].DisplayText == mDB.Prj.xName);
                // Both dates are converted with DBToDashDate, so the comparison follows the
                // sheet's date text. Column 2 is the Road date and column 3 the Structure date.
                Assert.Equal(CalenderDays.DBToDashDate("20240310"), xRow[2].DisplayText);
                Assert.Equal(CalenderDays.DBToDashDate("20240302"), xRow[3].DisplayText);
            }
        }

        // frmFieldBook: picking a project lists the field books its mobile users sent; picking one
        // shows its rows in the sheet.
        [Fact]
        public void FieldBookOfAProjectIsListedAndShown()
        {
            using (SqlConnection xPrj = mDB.OpenPrj())
            {
                SqlCommand xCmd = new SqlCommand("INSERT INTO dbo.PTM_PrjFieldBook (xFBName,xFBFile,xUserID,xTimeStamp) VALUES (@N,@F,'u1','20240311093000')", xPrj);
                xCmd.Parameters.AddWithValue("@N", "Levels KM 3");
                // The file text is a header and two rows, so sheet row index 2 is the second data
                // row, "3+040,101.40".
                xCmd.Parameters.AddWithValue("@F", "CH,RL\n3+020,101.25\n3+040,101.40");
                xCmd.ExecuteNonQuery();
                // A selective backup's restore writes the field books back (DB_BUSel.cs:512).
                FieldBooks.DownLoad(xPrj);
                FieldBooks.UpLoadAll(xPrj);
            }
            using (frmFieldBook xForm = new frmFieldBook())
            {
                xForm.Show();
                TreeView TVPrj = ProjectDB.Ctl<TreeView>(xForm, "TVPrj");
                TVPrj.SelectedNode = TVPrj.Nodes.Find(mDB.Prj.xID, true)[0];
                TreeView TVFB = ProjectDB.Ctl<TreeView>(xForm, "TVFB");
                // Each field book is listed as its name and timestamp joined by " : ".
                Assert.Equal("Levels KM 3 : 20240311093000", TVFB.Nodes[0].Text);
                TVFB.SelectedNode = TVFB.Nodes[0];
                Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpSh").Document.Worksheets.ActiveWorksheet;
                Assert.Equal(new[] { "3+040", "101.40" }, new[] { xWS.Rows[2][0].DisplayText, xWS.Rows[2][1].DisplayText });
            }
        }

        // Field books' whole-table upload (selective restore) whose insert the database refuses, here a
        // unique name index meeting two field books of one name: the stored field book stays.
        [Fact]
        public void FieldBooksStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xPrj = mDB.OpenPrj())
            {
                new SqlCommand("INSERT INTO dbo.PTM_PrjFieldBook (xFBName,xFBFile,xUserID,xTimeStamp) VALUES ('Levels KM 5','CH,RL','u1','20240312093000')", xPrj).ExecuteNonQuery();
                // The stored row is downloaded before the unique index exists, so Levels KM 5 is
                // in memory and in the table when the refused upload runs.
                FieldBooks.DownLoad(xPrj);
                new SqlCommand("CREATE UNIQUE INDEX IX_FBName ON dbo.PTM_PrjFieldBook (xFBName)", xPrj).ExecuteNonQuery();
                try
                {
                    FieldBook xFB = new FieldBook { xFBName = "Levels KM 6", xFBFile = "CH,RL", xUserID = "u1", xTimeStamp = "20240313093000" };
                    // The same field book is added twice. The two rows share a name, which the
                    // unique index refuses.
                    FieldBooks.AddRange(new List<FieldBook> { xFB, xFB }, false);
                    FieldBooks.UpLoadAll(xPrj);
                }
                finally { new SqlCommand("DROP INDEX IX_FBName ON dbo.PTM_PrjFieldBook", xPrj).ExecuteNonQuery(); }
                // This download follows the refused upload, and the list it reads is what the
                // assertion checks. The DELETE only removes the test's rows from the table and
                // does not touch that list.
                FieldBooks.DownLoad(xPrj);
                new SqlCommand("DELETE FROM dbo.PTM_PrjFieldBook WHERE xFBName IN ('Levels KM 5','Levels KM 6')", xPrj).ExecuteNonQuery();
                Assert.Contains(FieldBooks.xGetList(), p => p.xFBName == "Levels KM 5");
            }
        }

        // frmDocManager: document groups (Add Group, Add Sub Group) and status types (Add) made on
        // the screen are listed when it is opened again.
        [Fact]
        public void DocumentGroupsAndStatusTypesAreListedAgain()
        {
            // Opened and closed at once, only so that GVar.ConnString.DBName names the project
            // before the form opens.
            mDB.OpenPrj().Close();
            using (frmDocManager xForm = new frmDocManager())
            {
                xForm.Show();
                ProjectDB.Ctl<TextBox>(xForm, "txtCode").Text = "DRG";
                ProjectDB.Ctl<TextBox>(xForm, "txtName").Text = "Drawings";
                // Add3 adds DRG as a top-level group. It is then selected so that Add6 adds STR
                // beneath it.
                ProjectDB.Click(xForm, "btnAdd3_Click");
                TreeView TVDocType = ProjectDB.Ctl<TreeView>(xForm, "TVDocType");
                TVDocType.SelectedNode = TVDocType.Nodes.Cast<TreeNode>().Single(n => n.Text == "DRG");
                ProjectDB.Ctl<TextBox>(xForm, "txtCode").Text = "STR";
                ProjectDB.Ctl<TextBox>(xForm, "txtName").Text = "Structural";
                ProjectDB.Click(xForm, "btnAdd6_Click");
                ProjectDB.Ctl<TextBox>(xForm, "txtStatusType").Text = "Approved";
                ProjectDB.Click(xForm, "btnStatusTypeAdd_Click");
            }
            // A second form instance lists only what the first one stored.
            using (frmDocManager xForm = new frmDocManager())
            {
                xForm.Show();
                TreeNode xGroup = ProjectDB.Ctl<TreeView>(xForm, "TVDocType").Nodes.Cast<TreeNode>().Single(n => n.Text == "DRG");
                Assert.Equal("STR", xGroup.Nodes.Cast<TreeNode>().Single().Text);
                Assert.Contains("Approved", ProjectDB.Ctl<TreeView>(xForm, "TVStatusType").Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }
    }
}
