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
    // frmPTM_Rep_DashBoard: a workbook and a sheet are added on the WB-Sheet tab, a BOQ function is
    // put on a cell on the Functions tab, and Generate fills the sheet from the project's items.
    public class DashboardTests
    {
        // A new project database with its tables, as the admin console makes it; the picked drive holds its files.
        static SqlConnection NewProjectDB()
        {
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "db-data-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.DBName = "DB" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // frmPrjSelPTMPlanner: the drive picked holds the project's files.
            GVar.Path.Drive = Path.Combine(Environment.GetEnvironmentVariable("DALDADEX_DATA"), GVar.ConnString.DBName) + Path.DirectorySeparatorChar;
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

        [Fact]
        public void GeneratedSheetShowsProjectFigureInDefinedCell()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Resources.IAddRange(xConn, new List<Resource> { new Resource("201101101", "I1", "Excavation", "Excavation", 1250.5, "m3", 10, 12505, 10, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true) }, true);

                // WB-Sheet tab: Add Work Book, then Add Sheet under it.
                DashBoardDefs.AddRange(null, new List<DashBoardDef>(), true);
                TreeView TV = new TreeView();
                DashBoardDefs.Add3(xConn, "Progress", TV);
                DashBoardDefs.Add6(xConn, "Items", TV);
                string xID6 = TV.SelectedNode.Name;

                // Functions tab: a BOQ function on cell B2 (text boxes in the form's order, 1 = Item, 7 = M.F.).
                DevExpress.Spreadsheet.Workbook xFuncWB = new DevExpress.Spreadsheet.Workbook();
                List<TextBox> xBoxes = new List<TextBox>();
                for (int i = 0; i < 8; i++) xBoxes.Add(new TextBox { Text = "-" });
                xBoxes[1].Text = "Excavation";
                xBoxes[7].Text = "1";
                Assert.True(DashBoardDefs.Add15(xConn, xID6, xFuncWB.Worksheets[0].Cells["B2"], "Excavation BOQ", "BOQ", xBoxes, "-", true));

                // Generate tab: the sheet chosen in the tree, as btnGenerate_Click calls it.
                DevExpress.Spreadsheet.Workbook xWB = new DevExpress.Spreadsheet.Workbook();
                PTM_DashBoard_Gen.Generate(xConn, xID6, xWB, DateTime.Now.AddDays(-7).ToString("yyyyMMdd"), DateTime.Now.ToString("yyyyMMdd"), true);

                Assert.Equal(1250.5, xWB.Worksheets["Items"].Cells["B2"].Value.NumericValue, 6);
            }
        }

        // WB-Sheet tab: a sheet's cells listed by the data viewer and saved as .csv are opened back
        // (btnWBOpen_Click, DashBoardDefs.xReadFile) with their IDs and names.
        [Fact]
        public void DataViewerCsvOpensBackWithItsCells()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                DashBoardDefs.AddRange(null, new List<DashBoardDef>(), true);
                TreeView TV = new TreeView();
                DashBoardDefs.Add3(xConn, "Progress", TV);
                DashBoardDefs.Add6(xConn, "Items", TV);
                string xID6 = TV.SelectedNode.Name;

                // Save Sheet: the text typed in B2 becomes a cell definition.
                DevExpress.Spreadsheet.Workbook xSheetWB = new DevExpress.Spreadsheet.Workbook();
                xSheetWB.Worksheets[0].Cells["B2"].Value = "Total";
                DashBoardDefs.SaveSheet(xID6, xSheetWB.Worksheets[0]);
                DashBoardDefs.UpLoadBy6(xConn, xID6);
                DashBoardDef xCell = DashBoardDefs.xGetListAll().Single(p => p.xID.Length == 12);

                DevExpress.Spreadsheet.Workbook xViewWB = new DevExpress.Spreadsheet.Workbook();
                DashBoardDefs.PopDataViewer(xViewWB, xID6);
                string xFile = Path.Combine(Path.GetTempPath(), "DashBoardDef-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".csv");
                xViewWB.SaveDocument(xFile, DevExpress.Spreadsheet.DocumentFormat.Csv);

                Assert.True(DashBoardDefs.xReadFile(xConn, xFile));
                DashBoardDefs.DownLoad(xConn);
                DashBoardDef xRead = Assert.Single(DashBoardDefs.xGetListAll().Where(p => p.xID.Length == 12));
                Assert.Equal(xCell.xID, xRead.xID);
                Assert.Equal("Total", xRead.Name);
                Assert.Equal(xCell.SeqNo, xRead.SeqNo);
            }
        }
    }
}
