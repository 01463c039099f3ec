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
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The PTM main window's session on a project made of Demo Project 1's own lists (Unskilled Labour at 0.008
    // Day per CUM of EW-Earthen Shoulder) and a DPR task saved in an earlier session: 1,000 CUM on CW-LHS on
    // 19 Apr 2023.
    public class MainWindowTests
    {
        static MainWindowTests()
        {
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.DBName = "MW" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xMaster.Open();
                new SqlCommand("CREATE DATABASE " + GVar.ConnString.DBName, xMaster).ExecuteNonQuery();
            }
            using (SqlConnection xConn = Conn())
            {
                TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
                Phases.AddRange(xConn, PTM_DemoProject_1.ReadPhases());
                WorkFronts.AddRange(xConn, PTM_DemoProject_1.ReadWF(), true);
                PTM_DemoProject_1.ReadKMs(xConn);
                PTM_DemoProject_1.ReadBaseCHs(xConn);
                Units.AddRange(xConn, PTM_DemoProject_1.ReadUnits(), true);
                Resources.IAddRange(xConn, PTM_DemoProject_1.ReadItemsLin(), true);
                Resources.RAddRange(xConn, PTM_DemoProject_1.ReadResource_Manpower().FindAll(p => "103101101".StartsWith(p.xID)));
                ResCompositions.AddRange(xConn, PTM_DemoProject_1.ReadResComp().FindAll(p => p.xPResID == "111103103"));
                CalenderDays.CalCalenderDays(xConn, "20230401", "20230531");
                MultiTasks.UL_Day_Phase(xConn, "102101", "20230419", new List<Task> { new Task("102101", "u1") { xDateFrom = "20230419", xDateTo = "20230419",
                    xWFID9 = "101101101", xItemID = "111103103", xRDFrom = 6190, xRDTo = 7070, xKMtrFrom = "206+190", xKMtrTo = "207+070", xQuantity = 1000, xSTId = "-", xCompositionName = "Default" } }, false);
            }
        }

        static SqlConnection Conn()
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            return xConn;
        }

        static T Field<T>(object xObj, string xName)
        {
            return (T)xObj.GetType().GetField(xName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(xObj);
        }

        // Runs xAct while each form it opens goes to xOnForm and each message box is closed.
        static void Play(Action xAct, Action<Form> xOnForm)
        {
            HashSet<Form> xSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer xTimer = new Timer { Interval = 50 };
            xTimer.Tick += (s, e) =>
            {
                foreach (Form xF in Application.OpenForms.Cast<Form>().Where(f => f.Visible && xSeen.Add(f)).ToList())
                    if (xF.GetType().Name == "MessageBoxForm") xF.Close(); else xOnForm(xF);
            };
            xTimer.Start();
            try { xAct(); }
            finally { xTimer.Stop(); xTimer.Dispose(); }
        }

        // A new session (frmPrjSelPTMPlanner.xConnect) loads the DPR tasks the database holds, so Resource
        // Quantity by month gives the labour of that task (it showed only its header until Load Demo).
        [Fact]
        public void NewSessionReportsTheSavedDPRTasks()
        {
            // A new session holds none of the lists in memory that the saving above left there.
            foreach (Type xType in new[] { typeof(MultiTasks), typeof(ResCompositions), typeof(WFCHs), typeof(BaseCHS), typeof(SSs) })
                ((System.Collections.IList)xType.GetField("mLst", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null)).Clear();
            using (SqlConnection xConn = Conn())
                PTMFunctions.xDownLoadPTMDPRData(xConn);
            GVar.PTM.Prj.StartDate = CalenderDays.xGetPrjStartDate();
            GVar.PTM.Prj.EndDate = CalenderDays.xGetPrjEndDate();
            gCur.RDFrom = 0;
            gCur.RDTo = 20000;
            gCur.DateFrom = "20230401";
            gCur.DateTo = "20230531";
            Worksheet xWS = new Workbook().Worksheets[0];
            RepGens.xResourceQuantity(ReportDefs.xAddRptNameTemp("111", "111", "DPR-Road", "CW-LHS", "EW-Earthen Shoulder", "Unskilled Labour", "-", false, "Monthly", false, true, false, "Q", "-", "-"), xWS);
            int xRow = Enumerable.Range(0, xWS.GetUsedRange().BottomRowIndex + 1).First(r => xWS.Rows[r][0].DisplayText.StartsWith("Unskilled Labour"));
            Assert.Equal(new[] { "8", "8", "0" }, Enumerable.Range(1, 3).Select(c => xWS.Rows[xRow][c].DisplayText));
        }

        // Project Resource Quantities > Tools > Write: BasicResourceQuantity.csv holds the sheet, a figure with
        // thousands separators in one column.
        [Fact]
        public void ProjectResourceQuantitiesWriteWritesTheSheet()
        {
            GVar.Path.Drive = Path.Combine(Path.GetTempPath(), GVar.ConnString.DBName) + "/";
            GVar.PTM.Prj.Name = "MWPRJ";
            Directory.CreateDirectory(GVar.Path.Drive + GVar.PTM.Prj.Name);
            using (frmPTMRes_PrjQty xF = new frmPTMRes_PrjQty())
            {
                xF.Show();
                Worksheet xWS = Field<SpreadsheetControl>(xF, "SpSh").ActiveWorksheet;
                xWS.Rows[0][0].Value = "Resource Name";
                xWS.Rows[0][1].Value = "Quantity";
                xWS.Rows[1][0].Value = "Unskilled Labour";
                xWS.Rows[1][1].Value = "1,551.00";
                Field<ToolStripMenuItem>(xF, "mnuResToolsWrite").PerformClick();
            }
            Assert.Equal(new[] { "Resource Name,Quantity", "Unskilled Labour,\"1,551.00\"" }, File.ReadAllLines(GVar.Path.Drive + "MWPRJ/BasicResourceQuantity.csv"));
        }

        // A plan added in Planning > Phases and an RT general report added in RT General Report Definitions are
        // offered by the main window (Ref Plan, Generate > RT General Report) as soon as the screen closes.
        [Fact]
        public void MainWindowOffersWhatAScreenDefined()
        {
            using (frmCQMainPTM xMain = new frmCQMainPTM("Planning"))
            {
                typeof(frmCQMainPTM).GetMethod("xPopMenus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(xMain, null);
                Func<ToolStripMenuItem, string, ToolStripMenuItem> Item = (m, t) => m.DropDownItems.OfType<ToolStripMenuItem>().First(p => p.Text == t);
                Play(() => Item(Field<ToolStripMenuItem>(xMain, "mnuPlanning"), "Phases").PerformClick(), xF =>
                {
                    TreeView TV = (TreeView)xF.Controls.Find("TVPh", true)[0];
                    TV.SelectedNode = TV.Nodes.Find("101", true)[0];
                    xF.Controls.Find("txtName", true)[0].Text = "Plan B";
                    ((Button)xF.Controls.Find("btnAdd", true)[0]).PerformClick();
                    xF.Close();
                });
                ComboBox xPlans = Field<ComboBox>(xMain, "cmbRefPlan");
                Assert.Contains(xPlans.Items.Cast<object>(), p => xPlans.GetItemText(p).StartsWith("Plan B"));

                Play(() => Item(Field<ToolStripMenuItem>(xMain, "mnuRT"), "RT General Report Definitions").PerformClick(), xF =>
                {
                    Field<TextBox>(xF, "txtRepName").Text = "Supply";
                    Field<Button>(xF, "btnAdd3").PerformClick();
                    xF.Close();
                });
                Assert.Equal(new[] { "Supply" }, Item(Field<ToolStripMenuItem>(xMain, "mnuGenerate"), "RT General Report (Date Range)").DropDownItems.Cast<ToolStripItem>().Select(p => p.Text));
            }
        }
    }
}
