/*
 * Exercises site-progress screens against the shared database from the ProjectDB class fixture,
 * opening a short connection for each step. The constructor runs before every test and makes sure
 * the DPR phases, the road data of DPRApprovalTests and the main alignment exist. Phases and the
 * alignment are added only when their IDs are missing, so repeated runs reuse them. Tests seed
 * rows, close the connection and then drive a form. That form works from the program's global
 * state, such as gCur.WFID3 and gCur.PhSelID. A fresh connection afterwards reads back what was
 * stored.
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
    // Site progress from the start: the project pickers' load (current alignment kept), DPR / RFI >
    // DPR NonLinear's Save, and Resource Tracking > DPR-RT report, on the road of DPRApprovalTests.RoadData.
    public class SiteProgressStartTests : IClassFixture<ProjectDB>
    {
        readonly ProjectDB mDB;
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        public SiteProgressStartTests(ProjectDB xDB)
        {
            // xUnit builds a new instance for each test, so this setup runs before every test,
            // while the fixture's database is shared by all of them.
            mDB = xDB;
            using (SqlConnection xConn = mDB.Open())
            {
                if (!Phases.IDExists("102102"))
                    Phases.AddRange(xConn, new List<Phase> { new Phase("102", "D P R", 102, "0"), new Phase("102101", "DPR-Road", 101, "1"),
                        new Phase("102102", "DPR-STR", 103, "2") });
                // RoadData runs on every construction, with no existence check here.
                DPRApprovalTests.RoadData(xConn);
                if (WorkFronts.xGetByID("101") == null)
                    WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("101", "Main Road", "-", 1, true, 0) }, false);
            }
        }

        // Both project pickers load the project through xDownLoadPTMDPRData; with a second alignment
        // the current one (101) stays current.
        [Fact]
        public void ProjectLoadKeepsTheCurrentAlignment()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // Adds a second alignment "102" with one KM entry, so the load sees more than one
                // alignment.
                if (WorkFronts.xGetByID("102") == null)
                    WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("102", "SR-Aln1", "-", 2, true, 0) }, false);
                KMs.AddRange(xConn, "102", new List<KM> { new KM("102", 213, 0, 1000) });
                // The current alignment is set to "101" before the load, and the assert checks the
                // load left it there.
                gCur.WFID3 = "101";
                PTMFunctions.xDownLoadPTMDPRData(xConn);
                Assert.Equal("101", gCur.WFID3);
            }
        }

        // DPR NonLinear > Save: a row typed under the DPR sheet's headers (structure type, structure,
        // work front, item, RFI remark, Quantity, ..., Remark) is stored with its quantity and remark.
        [Fact]
        public void DPRNonLinearSaveStoresTheRowTypedUnderTheHeaders()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                if (WorkFronts.xGetByID("101102101") == null)
                    WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("101102", "Structures", "-", 2, true, 0),
                        new WorkFront("101102101", "CUL-Barrel", "-", 1, true, 2) }, false);
                STTypes.AddRange(xConn, new List<STType> { new STType("201", "CUL01", "CULVERT", "-", 1) });
                Structures.AddRange(xConn, new List<Structure> { new Structure("101", "201101001", "CUL-1", "0+500", "-", 500, 510) }, true);
                STWFs.AddRange(xConn, new List<STWF> { new STWF("201101001", "101102101", 1) }, true);
                Resources.IAddRange(xConn, new List<Resource> {
                    new Resource("211", "ST", "Structures", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("211101", "CON", "Concrete Works", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("211101101", "PCC", "PCC M15", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true) }, false);
                WFItems.AddRange(xConn, new List<WFItem> { new WFItem { WFId9 = "101102101", ItemId = "211101101" } }, "2");
                // All tasks are deleted, so the single task read back below is the row this form
                // saved.
                MultiTasks.Del_All(xConn);
                gCur.WFID3 = "101";
                // The NonLinear form works on the phase and alignment held in gCur, so both are
                // set before the form is built.
                gCur.PhSelID = "102102";
            }
            using (frmPTMRFI_NonLin xForm = new frmPTMRFI_NonLin())
            {
                xForm.Show();
                SpreadsheetControl xSpSh = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpShDPR");
                // Row 1 is the first row under the headers. Columns 2 to 7 hold structure type,
                // structure, work front, item, RFI remark and quantity, and column 12 holds the
                // remark.
                Row xRow = xSpSh.Document.Worksheets.ActiveWorksheet.Rows[1];
                xRow[2].Value = "CULVERT"; xRow[3].Value = "CUL-1"; xRow[4].Value = "CUL-Barrel"; xRow[5].Value = "PCC M15";
                xRow[6].Value = "RFI-7"; xRow[7].Value = 3; xRow[12].Value = "barrel 1";
                ProjectDB.Click(xForm, "btnDPRSave_Click");
            }
            using (SqlConnection xConn = mDB.Open())
            {
                // Exactly one task must exist for phase "102102" today, carrying quantity 3, the
                // remark and the RFI remark.
                Task xT = Assert.Single(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, "102102", Today, ""));
                Assert.Equal(new object[] { 3d, "barrel 1", "RFI-7" }, new object[] { xT.xQuantity, xT.xRemark, xT.xRFIRemark });
            }
        }

        // Resource Tracking > DPR-RT report > Generate: each DPR row of the day with a transfer on a
        // form of the report is listed under its phase, its ID in the first column.
        [Fact]
        public void DPRRTReportRowsStartWithTheTaskID()
        {
            string xID;
            using (SqlConnection xConn = mDB.Open())
            {
                MultiTasks.Del_All(xConn);
                // Tasks and transfers are cleared and form definitions reloaded, because the
                // fixture's database keeps rows from other tests.
                new SqlCommand("DELETE FROM dbo.PTM_ResTransfer1", xConn).ExecuteNonQuery();
                RTFormDef36s.DownLoad(xConn);
                // Four hex digits from a new GUID make the form name unique, since forms stay in
                // the shared database across runs.
                RTFormDef36 xForm = ResourceTrackingTests.NewForm(xConn, "107", "SiteCement" + Guid.NewGuid().ToString("N").Substring(0, 4));
                Assert.True(MultiTasks.UL_Day_Phase(xConn, DPRApprovalTests.DPR, Today, new List<Task> { DPRApprovalTests.Row(Today, "0+000", 0, "0+100", 100, 20) }, false));
                // The task's ID is assigned on storage, so it is read back to link the transfer
                // through xDPRID and to compare with the report.
                xID = Assert.Single(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, DPRApprovalTests.DPR, Today, "")).xID;
                Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer> {
                    new ResTransfer { xStyleID = xForm.xId6 + "101", xDate = Today, xDPRID = xID, xResComp = "Direct", xQuantity = 5 } }));
                TreeView TVSel = new TreeView();
                // The node key is the form's xId6 and its text is the form name with "( 01 )".
                // xSave stores the report definition "Daily Cement" from this tree.
                TVSel.Nodes.Add(xForm.xId6, xForm.xName + "( 01 )");
                RepDPRRTDefs.xSave("Daily Cement", TVSel);
            }
            using (frmPTMRT_Rep_DPR_RT xFrm = new frmPTMRT_Rep_DPR_RT())
            {
                xFrm.Show();
                TabControl TC = ProjectDB.Ctl<TabControl>(xFrm, "TC");
                TC.SelectedTab = TC.TabPages["tabGenerate"];
                TreeView TV = ProjectDB.Ctl<TreeView>(xFrm, "TVGenerate");
                TV.SelectedNode = TV.Nodes["Daily Cement"];
                ProjectDB.Click(xFrm, "btnGenerate_Click");
                // The "DPR-Road" sheet is named after the phase. Row 1, column 0 must hold the
                // task's ID.
                Assert.Equal(xID, ProjectDB.Ctl<SpreadsheetControl>(xFrm, "SpShGen").Document.Worksheets["DPR-Road"].Rows[1][0].DisplayText);
            }
        }
    }
}
