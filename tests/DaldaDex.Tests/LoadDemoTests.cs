/*
 * Loads demo project 1 into a newly made database and checks what the load leaves behind. A
 * WinForms timer, started before the button click, answers every window that opens while the click
 * runs: it types the code shown on the confirmation form and answers message boxes, keeping their
 * text. After the screen closes, the test checks the success message, gCur.WFID3, that a row
 * seeded before the load is gone, and that counts and sums in the project tables match the demo
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Planning > Read / Write Project Data (frmPTMPrj_BatchRead) > Load Demo Project 1 on a project
    // whose name starts with Demo: the yes / no box and the typed code are answered as the user
    // would, and the demo project's data sets are loaded into its database.
    public class LoadDemoTests
    {
        static long Count(SqlConnection xConn, string xTable)
        {
            // The table text is spliced into the SQL, so a caller can append a WHERE clause to the
            // table name, as the composition count below does.
            return Convert.ToInt64(new SqlCommand("SELECT COUNT(*) FROM " + xTable, xConn).ExecuteScalar());
        }

        [Fact]
        public void LoadDemoProject1FillsTheProjectDatabase()
        {
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            // The Demo prefix is what lets the screen load into this database; the random part
            // makes each run's database new.
            string xDemo = "DEMO" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xMaster.Open();
                new SqlCommand("CREATE DATABASE " + xDemo, xMaster).ExecuteNonQuery();
            }
            GVar.ConnString.DBName = xDemo;
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
                // A row the demo does not contain; the zero count checked after the load shows the
                // unit table was cleared before it was filled.
                new SqlCommand("INSERT INTO PTM_PrjUnit (xID, xName) VALUES ('999', 'Left Over')", xConn).ExecuteNonQuery();
            }
            List<string> xMsgs = new List<string>();
            // A Forms timer ticks through the UI thread's message loop, so it still fires while a
            // modal box opened by the click pumps messages, and can answer that box from inside
            // it.
            Timer xTimer = new Timer { Interval = 50 };
            xTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p.Visible).ToList())
                {
                    if (f is frmPTMSel_Confirmation)
                    {
                        // The code to type is the second space-separated word of the label; a
                        // label with fewer words would throw inside the tick.
                        ProjectDB.Ctl<TextBox>(f, "txtCode").Text = ProjectDB.Ctl<Label>(f, "lblCode").Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
                        ProjectDB.Ctl<Button>(f, "btnOK").PerformClick();
                    }
                    else if (ProjectDB.IsMessageBox(f))
                    {
                        // The message box form keeps its text in private string fields, so all of
                        // them are read by reflection and joined; the yes / no question is told
                        // apart by its wording and answered Yes, any other box OK.
                        string xText = string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(f)));
                        xMsgs.Add(xText);
                        f.DialogResult = xText.Contains("Are You Sure") ? DialogResult.Yes : DialogResult.OK;
                    }
                }
            };
            // Started before the click, because PerformClick blocks until the first box is
            // answered.
            xTimer.Start();
            try
            {
                using (frmPTMPrj_BatchRead xForm = new frmPTMPrj_BatchRead())
                {
                    xForm.Show();
                    // Returns only after the whole load, with every box the timer answered, has
                    // finished.
                    ProjectDB.Ctl<Button>(xForm, "btnBatchReadloadDemo1").PerformClick();
                    TreeView xTV = ProjectDB.Ctl<TreeView>(xForm, "TVReport");
                    // The last root of the report tree and its last child show the tree was
                    // rebuilt once the load ended.
                    Assert.Equal("Reports", xTV.Nodes[xTV.Nodes.Count - 1].Text);
                    Assert.Equal("Dash Board Defination", xTV.Nodes[xTV.Nodes.Count - 1].Nodes.Cast<TreeNode>().Last().Text);
                }
            }
            finally { xTimer.Dispose(); }
            // At least one collected box text must carry the success message.
            Assert.Contains(xMsgs, p => p.Contains("Success..."));
            Assert.Equal("101", gCur.WFID3);
            using (SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                xConn.Open();
                Assert.Equal(0L, Convert.ToInt64(new SqlCommand("SELECT COUNT(*) FROM PTM_PrjUnit WHERE xID = '999'", xConn).ExecuteScalar()));
                Assert.Equal(PTM_DemoProject_1.ReadWF().Count, Count(xConn, "PTM_PrjWorkFront1"));
                Assert.Equal(PTM_DemoProject_1.ReadPhases().Count, Count(xConn, "PTM_PrjPhase"));
                Assert.True(Count(xConn, "PTM_PrjTask1") > 0);
                // The table argument carries a WHERE clause, so Count gives a filtered count here.
                Assert.Equal(2L, Count(xConn, "PTM_PrjResComposition WHERE xPResID = '104102910'"));
                // The 20 km earthen shoulder is reported once, and the layers share their parent's amount.
                Assert.Equal(20000.0, Convert.ToDouble(new SqlCommand("SELECT SUM(xRDTo - xRDFrom) FROM PTM_PrjTask1 WHERE xPhaseID = '102101' AND xItemID = '111103103'", xConn).ExecuteScalar()));
                // LIKE with three underscores matches IDs exactly three characters longer than the
                // prefix; the trailing 2 is the precision in decimal places.
                Assert.Equal(156416274.0, Convert.ToDouble(new SqlCommand("SELECT SUM(xAmount) FROM PTM_PrjResource WHERE xID LIKE '111103101___'", xConn).ExecuteScalar()), 2);
            }
        }
    }
}
