using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraGantt;
using DrareRel;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The Planning menu's screens on the demo project's road, as Read / Write Project Data > Load
    // Demo Project 1 loads it (the program's own data sets), in one project database for the class.
    public class PlanningTests : IDisposable
    {
        static string mDB;
        static readonly List<string> mMsgs = new List<string>();

        static Timer mTimer;

        // A message box the program shows is read and closed, as the user would, and kept.
        static void Watch()
        {
            mMsgs.Clear();
            if (mTimer != null) mTimer.Dispose();
            mTimer = new Timer { Interval = 100 };
            mTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.GetType().Name == "MessageBoxForm").ToList())
                {
                    mMsgs.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(f))));
                    f.DialogResult = DialogResult.OK;
                }
            };
            mTimer.Start();
        }

        // The watch ends with each test, so it closes no message box of the test classes after.
        public void Dispose()
        {
            if (mTimer != null) mTimer.Dispose();
            mTimer = null;
        }

        static SqlConnection Open()
        {
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            if (mDB == null)
            {
                mDB = "PLN" + Guid.NewGuid().ToString("N").Substring(0, 8);
                GVar.ConnString.DBName = mDB;
                using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
                {
                    xMaster.Open();
                    new SqlCommand("CREATE DATABASE " + mDB, xMaster).ExecuteNonQuery();
                }
                using (SqlConnection c = new SqlConnection(GVar.ConnString.CQPrj))
                {
                    c.Open();
                    TBStrs.CheckAndCreateTables_Prj(c, new TreeNode());
                    WorkFronts.AddRange(c, PTM_DemoProject_1.ReadWF(), true);
                    // EW-BHS's chainage in two segments, as Work Front Chainages breaks it.
                    List<WFCH> xCH = PTM_DemoProject_1.ReadWFCH();
                    xCH.RemoveAll(p => p.xWFId9 == "101107101");
                    xCH.Add(new WFCH("200+000", "210+000", 0, 10000, "-", "101107101", "3"));
                    xCH.Add(new WFCH("210+000", "220+000", 10000, 20000, "-", "101107101", "90"));
                    WFCHs.AddRange(c, xCH);
                    PTM_DemoProject_1.ReadKMs(c);
                    PTM_DemoProject_1.ReadBaseCHs(c);
                    Units.AddRange(c, PTM_DemoProject_1.ReadUnits(), true);
                    Resources.IAddRange(c, PTM_DemoProject_1.ReadItemsLin(), true);
                    WFItems.AddRange(c, PTM_DemoProject_1.ReadWFItemLin(), "1");
                    // every 40th of SCW-CnG's 10 m quantities along EW-BHS
                    ItemQuantitys.AddRange(c, PTM_DemoProject_1.ReadLinItemQty_SCW_CnG().Where((p, i) => i % 40 == 0).ToList(), true);
                    ItemQuantitys.DL_All(c);
                    ItemMajorMinors.AddRange(PTM_DemoProject_1.ReadMajorMinor(), c);
                    Resources.RAddRange(c, PTM_DemoProject_1.ReadResource_Construction_Material().Concat(PTM_DemoProject_1.ReadResource_Machinery()).ToList());
                    Resources.CheckAllGrps();
                    ResCompositions.AddRange(c, PTM_DemoProject_1.ReadResComp());
                    Phases.AddRange(c, PTM_DemoProject_1.ReadPhases());
                    SSs.AddRange(c, PTM_DemoProject_1.Read_Subsets());
                    SSs.CheckID3(c);
                    // Project Property's calendar, kept in memory
                    CalenderDays.CalCalenderDays(null, "20220815", "20231231");
                    ProjectPropertys.xInitialiseGlobalVariable("101");
                    MultiTasks.UL_LinOrNonLin(c, "101101", "1", PTM_DemoProject_1.ReadDPRRoad_CW_111());
                    MoPlanWFItems.AddRange(c, PTM_DemoProject_1.Read_MoPlanWFItem(), true);
                    PTM_DemoProject_1.UpLoadMoPlan(c, PTM_DemoProject_1.Read_MoPlanPercent());
                    MoPlanWeeklyDists.UpLoad(c, PTM_DemoProject_1.Read_MoPlanWeek());
                    gCur.PhSelID = "101101";
                    gCur.WFID3 = "101";
                }
            }
            GVar.ConnString.DBName = mDB;
            // frmPrjSelPTMPlanner: the drive picked holds the project's files.
            GVar.Path.Drive = Environment.GetEnvironmentVariable("DALDADEX_DATA") + "/";
            GVar.Path.DataFile = Path.Combine(Environment.GetEnvironmentVariable("DALDADEX_DATA"), mDB) + "/";
            Directory.CreateDirectory(GVar.Path.DataFile);
            Watch();
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            return xConn;
        }

        static T Ctl<T>(Control xF, string xName) where T : Control
        {
            return (T)xF.Controls.Find(xName, true)[0];
        }

        // A button on a tab page is clicked with its page shown, as the user sees it.
        static void Click(Control xF, string xName)
        {
            Button xB = Ctl<Button>(xF, xName);
            for (Control p = xB.Parent; p != null; p = p.Parent)
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            xB.PerformClick();
        }

        static string Cell(Control xSpSh, int r, int c)
        {
            return ((DevExpress.XtraSpreadsheet.SpreadsheetControl)xSpSh).Document.Worksheets.ActiveWorksheet.Rows[r][c].DisplayText;
        }

        static void Pick(ComboBox xCmb, string xText)
        {
            xCmb.SelectedItem = xCmb.Items.Cast<object>().First(p => p.ToString().Contains(xText));
        }

        // Planning > Planned Tasks on the plan's task of EW-BHS / SCW-CnG: split at a chainage,
        // merge the checked tasks, de-merge along the work front's chainage segments, update, add,
        // and a rate of execution for the checked task.
        [Fact]
        public void PlannedTasksAreSplitMergedDeMergedUpdatedAddedAndGivenAnROE()
        {
            using (SqlConnection c = Open())
            using (frmPTMPlan_Tasks xF = new frmPTMPlan_Tasks())
            {
                MultiTasks.UL_Phase(c, "101101", PTM_DemoProject_1.ReadDPRRoad_CW_111());
                xF.Show();
                TreeView TV = Ctl<TreeView>(xF, "TVTasks");
                Func<TreeNodeCollection> Tasks = () => TV.Nodes["101107101"].Nodes["101107101111101101"].Nodes;
                Func<string> Texts = () => string.Join("; ", Tasks().Cast<TreeNode>().Select(p => p.Text));
                Action CheckAll = () => { foreach (TreeNode n in Tasks()) n.Checked = true; };
                Assert.Equal("CH : 200+000 : 220+000", Texts());
                TV.SelectedNode = Tasks()[0];
                Assert.Equal("220+000", Ctl<TextBox>(xF, "txtCHTo").Text);

                Ctl<TextBox>(xF, "txtCH").Text = "205+000";
                Click(xF, "btnSplit");
                Assert.True(Tasks().Count == 2, string.Join(" | ", mMsgs) + " WFID3=" + gCur.WFID3);
                Assert.Equal("CH : 200+000 : 205+000; CH : 205+000 : 220+000", Texts());
                CheckAll();
                Click(xF, "btnMerge");
                Assert.Equal("CH : 200+000 : 220+000", Texts());
                TV.SelectedNode = Tasks()[0];
                Click(xF, "btnDeMerge");
                Assert.Equal("CH : 200+000 : 210+000; CH : 210+000 : 220+000", Texts());
                CheckAll();
                Click(xF, "btnMerge");

                TV.SelectedNode = Tasks()[0];
                Ctl<TextBox>(xF, "txtCHTo").Text = "215+000";
                Ctl<TextBox>(xF, "txtStartDate").Text = "01.09.2022";
                Click(xF, "btnUpdate");
                Assert.Equal("CH : 200+000 : 215+000", Texts());
                Ctl<TextBox>(xF, "txtCHFrom").Text = "215+000";
                Ctl<TextBox>(xF, "txtCHTo").Text = "220+000";
                Ctl<TextBox>(xF, "txtStartDate").Text = "15.08.2022";
                Click(xF, "btnAdd");
                Assert.Equal("CH : 200+000 : 215+000; CH : 215+000 : 220+000", Texts());
                Assert.Equal(2, MultiTasks.DL_Phase(c, "101101").Count);

                // the sheet lists the work front's tasks of the item: start, end, CHs, quantity, ROE
                Control SpSh = Ctl<Control>(xF, "SpSh");
                Assert.Equal("01.09.2022", Cell(SpSh, 1, 3));
                string xEnd = Cell(SpSh, 2, 4);
                Tasks()[1].Checked = true;
                Ctl<TextBox>(xF, "txtROE").Text = "500";
                Click(xF, "btnSetROE");
                Assert.Equal("500", Cell(SpSh, 2, 8));
                Assert.True(DateTime.ParseExact(Cell(SpSh, 2, 4), "dd.MM.yyyy", null) > DateTime.ParseExact(xEnd, "dd.MM.yyyy", null));
                Assert.Empty(mMsgs);
            }
        }

        // Planning > Planned Tasks: the task's row picked in the sheet gets the actual start, kept in
        // the plan, and the actual end, saved; an end before the actual start is refused.
        [Fact]
        public void PlannedTasksGetTheirActualStartAndEnd()
        {
            using (SqlConnection c = Open())
            using (frmPTMPlan_Tasks xF = new frmPTMPlan_Tasks())
            {
                MultiTasks.UL_Phase(c, "101101", PTM_DemoProject_1.ReadDPRRoad_CW_111());
                xF.Show();
                TreeView TV = Ctl<TreeView>(xF, "TVTasks");
                TV.SelectedNode = TV.Nodes["101107101"].Nodes["101107101111101101"].Nodes[0];
                Worksheet WS = ((DevExpress.XtraSpreadsheet.SpreadsheetControl)Ctl<Control>(xF, "SpSh")).Document.Worksheets.ActiveWorksheet;
                WS.Selection = WS["A2:K2"];
                Ctl<TextBox>(xF, "txtStartDate").Text = "05.09.2022";
                Click(xF, "btnActualStart");
                string xAStart;
                Assert.True(TasksP.xGetActualStartDate("0", out xAStart));
                Assert.Equal("20220905", xAStart);
                Ctl<TextBox>(xF, "txtEndDate").Text = "01.09.2022";
                Click(xF, "btnActualEnd");
                Assert.Contains(mMsgs, p => p.Contains("End Date earlier than Actual Start Date"));
                Ctl<TextBox>(xF, "txtEndDate").Text = "30.09.2022";
                Click(xF, "btnActualEnd");
                CQBClasses.Task xT = MultiTasks.DL_Phase(c, "101101").Single();
                Assert.Equal(new[] { 20220905.0, 20220930.0 }, new[] { xT.xADateFrom, xT.xADateTo });
                Assert.True(xT.xIsComplete);
            }
        }

        // Planning > Link Tasks lists the chosen work front's tasks of the chosen item, and the
        // possible parents by the work fronts of the chosen work-front subset.
        [Fact]
        public void LinkTasksListsTheTasksOfTheChosenWorkFrontAndSubset()
        {
            using (SqlConnection c = Open())
            {
                MultiTasks.UL_Phase(c, "101101", PTM_DemoProject_1.ReadDPRRoad_CW_111());
                TasksP.RefreshAll(c);
                // frmListTVTab: work front EW-BHS in subset RoadWorkAll, item SCW-CnG in Road All
                gCur.WFID9 = "101107101";
                gCur.WFSSID9 = "105101";
                gCur.ItemID9 = "111101101";
                gCur.ItemSSID = "102103";
                using (frmLinkTask xF = new frmLinkTask())
                {
                    xF.Show();
                    Assert.Equal(new[] { "SCW-CnG : 200+000 : 220+000" }, Ctl<TreeView>(xF, "TVTask").Nodes.Cast<TreeNode>().Select(p => p.Text));
                    TreeNode xWF = Ctl<TreeView>(xF, "TVPTasks").Nodes["101107101"];
                    Assert.Equal("200+000 : 220+000", xWF.Nodes["111101101"].Nodes[0].Text);
                    // Add with Date-Start pins the task to the date picked in the calendar
                    TreeView TVTask = Ctl<TreeView>(xF, "TVTask");
                    TVTask.SelectedNode = TVTask.Nodes[0];
                    Ctl<ListBox>(xF, "lstStyle").SelectedItem = "Date-Start";
                    Ctl<MonthCalendar>(xF, "xCalender").SetDate(new DateTime(2022, 9, 1));
                    Click(xF, "btnAdd");
                    Assert.Equal("20220901", TasksP.xGetByIDP(TVTask.Nodes[0].Name).xParents.Single(p => p.xLinkStyle == "Date-Start").xReqdStartDate);
                }
            }
        }

        // The work-front picker (frmListTVTab), New : SS with work front EW-BHS ticked: the subset
        // saved holds EW-BHS.
        [Fact]
        public void WorkFrontPickerNewSubsetHoldsTheTickedWorkFront()
        {
            using (SqlConnection c = Open())
            {
                using (frmListTVTab xF = new frmListTVTab("WF", "0", "Dyna"))
                {
                    xF.Show();
                    Ctl<TreeView>(xF, "TVDyna").Nodes.Find("101107101", true)[0].Checked = true;
                    ProjectDB.Answer(f => f is frmKXInputBox, f => { ProjectDB.Ctl<TextBox>(f, "txtInput").Text = "EW-BHS Only"; ProjectDB.Click(f, "btnOK_Click"); });
                    Click(xF, "btnDynaNewSS");
                }
                SSs.DownLoad(c);
                Assert.Equal(new[] { "101107101" }, SSs.xGetLstSSMemberID_Name1("EW-BHS Only", "WF"));
            }
        }

        // Planning > General Planning: Load Defaults, Generate Chart. The road stretches are the
        // template's From/To, and each link's successor starts after its predecessor, lag added.
        [Fact]
        public void GeneralPlanningChartsTheStretchesAndSchedulesSuccessorsAfterPredecessors()
        {
            Watch();
            using (frmGenPlanning xF = new frmGenPlanning())
            {
                xF.Show();
                Click(xF, "btnLoadDefault");
                Click(xF, "btnGenChart");
                GanttControl xG = Ctl<GanttControl>(xF, "ganttControl");
                List<DXTask> xTasks = ((IEnumerable<DXTask>)xG.TreeList.DataSource).ToList();
                Assert.Equal(new[] { "KM : 0-10 Road Work", "KM : 10-20 Road Work", "KM : 20-30 Road Work" }, xTasks.Where(p => p.Name.EndsWith("Road Work")).Select(p => p.Name));
                List<DXDependency> xLinks = ((IEnumerable<DXDependency>)xG.DependencySource).ToList();
                Assert.NotEmpty(xLinks);
                foreach (DXDependency d in xLinks)
                {
                    DXTask p = xTasks.Single(t => t.Id == d.PredecessorID), s = xTasks.Single(t => t.Id == d.SuccessorID);
                    DateTime xFrom = (d.DependencyType == DependencyType.StartToStart ? p.StartTime : p.EndTime) + d.TimeLag;
                    Assert.True(s.StartTime >= xFrom, s.Name + " starts before " + p.Name);
                }
                DXTask xGSB = xTasks.Single(p => p.Name == "KM : 0-10 : GSB");
                Assert.Equal(new DateTime(2020, 6, 29), xGSB.StartTime);
                Assert.Empty(mMsgs);
            }
        }

        // Planning > General Planning By Subsets: Generate Chart By WF on the plan and a work-front
        // subset, then Export As XML Project with the project's dates; an export that cannot be
        // written is shown.
        [Fact]
        public void GeneralPlanningBySubsetsChartsThePlanAndExportsIt()
        {
            using (SqlConnection c = Open())
            using (frmGenPlanning1 xF = new frmGenPlanning1())
            {
                MultiTasks.UL_Phase(c, "101101", PTM_DemoProject_1.ReadDPRRoad_CW_111());
                TasksP.RefreshAll(c);
                xF.Show();
                Assert.True(Ctl<ComboBox>(xF, "cmbPhases").Items.Count > 0, string.Join(" | ", mMsgs));
                Pick(Ctl<ComboBox>(xF, "cmbPhases"), "Base Plan");
                Pick(Ctl<ComboBox>(xF, "cmbWFSS"), "RoadWorkAll");
                Click(xF, "btnGenChartByWF");
                GanttControl xG = Ctl<GanttControl>(xF, "ganttControl");
                Assert.Equal(new[] { "EW-BHS", "SCW-CnG" }, ((IEnumerable<DXTask>)xG.DataSource).Take(2).Select(p => p.Name));
                Assert.False(xG.Columns["Progress"].Visible);
                Click(xF, "btnExportToXML");
                string xXml = File.ReadAllText(GVar.Path.DataFile + "GenPlanning.xml");
                Assert.Contains("<StartDate>2022-08-15T08:00:00</StartDate>", xXml);
                Assert.Empty(mMsgs);

                // The project's data folder moved away meanwhile: the export tells the user it was not written.
                string xData = GVar.Path.DataFile;
                GVar.Path.DataFile = xData + "moved/";
                try { Click(xF, "btnExportToXML"); }
                finally { GVar.Path.DataFile = xData; }
                Assert.Single(mMsgs);
            }
        }

        // Planning > Monthly Planning: each plan picker on its tab; the Bar Chart tab lists the
        // plans and charts the picked one; Export to XML writes its file; Resource Calc works the
        // plan's resources out; the Work Dist save runs.
        [Fact]
        public void MonthlyPlanningChartsExportsCalculatesResourcesAndSavesWorkDistribution()
        {
            using (SqlConnection c = Open())
            using (frmMonthlyPercentPlanning xF = new frmMonthlyPercentPlanning())
            {
                xF.Show();
                foreach (string[] x in new[] { new[] { "cmbResPlan", "tabResource" }, new[] { "cmbWDistPlan", "tabWorkDist" }, new[] { "cmbWDonePlan", "tabWorkDone" },
                    new[] { "cmbQtyPlan", "tabQuantiy" }, new[] { "cmbWFItemsPlan", "tabWFItem" }, new[] { "cmbPlanVsWDPlan", "tabPlanvsWD" }, new[] { "btnWFItemAdd", "tabWFItem" } })
                    Assert.Equal(x[1], Ctl<Control>(xF, x[0]).Parent.Name);
                TabControl TC = Ctl<TabControl>(xF, "TC");

                // no work distribution of the plan read yet, as when the Work Dist tab was not visited
                MoPlanWSs.xAddDemoData("101102", new List<MoWFItemRow>());
                TC.SelectedTab = Ctl<TabPage>(xF, "tabResource");
                Pick(Ctl<ComboBox>(xF, "cmbResPlan"), "Aug-2022");
                Click(xF, "btnResCalc");
                Assert.Contains(ResQtyMos.xGetList(), p => p.PlanMonth == "202208");

                TC.SelectedTab = Ctl<TabPage>(xF, "tabBarChart");
                TreeView TV = Ctl<TreeView>(xF, "TVBarChartMonths");
                TV.SelectedNode = TV.Nodes["101102"];
                Assert.Contains(((IEnumerable<DXTask>)Ctl<GanttControl>(xF, "ganttControl").DataSource), p => p.Name == "SCW-CnG");
                Click(xF, "btnExportToXML");
                Assert.True(File.Exists(GVar.Path.DataFile + "MonthlyPlanning.xml"));

                TC.SelectedTab = Ctl<TabPage>(xF, "tabWorkDist");
                Click(xF, "btnWDistSave");
                Assert.Empty(mMsgs);
            }
        }

        // Planning > Monthly Planning > Target Dates: Target Save of one plan keeps the dates of
        // another plan for the same work front, item and component.
        [Fact]
        public void TargetSaveOfOnePlanKeepsAnotherPlansTargets()
        {
            using (SqlConnection c = Open())
            using (frmMonthlyPercentPlanning xF = new frmMonthlyPercentPlanning())
            {
                // the project's calendar, whose days the target dates must be
                CalenderDays.CalCalenderDays(null, "20220815", "20231231");
                xF.Show();
                Ctl<TabControl>(xF, "TC").SelectedTab = Ctl<TabPage>(xF, "tabTargetDates");
                Worksheet WS = ((DevExpress.XtraSpreadsheet.SpreadsheetControl)Ctl<Control>(xF, "SpShTarget")).Document.Worksheets["Targets"];
                Func<Row> EWRow = () => Enumerable.Range(0, WS.GetUsedRange().BottomRowIndex + 1).Select(r => WS.Rows[r])
                    .Single(r => r[0].Value.ToString() == "101101101" && r[1].Value.ToString() == "111104102" && r[3].Value.ToString() == "Default");
                foreach (string[] x in new[] { new[] { "Aug-2022", "30-Sep-2022" }, new[] { "April-2023", "31-May-2023" } })
                {
                    Pick(Ctl<ComboBox>(xF, "CmbTargetPlans"), x[0]);
                    EWRow()[7].Value = "01-Sep-2022";
                    EWRow()[8].Value = x[1];
                    Click(xF, "btnTargetSave");
                }
                Pick(Ctl<ComboBox>(xF, "CmbTargetPlans"), "Aug-2022");
                Assert.Equal("30-Sep-2022", EWRow()[8].Value.ToString());
                Assert.Empty(mMsgs);
            }
        }

        // Target Save with minor items hidden keeps the targets of the minor items it does not show.
        [Fact]
        public void TargetSaveWithMinorsHiddenKeepsTheirTargets()
        {
            using (SqlConnection c = Open())
            {
                CalenderDays.CalCalenderDays(null, "20220815", "20231231");
                Assert.True(Phases.xGetByID("101102", out Phase xPlan));
                MoPlanWFItem xMinor = MoPlanWFItems.xGetLstByID(xPlan.xID).First(p => !p.xItemMajor);
                Assert.True(TargetDates.UpLoadByPlan(c, xPlan.xID, new List<TargetDate> { new TargetDate(xPlan.xID, xMinor.xWFID9, xMinor.xItemID, xMinor.xCompName, "20220901", "20220930", 0) }));
                IWorkbook xWB = new DevExpress.XtraSpreadsheet.SpreadsheetControl().Document;
                TargetDates.xPopWS(xWB, xPlan, false);
                Assert.True(TargetDates.xSaveWS(c, xWB, xPlan, false));
                Assert.True(TargetDates.GetTargetDate(xPlan.xID, xMinor.xWFID9, xMinor.xItemID, out string xEnd));
                Assert.Equal("20220930", xEnd);
            }
        }

        // Load Demo Project 1 > Monthly Plan > Percent: a row that cannot be written leaves the
        // plan table as it was, not cleared and part filled.
        [Fact]
        public void MonthlyPlanPercentWithARowThatFailsKeepsThePlanTable()
        {
            using (SqlConnection c = Open())
            {
                Func<long> Count = () => Convert.ToInt64(new SqlCommand("SELECT COUNT(*) FROM dbo.PTM_PrjMonthlyPlanning1", c).ExecuteScalar());
                long xBefore = Count();
                List<List<string>> xData = PTM_DemoProject_1.Read_MoPlanPercent();
                xData[1].RemoveAt(xData[1].Count - 1);
                PTM_DemoProject_1.UpLoadMoPlan(c, xData);
                Assert.Equal(xBefore, Count());
            }
        }

        // Planning > Monthly Planning > Work Dist > Del Garbage: a plan cell in a month after the
        // project's calendar is removed, and the plan's other cells stay.
        [Fact]
        public void DelGarbageRemovesACellOutsideTheCalendarAndKeepsThePlan()
        {
            using (SqlConnection c = Open())
            {
                try
                {
                    CalenderDays.CalCalenderDays(c, "20220815", "20231231");
                    Func<string, long> Count = w => Convert.ToInt64(new SqlCommand("SELECT COUNT(*) FROM dbo.PTM_PrjMonthlyPlanning1 WHERE " + w, c).ExecuteScalar());
                    // the plan's cells of the road's items (the test's resources) that hold a quantity
                    string xKept = "xPlanID = '101102' AND xItemID LIKE '111%' AND xPlanQty <> 0 AND xMonthExec < '203001'";
                    long xBefore = Count(xKept);
                    new SqlCommand("INSERT INTO dbo.PTM_PrjMonthlyPlanning1 (xMonthExec,xPlanID,xWFID9,xItemID,xWDQty,xPlanQty,xCompName,xUserId,xTimeStamp)"
                        + " SELECT '203001',xPlanID,xWFID9,xItemID,xWDQty,xPlanQty,xCompName,xUserId,xTimeStamp FROM dbo.PTM_PrjMonthlyPlanning1 WHERE xPlanID = '101102' AND xMonthExec = '202208'", c).ExecuteNonQuery();
                    Assert.True(Count("xMonthExec = '203001'") > 0);
                    MoPlanWSs.xDelGarbage(c);
                    Assert.Equal(0, Count("xMonthExec = '203001'"));
                    Assert.Equal(xBefore, Count(xKept));
                    Assert.Empty(mMsgs);
                }
                finally
                {
                    new SqlCommand("DELETE FROM dbo.PTM_PrjCalenderDay", c).ExecuteNonQuery();
                    PTM_DemoProject_1.UpLoadMoPlan(c, PTM_DemoProject_1.Read_MoPlanPercent());
                }
            }
        }

        // Planning > Processor Assign: the month picked lists its resources, and a resource's
        // quantities by month come from the plan's resource calculation.
        [Fact]
        public void ProcessorAssignShowsThePickedMonthsResourceQuantities()
        {
            using (SqlConnection c = Open())
            {
                // Monthly Planning > Resource > Res Calc of Mo-Plan-Aug-2022
                Phase xPlan;
                Phases.xGetByID("101102", out xPlan);
                MoPlanWSs.DownLoadMISPlan(c, xPlan.xID);
                Assert.True(ResQtyMos.Recalculate(c, xPlan));
                using (frmProcessorAssign xF = new frmProcessorAssign())
                {
                    xF.Show();
                    Ctl<TabControl>(xF, "TC").SelectedTab = Ctl<TabPage>(xF, "tabProcAssign");
                    TreeView TVMonths = Ctl<TreeView>(xF, "TVProcAssignMonths");
                    TVMonths.SelectedNode = TVMonths.Nodes.Cast<TreeNode>().Single(p => p.Text == "Mo-Plan-Aug-2022");
                    TreeView TVRes = Ctl<TreeView>(xF, "TVProcAssignRes");
                    TVRes.SelectedNode = TVRes.Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>()).SelectMany(p => p.Nodes.Cast<TreeNode>()).First(p => p.Text == "MURUM");
                    Control SpSh = Ctl<Control>(xF, "SpScProcAssign");
                    Assert.EndsWith("-2022", Cell(SpSh, 1, 1));
                    Assert.True(double.Parse(Cell(SpSh, 1, 2)) > 0);

                    // Create Sheets run again: a resource sheet holds only the new rows, none left below them.
                    Click(xF, "btnProcAssignCreateSheets");
                    IWorkbook xWB = ((DevExpress.XtraSpreadsheet.SpreadsheetControl)SpSh).Document;
                    Worksheet xResWS = xWB.Worksheets[Resources.xGetList3().First(p => xWB.Worksheets.Contains(p.xName)).xName];
                    xResWS.Rows[900][4].Value = 99;
                    Click(xF, "btnProcAssignCreateSheets");
                    Assert.Equal("", xResWS.Rows[900][4].DisplayText);
                }

                // the same calculation on a machine whose decimal separator is a comma stores the
                // same quantities
                List<ResQtyMo> xRows = ResQtyMos.xGetList().FindAll(p => p.PlanMonth == xPlan.xPlanMonth);
                System.Globalization.CultureInfo xCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try { Assert.True(ResQtyMos.Recalculate(c, xPlan)); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = xCulture; }
                ResQtyMos.DownLoad(c);
                List<ResQtyMo> xBack = ResQtyMos.xGetList().FindAll(p => p.PlanMonth == xPlan.xPlanMonth);
                Assert.Equal(xRows.Count, xBack.Count);
                Assert.Equal(xRows.Sum(p => p.CQty), xBack.Sum(p => p.CQty), 6);
            }
        }

        // Planning > Monthly Planning > WF Items, Reset Qty: an item kept in two composition rows of a
        // plan gets its work front's quantity split over the two rows, so the rows add up to it.
        [Fact]
        public void ResetQtySplitsTheItemsQuantityOverItsCompositionRows()
        {
            using (SqlConnection c = Open())
            {
                double xQty = ItemQuantitys.xGetQtyWF9("101107101", Resources.xGetByID("111101101"));
                Assert.True(xQty > 0);
                try
                {
                    MoPlanWFItems.AddRange(c, new List<MoPlanWFItem> { new MoPlanWFItem("101199", "101107101", "111101101", "Default", 0, 0, 0, 0),
                        new MoPlanWFItem("101199", "101107101", "111101101", "Manual", 0, 0, 1, 0) }, false);
                    MoPlanWFItems.xResetQty(c, "101199");
                    Assert.Equal(2 * Math.Round(xQty / 2, 2), MoPlanWFItems.xGetQty("101199", "101107101", "111101101", "All"), 6);
                }
                finally { MoPlanWFItems.DeletePlan(c, "101199"); }
            }
        }

        // Planning > Review Work Done > Lin Qty lists the items of each work-front group; the main
        // window's Generate > Weekly Plan lists the month's targets by work front and item.
        [Fact]
        public void ReviewWorkDoneAndWeeklyPlanListTheWorkFrontsItems()
        {
            using (SqlConnection c = Open())
            {
                using (frmPTMPlan_ReviewWD xF = new frmPTMPlan_ReviewWD())
                {
                    xF.Show();
                    Ctl<ComboBox>(xF, "cmbReviewWDRefPhPlan").Text = "Base Plan - 1";
                    Ctl<ComboBox>(xF, "cmbReviewWDPhAID1").Text = "DPR-Road";
                    Ctl<ComboBox>(xF, "cmbReviewWDPhAID2").Text = "DPR-Structure";
                    Click(xF, "btnRevWDLinQty");
                    Control SpSh = Ctl<Control>(xF, "SpShReviewWD");
                    Assert.Equal("LHS", Cell(SpSh, 1, 2));
                    Assert.Equal("111104102", Cell(SpSh, 2, 0));
                }
                MoPlanWeeklyDists.DownLoadAll(c);
                ComboBox cmbRefPlan = new ComboBox();
                Phases.xPopCmb6_P(cmbRefPlan);
                Pick(cmbRefPlan, "Aug-2022");
                Worksheet WS = new DevExpress.Spreadsheet.Workbook().Worksheets[0];
                Assert.True(HGReps.GenRepWeeklyPlan(c, WS, cmbRefPlan, "102101", "102102", new DateTime(2022, 9, 15)));
                Assert.Equal(new[] { "101107101", "111101101", "111102101", "111103101" }, Enumerable.Range(1, 4).Select(r => WS.Rows[r][0].DisplayText));
                Assert.Equal(69569.125, WS.Rows[2][4].Value.NumericValue, 6);
            }
        }

        // Planning > Read / Write Project Data: the monthly planning file written is read back with
        // every row, one whose part name holds a comma too.
        [Fact]
        public void MonthlyPlanningWrittenIsReadBack()
        {
            using (SqlConnection c = Open())
            {
                try
                {
                    new SqlCommand("INSERT INTO dbo.PTM_PrjMonthlyPlanning1 (xMonthExec,xPlanID,xWFID9,xItemID,xWDQty,xPlanQty,xCompName,xUserId,xTimeStamp)"
                        + " VALUES ('202208','101199','101107101','111101101',0,0.5,'Top, Left','-','-')", c).ExecuteNonQuery();
                    Func<string, string> Get = x => new SqlCommand(x, c).ExecuteScalar().ToString();
                    string xRows = Get("SELECT COUNT(*) FROM dbo.PTM_PrjMonthlyPlanning1");
                    Assert.True(MoPlanWSs.xWriteTableToFile(c));
                    Assert.True(MoPlanWSs.xReadFileToTable(c, Directory.GetFiles(GVar.Path.DataFile).Single(p => Path.GetFileName(p).StartsWith("301_"))));
                    Assert.Equal(xRows, Get("SELECT COUNT(*) FROM dbo.PTM_PrjMonthlyPlanning1"));
                    Assert.Equal("Top, Left", Get("SELECT xCompName FROM dbo.PTM_PrjMonthlyPlanning1 WHERE xPlanID = '101199'"));
                    Assert.Empty(mMsgs);
                }
                finally { PTM_DemoProject_1.UpLoadMoPlan(c, PTM_DemoProject_1.Read_MoPlanPercent()); }
            }
        }

        // Planning > Read / Write Project Data: Write All's item, resource and composition files are
        // read back by Read All with every item, group, resource and composition (the demo's "-"
        // parents too).
        [Fact]
        public void ItemsAndResourcesWrittenAreReadBack()
        {
            using (SqlConnection c = Open())
            {
                Func<string, string> Count = x => new SqlCommand("SELECT COUNT(*) FROM dbo.PTM_PrjResource WHERE " + x, c).ExecuteScalar().ToString();
                string xItems = Count("xIsItem = 1 AND xID LIKE '1%'"), xRes = Count("xIsItem = 0 AND LENGTH(xID) > 3");
                Assert.True(Resources.IWriteToFile("1", false));
                Assert.True(Resources.RWriteAll(false));
                // the compositions as the file names them ("-" for an ID that is no resource)
                Func<List<string>> Comps = () => ResCompositions.xGetList().Select(p => Resources.xGetNameFromID(p.xPResID) + "|" + p.xPCompName + "|" + Resources.xGetNameFromID(p.xCResID) + "|" + p.xCCompName + "|" + p.xQuantity).OrderBy(p => p).ToList();
                List<string> xComps = Comps();
                Assert.True(ResCompositions.xWriteAll(false));
                string[] xFiles = Directory.GetFiles(GVar.Path.DataFile);
                int xLine;
                Assert.True(Resources.IReadFile(c, xFiles.Single(p => Path.GetFileName(p).StartsWith("221_")), "1"));
                Assert.True(Resources.RReadAll(c, xFiles.Single(p => Path.GetFileName(p).StartsWith("101_")), out xLine));
                Assert.True(ResCompositions.xReadFile(c, xFiles.Single(p => Path.GetFileName(p).StartsWith("102_"))));
                Assert.Equal(xComps, Comps());
                ResCompositions.AddRange(c, PTM_DemoProject_1.ReadResComp());
                Assert.Equal(xItems, Count("xIsItem = 1 AND xID LIKE '1%'"));
                Assert.Equal(xRes, Count("xIsItem = 0 AND LENGTH(xID) > 3"));
                Assert.Empty(mMsgs);
            }
        }
    }
}
