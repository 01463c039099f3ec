using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.XtraSpreadsheet;
using DrareRel;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Planning > Review Work Done and Task Details At Chainage, and Generate > Update Actual Dates / Update
    // RD Of Alignment, from the PTM main window, on the road of DPRApprovalTests.RoadData.
    public class PlanReviewAndGenerateTests : IClassFixture<ProjectDB>
    {
        const string WF9 = DPRApprovalTests.WF9, Item = DPRApprovalTests.Item, DPR = DPRApprovalTests.DPR;
        readonly ProjectDB mDB;

        public PlanReviewAndGenerateTests(ProjectDB xDB)
        {
            mDB = xDB;
            using (SqlConnection xConn = mDB.Open())
            {
                DPRApprovalTests.RoadData(xConn);
                MultiTasks.Del_All(xConn);
            }
        }

        // Review Work Done, by quantity (Club WF off, then on) and by length (Lin KM): the item's row takes the
        // design quantity of the item (500 CUM over 0+000 - 1+000) and the work done as its share.
        [Fact]
        public void ReviewWorkDoneByQuantityShowsTheDesignQuantity()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                WFCHs.AddRange(xConn, new List<WFCH> { new WFCH("0+000", "1+000", 0, 1000, "-", WF9, "1") });
                ItemQuantitys.AddRange(xConn, new List<ItemQuantity> { new ItemQuantity(Item, WF9, "0+000", "1+000", 0, 1000, 500, 1000) }, true);
                if (WorkFronts.xGetByID("101") == null)
                    WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("101", "Main Road", "-", 1, true, 0) }, false);
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, "20240310", new List<Task> { DPRApprovalTests.Row("20240310", "0+200", 200, "0+300", 300, 25) }, false));
            }
            using (frmPTMPlan_ReviewWD xF = new frmPTMPlan_ReviewWD())
            {
                xF.Show();
                ProjectDB.Ctl<ComboBox>(xF, "cmbReviewWDRefPhPlan").Text = "Base Plan";
                ProjectDB.Ctl<ComboBox>(xF, "cmbReviewWDPhAID1").Text = "DPR-Road";
                ProjectDB.Ctl<ComboBox>(xF, "cmbReviewWDPhAID2").Text = "DPR-STR";
                DateTime xDay = new DateTime(2024, 3, 11);
                ProjectDB.Ctl<MonthCalendar>(xF, "xCalReviewWD").SetDate(xDay);
                typeof(frmPTMPlan_ReviewWD).GetMethod("xCalReviewWD_DateSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(xF, new object[] { null, new DateRangeEventArgs(xDay, xDay) });
                ProjectDB.Click(xF, "btnRevWDLinQty_Click");
                DevExpress.Spreadsheet.Row xRow = ProjectDB.Ctl<SpreadsheetControl>(xF, "SpShReviewWD").Document.Worksheets.ActiveWorksheet.Rows[2];
                Assert.Equal(new[] { Item, "500", "25", "5" }, new[] { 0, 5, 9, 10 }.Select(c => xRow[c].DisplayText));
                // On the very day of the work, WD Total and WD % take that day's work, as WD FTD and WD FTM do.
                xDay = new DateTime(2024, 3, 10);
                ProjectDB.Ctl<MonthCalendar>(xF, "xCalReviewWD").SetDate(xDay);
                typeof(frmPTMPlan_ReviewWD).GetMethod("xCalReviewWD_DateSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(xF, new object[] { null, new DateRangeEventArgs(xDay, xDay) });
                ProjectDB.Click(xF, "btnRevWDLinQty_Click");
                xRow = ProjectDB.Ctl<SpreadsheetControl>(xF, "SpShReviewWD").Document.Worksheets.ActiveWorksheet.Rows[2];
                Assert.Equal(new[] { Item, "25", "25", "25", "5" }, new[] { 0, 7, 8, 9, 10 }.Select(c => xRow[c].DisplayText));
                // Lin KM: the day's 100 m on CW-LHS count on the row of its work front.
                ProjectDB.Click(xF, "btnRevWDLinKm_Click");
                xRow = ProjectDB.Ctl<SpreadsheetControl>(xF, "SpShReviewWD").Document.Worksheets.ActiveWorksheet.Rows[1];
                Assert.Equal(new[] { Item, "1000", "100", "100", "100", "10", "900" }, new[] { 0, 5, 7, 8, 9, 10, 11 }.Select(c => xRow[c].DisplayText));
                // With Club WF the item's row takes its design quantity over all work fronts too.
                ProjectDB.Ctl<CheckBox>(xF, "chkRevWDClubWF").Checked = true;
                ProjectDB.Click(xF, "btnRevWDLinQty_Click");
                xRow = ProjectDB.Ctl<SpreadsheetControl>(xF, "SpShReviewWD").Document.Worksheets.ActiveWorksheet.Rows[2];
                Assert.Equal(new[] { Item, "500", "25", "5", "475" }, new[] { 0, 5, 10, 11, 12 }.Select(c => xRow[c].DisplayText));
            }
        }

        // The work-done rows of MoPlanWSs, by length over the KMs and by quantity on the work front: on the very
        // day of the work, WD Total, WD % and Bal L take that day's work, as WD FTD and WD FTM do.
        [Fact]
        public void WorkDoneRowsOnTheDayCountItInWDTotal()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                WFCHs.AddRange(xConn, new List<WFCH> { new WFCH("0+000", "1+000", 0, 1000, "-", WF9, "1") });
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, "20240310", new List<Task> { DPRApprovalTests.Row("20240310", "0+200", 200, "0+300", 300, 25) }, false));
                MultiTasks.DL_Month_Phase(xConn, DPR, "202403");
            }
            Resource xItem;
            Assert.True(Resources.xGetByID(Item, out xItem));
            DevExpress.Spreadsheet.Worksheet xWS = new DevExpress.Spreadsheet.Workbook().Worksheets[0];
            int xRNo = 0;
            MoPlanWSs.xPopWBWDByKMReview1(xWS, DPR, "20240310", ref xRNo, xItem, "101101", false, false);
            Assert.Equal(new[] { "100", "100", "100", "10", "900" }, new[] { 7, 8, 9, 10, 11 }.Select(c => xWS.Rows[1][c].DisplayText));
            MoPlanWSs.xPopWBWDByReviewByWF1(xWS, "101101", DPR, "20240310", ref xRNo, xItem, "101101", false, false);
            Assert.Equal(new[] { "25", "25", "25" }, new[] { 7, 8, 9 }.Select(c => xWS.Rows[2][c].DisplayText));
        }

        // Update Actual Dates Of Ref Plan From DPR (Ref Plan Base Plan, DPR phase DPR-Road picked): the plan
        // read again holds the actual dates the DPR gave it.
        [Fact]
        public void UpdateActualDatesSavesThePlan()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, "20240304", new List<Task> { DPRApprovalTests.Row("20240304", "0+000", 0, "0+500", 500, 100) }, false));
                MultiTasks.UL_Single(xConn, "101101", new Task("101101", "u1") { xID = "1", xDateFrom = "20240301", xDateTo = "20240331", xWFID9 = WF9, xItemID = Item,
                    xKMtrFrom = "0+000", xRDFrom = 0, xKMtrTo = "0+500", xRDTo = 500, xQuantity = 100, xSTId = "-" });
                gCur.PhSelID = "101101";
                TasksP.RefreshAll(xConn);
            }
            using (frmCQMainPTM xMain = new frmCQMainPTM("Planning"))
            {
                ComboBox xPlans = ProjectDB.Ctl<ComboBox>(xMain, "cmbRefPlan");
                Phases.xPopCmb6_P(xPlans);
                xPlans.SelectedItem = xPlans.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Key == "101101");
                ProjectDB.Answer(f => f is frmRepLstPhase, f =>
                {
                    TreeView TV = ProjectDB.Ctl<TreeView>(f, "TV");
                    TV.SelectedNode = TV.Nodes.Find(DPR, true)[0];
                    ProjectDB.Ctl<Button>(f, "btnOK").PerformClick();
                });
                ProjectDB.Answer(ProjectDB.IsMessageBox);
                ProjectDB.Click(xMain, "mnuUpdateActualDates_Click");
            }
            using (SqlConnection xConn = mDB.Open())
                TasksP.RefreshAll(xConn);
            Assert.Equal(20240304.0, Assert.Single(TasksP.GetList("101101")).xADateFrom);
            gCur.PhSelID = DPR;
        }

        // Update RD Of Alignment on alignment 101 leaves the DPR entries of alignment 102 (KMs 5 and 6) as
        // they were.
        [Fact]
        public void UpdateRDKeepsTheOtherAlignmentsData()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                if (KMs.xGetListForAln("102").Count == 0)
                {
                    WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("102", "Service Road", "-", 2, true, 0),
                        new WorkFront("102101", "SR", "-", 1, true, 0), new WorkFront("102101101", "SR-LHS", "-", 1, true, 1) }, false);
                    KMs.AddRange(xConn, "102", new List<KM> { new KM("102", 5, 0, 1000), new KM("102", 6, 0, 1000) });
                }
                Task xSR = DPRApprovalTests.Row("20240312", "5+200", 200, "5+400", 400, 10);
                xSR.xWFID9 = "102101101";
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, "20240312", new List<Task> { xSR }, false));
                Assert.True(UpDateRD.UpDate(xConn, "101"));
                Task xTask = Assert.Single(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, DPR, "20240312", ""));
                Assert.Equal(new[] { 200.0, 400.0 }, new[] { xTask.xRDFrom, xTask.xRDTo });
            }
        }

        // Task Details At Chainage ...: the chainage typed in the box (1+250) opens the details at its RD.
        [Fact]
        public void TaskDetailsAtChainageTakesTheChainage()
        {
            using (frmCQMainPTM xMain = new frmCQMainPTM("Planning"))
            {
                ProjectDB.Answer(f => f is frmInputBox, f =>
                {
                    ProjectDB.Ctl<TextBox>(f, "txtInput").Text = "1+250";
                    ProjectDB.Click(f, "btnOK_Click");
                });
                Form xF = (Form)typeof(frmCQMainPTM).GetMethod("xNewCHTaskDetails", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(xMain, null);
                Assert.IsType<frmCHTaskDetails>(xF);
                Assert.Equal(1250.0, typeof(frmCHTaskDetails).GetField("mRD", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(xF));
                xF.Dispose();
            }
        }
    }
}
