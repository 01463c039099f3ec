using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
    // Site progress: the site-staff DPR / RFI picker, the main window's DPR Linear item, Compliance,
    // the lab-test registers and the user-defined lab-test forms (definitions, data entry, report),
    // each through its screen as the user works it.
    public class SiteProgressTests
    {
        static T Ctl<T>(Form xF, string xName) where T : Control
        {
            return (T)xF.Controls.Find(xName, true)[0];
        }

        static void Click(Form xF, string xButton)
        {
            Ctl<Button>(xF, xButton).PerformClick();
        }

        // Runs xAct while the user answers the dialogs it opens: a message box is noted and closed,
        // any other form shown goes to xOnForm. Returns the messages shown.
        static List<string> Play(Action xAct, Action<Form> xOnForm = null)
        {
            List<string> xMsgs = new List<string>();
            HashSet<Form> xSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer xTimer = new Timer { Interval = 50 };
            xTimer.Tick += (s, e) =>
            {
                foreach (Form xF in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !xSeen.Contains(f)).ToList())
                {
                    xSeen.Add(xF);
                    if (xF.GetType().Name == "MessageBoxForm")
                    {
                        xMsgs.Add(string.Join(" ", xF.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(xF))));
                        xF.Close();
                    }
                    else if (xOnForm != null) xOnForm(xF);
                }
            };
            xTimer.Start();
            try { xAct(); }
            finally { xTimer.Stop(); xTimer.Dispose(); }
            return xMsgs;
        }

        // One project database, built by the program's TBStrs, serves the tests of this class.
        static string mDBName;

        static SqlConnection ProjectDB()
        {
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "sp-data-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            if (mDBName == null)
            {
                GVar.ConnString.DBName = "SP" + Guid.NewGuid().ToString("N").Substring(0, 8);
                using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
                {
                    xMaster.Open();
                    new SqlCommand("CREATE DATABASE " + GVar.ConnString.DBName, xMaster).ExecuteNonQuery();
                }
                using (SqlConnection xNew = new SqlConnection(GVar.ConnString.CQPrj))
                {
                    xNew.Open();
                    TBStrs.CheckAndCreateTables_Prj(xNew, new TreeNode());
                }
                mDBName = GVar.ConnString.DBName;
            }
            GVar.ConnString.DBName = mDBName;
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            Phases.AddRange(xConn, new List<Phase> { new Phase("102", "D P R", 102, "0"), new Phase("102101", "DPR-Road", 101, "1"),
                new Phase("102102", "DPR-STR", 103, "2"), new Phase("108", "Compliances", 108, "0"),
                new Phase("108101", "Compliance-Lin", 101, "1"), new Phase("108102", "Compliance-Non-Lin", 102, "2") });
            return xConn;
        }

        // DPR / RFI (Project - Phase): the drives come from the CQProjectsDrives setting, and the
        // project picked in the tree (keyed by its ID) is opened by its name, so its phases are listed.
        [Fact]
        public void SiteStaffPickerOpensTheProjectByNameAndListsItsPhases()
        {
            ProjectDB().Close();
            MBProject xPrj = new MBProject { xID = "101101", xName = mDBName, xDesc = "-", xCode = "-" };
            // The admin console copies the projects to MyBook, where the picker reads them.
            using (SqlConnection xSer = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xSer.Open();
                if (!TBStrs.CheckDBExists(xSer, GVar.mDBName_MyBook)) new SqlCommand("CREATE DATABASE " + GVar.mDBName_MyBook, xSer).ExecuteNonQuery();
            }
            using (SqlConnection xMB = new SqlConnection(GVar.ConnString.MB))
            {
                xMB.Open();
                TBStrs.CreateTable(xMB, "", "PTM_MyBookProject", new TreeNode());
                MBProjects.AddRange(null, new List<MBProject> { new MBProject { xID = "101", xName = "Roads", xDesc = "-", xCode = "-" }, xPrj });
                MBProjects.UL_MB(xMB);
            }
            GVar.ConnString.DBName = "master";
            using (frmPrjSelPTMSiteStaff xF = new frmPrjSelPTMSiteStaff())
            {
                Assert.Empty(Play(() =>
                {
                    xF.Show();
                    TreeView TV = Ctl<TreeView>(xF, "TVPrjName");
                    TV.SelectedNode = TV.Nodes["101"].Nodes[xPrj.xID];
                    Ctl<TabControl>(xF, "TC").SelectedIndex = 1;
                }));
                Assert.Equal(new[] { "/tmp/CQ_Projects/" }, Ctl<ComboBox>(xF, "CmbDrives").Items.Cast<string>());
                Assert.Equal(xPrj.xName, GVar.ConnString.DBName);
                Assert.Contains("DPR-Road", Ctl<TreeView>(xF, "TVPhase").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));
            }
        }

        // DPR / RFI > DPR Linear: the DPR phase picked first becomes the phase the form works on.
        [Fact]
        public void DPRLinearMenuItemOpensOnThePickedDPRPhase()
        {
            // The form's load reads the MyBook users, as in a program the admin console set up.
            ProjectDB().Close();
            using (SqlConnection xSer = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xSer.Open();
                if (!TBStrs.CheckDBExists(xSer, GVar.mDBName_MyBook)) new SqlCommand("CREATE DATABASE " + GVar.mDBName_MyBook, xSer).ExecuteNonQuery();
            }
            using (SqlConnection xConn = ProjectDB())
            using (frmCQMainPTM xMain = new frmCQMainPTM("DPR"))
            {
                typeof(frmCQMainPTM).GetMethod("xPopMenus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(xMain, null);
                ToolStripMenuItem xMnuDPR = (ToolStripMenuItem)typeof(frmCQMainPTM).GetField("mnuDPR", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(xMain);
                string xTitle = "";
                Assert.Empty(Play(() => xMnuDPR.DropDownItems.Cast<ToolStripItem>().First(p => p.Text == "DPR Linear").PerformClick(), xF =>
                {
                    if (xF is frmRepLstPhase)
                    {
                        TreeView TV = Ctl<TreeView>(xF, "TV");
                        TV.SelectedNode = TV.Nodes.Find("102101", true)[0];
                        Click(xF, "btnOK");
                    }
                    else if (xF is frmPTMRFI_Linear) { xTitle = xF.Text; xF.Close(); }
                }));
                Assert.Equal("DPR-Road", xTitle);
                Assert.Equal("102101", gCur.PhID1);
            }
        }

        // Compliance: the compliance phase of the chosen DPR phase's type titles the screen, and a
        // DPR entry clicked shows that phase's compliance columns.
        [Fact]
        public void ComplianceShowsTheCompliancePhaseOfTheChosenDPRPhase()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                PhaseDetails.mLst.Add(new PhaseDetail("108101", 1, "Slump Checked", "Text", "-", "V1"));
                string xToday = DateTime.Now.ToString("yyyyMMdd");
                Task xTask = new Task("102101", "u1") { xDateFrom = xToday, xDateTo = xToday, xWFID9 = "101101101", xItemID = "111103103",
                    xRDFrom = 0, xRDTo = 100, xKMtrFrom = "0+000", xKMtrTo = "0+100", xQuantity = 10, xSTId = "-" };
                Assert.True(MultiTasks.UL_Day_Phase(xConn, "102101", xToday, new List<Task> { xTask }, false));
                gCur.PhSelID = "102101";
                using (frmPTMCompliance xF = new frmPTMCompliance())
                {
                    xF.Show();
                    Assert.Equal("Compliance-Lin", xF.Text);
                    SpreadsheetControl xDPR = Ctl<SpreadsheetControl>(xF, "SpShDPR");
                    xDPR.ActiveWorksheet.SelectedCell = xDPR.ActiveWorksheet.Rows[1][5];
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(xDPR, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
                    Assert.Equal("Slump Checked", Ctl<SpreadsheetControl>(xF, "SpShComp").ActiveWorksheet.Rows[0][4].DisplayText);

                    ComboBox xCmb = Ctl<ComboBox>(xF, "cmbPhDPR");
                    xCmb.SelectedItem = new KeyValuePair<string, string>("102102", "DPR-STR");
                    Assert.Equal("Compliance-Non-Lin", xF.Text);
                }
            }
        }

        // Lab Tests > Cement Cube: a row missing fields is not saved and raises no error; a full
        // row is saved in the project's cube register and shown with its new ID.
        [Fact]
        public void CementCubeRowIsSavedOnlyWhenComplete()
        {
            using (SqlConnection xConn = ProjectDB())
            using (frmLabTests xF = new frmLabTests("Cement Cube"))
            {
                xF.Show();
                Worksheet xWS = Ctl<SpreadsheetControl>(xF, "SPSHCubeTest").Document.Worksheets[0];
                xWS.Rows[1][1].Value = "B-101";
                Assert.Empty(Play(() => Click(xF, "btnCubtestSave")));
                Assert.Equal(0, xWS.GetUsedRange().BottomRowIndex);

                object[] xCells = { "B-101", new DateTime(2025, 3, 4), "Pier P3", "OPC", "53", "150", "04.03.2025", "Lab1", "7", "22500" };
                for (int i = 0; i < xCells.Length; i++) xWS.Rows[1][i + 1].Value = CellValue.FromObject(xCells[i]);
                Assert.Empty(Play(() => Click(xF, "btnCubtestSave")));
                Assert.Equal(18, xWS.Rows[1][0].DisplayText.Length);
                Assert.Equal("20250304", xWS.Rows[1][2].DisplayText);
                Assert.Equal("B-101", LTCubes.xGetList().Single().xBatchNo);
            }
        }

        // Lab Tests > Cement Cube, Delete: the deleted entry no longer shows on the redrawn grid.
        [Fact]
        public void CementCubeDeletedEntryLeavesTheGrid()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                Assert.True(LTCubes.UpLoadLst(xConn, new List<LTCube> { new LTCube { xID = "250304101010123499", xBatchNo = "B-900" } }));
                LTCubes.DownLoadAll(xConn);
                Workbook xWB = new Workbook();
                Func<IEnumerable<string>> xIDs = () => Enumerable.Range(1, 5).Select(r => xWB.Worksheets[0].Rows[r][0].DisplayText);
                LTCubes.xPopWS(xWB);
                Assert.Contains("250304101010123499", xIDs());
                Assert.True(LTCubes.xDelete(xConn, xWB, "250304101010123499"));
                Assert.DoesNotContain("250304101010123499", xIDs());
            }
        }

        // Lab Tests > Client Details: saving new names over saved ones shows the new names, and the
        // register keeps one row.
        [Fact]
        public void LabClientDetailsSavedAgainShowTheNewNames()
        {
            using (SqlConnection xConn = ProjectDB())
            using (frmLabTests xF = new frmLabTests("Cement Cube"))
            {
                xF.Show();
                Ctl<TabControl>(xF, "TC").SelectedTab = Ctl<TabPage>(xF, "TabLTClientDetails");
                foreach (string xName in new[] { "Client A", "Client B" })
                {
                    Ctl<TextBox>(xF, "txtLabClientName").Text = xName;
                    Ctl<TextBox>(xF, "txtLabAuthorityEngg").Text = "Engineer";
                    Ctl<TextBox>(xF, "txtEPCContractor").Text = "Contractor";
                    Assert.Empty(Play(() => Click(xF, "btnLabClientDetailSave")));
                }
                Assert.Equal("Client B", Ctl<TextBox>(xF, "txtLabClientName").Text);
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM dbo.PTM_LabClientDetails", xConn).ExecuteScalar()));
            }
        }

        // Lab Tests > Compressive Strength of Concrete, details: a sheet with a blank reading is not
        // saved, and the readings already stored for the record stay.
        [Fact]
        public void ConcreteStrengthDetailsWithABlankReadingKeepTheStoredReadings()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                string xID = "250304101010123405";
                Assert.True(LTComConcretestrengths.UpLoadDetails(xConn, new List<LTComConcretestrengthDetail> {
                    new LTComConcretestrengthDetail { xComStrengthCCID = xID, xSlNo = 1, xCubeWt = 8.1, xCubeDimention = 150, xCubeDensity = 2.4, xLoad = 900, xStrength = 40 } }));
                Workbook xWB = new Workbook();
                Worksheet xWS = xWB.Worksheets[0];
                object[] xCells = { 1, 8.2, 150, 2.43, null, 41 };
                for (int i = 0; i < xCells.Length; i++) { xWS.Rows[0][i + 1].Value = "H" + i; xWS.Rows[1][i + 1].Value = CellValue.FromObject(xCells[i]); }
                bool xSaved = true;
                Assert.NotEmpty(Play(() => xSaved = LTComConcretestrengths.xSaveDetails(xWB, xID, xConn)));
                LTComConcretestrengths.DownLoadDetails(xConn, xID);
                Assert.Equal(8.1, LTComConcretestrengths.xGetListDetailsByID(xID).Single().xCubeWt);
                Assert.False(xSaved);
            }
        }

        // Lab Tests > Concrete Pour Card, Save Details: a truck row with a blank cell is not saved, the
        // error is shown and the truck details stored before stay.
        [Fact]
        public void PourCardDetailsWithABlankCellKeepTheStoredDetails()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                string xID = "250304101010123406";
                Assert.True(LTConcreteDeliverys.UpLoadDetails(xConn, new List<LTConcreteDeliveryDetail> {
                    new LTConcreteDeliveryDetail { xConcreteID = xID, xSrNo = 1, xTMNo = 7, xQuantity = 6, xRemarks = "-" } }));
                Workbook xWB = new Workbook();
                Worksheet xWS = xWB.Worksheets[0];
                object[] xCells = { 1, 8, 9.1, 9.4, 100, 95, 9.5, 9.9, null, 12, 2, "ok" };
                for (int i = 0; i < xCells.Length; i++) { xWS.Rows[0][i + 1].Value = "H" + i; xWS.Rows[1][i + 1].Value = CellValue.FromObject(xCells[i]); }
                Assert.NotEmpty(Play(() => LTConcreteDeliverys.xSaveDetails(xWB, xID, xConn)));
                LTConcreteDeliverys.DownLoadDetails(xConn, xID);
                Assert.Equal(7, LTConcreteDeliverys.xGetListDetailsByID(xID).Single().xTMNo);
            }
        }

        // Lab Tests > Atterberg Limits: of three new rows, one lacks a field; the two full rows are
        // saved all the same.
        [Fact]
        public void AtterbergRowsAreSavedBesideARowMissingAField()
        {
            using (SqlConnection xConn = ProjectDB())
            using (frmLabTests xF = new frmLabTests("Atterberg Limits"))
            {
                xF.Show();
                Worksheet xWS = Ctl<SpreadsheetControl>(xF, "SPSHLLCFinal").Document.Worksheets[0];
                for (int r = 1; r <= 3; r++)
                {
                    object[] xCells = { 700 + r, new DateTime(2025, 3, 4), "Km 12", "Borrow pit", "Clay", "Lab1", "03.03.2025", r == 2 ? "" : "Lab2" };
                    for (int i = 0; i < xCells.Length; i++) xWS.Rows[r][i + 1].Value = CellValue.FromObject(xCells[i]);
                }
                Assert.Empty(Play(() => Click(xF, "btnLLCFinalSave")));
                Assert.Equal(new[] { "701", "703" }, LTLLCFinals.xGetList().Select(p => p.xSampleNo).Where(p => p.StartsWith("70")).OrderBy(p => p));
            }
        }

        // Lab Tests > Modified Proctor's Compaction, Save Details: a detail sheet with a blank test
        // cell is not saved, the error is shown and the details stored before stay.
        [Fact]
        public void CompactionDetailsWithABlankCellKeepTheStoredDetails()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                Workbook xWB = new Workbook();
                Worksheet xWS = xWB.Worksheets[0];
                object[] xCells = { "Description", "Unit", "1", "2", "3", "4", "5", "6" };
                object[] xRow = { "Wet density", "g/cc", 2.01, 2.05, 2.09, 2.11, 2.08, 2.04 };
                for (int i = 0; i < xCells.Length; i++)
                {
                    xWS.Rows[0][i + 1].Value = CellValue.FromObject(xCells[i]);
                    xWS.Rows[1][i + 1].Value = CellValue.FromObject(xRow[i]);
                }
                Assert.True(LTMDDFinals.xSaveDetails(xWB, "250304101500123402", xConn));
                xWS.Rows[1][5].Value = CellValue.Empty;
                bool xSaved = true;
                Assert.Single(Play(() => xSaved = LTMDDFinals.xSaveDetails(xWB, "250304101500123402", xConn)));
                LTMDDFinals.DownLoadDetails(xConn, "250304101500123402");
                Assert.Equal(2.11, LTMDDFinals.xGetListDetailsByID("250304101500123402").Single().xTestNo4);
                Assert.False(xSaved);
            }
        }

        // Lab Test Forms > Read File: group "Soil" with the forms Moisture (Sample, Water) and
        // Density (Bulk), as LabTestDefs.xWriteToFile writes them.
        static LabTestDef ReadLabTestForms(SqlConnection xConn)
        {
            string xFile = Path.Combine(Path.GetTempPath(), GVar.ConnString.DBName + "-LabTestDef.csv");
            File.WriteAllLines(xFile, new[] { "xID,xSeqNo,xColNo,xType,xColSize,xName,xSS,xShowSCAll,xIsReqD",
                "101,1,0,101,20,Soil,-,0,0", "101101,1,0,101,20,Moisture,-,0,0", "101101101,1,1,101,20,Sample,-,0,0",
                "101101102,2,2,102,20,Water,-,0,0", "101102,2,0,101,20,Density,-,0,0", "101102101,1,1,102,20,Bulk,-,0,0" });
            Assert.True(LabTestDefs.xReadFile(xConn, xFile));
            return LabTestDefs.GetByID("101101");
        }

        // Form Definitions: the column types are offered, and a form read from a file takes data
        // entry at once: a row saved on Data Entry is stored in the form's table and shown again.
        [Fact]
        public void LabTestFormReadOnDefinitionsTakesDataEntryAtOnce()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                using (frmLabTestDef xDef = new frmLabTestDef())
                {
                    xDef.Show();
                    Assert.Contains(new KeyValuePair<string, string>("102", "Number"), Ctl<ComboBox>(xDef, "cmbTypes").Items.Cast<KeyValuePair<string, string>>());
                }
                using (frmLabTestDataEntry xF = new frmLabTestDataEntry(ReadLabTestForms(xConn)))
                {
                    xF.Show();
                    Worksheet xWS = Ctl<SpreadsheetControl>(xF, "SpSh").ActiveWorksheet;
                    xWS.Rows[0][2].Value = "S1";
                    xWS.Rows[0][3].Value = "12.5";
                    Assert.Empty(Play(() => Click(xF, "btnSave")));
                    Assert.NotEqual("", xWS.Rows[0][0].DisplayText);
                    Assert.Contains("S1;12.5", LabTestDatas.DownLoadBy6_Day(xConn, new List<string> { "Sample", "Water" }, "Moisture", DateTime.Now.ToString("yyyyMMdd")).Select(p => p.xValue));
                    // Picking another form and back shows the day's rows read with each form's own columns.
                    ComboBox xCmb = Ctl<ComboBox>(xF, "cmbDEForm");
                    xCmb.SelectedItem = new KeyValuePair<string, string>("101102", "Density");
                    xCmb.SelectedItem = new KeyValuePair<string, string>("101101", "Moisture");
                    Assert.Equal("S1", xWS.Rows[0][2].DisplayText);
                }
            }
        }

        // Data Entry on a form with a required Structure (201) column: a structure of the current
        // alignment is saved, a structure of another alignment is refused.
        [Fact]
        public void LabTestRequiredStructureColumnTakesOnlyAStructureOfTheAlignment()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                string xFile = Path.Combine(Path.GetTempPath(), GVar.ConnString.DBName + "-LabTestDefStr.csv");
                File.WriteAllLines(xFile, new[] { "xID,xSeqNo,xColNo,xType,xColSize,xName,xSS,xShowSCAll,xIsReqD",
                    "102,1,0,101,20,S7Grp,-,0,0", "102101,1,0,101,20,StrCheck,-,0,0",
                    "102101101,1,1,201,20,Structure,-,0,1", "102101102,2,2,102,20,Reading,-,0,0" });
                Assert.True(LabTestDefs.xReadFile(xConn, xFile));
                WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("101", "Main CW", "-", 1, true, 0), new WorkFront("102", "SR-Aln1", "-", 2, true, 0) }, true);
                Structures.AddRange(xConn, new List<Structure> { new Structure("101", "201101001", "CUL-0+600", "0+600", "-", 600, 610),
                    new Structure("102", "201102001", "CUL-0+800", "0+800", "-", 800, 810) }, true);
                gCur.WFID3 = "101";
                using (frmLabTestDataEntry xF = new frmLabTestDataEntry(LabTestDefs.GetByID("102101")))
                {
                    xF.Show();
                    Worksheet xWS = Ctl<SpreadsheetControl>(xF, "SpSh").ActiveWorksheet;
                    xWS.Rows[0][2].Value = "CUL-0+600";
                    xWS.Rows[0][3].Value = "5.5";
                    xWS.Rows[1][2].Value = "CUL-0+800";
                    xWS.Rows[1][3].Value = "6.5";
                    Assert.Empty(Play(() => Click(xF, "btnSave")));
                    Assert.Equal(new[] { "CUL-0+600;5.5" }, LabTestDatas.DownLoadBy6_Day(xConn, new List<string> { "Structure", "Reading" }, "StrCheck", DateTime.Now.ToString("yyyyMMdd")).Select(p => p.xValue));
                    // Update Row with the saved row's structure changed to one of another alignment:
                    // refused, the stored row stays and the refused cell is marked.
                    xWS.Rows[0][2].Value = "CUL-0+800";
                    List<string> xMsgs = Play(() => Click(xF, "btnDEUpDateRow"));
                    Assert.Equal(new[] { "CUL-0+600;5.5" }, LabTestDatas.DownLoadBy6_Day(xConn, new List<string> { "Structure", "Reading" }, "StrCheck", DateTime.Now.ToString("yyyyMMdd")).Select(p => p.xValue));
                    Assert.Single(xMsgs);
                    Assert.Equal("ReqD", xWS.Rows[0][2].DisplayText);
                }
            }
        }

        // Data Entry on a form with a required Date (103) column: a date set through the column's
        // date editor (shown dd-MMM-yyyy) is saved.
        [Fact]
        public void LabTestRequiredDateColumnTakesADateFromTheDateEditor()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                string xFile = Path.Combine(Path.GetTempPath(), GVar.ConnString.DBName + "-LabTestDefDate.csv");
                File.WriteAllLines(xFile, new[] { "xID,xSeqNo,xColNo,xType,xColSize,xName,xSS,xShowSCAll,xIsReqD",
                    "103,1,0,101,20,D7Grp,-,0,0", "103101,1,0,101,20,CastCheck,-,0,0",
                    "103101101,1,1,103,20,Cast,-,0,1", "103101102,2,2,102,20,Slump,-,0,0" });
                Assert.True(LabTestDefs.xReadFile(xConn, xFile));
                using (frmLabTestDataEntry xF = new frmLabTestDataEntry(LabTestDefs.GetByID("103101")))
                {
                    xF.Show();
                    SpreadsheetControl xSpSh = Ctl<SpreadsheetControl>(xF, "SpSh");
                    Worksheet xWS = xSpSh.ActiveWorksheet;
                    Assert.Empty(Play(() => xF.xPopComboForDate(xSpSh.Document, 0, 2)));
                    xWS.Rows[0][2].Value = new DateTime(2025, 3, 4);
                    xWS.Rows[0][3].Value = "75";
                    Assert.Empty(Play(() => Click(xF, "btnSave")));
                    Assert.Equal(new[] { "20250304;75" }, LabTestDatas.DownLoadBy6_Day(xConn, new List<string> { "Cast", "Slump" }, "CastCheck", DateTime.Now.ToString("yyyyMMdd")).Select(p => p.xValue));
                }
            }
        }

        // RFI Non-Linear, Save: on a phase whose detail columns are V2 and V5, each detail cell of
        // the sheet row (columns 12 on, in xColName order) goes to its own Task field.
        [Fact]
        public void RFINonLinearRowKeepsEachPhaseDetailInItsOwnField()
        {
            using (frmPTMTaskA_RFINonLin xF = new frmPTMTaskA_RFINonLin())
            {
                typeof(frmPTMTaskA_RFINonLin).GetField("mLstPhDtl", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(xF, new List<PhaseDetail> {
                    new PhaseDetail("102102", 1, "Grade", "Text", "-", "V2"), new PhaseDetail("102102", 2, "Pour", "Text", "-", "V5") });
                Row xRow = new Workbook().Worksheets[0].Rows[1];
                xRow[12].Value = "M25";
                xRow[13].Value = "Slab";
                CQBClasses.Task xT = new CQBClasses.Task();
                Assert.True((bool)typeof(frmPTMTaskA_RFINonLin).GetMethod("xSaveRowPhDtls", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(xF, new object[] { xRow, xT }));
                Assert.Equal(new[] { "M25", "Slab" }, new[] { xT.V2, xT.V5 });
            }
        }

        // Data Entry > Report, All days: Show (Single) lists the chosen form's rows with every
        // value, Show (Multiple) the rows of every form of its group, on the definitions the
        // screen reads from the project.
        [Fact]
        public void LabTestReportShowsSingleFormAndAllFormsOfTheGroup()
        {
            using (SqlConnection xConn = ProjectDB())
            {
                LabTestDef xDef6 = ReadLabTestForms(xConn);
                string xBy = "'u1','20250304101010','-','-'";
                LabTestDatas.UpLoadDBActual(xConn, "Moisture", xBy, new List<string> { "Sample", "Water" }, new List<string> { "20250304;S1;12.5" });
                LabTestDatas.UpLoadDBActual(xConn, "Density", xBy, new List<string> { "Bulk" }, new List<string> { "20250304;2.1" });
                // Opened in a later session: no definitions in memory until the screen reads them.
                LabTestDefs.AddRange(null, new List<LabTestDef>(), true);
                using (frmLabTestDataEntry xF = new frmLabTestDataEntry(xDef6))
                {
                    xF.Show();
                    Ctl<TabControl>(xF, "TC").SelectedTab = (TabPage)Ctl<Control>(xF, "tabReport");
                    Worksheet xWS = Ctl<SpreadsheetControl>(xF, "SpshRep").ActiveWorksheet;
                    Ctl<RadioButton>(xF, "rbtRepAll").Checked = true;
                    Click(xF, "btnRepShowSingle");
                    Assert.Equal(new[] { "S1", "12.5" }, new[] { xWS.Rows[0][1].DisplayText, xWS.Rows[0][2].DisplayText });
                    Click(xF, "btnRepShowMultiple");
                    Assert.Equal(new[] { "S1", "2.1" }, new[] { xWS.Rows[0][1].DisplayText, xWS.Rows[1][1].DisplayText });
                }
            }
        }
    }
}
