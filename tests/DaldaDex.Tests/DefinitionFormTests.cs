using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The definition screens opened from the PTM main window's menu, driven through their own
    // controls on a project database built by the program's TBStrs; what they define is then read
    // as the screens that use it read it.
    public class DefinitionFormTests
    {
        static SqlConnection NewProjectDB()
        {
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "def-data-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.DBName = "DEF" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xMaster.Open();
                new SqlCommand("CREATE DATABASE " + GVar.ConnString.DBName, xMaster).ExecuteNonQuery();
            }
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
            return xConn;
        }

        static T Ctl<T>(Form xF, string xName) where T : Control
        {
            return (T)xF.Controls.Find(xName, true)[0];
        }

        static void Click(Form xF, string xName)
        {
            Ctl<Button>(xF, xName).PerformClick();
        }

        // frmAutoGenNos: a series added on the screen is what a DPR phase's "Auto Gen No." field
        // issues its first number from (DPRFunctions.GetAutoGenNo), on the series read back.
        [Fact]
        public void AutoNumberSeriesAddedIsIssuedByTheDPRField()
        {
            using (SqlConnection xConn = NewProjectDB())
            using (frmAutoGenNos xF = new frmAutoGenNos())
            {
                xF.Show();
                Ctl<TextBox>(xF, "txtPrefix").Text = "RFI/Road/";
                Ctl<TextBox>(xF, "txtStartingNo").Text = "500";
                Click(xF, "btnAdd");
                TreeView TV = Ctl<TreeView>(xF, "TV");
                Assert.Equal("RFI/Road/", TV.SelectedNode.Text);

                AutoGenNos.DownLoad(xConn);
                string xValue;
                Assert.True(DPRFunctions.GetAutoGenNo(xConn, "102101", new PhaseDetail { xValue = TV.SelectedNode.Name, xColName = "V1" }, out xValue));
                Assert.Equal("500", xValue);
            }
        }

        // frmDateRanges: a range added on the screen is a column of a report whose interval is
        // "User Range" (CalenderDays.xFillRptDateTable), on the ranges the main window reads back.
        [Fact]
        public void DateRangeAddedIsAUserRangeReportColumn()
        {
            using (SqlConnection xConn = NewProjectDB())
            using (frmDateRanges xF = new frmDateRanges())
            {
                xF.Show();
                Ctl<TextBox>(xF, "txtName").Text = "Q1-2025";
                Ctl<TextBox>(xF, "txtFrom").Text = "01.01.2025";
                Ctl<TextBox>(xF, "txtTo").Text = "31.03.2025";
                Click(xF, "btnAdd");
                Assert.Equal("Q1-2025 ( 01.01.2025   :  31.03.2025 )", Ctl<TreeView>(xF, "TV").Nodes[0].Text);

                DateRanges.DownLoad(xConn);
                System.Collections.Generic.List<RepInc> xCols;
                Assert.True(CalenderDays.xFillRptDateTable("20250101", "20251231", "User Range", out xCols));
                Assert.Equal("'Q1-2025", Assert.Single(xCols).xTitle);
                Assert.Equal(20250331d, xCols[0].xTo);

                // Added again under its name after another range, it replaces the stored one: still one
                // column for it, with the new end.
                Ctl<TextBox>(xF, "txtName").Text = "Q2-2025";
                Ctl<TextBox>(xF, "txtFrom").Text = "01.04.2025";
                Ctl<TextBox>(xF, "txtTo").Text = "30.06.2025";
                Click(xF, "btnAdd");
                Ctl<TextBox>(xF, "txtName").Text = "Q1-2025";
                Ctl<TextBox>(xF, "txtFrom").Text = "01.01.2025";
                Ctl<TextBox>(xF, "txtTo").Text = "15.03.2025";
                Click(xF, "btnAdd");
                DateRanges.DownLoad(xConn);
                Assert.True(CalenderDays.xFillRptDateTable("20250101", "20251231", "User Range", out xCols));
                Assert.Equal(20250315d, Assert.Single(xCols, p => p.xTitle == "'Q1-2025").xTo);
            }
        }

        // frmEmails as the address book: a group and an address added there are offered again,
        // under their group, by the mail dialog a report screen opens with its file.
        [Fact]
        public void AddressAddedInTheBookIsOfferedWhenAReportIsMailed()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                using (frmEmails xF = new frmEmails("", "-"))
                {
                    xF.Show();
                    Ctl<TextBox>(xF, "txtName").Text = "Site Team";
                    Click(xF, "btnAddGroup");
                    Ctl<TextBox>(xF, "txtName").Text = "Engineer";
                    Ctl<TextBox>(xF, "txtEmailID").Text = "eng@example.org";
                    Click(xF, "btnAddEmail");
                }
                using (frmEmails xF = new frmEmails("/tmp/Rep111.csv", "CSV"))
                {
                    xF.Show();
                    TreeNode xGroup = Assert.Single(Ctl<TreeView>(xF, "TVEmails").Nodes.Cast<TreeNode>());
                    Assert.Equal("Site Team", xGroup.Text);
                    TreeNode xAddress = Assert.Single(xGroup.Nodes.Cast<TreeNode>());
                    Assert.Equal("Engineer", xAddress.Text);
                    Assert.Equal("eng@example.org", Emails.xGetByID(xAddress.Name).xEmailID);
                }
            }
        }

        // frmProcLocations: the chainages and leads given to two processors on an alignment are
        // the lead distance of a trip between them in the RT forms (RTCalc.GetLeadDist), and the
        // size given is the one kept.
        [Fact]
        public void ProcessorLocationsGiveTheLeadOfATripBetweenThem()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Processors.AddRange(xConn, new System.Collections.Generic.List<Processor> { new Processor("101", "Plants"), new Processor("101101", "Batching"),
                    new Processor("101101101", "BP-1"), new Processor("101101102", "BP-2") });
                WorkFronts.AddRange(xConn, new System.Collections.Generic.List<DrareRel.WorkFront> { new DrareRel.WorkFront("101", "Main Road") }, true);
                KMs.xAddByRange(xConn, "101", 0, 0, 10, 0, 0, true);
                using (frmProcLocations xF = new frmProcLocations())
                {
                    xF.Show();
                    TreeView TV = Ctl<TreeView>(xF, "TVProc");
                    foreach (string[] xLoc in new[] { new[] { "101101101", "1+200", "150" }, new[] { "101101102", "3+700", "50" } })
                    {
                        TV.SelectedNode = TV.Nodes["101"].Nodes["101101"].Nodes[xLoc[0]];
                        Ctl<TextBox>(xF, "txtCH").Text = xLoc[1];
                        Ctl<TextBox>(xF, "txtExtLead").Text = xLoc[2];
                        Click(xF, "btnLocAdd");
                    }
                    Ctl<TextBox>(xF, "txtL").Text = "12";
                    Ctl<TextBox>(xF, "txtB").Text = "6";
                    Ctl<TextBox>(xF, "txtD").Text = "2";
                    Click(xF, "btnLBDAdd");
                }
                Locations.DownLoad(xConn);
                ProcLBDs.DownLoad(xConn);
                Assert.Equal(2.70, RTCalc.GetLeadDist(new ResTransfer { xProc1 = "101101101", xProc2 = "101101102" }), 6);
                Assert.Equal(12d, ProcLBDs.xGetByRP("101101102").xL);
            }
        }

        // Processor sizes' whole-table upload (restore, Read File, Delete Garbage) whose insert the
        // database refuses, here a unique processor index meeting two sizes of one processor: the
        // stored sizes stay.
        [Fact]
        public void ProcessorSizesStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                ProcLBDs.AddRange(xConn, new System.Collections.Generic.List<ProcLBD> { new ProcLBD("101101101", 12, 6, 2) });
                new SqlCommand("CREATE UNIQUE INDEX IX_ProcLBD ON dbo.PTM_PrjProcLBD (xRPID)", xConn).ExecuteNonQuery();
                ProcLBDs.AddRange(xConn, new System.Collections.Generic.List<ProcLBD> { new ProcLBD("101101102", 8, 4, 1), new ProcLBD("101101102", 9, 4, 1) });
                ProcLBDs.DownLoad(xConn);
                Assert.Equal(12d, ProcLBDs.xGetByRP("101101101").xL);
            }
        }

        // Processor assignments' whole-table upload (restore) and a plan month's upload (Read of the
        // assignment file) whose insert the database refuses, here a unique ID index meeting two
        // assignments of one ID: the stored assignment stays and the month's upload reports false.
        [Fact]
        public void ProcessorAssignmentsStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                ResProcessors.AddRange(xConn, new System.Collections.Generic.List<ResProcMap> { new ResProcMap("1", "202401", "202402", "101101101", "103101101", "Direct", 5, "-") });
                new SqlCommand("CREATE UNIQUE INDEX IX_ResProc ON dbo.PTM_PrjResProcessor (xID)", xConn).ExecuteNonQuery();
                ResProcMap xTwin = new ResProcMap("2", "202401", "202403", "101101102", "103101101", "Direct", 7, "-");
                ResProcessors.AddRange(xConn, new System.Collections.Generic.List<ResProcMap> { xTwin, xTwin });
                ResProcessors.DownLoad(xConn);
                Assert.Equal(new[] { 5d }, ResProcessors.xGetList().Select(p => p.xQty));
                ResProcessors.AddRange(null, new System.Collections.Generic.List<ResProcMap> { xTwin, xTwin });
                Assert.False(ResProcessors.UpLoad_Month(xConn, "202401"));
                ResProcessors.DownLoad(xConn);
                Assert.Equal(new[] { 5d }, ResProcessors.xGetList().Select(p => p.xQty));
            }
        }

        // Delete Garbage of processor sizes (ProcLBDs.xDelGarbage) on a size stored with no length: the
        // sizes of the processors that exist stay stored.
        [Fact]
        public void ProcessorSizesStayStoredAfterDeleteGarbageMeetsASizeWithNoLength()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Processors.AddRange(xConn, new System.Collections.Generic.List<Processor> { new Processor("101", "Plants"), new Processor("101101", "Batching"),
                    new Processor("101101101", "BP-1"), new Processor("101101102", "BP-2") });
                new SqlCommand("INSERT INTO dbo.PTM_PrjProcLBD (xRPID,xB,xD) VALUES ('101101101',6,2)", xConn).ExecuteNonQuery();
                new SqlCommand("INSERT INTO dbo.PTM_PrjProcLBD (xRPID,xL,xB,xD) VALUES ('101101102',8,4,1)", xConn).ExecuteNonQuery();
                ProcLBDs.xDelGarbage(new DevExpress.XtraSpreadsheet.SpreadsheetControl().ActiveWorksheet, xConn);
                Assert.Equal(2L, Convert.ToInt64(new SqlCommand("SELECT COUNT(*) FROM dbo.PTM_PrjProcLBD", xConn).ExecuteScalar()));
                ProcLBDs.DownLoad(xConn);
                Assert.Equal(8d, ProcLBDs.xGetByRP("101101102").xL);
            }
        }

        // frmSelectionSets: a set, its sub-set and the alignment picked for it are shown again
        // when the screen is opened anew on the presets read back.
        [Fact]
        public void SelectionSetWithItsAlignmentIsShownAgain()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                WorkFronts.AddRange(xConn, new System.Collections.Generic.List<DrareRel.WorkFront> { new DrareRel.WorkFront("101", "Main Road") }, true);
                using (frmSelectionSets xF = new frmSelectionSets())
                {
                    xF.Show();
                    TreeView TV = Ctl<TreeView>(xF, "TV");
                    Ctl<TextBox>(xF, "txtName").Text = "Road Views";
                    Click(xF, "btnAdd3");
                    Ctl<TextBox>(xF, "txtName").Text = "Main CW";
                    Click(xF, "btnAdd6");
                    TV.SelectedNode = TV.Nodes["101"].Nodes["101101"];
                    TV.SelectedNode = TV.Nodes["101"].Nodes["101101"].Nodes["101101100"];
                    TreeView TVSel = Ctl<TreeView>(xF, "TVSel");
                    TVSel.SelectedNode = TVSel.Nodes["101"];
                    Click(xF, "btnSelect");
                }
                using (frmSelectionSets xF = new frmSelectionSets())
                {
                    xF.Show();
                    TreeView TV = Ctl<TreeView>(xF, "TV");
                    TV.SelectedNode = TV.Nodes["101"].Nodes["101101"];
                    Assert.Equal("Road Views", TV.Nodes["101"].Text);
                    Assert.Equal("Aln : Main Road", TV.SelectedNode.Nodes["101101100"].Text);
                }
            }
        }

        // frmThreeDStrs: a piece added to an item of a work front is listed under that item, and
        // the item is marked as having pieces, when the screen is opened anew.
        [Fact]
        public void ThreeDPieceAddedIsListedUnderItsWorkFrontItem()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                WorkFronts.AddRange(xConn, new System.Collections.Generic.List<DrareRel.WorkFront> { new DrareRel.WorkFront("101", "Main Road"),
                    new DrareRel.WorkFront("101101", "LHS"), new DrareRel.WorkFront("101101101", "CW-LHS") }, true);
                Resources.IAddRange(xConn, new System.Collections.Generic.List<Resource> { new Resource("111101101", "Embankment") }, true);
                WFItems.AddRange(xConn, new System.Collections.Generic.List<DrareRel.WFItem> { new DrareRel.WFItem("101101101", "111101101", 1) });
                using (frmThreeDStrs xF = new frmThreeDStrs())
                {
                    xF.Show();
                    TreeView TVWFItem = Ctl<TreeView>(xF, "TVWFItem");
                    TVWFItem.SelectedNode = TVWFItem.Nodes["101"].Nodes["101101101"].Nodes["111101101"];
                    Ctl<TreeView>(xF, "TVEntType").SelectedNode = Ctl<TreeView>(xF, "TVEntType").Nodes["Line"];
                    Ctl<TreeView>(xF, "TVConnPt").SelectedNode = Ctl<TreeView>(xF, "TVConnPt").Nodes["StPt"];
                    Ctl<TextBox>(xF, "txtdZ").Text = "1.5";
                    Click(xF, "btnAdd");
                }
                using (frmThreeDStrs xF = new frmThreeDStrs())
                {
                    xF.Show();
                    TreeView TVWFItem = Ctl<TreeView>(xF, "TVWFItem");
                    TreeNode xItem = TVWFItem.Nodes["101"].Nodes["101101101"].Nodes["111101101"];
                    Assert.Equal(System.Drawing.Color.Blue, xItem.ForeColor);
                    TVWFItem.SelectedNode = xItem;
                    TreeView TV3D = Ctl<TreeView>(xF, "TV3D");
                    Assert.Equal("StPt : Line", Assert.Single(TV3D.Nodes.Cast<TreeNode>()).Text);
                    TV3D.SelectedNode = TV3D.Nodes[0];
                    Assert.Equal("1.5", Ctl<TextBox>(xF, "txtdZ").Text);
                }
            }
        }

        // frmFonts: a text style saved on the screen is stored, fractional size and all, in the
        // project's style table and shown with its values when the screen is opened anew.
        [Fact]
        public void TextStyleSavedIsShownAgain()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                using (frmFonts xF = new frmFonts())
                {
                    xF.Show();
                    Ctl<TextBox>(xF, "txtName").Text = "KX-Chainage";
                    Ctl<TextBox>(xF, "txtSize").Text = "0.35";
                    Ctl<ComboBox>(xF, "CmbHorAln").Text = "Right";
                    Ctl<TextBox>(xF, "txtColor").Text = "4";
                    Click(xF, "btnSave");
                    // A built-in style saved again leaves the other built-in styles in place.
                    Ctl<TextBox>(xF, "txtName").Text = "LDT-Pts Text";
                    Click(xF, "btnSave");
                    Assert.Contains("LDT-Pt Group", Ctl<TreeView>(xF, "TV").Nodes.Cast<TreeNode>().Select(n => n.Text));
                }
                using (frmFonts xF = new frmFonts())
                {
                    xF.Show();
                    TreeView TV = Ctl<TreeView>(xF, "TV");
                    TV.SelectedNode = TV.Nodes.Cast<TreeNode>().Single(n => n.Text == "KX-Chainage");
                    Assert.Equal("0.35", Ctl<TextBox>(xF, "txtSize").Text);
                    Assert.Equal("Right", Ctl<ComboBox>(xF, "CmbHorAln").Text);
                    Assert.Equal("4", Ctl<TextBox>(xF, "txtColor").Text);
                }
            }
        }

        // frmRTGenRepDefs: a report named with a processor subset, a resource subset and the RT
        // forms ticked, then renamed, is read back once and sums those forms' quantities per
        // processor and resource in the main window's Generate > RT General Report
        // (RTGenRepGenerate.xGenRep), within the date range or, without it, over all dates.
        [Fact]
        public void RTGeneralReportDefinedSumsTheFormsTicked()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                string P = "101101101", R = "111101101";
                SSs.AddRange(xConn, new System.Collections.Generic.List<SS> { new SS("104", "Processor", 104), new SS("104101", "Plants", 1), new SS("104101" + P, "-", 1),
                    new SS("103", "Resource", 103), new SS("103101", "Cement", 1), new SS("103101" + R, "-", 1) });
                RTFormDef36s.AddRange(new System.Collections.Generic.List<RTFormDef36> { new RTFormDef36("102", "Supply", 1, new RTColumn(), new RTColumn(), "-"),
                    new RTFormDef36("102101", "Cement Supply", 1, new RTColumn(), new RTColumn(), "-") }, xConn);
                ResTransfers.UpLoad(xConn, new System.Collections.Generic.List<ResTransfer> {
                    new ResTransfer { xStyleID = "102101101", xProc1 = P, xResID = R, xDate = "20250105", xQuantity = 40 },
                    new ResTransfer { xStyleID = "102101101", xProc1 = P, xResID = R, xDate = "20250106", xQuantity = 60 } });
                string xID6;
                using (frmRTGenRepDefs xF = new frmRTGenRepDefs())
                {
                    xF.Show();
                    Ctl<TextBox>(xF, "txtRepName").Text = "Supply";
                    Click(xF, "btnAdd3");
                    Ctl<TextBox>(xF, "txtRepName").Text = "Cement By Plant";
                    Ctl<TreeView>(xF, "TVProcSS").SelectedNode = Ctl<TreeView>(xF, "TVProcSS").Nodes["104101"];
                    Ctl<TreeView>(xF, "TVResSS").SelectedNode = Ctl<TreeView>(xF, "TVResSS").Nodes["103101"];
                    Ctl<TreeView>(xF, "TVFrms1").Nodes["102"].Nodes["102101"].Checked = true;
                    Click(xF, "btnAdd6");
                    Ctl<TextBox>(xF, "txtRepName").Text = "Cement Supplied By Plant";
                    Click(xF, "btnUpdate");
                    xID6 = Ctl<TreeView>(xF, "TVDef").SelectedNode.Name;
                }
                RTGenRepDefs.DownLoad(xConn);
                TreeView TVDef = new TreeView();
                RTGenRepDefs.xPopTV(TVDef);
                Assert.Equal("Cement Supplied By Plant", Assert.Single(TVDef.Nodes[0].Nodes.Cast<TreeNode>()).Text);
                RTGenRepDef xDef;
                Assert.True(RTGenRepDefs.GetByID(xID6, out xDef));
                gCur.DateFrom = "20250101";
                gCur.DateTo = "20250131";
                DevExpress.Spreadsheet.Workbook xWB = new DevExpress.Spreadsheet.Workbook();
                Assert.True(RTGenRepGenerate.xGenRep(xDef, xConn, xWB.Worksheets[0], xWB.Styles, true));
                Assert.Equal(100d, xWB.Worksheets[0].Rows[1][4].Value.NumericValue);
                gCur.DateFrom = "20250106";
                Assert.True(RTGenRepGenerate.xGenRep(xDef, xConn, xWB.Worksheets[0], xWB.Styles, false));
                Assert.Equal(100d, xWB.Worksheets[0].Rows[1][4].Value.NumericValue);
            }
        }

        // frmRepQSDefs: the rows added to a QS report, in the order set, are listed again under
        // the report when the screen is opened anew.
        [Fact]
        public void QSReportRowsAreListedInTheirOrderAgain()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                using (frmRepQSDefs xF = new frmRepQSDefs())
                {
                    xF.Show();
                    Ctl<ComboBox>(xF, "cmbRepName").Text = "BOQ Summary";
                    foreach (string xRow in new[] { "Earthwork", "GSB" })
                    {
                        Ctl<TextBox>(xF, "txtRowName").Text = xRow;
                        Ctl<TextBox>(xF, "txtRowType").Text = "Item";
                        Click(xF, "btnAdd");
                    }
                    Click(xF, "btnUp");
                }
                using (frmRepQSDefs xF = new frmRepQSDefs())
                {
                    xF.Show();
                    TreeNode xRep = Assert.Single(Ctl<TreeView>(xF, "TV").Nodes.Cast<TreeNode>());
                    Assert.Equal("BOQ Summary", xRep.Text);
                    Assert.Equal(new[] { "GSB", "Earthwork" }, xRep.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("BOQ Summary", Ctl<ComboBox>(xF, "cmbRepName").Items[0]);
                }
            }
        }

        // frmRepCustoms: a report set holding a defined report, and a custom report with its
        // columns, are shown again when the screen is opened anew; the columns are the ones the
        // custom report generator writes (RepDefCustoms.xGetList9).
        [Fact]
        public void CustomReportSetsAndColumnsAreShownAgain()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                ReportDefs.DownLoad(xConn);
                ReportDefs.xSave(xConn, "101", new ReportDef("000", "IQ Monthly", 0, false));
                string xRepID6 = ReportDefs.xGetList6("101")[0].xID;
                using (frmRepCustoms xF = new frmRepCustoms())
                {
                    xF.Show();
                    TreeView TVType = Ctl<TreeView>(xF, "TVType");
                    TVType.SelectedNode = TVType.Nodes["101"].Nodes["101101"].Nodes[xRepID6];
                    Ctl<TextBox>(xF, "txtCustName").Text = "Client";
                    Click(xF, "btnCustNew");
                    Click(xF, "btnCustAdd");

                    Ctl<TabControl>(xF, "TC").SelectedIndex = 1;
                    TreeView TVDef = Ctl<TreeView>(xF, "TVDef"), TVSubType = Ctl<TreeView>(xF, "TVSubType");
                    TVDef.SelectedNode = TVDef.Nodes["102"];
                    Ctl<TextBox>(xF, "txtName").Text = "Achieved";
                    Click(xF, "btnSave6");
                    foreach (string[] xCol in new[] { new[] { "Qty", "Quantity" }, new[] { "WF", "" } })
                    {
                        TVSubType.SelectedNode = TVSubType.Nodes[xCol[0]];
                        Ctl<TextBox>(xF, "txtColName").Text = xCol[1];
                        Click(xF, "btnSave9");
                    }
                }
                using (frmRepCustoms xF = new frmRepCustoms())
                {
                    xF.Show();
                    TreeNode xSet = Assert.Single(Ctl<TreeView>(xF, "TVSelected").Nodes.Cast<TreeNode>());
                    Assert.Equal("Client", xSet.Text);
                    Assert.Equal("IQ Monthly", Assert.Single(xSet.Nodes.Cast<TreeNode>()).Text);
                    TreeNode xRep = Ctl<TreeView>(xF, "TVDef").Nodes["102"].Nodes["102101"];
                    Assert.Equal("Achieved", xRep.Text);
                    Assert.Equal(new[] { "Quantity", "WF" }, xRep.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal(new[] { "Qty", "WF" }, RepDefCustoms.xGetList9("102101").Select(p => p.xV1));
                }
            }
        }

        // Report definitions, Write File then Read File (BatchReadWrite's 401_ file): a report named
        // with a comma does not read back, and the definitions held stay.
        [Fact]
        public void ReportDefinitionsStayWhenTheirFileDoesNotReadBack()
        {
            string xDataFile = GVar.Path.DataFile;
            GVar.Path.DataFile = Path.Combine(Path.GetTempPath(), "rep-" + Guid.NewGuid().ToString("N").Substring(0, 8)) + "/";
            Directory.CreateDirectory(GVar.Path.DataFile);
            try
            {
                using (SqlConnection xConn = NewProjectDB())
                {
                    ReportDefs.DownLoad(xConn);
                    ReportDefs.xSave(xConn, "101", new ReportDef("000", "IQ, Monthly", 0, false));
                    Assert.True(ReportDefs.WritetoFile(false));
                    Assert.False(ReportDefs.xReadFile(xConn, Directory.GetFiles(GVar.Path.DataFile, "401_*.csv").Single()));
                    Assert.Equal("IQ, Monthly", Assert.Single(ReportDefs.xGetList6("101")).xName);
                }
            }
            finally { GVar.Path.DataFile = xDataFile; }
        }

        // frmSTDefaultLinks: a link set between two structure items, with its style and lag, is
        // the link the structure tasks planned for those items get (STDefaultLinks.GetLinksForItemID,
        // read by TasksP), on the links read back.
        [Fact]
        public void StructureItemLinkSetIsTheLinkPlannedTasksGet()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Resources.IAddRange(xConn, new System.Collections.Generic.List<Resource> { new Resource("201", "Culvert") { xIsItem = true },
                    new Resource("201101", "Box") { xIsItem = true }, new Resource("201101101", "Excavation") { xIsItem = true },
                    new Resource("201101102", "PCC") { xIsItem = true } }, true);
                using (frmSTDefaultLinks xF = new frmSTDefaultLinks())
                {
                    xF.Show();
                    TreeView TVCItem = Ctl<TreeView>(xF, "TVCItem"), TVPItems = Ctl<TreeView>(xF, "TVPItems");
                    TVCItem.SelectedNode = TVCItem.Nodes["201"].Nodes["201101"].Nodes["201101102"];
                    TVPItems.SelectedNode = TVPItems.Nodes["201"].Nodes["201101"].Nodes["201101101"];
                    Ctl<ListBox>(xF, "LstStyles").SelectedItem = "Start-Start";
                    Ctl<TextBox>(xF, "txtLag").Text = "2";
                    Click(xF, "btnAdd");
                    Assert.Equal("Excavation ( 2 ) : ( Start-Start )", Assert.Single(Ctl<TreeView>(xF, "TVSel").Nodes.Cast<TreeNode>()).Text);
                }
                STDefaultLinks.DownLoad(xConn);
                STDefaultLink xLink = Assert.Single(STDefaultLinks.GetLinksForItemID("201101102"));
                Assert.Equal("201101101|Start-Start|2", xLink.xItemID9P + "|" + xLink.xStyle + "|" + xLink.xLag);
            }
        }

        // frmSTTemplates: parameters of a structure type and an item's quantity written as a
        // product of them are what the structure quantity calculation
        // (CalcStCompQuantity.CalQuantities) works out, on the templates read back.
        [Fact]
        public void StructureTemplateGivesTheItemQuantity()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                STTypes.AddRange(xConn, new System.Collections.Generic.List<DrareRel.STType> { new DrareRel.STType("201", "CUL01", "CUL", "CULVERT", 1) });
                Resources.IAddRange(xConn, new System.Collections.Generic.List<Resource> { new Resource("201", "Culvert") { xIsItem = true },
                    new Resource("201101", "Box") { xIsItem = true }, new Resource("201101101", "Excavation") { xIsItem = true } }, true);
                using (frmSTTemplates xF = new frmSTTemplates())
                {
                    xF.Show();
                    TreeView TVSTType = Ctl<TreeView>(xF, "TVSTType"), tvSTParams = Ctl<TreeView>(xF, "tvSTParams");
                    TVSTType.SelectedNode = TVSTType.Nodes["201"];
                    foreach (string[] xPar in new[] { new[] { "201102", "H", "2" }, new[] { "201104", "L", "10" } })
                    {
                        tvSTParams.SelectedNode = tvSTParams.Nodes[xPar[0]];
                        Ctl<TextBox>(xF, "tboSTParamName").Text = xPar[1];
                        Ctl<TextBox>(xF, "tboSTParamValueMt").Text = xPar[2];
                        Click(xF, "btnAddPar");
                    }
                    Ctl<TabControl>(xF, "TC").SelectedIndex = 4;
                    TreeView TVItem = Ctl<TreeView>(xF, "TVItem"), TVItemStyle = Ctl<TreeView>(xF, "TVItemStyle");
                    TVItem.SelectedNode = TVItem.Nodes["201101101"];
                    Click(xF, "btnAddItemSubEq");
                    foreach (string[] xTerm in new[] { new[] { "Normal", "H" }, new[] { "Normal", "L" }, new[] { "Number", "0.5" } })
                    {
                        TVItemStyle.SelectedNode = TVItemStyle.Nodes[xTerm[0]];
                        Ctl<TextBox>(xF, "TxtSTItemDefParam").Text = xTerm[1];
                        Click(xF, "btnAddItemTerm");
                    }
                    Assert.Equal(new[] { "[Normal] H", "[Normal] L", "0.5" }, Ctl<TreeView>(xF, "tvItemEquation").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                }
                STParams.DownLoad(xConn);
                STItemDefs.DownLoad(xConn);
                double xQuant;
                string xQD;
                Assert.True(CalcStCompQuantity.CalQuantities("201", "201101101", "201101001", out xQuant, false, out xQD));
                Assert.Equal(10d, xQuant, 6);
            }
        }
    }
}
