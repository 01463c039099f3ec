using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Reports > Custom Reports made for a report definition, and Reports > Item Actual Costs, on the
    // road of DPRApprovalTests.RoadData with a day's DPR rows.
    public class CustomAndCostReportTests : IClassFixture<ProjectDB>
    {
        const string WF9 = DPRApprovalTests.WF9, Item = DPRApprovalTests.Item, DPR = DPRApprovalTests.DPR;
        readonly ProjectDB mDB;

        public CustomAndCostReportTests(ProjectDB xDB)
        {
            mDB = xDB;
            using (SqlConnection xConn = mDB.Open())
                DPRApprovalTests.RoadData(xConn);
        }

        // frmRepCustoms: a custom report's columns, made for a report definition picked by type
        // (phase DPR-Road, work front CW-LHS, item Embankment), are the .csv of that definition's
        // DPR rows (RepGenCustom.xGenReport), named after its first column.
        [Fact]
        public void CustomReportIsMadeForTheDefinitionsRows()
        {
            string xDataFile = GVar.Path.DataFile;
            GVar.Path.DataFile = Path.Combine(Path.GetTempPath(), mDB.Name) + "/";
            Directory.CreateDirectory(GVar.Path.DataFile);
            try
            {
                using (SqlConnection xConn = mDB.Open())
                {
                    MultiTasks.Del_All(xConn);
                    Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, "20240305", new List<Task> { DPRApprovalTests.Row("20240305", "0+000", 0, "0+400", 400, 80),
                        DPRApprovalTests.Row("20240305", "0+400", 400, "0+650", 650, 50) }, false));
                    MultiTasks.DL_Phase(xConn, DPR);
                    ReportDefs.DownLoad(xConn);
                    ReportDefs.xSave(xConn, "101", new ReportDef("000", "Embankment DPR", 0, false) { xPhase = "SI" + DPR, xWF = "SI" + WF9, xItem = "SI" + Item, xRes = "-" });
                }
                string xRepID6 = ReportDefs.xGetList6("101").Single(p => p.xName == "Embankment DPR").xID;
                using (frmRepCustoms xF = new frmRepCustoms())
                {
                    xF.Show();
                    TreeView TVType = ProjectDB.Ctl<TreeView>(xF, "TVType"), TVDef = ProjectDB.Ctl<TreeView>(xF, "TVDef"), TVSubType = ProjectDB.Ctl<TreeView>(xF, "TVSubType");
                    TVType.SelectedNode = TVType.Nodes["101"].Nodes["101101"].Nodes[xRepID6];
                    ProjectDB.Ctl<TabControl>(xF, "TC").SelectedIndex = 1;
                    TVDef.SelectedNode = TVDef.Nodes["102"];
                    ProjectDB.Ctl<TextBox>(xF, "txtName").Text = "Embankment Rows";
                    ProjectDB.Ctl<Button>(xF, "btnSave6").PerformClick();
                    foreach (string[] xCol in new[] { new[] { "Item", "EmbItem" }, new[] { "Qty", "Quantity" }, new[] { "CHFrom", "From" } })
                    {
                        TVSubType.SelectedNode = TVSubType.Nodes[xCol[0]];
                        ProjectDB.Ctl<TextBox>(xF, "txtColName").Text = xCol[1];
                        ProjectDB.Ctl<Button>(xF, "btnSave9").PerformClick();
                    }
                    ProjectDB.Ctl<Button>(xF, "btnMakeReport").PerformClick();
                }
                Assert.Equal(new[] { "EmbItem,Quantity,From", "Embankment,80,0+000", "Embankment,50,0+400" },
                    File.ReadAllLines(GVar.Path.DataFile + "EmbItem.csv"));
            }
            finally
            {
                GVar.Path.DataFile = xDataFile;
            }
        }
    }
}
