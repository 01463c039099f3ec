using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // The Planning menu's definition screens (frmPhases, frmProcessors, frmPhaseDetails) driven through
    // their own controls on a project database built by the program's TBStrs; what they define is read
    // back as the screens that use it read it.
    public class DefinitionScreenTests
    {
        // One project database for the class: each test works on its own phase, group or column.
        static readonly string mDBName = "DEF" + Guid.NewGuid().ToString("N").Substring(0, 8);
        static bool mMade = false;

        static SqlConnection NewProjectDB()
        {
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "def-data");
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.DBName = mDBName;
            if (!mMade)
            {
                using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
                {
                    xMaster.Open();
                    new SqlCommand("CREATE DATABASE " + mDBName, xMaster).ExecuteNonQuery();
                }
            }
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            if (!mMade) TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
            mMade = true;
            return xConn;
        }

        static T Ctl<T>(Form xF, string xName) where T : Control
        {
            return (T)xF.Controls.Find(xName, true)[0];
        }

        static void Pick(Form xF, string xTV, string xName)
        {
            TreeView TV = Ctl<TreeView>(xF, xTV);
            TV.SelectedNode = TV.Nodes.Find(xName, true)[0];
        }

        // frmPhases: a Linear phase added under D P R and moved up is read back from the database in the
        // DPR / RFI picker's list (Phases.xPopTV_A) before the group's first phase.
        [Fact]
        public void PhaseAddedAndMovedUpIsListedInTheDPRPicker()
        {
            using (SqlConnection xConn = NewProjectDB())
            using (frmPhases xF = new frmPhases())
            {
                xF.Show();
                Pick(xF, "TVPh", "102");
                Pick(xF, "TVType", "1");
                Ctl<TextBox>(xF, "txtName").Text = "DPR-Drain";
                Ctl<Button>(xF, "btnAdd").PerformClick();
                Ctl<Button>(xF, "btnMoveUp").PerformClick();
                Ctl<Button>(xF, "btnMoveUp").PerformClick();

                Phases.DownLoad(xConn);
                TreeView TV = new TreeView();
                Phases.xPopTV_A(TV);
                Assert.Equal(new[] { "DPR-Drain", "DPR-Road", "DPR-STR" }, TV.Nodes["102"].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("1", Phases.xGetByName("DPR-Drain").xType);
            }
        }

        // A phase stored before the overlap flag existed (xOL NULL) is read back on reload with the default
        // flag, and the stored phases stay in place of the default list.
        [Fact]
        public void PhaseStoredWithoutAnOverlapFlagIsKeptOnReload()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Phases.DownLoad(xConn);
                new SqlCommand("INSERT INTO dbo.PTM_PrjPhase (xID,xName,xSeqNo,xType,xPlanMonth) VALUES ('104109','WD Old Survey',150,'1','000000')", xConn).ExecuteNonQuery();
                Phases.DownLoad(xConn);
                Assert.True(Phases.xGetByName("WD Old Survey").xOL);
                Assert.Equal(1L, Convert.ToInt64(new SqlCommand("SELECT COUNT(*) FROM dbo.PTM_PrjPhase WHERE xID = '104109'", xConn).ExecuteScalar()));
            }
        }

        // Phases' whole-table upload (Add, Update, restore) whose insert the database refuses, here a unique ID
        // index meeting two phases of one ID: the stored phases stay.
        [Fact]
        public void PhasesStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Func<long> Count = () => Convert.ToInt64(new SqlCommand("SELECT COUNT(*) FROM dbo.PTM_PrjPhase", xConn).ExecuteScalar());
                Phases.DownLoad(xConn);
                long xBefore = Count();
                new SqlCommand("CREATE UNIQUE INDEX IX_PhaseID ON dbo.PTM_PrjPhase (xID)", xConn).ExecuteNonQuery();
                try
                {
                    Phases.AddRange(xConn, Phases.xGetListAll().Concat(new[] { new Phase("107109", "Survey", 160, "1"), new Phase("107109", "Survey 2", 161, "1") }).ToList());
                }
                finally { new SqlCommand("DROP INDEX IX_PhaseID ON dbo.PTM_PrjPhase", xConn).ExecuteNonQuery(); }
                Assert.Equal(xBefore, Count());
            }
        }

        // frmProcessors: a sub-group under Vendors and a processor in it, read back from the database as
        // the processor trees of the subset and RT definition screens show them.
        [Fact]
        public void ProcessorAddedUnderASubGroupIsReadBack()
        {
            using (SqlConnection xConn = NewProjectDB())
            using (frmProcessors xF = new frmProcessors())
            {
                xF.Show();
                Pick(xF, "TV", "401");
                Ctl<TextBox>(xF, "txtCode").Text = "LV";
                Ctl<TextBox>(xF, "txtName").Text = "Local Vendors";
                Ctl<Button>(xF, "btnAdd").PerformClick();
                Pick(xF, "TV", "401101");
                Ctl<TextBox>(xF, "txtCode").Text = "RAV01";
                Ctl<TextBox>(xF, "txtName").Text = "Ravi Traders";
                Ctl<TextBox>(xF, "txtMobNo").Text = "9800000001";
                Ctl<Button>(xF, "btnAdd").PerformClick();

                Processors.DownLoad(xConn);
                TreeView TV = new TreeView();
                Processors.xPopTV(TV);
                Assert.Equal("Ravi Traders", TV.Nodes["401"].Nodes["401101"].Nodes["401101101"].Text);
                Assert.Equal("9800000001", Processors.xGetByID("401101101").xMobNo);
            }
        }

        // frmPhaseDetails: column V3 of DPR-Road saved as a processor subset column is shown on the
        // sheet, and the DPR form's V3 list (its xLoadPhDtlV1V2Etc) offers the subset's processor.
        [Fact]
        public void PhaseColumnOnAProcessorSubsetReachesTheDPRColumn()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Phases.DownLoad(xConn);
                Processors.AddRange(null, new List<Processor> { new Processor("401101101", "Ravi Traders") });
                SSs.AddRange(xConn, new List<SS> { new SS("104", "Processor", 104), new SS("104101", "Drain Vendors", 1), new SS("104101401101101", "Drain Vendors", 1) });
                using (frmPhaseDetails xF = new frmPhaseDetails())
                {
                    xF.Show();
                    Pick(xF, "TVPhase", "102101");
                    Ctl<TextBox>(xF, "txtColName").Text = "V3";
                    Ctl<TextBox>(xF, "txtName").Text = "Drain Vendor";
                    Ctl<ComboBox>(xF, "cmbType").SelectedItem = "RPro SS";
                    Ctl<ComboBox>(xF, "cmbValue").SelectedIndex = 0;
                    Ctl<Button>(xF, "btnSave").PerformClick();
                    DevExpress.Spreadsheet.Row xRow = Ctl<SpreadsheetControl>(xF, "SPSC").ActiveWorksheet.Rows[3];
                    Assert.Equal(new[] { "V3", "Drain Vendor", "RPro SS", "Drain Vendors" }, new[] { xRow[2], xRow[3], xRow[4], xRow[5] }.Select(c => c.DisplayText));
                }
                PhaseDetails.DownLoad(xConn);
                PhaseDetail xPD = PhaseDetails.xGetList("102101").Single(p => p.xColName == "V3");
                Assert.Equal(new[] { "Ravi Traders" }, Processors.xGetByLstID(SSs.GetLst6PId(xPD.xValue)).Select(p => p.xName));
            }
        }

        // Phase details' whole-table upload (Read All, restore) whose insert the database refuses, here a
        // unique phase-column index meeting two details of one column: the stored details stay.
        [Fact]
        public void PhaseDetailsStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                PhaseDetails.DownLoad(xConn);
                PhaseDetails.UpLoadSingle(xConn, new PhaseDetail("109101", 1, "Grade", "Text", "-", "V1"));
                new SqlCommand("CREATE UNIQUE INDEX IX_PhDtlCol ON dbo.PTM_PrjPhaseDetail (xID, xColName)", xConn).ExecuteNonQuery();
                try
                {
                    PhaseDetails.AddRange(xConn, PhaseDetails.xGetList().Concat(new[] { new PhaseDetail("109102", 1, "Pour", "Text", "-", "V1"), new PhaseDetail("109102", 2, "Cure", "Text", "-", "V1") }).ToList());
                }
                finally { new SqlCommand("DROP INDEX IX_PhDtlCol ON dbo.PTM_PrjPhaseDetail", xConn).ExecuteNonQuery(); }
                PhaseDetails.DownLoad(xConn);
                Assert.Equal("Grade", PhaseDetails.xGetList("109101").Single().xName);
            }
        }

        // Batch Read's Delete Duplicate (frmPTMPrj_BatchRead) keeps one row per processor ID, with the
        // processor's reference codes and access key.
        [Fact]
        public void ProcessorDuplicateRemovalKeepsTheRefCodes()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Processor xP = new Processor("403101101", "Bharat Vendors", "-", 1) { xRefCode1 = "SAP-7", xRefCode2 = "GST-9", xRndKey = "K7" };
                Processors.ActualDBUpLoad(xConn, new List<Processor> { xP, xP });
                Processors.DeleteDuplicate(new Label());
                Processors.DownLoad(xConn);
                Assert.Single(Processors.xGetListAll(), p => p.xID == "403101101");
                Processor xR = Processors.xGetByID("403101101");
                Assert.Equal(new[] { "SAP-7", "GST-9", "K7" }, new[] { xR.xRefCode1, xR.xRefCode2, xR.xRndKey });
            }
        }
    }
}
