/*
 * Runs two report screens against the shared ProjectDB fixture, filled with the road from
 * DPRApprovalTests.RoadData. Each test clears the phase rows with MultiTasks.Del_All and writes
 * its own plan or DPR rows. It then opens the form, drives named controls through ProjectDB.Ctl
 * and PerformClick, and checks the result. For custom reports the result is a .csv file; for
 * actual costs it is grid cells. The cost test also writes rows into a second database that the
 * cost screen reads.
 */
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
        /// <summary>
        /// These IDs are shared with DPRApprovalTests, so the work front, item and DPR phase that
        /// RoadData writes are the ones used here.
        /// </summary>
        const string WF9 = DPRApprovalTests.WF9, Item = DPRApprovalTests.Item, DPR = DPRApprovalTests.DPR;
        readonly ProjectDB mDB;

        /// <summary>
        /// xUnit builds a new instance for each test, so RoadData runs before every test. It adds
        /// the road only when alignment 101 has no KMs, but it always resets the current phase and
        /// item.
        /// </summary>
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
            // DataFile is a shared global. It is pointed at a folder per fixture database and put
            // back in finally, so other tests keep the old path even when this one fails.
            string xDataFile = GVar.Path.DataFile;
            GVar.Path.DataFile = Path.Combine(Path.GetTempPath(), mDB.Name) + "/";
            Directory.CreateDirectory(GVar.Path.DataFile);
            try
            {
                using (SqlConnection xConn = mDB.Open())
                {
                    // Two DPR rows on one day, 0+000 to 0+400 with 80 and 0+400 to 0+650 with 50,
                    // which become the two data lines of the csv.
                    MultiTasks.Del_All(xConn);
                    Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, "20240305", new List<Task> { DPRApprovalTests.Row("20240305", "0+000", 0, "0+400", 400, 80),
                        DPRApprovalTests.Row("20240305", "0+400", 400, "0+650", 650, 50) }, false));
                    MultiTasks.DL_Phase(xConn, DPR);
                    ReportDefs.DownLoad(xConn);
                    // The definition is saved under type 101 and filters on phase, work front and
                    // item, each value being the ID with an "SI" prefix.
                    ReportDefs.xSave(xConn, "101", new ReportDef("000", "Embankment DPR", 0, false) { xPhase = "SI" + DPR, xWF = "SI" + WF9, xItem = "SI" + Item, xRes = "-" });
                }
                // The saved definition's ID is read back by name instead of using the "000" passed
                // to xSave.
                string xRepID6 = ReportDefs.xGetList6("101").Single(p => p.xName == "Embankment DPR").xID;
                using (frmRepCustoms xF = new frmRepCustoms())
                {
                    xF.Show();
                    TreeView TVType = ProjectDB.Ctl<TreeView>(xF, "TVType"), TVDef = ProjectDB.Ctl<TreeView>(xF, "TVDef"), TVSubType = ProjectDB.Ctl<TreeView>(xF, "TVSubType");
                    // The definition's node is found under type 101 and child 101101, keyed by
                    // that ID.
                    TVType.SelectedNode = TVType.Nodes["101"].Nodes["101101"].Nodes[xRepID6];
                    ProjectDB.Ctl<TabControl>(xF, "TC").SelectedIndex = 1;
                    TVDef.SelectedNode = TVDef.Nodes["102"];
                    ProjectDB.Ctl<TextBox>(xF, "txtName").Text = "Embankment Rows";
                    ProjectDB.Ctl<Button>(xF, "btnSave6").PerformClick();
                    // Each pair picks a source field in TVSubType and saves it as a column with
                    // the given header. The loop order sets the csv column order: Item, Qty,
                    // CHFrom.
                    foreach (string[] xCol in new[] { new[] { "Item", "EmbItem" }, new[] { "Qty", "Quantity" }, new[] { "CHFrom", "From" } })
                    {
                        TVSubType.SelectedNode = TVSubType.Nodes[xCol[0]];
                        ProjectDB.Ctl<TextBox>(xF, "txtColName").Text = xCol[1];
                        ProjectDB.Ctl<Button>(xF, "btnSave9").PerformClick();
                    }
                    // Make Report writes a csv named after the first column's header, EmbItem.csv,
                    // into DataFile.
                    ProjectDB.Ctl<Button>(xF, "btnMakeReport").PerformClick();
                    // Add Column with a column's detail selected adds the column to that group.
                    TVDef.SelectedNode = TVDef.Nodes["102"].Nodes[0].Nodes[0];
                    ProjectDB.Ctl<TextBox>(xF, "txtName").Text = "Embankment Totals";
                    ProjectDB.Ctl<Button>(xF, "btnSave6").PerformClick();
                    Assert.Equal(new[] { "Embankment Rows", "Embankment Totals" }, TVDef.Nodes["102"].Nodes.Cast<TreeNode>().Select(p => p.Text));
                }
                // The header comes first, then one line per DPR row in upload order, each with its
                // quantity and From chainage.
                Assert.Equal(new[] { "EmbItem,Quantity,From", "Embankment,80,0+000", "Embankment,50,0+400" },
                    File.ReadAllLines(GVar.Path.DataFile + "EmbItem.csv"));
            }
            finally
            {
                GVar.Path.DataFile = xDataFile;
            }
        }

        // frmRepActCosts: Calculate on the Embankment row gives its actual costs from the SAP
        // database (the stand-in MCP, the setting SAPConnectionString): the WBS element named
        // after the item, its cost lines split into material, equipment, service and other
        // (RepActCosts.xCalcItemData), and the budgeted costs of the plan's task (80 Cum of
        // Embankment, 2 Sand a Cum at 50) and of the DPR row (50 Cum).
        [Fact]
        public void ItemActualCostsComeFromTheSapDatabase()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // The plan task covers 0+000 to 0+400 with quantity 80, and the DPR row covers
                // 0+000 to 0+250 with 50. Both use the Default composition that ResCompositions
                // defines below.
                MultiTasks.Del_All(xConn);
                MultiTasks.UL_Single(xConn, "101101", new Task("101101", "u1") { xID = "1", xDateFrom = "20240301", xDateTo = "20240331", xWFID9 = WF9, xItemID = Item,
                    xKMtrFrom = "0+000", xRDFrom = 0, xKMtrTo = "0+400", xRDTo = 400, xQuantity = 80, xSTId = "-", xCompositionName = "Default" });
                Task xRow50 = DPRApprovalTests.Row("20240305", "0+000", 0, "0+250", 250, 50);
                xRow50.xCompositionName = "Default";
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPR, "20240305", new List<Task> { xRow50 }, false));
                // The resource tree ends in Sand at a rate of 50, and the composition gives the
                // item 2 Sand per unit. Budgeted material is therefore 80 x 2 x 50 = 8000 for the
                // plan and 50 x 2 x 50 = 5000 for the DPR row.
                Resources.RAddRange(xConn, new List<Resource> { new Resource("101", "MAT", "Materials", "-", "-", 0d), new Resource("101101", "AGG", "Aggregates", "-", "-", 0d),
                    new Resource("101101101", "SAND", "Sand", "-", "-", 50d) });
                ResCompositions.AddRange(xConn, new List<ResComposition> { new ResComposition("1", Item, "Default", "101101101", "-", 2, 1, 1, "-", 1) });
            }
            // The cost rows go straight into the MCP database. The PRPS row ties object PR00000001
            // to a POSID ending in the item name. The four COEP lines of 120, 500, 300 and 80
            // differ only in which of MATNR, EBELN and PAROB is filled.
            using (SqlConnection xSa = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=MCP;User ID=sa;Password=admin"))
            {
                xSa.Open();
                new SqlCommand("DELETE FROM mcp.PRPS; DELETE FROM mcp.COEP; INSERT INTO mcp.PRPS (OBJNR,POSID,WERKS) VALUES ('PR00000001','R/3180:Embankment','3180');" +
                    "INSERT INTO mcp.COEP (OBJNR,GSBER,WRTTP,KSTAR,MATNR,EBELN,PAROB,WTGBTR) VALUES ('PR00000001','3180','04',6200000001,'','','',120)," +
                    "('PR00000001','3180','04',6200000001,'M-100','','',500),('PR00000001','3180','04',6200000001,'','4500001','',300),('PR00000001','3180','04',6200000001,'','','EQ01',80)", xSa).ExecuteNonQuery();
            }
            using (frmRepActCosts xF = new frmRepActCosts())
            {
                xF.Show();
                ComboBox cmbPlan = ProjectDB.Ctl<ComboBox>(xF, "cmbPlan");
                // Picking the plan and the DPR phase fills the grid. The Embankment row is then
                // made the only selected row before Calculate, which fills that row's cells in
                // place.
                cmbPlan.SelectedItem = cmbPlan.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Key == "101101");
                ComboBox cmbDPR = ProjectDB.Ctl<ComboBox>(xF, "cmbDPR");
                cmbDPR.SelectedItem = cmbDPR.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Key == DPR);
                DataGridView DGV = ProjectDB.Ctl<DataGridView>(xF, "DGV");
                DataGridViewRow xRow = DGV.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["xItemID"].Value == Item);
                DGV.ClearSelection();
                xRow.Selected = true;
                ProjectDB.Ctl<Button>(xF, "btnCalc").PerformClick();
                // The expected split puts the line with MATNR under material (500), PAROB under
                // equipment (80), EBELN under service (300), and the line with none of them under
                // other (120). The budgeted cells are the 8000 and 5000 worked out above.
                Assert.Equal(new object[] { "500", "80", "300", "120", "8000", "5000" }, new[] { "MatACWP", "EQACWP", "SerACWP", "OtherACWP", "MatBCWS", "MatBCWP" }.Select(c => xRow.Cells[c].Value));
            }
        }
    }
}
