using System;
using System.Collections.Generic;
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
    // An RT form (frmRT_Main): its By DPR page (the day's DPR tasks of the picked phase and the
    // transfers booked against one) and its Read File page (Read Save Day).
    public class RTByDPRTests : IClassFixture<ProjectDB>
    {
        const string V = "101101001", S = "101102001", R = "201201001";
        readonly ProjectDB mDB;

        public RTByDPRTests(ProjectDB xDB)
        {
            mDB = xDB;
        }

        // Processors and a resource as the master screens leave them, the DPR phase 102101 (linear),
        // a form of group xGroup with a supplier and a receiver column, and no RT rows.
        SqlConnection Open(string xGroup, out RTFormDef36 xForm)
        {
            SqlConnection xConn = mDB.Open();
            SSs.AddRange(xConn, new List<SS> { new SS("104101", "Vendors", 1), new SS("104101" + V, "-", 1),
                new SS("104102", "Stores", 2), new SS("104102" + S, "-", 1) });
            Processors.AddRange(xConn, new List<Processor> { new Processor(V, "Cement Vendor"), new Processor(S, "Main Store") });
            Resources.RAddRange(xConn, new List<Resource> { new Resource(R, "CEM", "OPC Cement", "-", "-") });
            Phases.AddRange(xConn, new List<Phase> { new Phase("102", "D P R", 102, "0"), new Phase("102101", "DPR-Road", 101, "1") });
            new SqlCommand("DELETE FROM dbo.PTM_ResTransfer1; DELETE FROM dbo.PTM_PrjTask1", xConn).ExecuteNonQuery();
            RTFormDef36s.DownLoad(xConn);
            RTFormDef912s.DownLoad(xConn);
            string xName = "F" + Guid.NewGuid().ToString("N").Substring(0, 6);
            TreeView xTV = new TreeView();
            RTFormDef36s.xPopTV(xTV);
            xTV.SelectedNode = xTV.Nodes[xGroup];
            Assert.True(RTFormDef36s.xAdd(xConn, xTV, new TextBox { Text = xName }, new TextBox { Text = "Supplier" }, new TextBox { Text = "Receiver" },
                new TextBox { Text = "-" }, new TextBox { Text = "Qty" }, new CheckBox(), new TextBox { Text = "-" }, new CheckBox(), new DataGridView()));
            xForm = RTFormDef36s.xGetList6(xGroup).Find(p => p.xName == xName);
            return xConn;
        }

        // A task of DPR phase 102101 on alignment 102 (work front 102101101), 0+000 to 0+100.
        static Task NewTask(SqlConnection xConn, DateTime xDay)
        {
            Task xTask = new Task("102101", "u1") { xDateFrom = xDay.ToString("yyyyMMdd"), xDateTo = xDay.ToString("yyyyMMdd"), xWFID9 = "102101101",
                xItemID = "111103103", xRDFrom = 0, xRDTo = 100, xKMtrFrom = "0+000", xKMtrTo = "0+100", xQuantity = 80, xSTId = "-" };
            Assert.True(MultiTasks.UL_Day_Phase(xConn, "102101", xTask.xDateFrom, new List<Task> { xTask }, false));
            return DL_A_Tasks.AI_AWF_Day_CHAll(xConn, "102101", xTask.xDateFrom, "").Single();
        }

        // By DPR (the page picked): it opens on today; DPRDate Next shows the next day's DPR tasks.
        [Fact]
        public void ByDPRNextDateShowsThatDaysTasks()
        {
            using (SqlConnection xConn = Open("107", out RTFormDef36 xForm))
            using (frmRT_Main xFrm = new frmRT_Main(xForm))
            {
                Task xTask = NewTask(xConn, DateTime.Now.AddDays(1));
                xFrm.Show();
                ProjectDB.Ctl<TabControl>(xFrm, "TC").SelectedTab = ProjectDB.Ctl<TabPage>(xFrm, "tabByDPR");
                Worksheet xDPR = ProjectDB.Ctl<SpreadsheetControl>(xFrm, "SpShDPR").ActiveWorksheet;
                Assert.Equal("", xDPR.Rows[1][0].DisplayText);
                ProjectDB.Ctl<Button>(xFrm, "btnDPRDateNext").PerformClick();
                Assert.Equal(xTask.xID, xDPR.Rows[1][0].DisplayText);
            }
        }

        // By DPR (the page picked): with the current alignment 101, a task of alignment 102 picked, a
        // supply typed in and Save stores it at the task's mid chainage on its own alignment.
        [Fact]
        public void ByDPRSaveStoresTheTransferAtTheTasksOwnChainage()
        {
            string xWF3 = gCur.WFID3;
            gCur.WFID3 = "101";
            BaseCHS.xAdd("102", 0, 0, 0);
            BaseCHS.xAdd("102", 50, 0, 50);
            BaseCHS.xAdd("102", 100, 0, 100);
            try
            {
                using (SqlConnection xConn = Open("107", out RTFormDef36 xForm))
                using (frmRT_Main xFrm = new frmRT_Main(xForm))
                {
                    RTFormDef912s.xAddUpDateGen7(xConn, xForm, "", "104101", "-", "-", "-", "-", "-", "Site Supply");
                    Task xTask = NewTask(xConn, DateTime.Now);
                    xFrm.Show();
                    ProjectDB.Ctl<TabControl>(xFrm, "TC").SelectedTab = ProjectDB.Ctl<TabPage>(xFrm, "tabByDPR");
                    SpreadsheetControl xDPR = ProjectDB.Ctl<SpreadsheetControl>(xFrm, "SpShDPR");
                    xDPR.ActiveWorksheet.SelectedCell = xDPR.ActiveWorksheet[1, 3];
                    xFrm.GetType().GetMethod("SpShDPR_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(xFrm, new object[] { xDPR, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                    Row xRow = ProjectDB.Ctl<SpreadsheetControl>(xFrm, "SpShDPRRT").ActiveWorksheet.Rows[0];
                    xRow[xForm.xProc1.xSeqNo].Value = "Cement Vendor";
                    xRow[xForm.xResID.xSeqNo].Value = "OPC Cement";
                    xRow[xForm.xResComp.xSeqNo].Value = "Direct";
                    xRow[xForm.xQuantity.xSeqNo].Value = 25;
                    ProjectDB.Ctl<Button>(xFrm, "btnDPRRTSave").PerformClick();

                    ResTransfer xSaved = Assert.Single(ResTransfers.DL_ALL(xConn));
                    Assert.Equal(new[] { "0+050", xTask.xWFID9, xTask.xID, "25" },
                        new[] { xSaved.xKmStr, xSaved.xWFID9, xSaved.xDPRID, xSaved.xQuantity.ToString() });
                }
            }
            finally
            {
                gCur.WFID3 = xWF3;
                BaseCHS.AddRangeByAln(null, "102", new List<DrareRel.BaseCH>());
            }
        }

        // Read File (the page picked) > Show Day, then Read Save Day (the confirmation answered): the
        // day's rows, those booked under the form's styles too, are replaced by the sheet's rows, not
        // doubled.
        [Fact]
        public void ReadSaveDayReplacesTheDaysRowsOfTheFormAndItsStyles()
        {
            using (SqlConnection xConn = Open("142", out RTFormDef36 xForm))
            using (frmRT_Main xFrm = new frmRT_Main(xForm))
            {
                string xDay = DateTime.Now.ToString("yyyyMMdd");
                Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer> {
                    new ResTransfer { xStyleID = xForm.xId6 + "101", xDate = xDay, xProc1 = V, xProc2 = S, xResID = R, xResComp = "Direct", xQuantity = 222 } }));
                xFrm.Show();
                ProjectDB.Ctl<TabControl>(xFrm, "TC").SelectedTab = ProjectDB.Ctl<TabPage>(xFrm, "tabReadFile");
                ProjectDB.Ctl<Button>(xFrm, "btnReadShowDay").PerformClick();
                ProjectDB.Answer(f => f is frmPTMSel_Confirmation, f =>
                {
                    ProjectDB.Ctl<TextBox>(f, "txtCode").Text = ProjectDB.Ctl<Label>(f, "lblCode").Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
                    ProjectDB.Ctl<Button>(f, "btnOK").PerformClick();
                });
                ProjectDB.Ctl<Button>(xFrm, "btnReadSaveDay").PerformClick();

                ResTransfer xSaved = Assert.Single(ResTransfers.DL_Day(xConn, xForm.xId6, xDay));
                Assert.Equal(new[] { xForm.xId6, "222" }, new[] { xSaved.xStyleID, xSaved.xQuantity.ToString() });
            }
        }

        // A DPR's resource transfers on a sheet (PTM_DPRResTransfer.PopWS): the record's rows stand
        // under the headers.
        [Fact]
        public void DPRResourceTransferSheetShowsTheRecordsRows()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                new SqlCommand("DELETE FROM dbo.PTM_DPRResTransfer", xConn).ExecuteNonQuery();
                Assert.True(PTM_DPRResTransfer.ActualDBUpLoad(xConn, new List<CQBClasses.DPRResTransfer> {
                    new CQBClasses.DPRResTransfer { xID = "7", DPRID = "D-0412", xProc1 = V, xResID = R, xQuantity = 12 } }));
                IWorkbook xWB = new SpreadsheetControl().Document;
                PTM_DPRResTransfer.PopWS(xConn, "D-0412", xWB);
                Row xRow = xWB.Worksheets.ActiveWorksheet.Rows[1];
                Assert.Equal(new[] { "D-0412", V, R, "12" }, new[] { xRow[1].Value.ToString(), xRow[2].Value.ToString(), xRow[3].Value.ToString(), xRow[5].Value.ToString() });
            }
        }

        // The DPR resource transfers' whole-table upload whose insert the database refuses (a record
        // entered twice, one key): it says so, and the stored rows stay.
        [Fact]
        public void DPRResourceTransfersStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                new SqlCommand("DELETE FROM dbo.PTM_DPRResTransfer", xConn).ExecuteNonQuery();
                CQBClasses.DPRResTransfer xT = new CQBClasses.DPRResTransfer { xID = "7", DPRID = "D-0412", xResID = R, xQuantity = 12 };
                PTM_DPRResTransfer.ActualDBUpLoad(xConn, new List<CQBClasses.DPRResTransfer> { xT });
                PTM_DPRResTransfer.DownLoad(xConn);
                ((List<CQBClasses.DPRResTransfer>)typeof(PTM_DPRResTransfer).GetField("mLst", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Add(xT);
                Assert.False(PTM_DPRResTransfer.UpLoad(xConn));
                Assert.Single(PTM_DPRResTransfer.DownLoadByDPRID(xConn, "D-0412"));
            }
        }
    }
}
