/*
 * Drives the DPR screens through their own controls against a project database from the shared
 * MyBookDB fixture. Each test seeds rows through the data classes, opens a form, and sets its text
 * boxes, combo boxes, tree nodes and sheet selections. It then raises handlers by name with
 * ProjectDB.Click. Results are checked on the form's spreadsheet cells or by reading rows back
 * from the database, so a test sees what was saved and not only what was shown. The constructor's
 * RoadData runs before each test, and several tests first clear all tasks with MultiTasks.Del_All
 * so that rows left by other tests do not count.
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
    // The DPR Linear screen's Approval 1-2, Approval 3 and Work Complete tabs (frmPTM_DPR_Linear,
    // opened on the DPR-Road phase), and Reconcile DPR, on a road alignment with a day's DPR rows.
    public class DPRApprovalTests : IClassFixture<MyBookDB>
    {
        /// <summary>
        /// Each ID extends its parent by three digits, as RoadData's lists show: work front 101,
        /// then 101101, then WF9, and resource 111, then 111101, then Item.
        /// </summary>
        internal const string WF9 = "101101101", Item = "111101101", DPR = "102101";
        /// <summary>
        /// One fixture instance is shared by every test in the class, so data written by one test
        /// stays in the database for the next.
        /// </summary>
        readonly MyBookDB mDB;

        /// <summary>
        /// xUnit builds a new instance for each test, so RoadData runs before every test; its KM
        /// check keeps the road from being added twice.
        /// </summary>
        public DPRApprovalTests(MyBookDB xDB)
        {
            mDB = xDB;
            using (SqlConnection xConn = mDB.OpenPrj())
                RoadData(xConn);
        }

        // The project's road: alignment 101 of two 1000 m KMs, work front CW-LHS with the linear
        // item Embankment, and DPR-Road the current DPR phase.
        internal static void RoadData(SqlConnection xConn)
        {
            // The download runs before the KM check, which decides whether the road data still has
            // to be added.
            PTMFunctions.xDownLoadPTMDPRData(xConn);
            if (KMs.xGetListForAln("101").Count == 0)
            {
                // Work fronts are added only when WF9 is absent, so a database that has the fronts
                // but no KMs does not get them twice.
                if (WorkFronts.xGetByID(WF9) == null)
                    WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("101", "Main Road", "-", 1, true, 0),
                        new WorkFront("101101", "Carriageway", "-", 1, true, 0), new WorkFront(WF9, "CW-LHS", "-", 1, true, 1) }, false);
                // Both KMs run from 0 to 1000, so chainage 1+000 is running distance 1000 and the
                // alignment ends near 1+999.
                KMs.AddRange(xConn, "101", new List<KM> { new KM("101", 0, 0, 1000), new KM("101", 1, 0, 1000) });
                Resources.IAddRange(xConn, new List<Resource> {
                    new Resource("111", "RW", "Road Works", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("111101", "EW", "Earthwork", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource(Item, "EMB", "Embankment", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true) }, false);
                // Links the work front to the Embankment item, so the item is listed under CW-LHS.
                WFItems.AddRange(xConn, new List<WFItem> { new WFItem { WFId9 = WF9, ItemId = Item } }, "1");
            }
            // These are set outside the seeding branch, so every test gets DPR-Road, alignment 101
            // and Embankment as current, even on an already seeded database.
            gCur.PhSelID = DPR;
            gCur.WFID3 = "101";
            gCur.ItemID9 = Item;
        }

        /// <summary>
        /// Builds one day's DPR row on CW-LHS for Embankment, with its length taken from the
        /// running distances; for example, 0 to 400 gives xL = 400.
        /// </summary>
        internal static Task Row(string xDate, string xKM1, double xRD1, string xKM2, double xRD2, double xQty)
        {
            return new Task(DPR, "u1") { xDateFrom = xDate, xDateTo = xDate, xWFID9 = WF9, xItemID = Item, xKMtrFrom = xKM1, xRDFrom = xRD1,
                xKMtrTo = xKM2, xRDTo = xRD2, xQuantity = xQty, xL = xRD2 - xRD1, xSTId = "-" };
        }

        /// <summary>
        /// Finds the sheet row showing the task that starts at xRDFrom by matching the task ID in
        /// column 0. Row 0 is skipped as the header, and Range(1, BottomRowIndex) covers rows 1
        /// through the last used row. Single throws if no task or more than one task matches.
        /// </summary>
        static int RowOfTask(Worksheet xWS, double xRDFrom, List<Task> xTasks)
        {
            string xID = xTasks.Single(t => t.xRDFrom == xRDFrom).xID;
            return Enumerable.Range(1, xWS.GetUsedRange().BottomRowIndex).Single(r => xWS.Rows[r][0].DisplayText == xID);
        }

        // Approval 1-2: the day's rows are approved, rejected and held (the rows selected on the
        // sheet); Split at a chainage cuts the active row in two with the quantity shared by length.
        // Approval 3 copies the active row, at the chainages typed, to the DPR phase picked, and
        // marks the original as moved.
        [Fact]
        public void DPRRowsAreApprovedSplitAndMovedToAnotherPhase()
        {
            // Task dates are kept as yyyyMMdd strings.
            string xToday = DateTime.Now.ToString("yyyyMMdd");
            using (SqlConnection xConn = mDB.OpenPrj())
            {
                List<Phase> xPhases = Phases.xGetListAll().ToList();
                // Approval 3 needs a second DPR phase to move a row into, so 102103 is added when
                // absent before the whole list is saved.
                if (!xPhases.Exists(p => p.xID == "102103")) xPhases.Add(new Phase("102103", "DPR-Road Client", 104, "1"));
                Phases.AddRange(xConn, xPhases);
                // Clears every task, so the day holds only the three rows below and the sheet
                // count of 3 holds.
                MultiTasks.Del_All(xConn);
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, xToday, new List<Task> { Row(xToday, "0+000", 0, "0+400", 400, 80),
                    Row(xToday, "0+400", 400, "0+500", 500, 10), Row(xToday, "1+000", 1000, "1+200", 1200, 30) }, false));
            }
            // Reloads the day's DPR tasks on a fresh connection; it is called after each action to
            // see what the handler saved.
            Func<List<Task>> Day = () => { using (SqlConnection xConn = mDB.OpenPrj()) return DL_A_Tasks.AI_AWF_Day_CHAll(xConn, DPR, xToday, ""); };
            List<Task> xTasks = Day();
            using (frmPTM_DPR_Linear xForm = new frmPTM_DPR_Linear())
            {
                xForm.Show();
                TabControl TC = ProjectDB.Ctl<TabControl>(xForm, "TC");
                TC.SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabApp12");
                Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShApp12").Document.Worksheets.ActiveWorksheet;
                // A header row plus the three uploaded rows gives a last row index of 3.
                Assert.Equal(3, xWS.GetUsedRange().BottomRowIndex);
                // Each pair gives the start of a row and the handler that is raised with that row
                // selected.
                foreach (var xPick in new[] { Tuple.Create(0.0, "btnAppApproval1_Click"), Tuple.Create(400.0, "btnAppRejected1_Click"), Tuple.Create(1000.0, "btnAppOnHold1_Click") })
                {
                    xWS.Selection = xWS.Rows[RowOfTask(xWS, xPick.Item1, xTasks)];
                    ProjectDB.Click(xForm, xPick.Item2);
                }
                xTasks = Day();
                // As asserted, Approve stores 2, Reject stores -1 and Hold stores 1 in xApproval.
                Assert.Equal(new[] { "2", "-1", "1" }, new[] { 0.0, 400, 1000 }.Select(rd => xTasks.Single(t => t.xRDFrom == rd).xApproval.ToString()));

                // The row is looked up again by ID from the refreshed list.
                xWS.Selection = xWS.Rows[RowOfTask(xWS, 0, xTasks)];
                ProjectDB.Ctl<TextBox>(xForm, "txtAppSplit").Text = "0+100";
                ProjectDB.Click(xForm, "btnAppSplit_Click");
                xTasks = Day();
                // The split leaves 0-100, 100-400, 400-500 and 1000-1200.
                Assert.Equal(4, xTasks.Count);
                // The quantity is shared by length: 80 × 100/400 = 20 for 0-100, and 80 × 300/400
                // = 60 for 100-400.
                Assert.Equal(20, xTasks.Single(t => t.xRDFrom == 0).xQuantity, 6);
                Assert.Equal(60, xTasks.Single(t => t.xRDFrom == 100 && t.xRDTo == 400).xQuantity, 6);

                TC.SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabApp3");
                ComboBox xPhase = ProjectDB.Ctl<ComboBox>(xForm, "cmbApp3NewPhase");
                // The combo box holds KeyValuePair items keyed by phase ID, so the item is picked
                // by key and not by text.
                xPhase.SelectedItem = xPhase.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Key == "102103");
                Worksheet xWS3 = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShApp31").Document.Worksheets.ActiveWorksheet;
                xWS3.Selection = xWS3.Rows[RowOfTask(xWS3, 1000, xTasks)];
                ProjectDB.Ctl<TextBox>(xForm, "txtApp3ChFrom").Text = "1+000";
                ProjectDB.Ctl<TextBox>(xForm, "txtApp3ChTo").Text = "1+150";
                ProjectDB.Ctl<TextBox>(xForm, "txtApp3Qty").Text = "22.5";
                // The move goes to the date in txtApp3Date2, which is read as dd.MM.yyyy before
                // the click and turned into yyyyMMdd to query the new phase.
                string xDate2 = DateTime.ParseExact(ProjectDB.Ctl<TextBox>(xForm, "txtApp3Date2").Text, "dd.MM.yyyy", null).ToString("yyyyMMdd");
                ProjectDB.Click(xForm, "btnAppApproval3_Click");

                // The ID is taken from the list read before the move, because the original row
                // keeps it.
                string xOldID = xTasks.Single(t => t.xRDFrom == 1000).xID;
                // The original row stays on the DPR phase with approval 6.
                Assert.Equal("6", Day().Single(t => t.xID == xOldID).xApproval.ToString());
                using (SqlConnection xConn = mDB.OpenPrj())
                {
                    Task xMoved = Assert.Single(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, "102103", xDate2, ""));
                    // The copy points back to the original through xRefDPRId, ends at the typed
                    // 1+150, and keeps the typed 22.5 rather than a share worked out from length.
                    Assert.Equal(new object[] { xOldID, 1150.0, 22.5 }, new object[] { xMoved.xRefDPRId, xMoved.xRDTo, xMoved.xQuantity });
                }
            }
        }

        // Work Complete: with a month's completed stretches saved, Copy Prev Month on the next
        // month (picked in the month tree) gives that month the same stretches.
        [Fact]
        public void WorkCompleteCopiesThePreviousMonth()
        {
            using (frmPTM_DPR_Linear xForm = new frmPTM_DPR_Linear())
            {
                xForm.Show();
                TabControl TC = ProjectDB.Ctl<TabControl>(xForm, "TC");
                TC.SelectedTab = ProjectDB.Ctl<TabPage>(xForm, "tabWorkComplete");
                TreeView TVMonth = ProjectDB.Ctl<TreeView>(xForm, "TVWCMonth");
                // Tree node names are the month keys; the first node is the month being copied
                // from and the second the month being copied into.
                string xPrev = TVMonth.Nodes[0].Name, xCur = TVMonth.Nodes[1].Name;
                using (SqlConnection xConn = mDB.OpenPrj())
                {
                    // Project Property's save builds the project calendar over its dates.
                    CalenderDays.CalCalenderDays(xConn, CalenderDays.xGetPrjStartDate(), CalenderDays.xGetPrjEndDate());
                    WorkCompletes.AddRange(xConn, new List<WorkComplete> { new WorkComplete(xPrev) { xID = "1", xWFID9 = WF9, xItemID = Item,
                        xKMtrFrom = "0+200", xRDFrom = 200, xKMtrTo = "0+700", xRDTo = 700, xRemark = "Top layer" } }, true);
                }
                // Selecting the node loads that month, which has no stretches yet, hence the empty
                // sheet checked next.
                TVMonth.SelectedNode = TVMonth.Nodes[xCur];
                Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SPSCWC").Document.Worksheets.ActiveWorksheet;
                Assert.Equal(0, xWS.GetUsedRange().BottomRowIndex);
                ProjectDB.Click(xForm, "btnWCCopyPrevMonth_Click");
                // The last column is the stretch length: 700 - 200 = 500.
                Assert.Equal(new[] { "Embankment", "CW-LHS", "0+200", "0+700", "Top layer", "500" }, Enumerable.Range(0, 6).Select(c => xWS.Rows[1][c].DisplayText));
                // Reloading from the database shows that the copy was saved and not only shown on
                // the sheet.
                using (SqlConnection xConn = mDB.OpenPrj())
                    WorkCompletes.DownLoadAll(xConn);
                Assert.Single(WorkCompletes.xGetListByMonth("101", xCur, false));
            }
        }

        // RFI Process (frmPTMTaskA_RFIProcess), Part App Bal Rej on a road task with a From chainage
        // off the alignment: Save records no status for the task, since it cannot be split there.
        [Fact]
        public void RFIPartApprovalOffTheAlignmentRecordsNoStatus()
        {
            // The task is never uploaded; its ID is set by hand so the status lookup has a key to
            // match.
            Task xTask = Row(DateTime.Now.ToString("yyyyMMdd"), "0+000", 0, "0+400", 400, 80);
            xTask.xID = "99001";
            using (frmPTMTaskA_RFIProcess xForm = new frmPTMTaskA_RFIProcess(xTask, "1"))
            {
                xForm.Show();
                ProjectDB.Ctl<ComboBox>(xForm, "cmbRFI").SelectedItem = "Part App Bal Rej";
                // 9+000 lies past both 1000 m KMs of alignment 101.
                ProjectDB.Ctl<TextBox>(xForm, "txtChFrom").Text = "9+000";
                ProjectDB.Answer(ProjectDB.IsMessageBox);
                ProjectDB.Click(xForm, "btnSave_Click");
                // Save must leave no RFI status row for the task.
                Assert.Empty(RFIStatuss.xGetList().FindAll(p => p.xTaskID == "99001"));
            }
        }

        // frmRepReConDPR > PROCESS for the DPR-Road phase and a month: the phase's sheet lists the
        // month's DPR quantity of each item (two rows of 60 and 45), and the summary its DPR and
        // work-in-progress quantities.
        [Fact]
        public void ReconcileDPRSumsTheMonthsRowsByItem()
        {
            string xMonth;
            using (SqlConnection xConn = mDB.OpenPrj())
            {
                // Months are yyyyMM keys, so adding "05" or "12" gives a day in that month.
                xMonth = CalenderDays.xGetMonths()[1];
                MultiTasks.Del_All(xConn);
                // The month's two rows, 60 on the 5th and 45 on the 12th, should sum to 105.
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, xMonth + "05", new List<Task> { Row(xMonth + "05", "0+000", 0, "0+300", 300, 60) }, false));
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, xMonth + "12", new List<Task> { Row(xMonth + "12", "0+300", 300, "0+500", 500, 45) }, false));
            }
            using (frmRepReConDPR xForm = new frmRepReConDPR())
            {
                xForm.Show();
                ComboBox xPhase = ProjectDB.Ctl<ComboBox>(xForm, "cmbPhase"), xMonths = ProjectDB.Ctl<ComboBox>(xForm, "cmbMonth");
                xPhase.SelectedItem = xPhase.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Key == DPR);
                xMonths.SelectedItem = xMonths.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Key == xMonth);
                ProjectDB.Click(xForm, "btnProcess_Click");
                IWorkbook xWB = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShDPR").Document;
                // Row 3 of the phase's sheet holds the Embankment line, whose quantity is 60 + 45
                // = 105.
                Row xRow = xWB.Worksheets["DPR-Road"].Rows[3];
                Assert.Equal(new[] { "DPR-Road", "Embankment", "Default", "105" }, Enumerable.Range(0, 4).Select(c => xRow[c].DisplayText));
                Worksheet xSum = xWB.Worksheets["Summary_Lin"];
                // All rows are scanned, header included, for the one row whose second column names
                // Embankment.
                Row xItem = Enumerable.Range(0, xSum.GetUsedRange().BottomRowIndex + 1).Select(r => xSum.Rows[r]).Single(r => r[1].DisplayText == "Embankment");
                // Columns 7 and 11 both show 105.
                Assert.Equal(new[] { "105", "105" }, new[] { xItem[7].DisplayText, xItem[11].DisplayText });
            }
        }

        // Missing length of a month's completion 0+000 - 0+500 with DPR rows 0+000 - 0+400 and
        // 0+100 - 0+200: only 0+400 - 0+500 is missing, the row inside the first adds no gap.
        [Fact]
        public void MissingLengthIsWhatNoDPRRowCovers()
        {
            using (SqlConnection xConn = mDB.OpenPrj())
            {
                MultiTasks.Del_All(xConn);
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, "20240305", new List<Task> { Row("20240305", "0+000", 0, "0+400", 400, 80),
                    Row("20240305", "0+100", 100, "0+200", 200, 20) }, false));
                // GetMissingLength takes no connection, so the phase's tasks are loaded first.
                MultiTasks.DL_Phase(xConn, DPR);
                WorkCompletes.UpLoad_Month_WF_Item(xConn, WF9, Item, "202403", new List<WorkComplete> { new WorkComplete("1", WF9, Item,
                    "0+000", "0+500", 0, 500, "-", "-", 1, "202403") });
            }
            Assert.True(WorkCompletes.GetMissingLength(DPR, "202403", WorkFronts.xGetByID(WF9), Resources.xGetByID(Item), out List<Task> xMiss));
            // The rows cover 0-400, with 100-200 lying inside it, so against the completion 0-500
            // only 400-500 is left.
            Assert.Equal(new[] { "400-500" }, xMiss.Select(p => p.xRDFrom + "-" + p.xRDTo));
        }

        // DPR / RFI > RFI Linear (frmPTMRFI_Linear): a saved row's approval status and location sit
        // under the DPR sheet's Status and LatLong headers.
        [Fact]
        public void RFILinearSheetShowsStatusAndLatLongUnderTheirHeaders()
        {
            string xToday = DateTime.Now.ToString("yyyyMMdd");
            using (SqlConnection xConn = mDB.OpenPrj())
            {
                MultiTasks.Del_All(xConn);
                Task xT = Row(xToday, "0+000", 0, "0+100", 100, 10);
                // Approval 2 is shown on the sheet as Approved 1, per the assertion below.
                xT.xApproval = "2"; xT.xLatLong = "12.5,77.5";
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, xToday, new List<Task> { xT }, false));
            }
            using (frmPTMRFI_Linear xForm = new frmPTMRFI_Linear())
            {
                xForm.Show();
                Worksheet xWS = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShDPR").Document.Worksheets.ActiveWorksheet;
                // Finds the column among the first 40 whose row 0 header equals h, then reads row
                // 1 in that column; Single throws if the header is absent or repeated.
                Func<string, string> Under = h => xWS.Rows[1][Enumerable.Range(0, 40).Single(c => xWS.Rows[0][c].DisplayText == h)].DisplayText;
                Assert.Equal(new[] { "Approved 1", "12.5,77.5" }, new[] { Under("Status"), Under("LatLong") });
            }
        }

        // RFI Linear: after Next steps the DPR date, double-clicking the date box keeps that date.
        [Fact]
        public void RFILinearDateBoxKeepsTheSteppedDate()
        {
            using (frmPTMRFI_Linear xForm = new frmPTMRFI_Linear())
            {
                xForm.Show();
                ProjectDB.Click(xForm, "btnDPRDateNext_Click");
                ProjectDB.Click(xForm, "txtDPRDate_DoubleClick");
                // mDate1 is private, so it is read by reflection and compared with the date box as
                // dd.MM.yyyy.
                DateTime xDate = (DateTime)xForm.GetType().GetField("mDate1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(xForm);
                Assert.Equal(ProjectDB.Ctl<TextBox>(xForm, "txtDPRDate").Text, xDate.ToString("dd.MM.yyyy"));
            }
        }
    }
}
