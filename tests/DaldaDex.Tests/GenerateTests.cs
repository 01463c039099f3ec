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
    // The Reports menu's strip-chart definitions and daily DPR sheets, and the PTM main window's
    // Generate menu (Monthly Report, Update RD Of Alignment, Update Actual Dates Of Ref Plan From
    // DPR), on the road of DPRApprovalTests.RoadData.
    public class GenerateTests : IClassFixture<ProjectDB>
    {
        const string WF9 = DPRApprovalTests.WF9, Item = DPRApprovalTests.Item, DPR = DPRApprovalTests.DPR;
        readonly ProjectDB mDB;

        public GenerateTests(ProjectDB xDB)
        {
            mDB = xDB;
            using (SqlConnection xConn = mDB.Open())
                DPRApprovalTests.RoadData(xConn);
        }

        static void DayRows(SqlConnection xConn, string xDate, params Task[] xTasks)
        {
            Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, xDate, xTasks.ToList(), false));
        }

        // frmRepStripChart_Lin, first tab: a chart of a phase, work front and item is saved under a
        // name; the screen opened again lists it and shows its phase, work front and item; Delete
        // (confirmed) removes it.
        [Fact]
        public void StripChartDefinitionIsSavedShownAndDeleted()
        {
            using (frmRepStripChart_Lin xForm = new frmRepStripChart_Lin())
            {
                xForm.Show();
                ProjectDB.Ctl<TextBox>(xForm, "txtMLSIMPName").Text = "Embankment CW-LHS";
                ProjectDB.Ctl<Label>(xForm, "lblMLSIMPPhase").Text = "DPR-Road";
                ProjectDB.Ctl<Label>(xForm, "lblMLSIMPWF").Text = "CW-LHS";
                ProjectDB.Ctl<Label>(xForm, "lblMLSIMPItem").Text = "Embankment";
                ProjectDB.Click(xForm, "btnSave_Click");
            }
            using (frmRepStripChart_Lin xForm = new frmRepStripChart_Lin())
            {
                xForm.Show();
                TreeView TV = ProjectDB.Ctl<TreeView>(xForm, "TVMSIMP");
                Control xPage = TV;
                while (!(xPage is TabPage)) xPage = xPage.Parent;
                ProjectDB.Ctl<TabControl>(xForm, "TC").SelectedTab = (TabPage)xPage;
                foreach (string xLabel in new[] { "lblMLSIMPPhase", "lblMLSIMPWF", "lblMLSIMPItem" }) ProjectDB.Ctl<Label>(xForm, xLabel).Text = "";
                TV.SelectedNode = TV.Nodes.Cast<TreeNode>().Single(n => n.Text == "Embankment CW-LHS");
                Assert.Equal(new[] { "DPR-Road", "CW-LHS", "Embankment" }, new[] { "lblMLSIMPPhase", "lblMLSIMPWF", "lblMLSIMPItem" }.Select(l => ProjectDB.Ctl<Label>(xForm, l).Text));
                // Update keeps a changed setting.
                ProjectDB.Ctl<Label>(xForm, "lblMLSIMPSettings").Text = "Wide";
                ProjectDB.Click(xForm, "btnMLSIMPUpdate_Click");
                using (SqlConnection xConn = mDB.Open())
                    StripChartDefs.DownLoad(xConn);
                Assert.Equal("Wide", StripChartDefs.xGetList().Single(p => p.xName == "Embankment CW-LHS").xSetting);
                ProjectDB.Answer(ProjectDB.IsMessageBox, f => f.DialogResult = DialogResult.Yes);
                ProjectDB.Click(xForm, "btnDelete_Click");
            }
            using (SqlConnection xConn = mDB.Open())
                StripChartDefs.DownLoad(xConn);
            TreeView TVAgain = new TreeView();
            StripChartDefs.xPopReportSC(TVAgain, "201");
            Assert.DoesNotContain("Embankment CW-LHS", TVAgain.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        // SAP Daily Data Entry (frmRep_SAP) and DPR (VELSALOR) (frmRep_VELSALOR): for a subset of DPR
        // phases (made on frmSSs' Phase tab) and a date, one row per DPR entry of the day with its
        // item code, chainages and quantity.
        [Fact]
        public void SAPAndVELSALORSheetsListTheDaysDPRRows()
        {
            string xToday = DateTime.Now.ToString("yyyyMMdd");
            using (SqlConnection xConn = mDB.Open())
            {
                MultiTasks.Del_All(xConn);
                DayRows(xConn, xToday, DPRApprovalTests.Row(xToday, "1+200", 1200, "1+450", 1450, 75));
                SSs.DownLoad(xConn);
                TreeView TVSS = new TreeView(), TVPh = new TreeView();
                SSs.xAddSSNameClick(xConn, TVSS, "Road DPRs", "Phase");
                Phases.xPopTV(TVPh, "");
                TVPh.SelectedNode = TVPh.Nodes.Find(DPR, true)[0];
                SSs.xAddPhaseMemberClick(xConn, TVPh, TVSS);
            }
            Func<Form, string, string[]> Sheet = (xForm, xCols) =>
            {
                xForm.Show();
                ComboBox xCmb = ProjectDB.Ctl<ComboBox>(xForm, "cmbPhase");
                xCmb.SelectedItem = xCmb.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Value == "Road DPRs");
                ProjectDB.Click(xForm, "btnDateNext_Click");
                ProjectDB.Click(xForm, "btnDatePre_Click");
                Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShDPR").Document.Worksheets.ActiveWorksheet;
                Assert.Equal(1, xWS.GetUsedRange().BottomRowIndex);
                return xCols.Split(',').Select(c => xWS.Cells[c + "2"].DisplayText).ToArray();
            };
            using (frmRep_SAP xForm = new frmRep_SAP())
                Assert.Equal(new[] { "EW", "EMB", "1.200", "1.450", "75" }, Sheet(xForm, "F,G,H,I,R"));
            using (frmRep_VELSALOR xForm = new frmRep_VELSALOR())
                Assert.Equal(new[] { "EMB", "1.200", "1.450", "75" }, Sheet(xForm, "D,O,P,Y"));
        }

        // Generate > Monthly Report (RepMonthly, for a report definition of one DPR phase and item):
        // the item's row splits the DPR quantity into the months before and the month of the date.
        [Fact]
        public void MonthlyReportSplitsTheItemsQuantityByMonth()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                MultiTasks.Del_All(xConn);
                DayRows(xConn, "20240228", DPRApprovalTests.Row("20240228", "0+000", 0, "0+200", 200, 40));
                DayRows(xConn, "20240305", DPRApprovalTests.Row("20240305", "0+200", 200, "0+300", 300, 20));
                DayRows(xConn, "20240320", DPRApprovalTests.Row("20240320", "0+300", 300, "0+450", 450, 30));
                MultiTasks.DL_Phase(xConn, DPR);
            }
            Resources.xGetByID(Item).xRate = 150;
            IWorkbook xWB = new SpreadsheetControl().Document;
            DevExp.CheckWBStyle(xWB, "BOLD");
            ReportDef xDef = new ReportDef("101101", "Embankment progress", 1, false) { xPhase = "SI" + DPR, xWF = "All", xItem = "SI" + Item, xRes = "All", xLorQorAmt = "Q" };
            RepMonthly.xGenReport(xWB.Worksheets.ActiveWorksheet, xWB.Styles, xDef, "202403");
            Row xRow = xWB.Worksheets.ActiveWorksheet.Rows[1];
            Assert.Equal(new[] { "Embankment", "40", "50", "6000", "7500" }, new[] { 0, 4, 5, 6, 7 }.Select(c => xRow[c].DisplayText));
        }

        // Generate > Monthly Report for a phase subset that has no members yet: the report cannot be made, and the
        // user is told so.
        [Fact]
        public void MonthlyReportOfAPhaseSubsetWithoutMembersShowsTheError()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                SSs.DownLoad(xConn);
                SSs.xAddSSNameClick(xConn, new TreeView(), "Night Works", "Phase");
            }
            string xSS = SSs.xGetListAll().Single(p => p.xName == "Night Works" && p.xID.Length == 6).xID;
            IWorkbook xWB = new SpreadsheetControl().Document;
            DevExp.CheckWBStyle(xWB, "BOLD");
            ReportDef xDef = new ReportDef("101101", "Night works progress", 1, false) { xPhase = "SS" + xSS, xWF = "All", xItem = "SI" + Item, xRes = "All", xLorQorAmt = "Q" };
            bool xShown = false;
            ProjectDB.Answer(ProjectDB.IsMessageBox, f => { xShown = true; f.DialogResult = DialogResult.OK; });
            RepMonthly.xGenReport(xWB.Worksheets.ActiveWorksheet, xWB.Styles, xDef, "202403");
            Assert.True(xShown);
        }

        // Generate > Update RD Of Alignment (UpDateRD): after KM 0 is made 20 m longer on the KM Nos
        // sheet, the DPR entries and the active stretches keep their chainages and take the new RDs.
        [Fact]
        public void UpdateRDGivesTheDataTheRDsOfTheirChainages()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                MultiTasks.Del_All(xConn);
                DayRows(xConn, "20240310", DPRApprovalTests.Row("20240310", "1+100", 1100, "1+300", 1300, 25));
                ActiveStretchs.AddRange(xConn, new List<ActiveStretch> { new ActiveStretch("101101101001", 1100, 1300, "1+100", "1+300", "-", "-", "20240310") });
                IWorkbook xKM = new SpreadsheetControl().Document;
                KMs.PopSpSh("101", xKM);
                xKM.Worksheets.ActiveWorksheet.Rows[1][1].Value = 1020;
                KMs.xSave(xConn, "101", xKM);
                Assert.True(UpDateRD.UpDate(xConn, "101"));
                Task xTask = Assert.Single(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, DPR, "20240310", ""));
                Assert.Equal(new object[] { "1+100", 1120.0, 1320.0 }, new object[] { xTask.xKMtrFrom, xTask.xRDFrom, xTask.xRDTo });
                ActiveStretchs.DownLoad(xConn);
                ActiveStretch xStretch = Assert.Single(ActiveStretchs.xGetList());
                Assert.Equal(new[] { 1120.0, 1320.0 }, new[] { xStretch.xRDFrom, xStretch.xRDTo });
                ActiveStretchs.AddRange(xConn, new List<ActiveStretch>());
                KMs.PopSpSh("101", xKM);
                xKM.Worksheets.ActiveWorksheet.Rows[1][1].Value = 1000;
                KMs.xSave(xConn, "101", xKM);
            }
        }

        // The same on a project opened as the picker opens it (xDownLoadPTMDPRData), after another
        // project's lists were loaded: the break chainages and structures of the project's other
        // alignment stay, and no row of the other project is written into it.
        [Fact]
        public void UpdateRDAfterAnotherProjectKeepsTheOtherAlignmentAndTakesNothingOfThatProject()
        {
            ProjectDB xPrj = new ProjectDB(), xOther = new ProjectDB();
            using (SqlConnection xConn = xPrj.Open())
                Alignments(xConn, "101", "102");
            using (SqlConnection xConn = xOther.Open())
            {
                Alignments(xConn, "103");
                PTMFunctions.xDownLoadPTMDPRData(xConn);
            }
            using (SqlConnection xConn = xPrj.Open())
            {
                PTMFunctions.xDownLoadPTMDPRData(xConn);
                Assert.True(UpDateRD.UpDate(xConn, "101"));
                foreach (string xSql in new[] { "SELECT xWFId3 FROM dbo.PTM_PrjBreakCH", "SELECT xWFID3 FROM dbo.PTM_PrjStructure1", "SELECT LEFT(xWFID9,3) FROM dbo.PTM_PrjItemQuantity1" })
                {
                    List<string> xAlns = new List<string>();
                    using (SqlDataReader xReader = new SqlCommand(xSql, xConn).ExecuteReader())
                        while (xReader.Read()) xAlns.Add(xReader.GetString(0));
                    Assert.Equal(new[] { "101", "102" }, xAlns.OrderBy(p => p));
                }
            }
        }

        // Alignments of two 1000 m KMs, each with a break chainage, a structure and an item quantity.
        static void Alignments(SqlConnection xConn, params string[] xWFID3s)
        {
            WorkFronts.AddRange(xConn, xWFID3s.Select(a => new WorkFront(a, "Aln" + a, "-", 1, true, 0)).ToList(), true);
            foreach (string a in xWFID3s) KMs.AddRange(xConn, a, new List<KM> { new KM(a, 0, 0, 1000), new KM(a, 1, 0, 1000) });
            BreakCHs.AddRange(xConn, xWFID3s.Select(a => new BreakCH(a, "BR" + a, a + "101", 500, "0+500", 1, "-", "-", true)).ToList(), true);
            Structures.AddRange(xConn, xWFID3s.Select(a => new Structure(a, "201101" + a, "CUL-" + a, "0+600", "-", 600, 610)).ToList(), true);
            ItemQuantitys.AddRange(xConn, xWFID3s.Select(a => new ItemQuantity(Item, a + "101101", "0+000", "1+000", 0, 1000, 500, 1000)).ToList(), true);
        }

        // Generate > Update Actual Dates Of Ref Plan From DPR (UpdateActualDates): a planned stretch
        // takes its actual start and end dates from the DPR entries over it, and is complete once
        // they cover it.
        [Fact]
        public void UpdateActualDatesTakesThePlanTasksActualsFromDPR()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                MultiTasks.Del_All(xConn);
                DayRows(xConn, "20240304", DPRApprovalTests.Row("20240304", "0+000", 0, "0+250", 250, 50));
                DayRows(xConn, "20240311", DPRApprovalTests.Row("20240311", "0+250", 250, "0+500", 500, 50));
                MultiTasks.DL_Phase(xConn, DPR);
                Task xPlan = new Task("101101", "u1") { xID = "1", xDateFrom = "20240301", xDateTo = "20240331", xWFID9 = WF9, xItemID = Item,
                    xKMtrFrom = "0+000", xRDFrom = 0, xKMtrTo = "0+500", xRDTo = 500, xQuantity = 100, xSTId = "-" };
                MultiTasks.UL_Single(xConn, "101101", xPlan);
                gCur.PhSelID = "101101";
                TasksP.RefreshAll(xConn);
            }
            Assert.True(UpdateActualDates.xUpdate("101101", DPR, 'D', 0.95));
            Task xActual = Assert.Single(TasksP.GetList("101101"));
            Assert.Equal(new object[] { 20240304.0, 20240311.0, 100.0, true }, new object[] { xActual.xADateFrom, xActual.xADateTo, xActual.xAQuantity, xActual.xIsComplete });
            // a later report over part of the first leaves no gap: the stretch is done by length too
            using (SqlConnection xConn = mDB.Open())
                DayRows(xConn, "20240318", DPRApprovalTests.Row("20240318", "0+100", 100, "0+200", 200, 10));
            Assert.True(UpdateActualDates.xUpdate("101101", DPR, 'L', 0.95));
            Assert.Equal(new object[] { 500.0, true }, new object[] { xActual.xALength, xActual.xIsComplete });
            gCur.PhSelID = DPR;
        }
    }
}
