/*
 * Tests that saving, splitting and linking the plan's tasks leaves the expected rows, against one
 * project database seeded once for the class from the demo project's data, with road EW-BHS's
 * chainage rewritten into two segments. Open seeds the database only on its first call. On every
 * call it points the data-file folder and the current plan globals at that database and returns a
 * new connection, which each test disposes. Each test first writes its own tasks with
 * MultiTasks.UL_Phase. It calls TasksP.RefreshAll, or opens a form, before using the in-memory
 * lists, and reads results back with MultiTasks.DL_Phase or TasksP.GetList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DrareRel;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Planning > Planned Tasks and Link Tasks on the plan (phase 101101) of the demo project's road
    // EW-BHS, whose chainage is in two segments, in one project database for the class.
    public class PlanSaveTests
    {
        /// <summary>
        /// Null until the first Open; afterwards every test in the class shares this database and
        /// what the seeding put into it.
        /// </summary>
        static ProjectDB mDB;

        static SqlConnection Open()
        {
            // Seeding runs once, so a test's own state must come from what it writes itself.
            if (mDB == null)
            {
                mDB = new ProjectDB();
                using (SqlConnection c = mDB.Open())
                {
                    WorkFronts.AddRange(c, PTM_DemoProject_1.ReadWF(), true);
                    List<WFCH> xCH = PTM_DemoProject_1.ReadWFCH();
                    // EW-BHS's chainage rows are replaced by two contiguous segments, 200+000 to
                    // 210+000 (RD 0 to 10000) and 210+000 to 220+000 (RD 10000 to 20000), which
                    // together span the 20000 m that T gives each task; the de-merge test relies
                    // on this split.
                    xCH.RemoveAll(p => p.xWFId9 == "101107101");
                    xCH.Add(new WFCH("200+000", "210+000", 0, 10000, "-", "101107101", "3"));
                    xCH.Add(new WFCH("210+000", "220+000", 10000, 20000, "-", "101107101", "90"));
                    WFCHs.AddRange(c, xCH);
                    PTM_DemoProject_1.ReadKMs(c);
                    PTM_DemoProject_1.ReadBaseCHs(c);
                    Resources.IAddRange(c, PTM_DemoProject_1.ReadItemsLin(), true);
                    // Keeps rows 0, 40, 80 and so on of SCW-CnG's quantities; row 0 is always
                    // kept, so a non-empty source leaves at least one row.
                    ItemQuantitys.AddRange(c, PTM_DemoProject_1.ReadLinItemQty_SCW_CnG().Where((p, i) => i % 40 == 0).ToList(), true);
                    ItemQuantitys.DL_All(c);
                    Phases.AddRange(c, PTM_DemoProject_1.ReadPhases());
                    SSs.AddRange(c, PTM_DemoProject_1.Read_Subsets());
                    SSs.CheckID3(c);
                    // The calendar starts on 20220815, the start date T gives every task.
                    CalenderDays.CalCalenderDays(null, "20220815", "20231231");
                    ProjectPropertys.xInitialiseGlobalVariable("101");
                }
            }
            // DALDADEX_DATA must be set, since Path.Combine throws on null; the trailing "/" lets
            // tests append a file name directly, as the link-file test does.
            GVar.Path.DataFile = Path.Combine(Environment.GetEnvironmentVariable("DALDADEX_DATA"), mDB.Name) + "/";
            Directory.CreateDirectory(GVar.Path.DataFile);
            // These globals are set on every call, not only when seeding, so each test starts on
            // plan 101101.
            gCur.PhSelID = "101101";
            gCur.WFID3 = "101";
            // A new connection each call; the seeding connection above is already disposed.
            return mDB.Open();
        }

        // A task of SCW-CnG (or of another item) on EW-BHS over its whole chainage, as the demo's.
        static CQBClasses.Task T(string xID, string xItemID = "111101101")
        {
            // The task has phase 101101, work front 101107101, dates 20220815 to 20221112, and
            // chainage 200+000 to 220+000, that is RD 0 to 20000, covering both seeded segments;
            // tasks built here differ only by ID and item.
            return new CQBClasses.Task(xID, "101101", "101107101", xItemID, "20220815", "20221112", "200+000", "220+000", 0, 20000, 641, 20000, 0, 0, 0, "-", "-", "-", "-", "-", "-", "-");
        }

        // Planned Tasks > Save (TasksP.UpLoadDB) replaces the plan's rows, non-linear ones too.
        [Fact]
        public void SavingThePlanTwiceKeepsEachTaskOnce()
        {
            using (SqlConnection c = Open())
            {
                MultiTasks.UL_Phase(c, "101101", new List<CQBClasses.Task> { T("0"), T("1", "211101101") });
                TasksP.RefreshAll(c);
                Assert.True(TasksP.UpLoadDB(c));
                // The second save must not add rows again, so each ID must appear exactly once.
                Assert.True(TasksP.UpLoadDB(c));
                // Sorting makes the check independent of the order the database returns.
                Assert.Equal(new[] { "0", "1" }, MultiTasks.DL_Phase(c, "101101").Select(p => p.xID).OrderBy(p => p));
            }
        }

        // The plan upload for several items of one work front and sub-task, whose insert the database
        // refuses, here a unique task-ID index meeting two new tasks of one ID: the old plan row stays.
        [Fact]
        public void PlanRowsOfItemsOfAWorkFrontStayWhenTheirUploadIsRefused()
        {
            using (SqlConnection c = Open())
            {
                CQBClasses.Task xOld = T("0");
                // Gives the old row the sub-task the refused upload is made for.
                xOld.xSTId = "101101";
                MultiTasks.UL_Phase(c, "101101", new List<CQBClasses.Task> { xOld });
                // With this index, the two new tasks that share ID "5" make the insert fail.
                new SqlCommand("CREATE UNIQUE INDEX IX_PlanID ON dbo.PTM_PrjTaskPlanning (xID)", c).ExecuteNonQuery();
                try
                {
                    // The private method is reached by reflection. Any exception it let out would
                    // come wrapped and fail the test, so the refusal must be handled inside it.
                    typeof(MultiTasks).GetMethod("DBUL_Plan_STID3_MI_SWF", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(null, new object[] { c, "101101", new List<string> { "111101101" }, "101107101", new List<CQBClasses.Task> { T("5"), T("5") }, "101" });
                }
                finally { new SqlCommand("DROP INDEX IX_PlanID ON dbo.PTM_PrjTaskPlanning", c).ExecuteNonQuery(); }
                // Only "0" remains: neither "5" was written and the old row was not removed.
                Assert.Equal(new[] { "0" }, MultiTasks.DL_Phase(c, "101101").Select(p => p.xID));
            }
        }

        // Planned Tasks > De-Merge: each chainage segment's task takes its share of the item's
        // quantity on the work front.
        [Fact]
        public void DeMergedTasksTakeTheirSegmentsQuantities()
        {
            using (SqlConnection c = Open())
            {
                MultiTasks.UL_Phase(c, "101101", new List<CQBClasses.Task> { T("0") });
                TasksP.RefreshAll(c);
                Assert.True(TasksP.DeMerge("0"));
                // Sorting by RD start puts the 200+000 segment first.
                List<CQBClasses.Task> xLst = TasksP.GetList("101101").OrderBy(p => p.xRDFrom).ToList();
                Assert.Equal(new[] { "200+000", "210+000" }, xLst.Select(p => p.xKMtrFrom));
                double xQty;
                // The item's quantity over RD 0 to 10000, the first segment.
                ItemQuantitys.xCalCHQtyByRD("101107101", "111101101", 0, 10000, out xQty);
                // A zero quantity would let the next check pass trivially.
                Assert.True(xQty > 0);
                // The values are compared to 3 decimal places.
                Assert.Equal(xQty, xLst[0].xQuantity, 3);
            }
        }

        // Planned Tasks > Critical Path ends at the chosen task and checks it and its predecessors.
        [Fact]
        public void CriticalPathChecksTheChosenTaskAndItsPredecessors()
        {
            using (SqlConnection c = Open())
            {
                CQBClasses.Task xB = T("1");
                // Task 1 gets task 0 as its End-Start predecessor; task 2 stays unlinked.
                xB.xParents.Add(new LinkTask(101, "1", "0", "End-Start", 0, 'R'));
                MultiTasks.UL_Phase(c, "101101", new List<CQBClasses.Task> { T("0"), xB, T("2") });
                using (frmPTMPlan_Tasks xF = new frmPTMPlan_Tasks())
                {
                    xF.Show();
                    TreeView TV = (TreeView)xF.Controls.Find("TVTasks", true)[0];
                    // Task nodes sit two levels under the work-front node, beneath the item nodes.
                    List<TreeNode> xTasks = TV.Nodes["101107101"].Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>()).ToList();
                    // Node names end in item ID plus task ID, here "111101101" + "1".
                    TV.SelectedNode = xTasks.Single(p => p.Name.EndsWith("1111011011"));
                    ProjectDB.Click(xF, "btnCriticalPath_Click");
                    // Substring(9) drops the 9-character work-front prefix, leaving item and task
                    // ID: tasks 0 and 1 are checked, task 2 is not.
                    Assert.Equal(new[] { "1111011010", "1111011011" }, xTasks.Where(p => p.Checked).Select(p => p.Name.Substring(9)).OrderBy(p => p));
                }
            }
        }

        // Planned Tasks > Add: the new task is saved and the plan keeps its links.
        [Fact]
        public void AddingATaskKeepsThePlansLinks()
        {
            using (SqlConnection c = Open())
            {
                CQBClasses.Task xB = T("1", "211101101");
                xB.xParents.Add(new LinkTask(101, "1", "0", "End-Start", 0, 'R'));
                MultiTasks.UL_Phase(c, "101101", new List<CQBClasses.Task> { T("0", "211101101"), xB });
                gCur.WFID9 = "101107101";
                gCur.ItemID9 = "111101101";
                // Every 100 ms any open message box is closed; the Forms timer ticks on the UI
                // thread, and a modal box keeps pumping messages, so the box cannot block the
                // click.
                Timer xTimer = new Timer { Interval = 100 };
                xTimer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(ProjectDB.IsMessageBox).ToList()) f.Close(); };
                xTimer.Start();
                using (frmPTMPlan_Tasks xF = new frmPTMPlan_Tasks())
                {
                    xF.Show();
                    ((TextBox)xF.Controls.Find("txtCHFrom", true)[0]).Text = "200+010";
                    ((TextBox)xF.Controls.Find("txtCHTo", true)[0]).Text = "202+030";
                    ((TextBox)xF.Controls.Find("txtStartDate", true)[0]).Text = "15.08.2022";
                    ProjectDB.Click(xF, "btnAdd_Click");
                }
                // Disposed after the form, so it closes no message box of later tests.
                xTimer.Dispose();
                List<CQBClasses.Task> xLst = MultiTasks.DL_Phase(c, "101101");
                // The two tasks written plus the added one.
                Assert.Equal(3, xLst.Count);
                // Task 1 still has its single link to task 0.
                Assert.Equal("0", xLst.Single(p => p.xID == "1").xParents.Single().xParentTaskID);
            }
        }

        // Link Tasks > Read All from a file none of whose lines gives a link: the plan keeps its
        // links.
        [Fact]
        public void ReadingLinksFromAFileWithNoLinkKeepsThePlansLinks()
        {
            using (SqlConnection c = Open())
            {
                CQBClasses.Task xB = T("1");
                xB.xParents.Add(new LinkTask(101, "1", "0", "End-Start", 0, 'R'));
                MultiTasks.UL_Phase(c, "101101", new List<CQBClasses.Task> { T("0"), xB });
                TasksP.RefreshAll(c);
                string xFile = GVar.Path.DataFile + "NoLinks.csv";
                // The file has a header and no data line.
                File.WriteAllText(xFile, "Workfront,Item,CH From,CH To,Link Style,Delay,Parent Workfront,Parent Item,Parent CH From,Parent CH To\n");
                LinkTasks.xReadFromFile(xFile, "All");
                // Checks the in-memory plan, the list that Read All changes.
                Assert.Equal("0", TasksP.GetList("101101").Single(p => p.xID == "1").xParents.Single().xParentTaskID);
            }
        }

        // Link Tasks > Add and Update: the link and its new lead/lag are saved with the plan, so the
        // plan read back from the database has them.
        [Fact]
        public void LinksAddedAndUpdatedInLinkTasksAreSaved()
        {
            using (SqlConnection c = Open())
            {
                MultiTasks.UL_Phase(c, "101101", new List<CQBClasses.Task> { T("0"), T("1") });
                TasksP.RefreshAll(c);
                // These selections decide which work front and item the form lists.
                gCur.WFID9 = "101107101";
                gCur.WFSSID9 = "105101";
                gCur.ItemID9 = "111101101";
                gCur.ItemSSID = "102103";
                using (frmLinkTask xF = new frmLinkTask())
                {
                    xF.Show();
                    TreeView TVTask = (TreeView)xF.Controls.Find("TVTask", true)[0], TVP = (TreeView)xF.Controls.Find("TVPTasks", true)[0];
                    ListBox lstStyle = (ListBox)xF.Controls.Find("lstStyle", true)[0];
                    TextBox txtDelay = (TextBox)xF.Controls.Find("txtDelayDays", true)[0];
                    TVTask.SelectedNode = TVTask.Nodes["1"];
                    lstStyle.SelectedItem = "End-Start";
                    // The parent tree is nested as work front, then item, then task.
                    TVP.SelectedNode = TVP.Nodes["101107101"].Nodes["111101101"].Nodes["0"];
                    txtDelay.Text = "2";
                    ProjectDB.Click(xF, "btnAdd_Click");
                    // The link is read from the database, so Add must have saved it, not only kept
                    // it on screen.
                    Assert.Equal("0:2", string.Join(",", MultiTasks.DL_Phase(c, "101101").Single(p => p.xID == "1").xParents.Select(p => p.xParentTaskID + ":" + p.xDelayDays)));
                    // The link added shows as child "0" under task 1; selecting it makes Update
                    // act on that link.
                    TVTask.SelectedNode = TVTask.Nodes["1"].Nodes["0"];
                    txtDelay.Text = "5";
                    ProjectDB.Click(xF, "btnUpdate_Click");
                    // One link, now with delay 5: Update changed it rather than adding a second.
                    Assert.Equal("0:5", string.Join(",", MultiTasks.DL_Phase(c, "101101").Single(p => p.xID == "1").xParents.Select(p => p.xParentTaskID + ":" + p.xDelayDays)));
                }
            }
        }
    }
}
