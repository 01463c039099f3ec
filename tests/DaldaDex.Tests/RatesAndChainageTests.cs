using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DrareRel;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Planning > Resource Rates, Planning > Project Property > CHNE > Read All, and the chainage
    // steps of the reports, on an alignment of two 1000 m KMs with base chainages every 10 m.
    public class RatesAndChainageTests : IClassFixture<ProjectDB>
    {
        readonly ProjectDB mDB;

        public RatesAndChainageTests(ProjectDB xDB)
        {
            mDB = xDB;
        }

        static T Field<T>(object xObj, string xName)
        {
            for (Type t = xObj.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.FieldInfo xField = t.GetField(xName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (xField != null) return (T)xField.GetValue(xObj);
            }
            return default(T);
        }

        // As Alignment > Add, KM Nos > Save and the base chainages the KM sheet makes leave them.
        static void NewAlignment(SqlConnection xConn, string xWF3)
        {
            WorkFronts.DownLoadAllAln(xConn);
            WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront(xWF3, "Aln" + xWF3, "-", 9, true, 0) }, false);
            KMs.AddRange(xConn, xWF3, new List<KM> { new KM(xWF3, 0, 0, 1000), new KM(xWF3, 1, 0, 1000) });
            BaseCHS.xAddForWF3KMNos(xConn, xWF3);
        }

        // frmResRates > By Date: 2400 from 01.05.2024, then 2600 from 01.10.2024 on a resource;
        // the project's next opening reads them back from PTM_PrjResRate.
        [Fact]
        public void DatedResourceRatesAreKeptInTheProjectDatabase()
        {
            string xPrjID = GVar.PTM.Prj.ID;
            GVar.PTM.Prj.ID = "701001";
            try
            {
                using (SqlConnection xConn = mDB.Open())
                {
                    ResRates.DownLoad(xConn);
                    Resources.RAddRange(xConn, new List<Resource> {
                        new Resource("103", "MP", "Manpower", "-", "-", 0, false, false, 0, 1, 0, false),
                        new Resource("103101", "LB", "Labour", "-", "-", 0, false, false, 0, 1, 0, false),
                        new Resource("103101101", "UL", "Unskilled Labour", "-", "-", 0, false, false, 0, 1, 0, false) });
                }
                using (frmResRates xForm = new frmResRates())
                {
                    xForm.Show();
                    TreeView xTV = ProjectDB.Ctl<TreeView>(xForm, "TVResRate1");
                    xTV.SelectedNode = xTV.Nodes.Find("103101101", true)[0];
                    foreach (string[] xRate in new[] { new[] { "2400", "01.05.2024" }, new[] { "2600", "01.10.2024" } })
                    {
                        ProjectDB.Ctl<TextBox>(xForm, "txtRate1").Text = xRate[0];
                        ProjectDB.Ctl<TextBox>(xForm, "txtDate1").Text = xRate[1];
                        ProjectDB.Click(xForm, "btnRatesAdd_Click");
                    }
                    // Chosen again on a day without a rate, the resource still lists its dated rates
                    // and the rate box no longer holds the last rate.
                    xTV.SelectedNode = xTV.Nodes.Find("103101", true)[0];
                    xTV.SelectedNode = xTV.Nodes.Find("103101101", true)[0];
                    Assert.Equal("", ProjectDB.Ctl<TextBox>(xForm, "txtRate1").Text);
                    Assert.Equal(2, ProjectDB.Ctl<DataGridView>(xForm, "DGVRates1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                }
                // The program's next start (an empty list) and the project's opening (frmPrjSelPTMPlanner > OK).
                ((List<ResRate>)typeof(ResRates).GetField("mLst", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null)).Clear();
                using (SqlConnection xConn = mDB.Open())
                    PTMFunctions.xDownLoadPTMDPRData(xConn);
                DataGridView xDGV = new DataGridView();
                ResRates.xPopDGV1(xDGV, "103101101");
                Assert.Equal(new[] { "2400 20240501", "2600 20241001" },
                    xDGV.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["xRate"].Value + " " + r.Cells["xDate"].Value).OrderBy(p => p));
                Assert.All(ResRates.xGetList(), p => Assert.Equal("701", p.xVerID));
            }
            finally { GVar.PTM.Prj.ID = xPrjID; }
        }

        // Resource rates' whole-table upload (a rate's Add, restore, Delete Garbage) whose insert the
        // database refuses, here a unique resource-date index meeting two rates of one resource and
        // date: the stored rate stays and the upload reports false.
        [Fact]
        public void ResourceRatesStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                ResRates.AddRange(xConn, new List<ResRate> { new ResRate("701", "103101102", "Date", "-", "-", 1800, "20240501", "Direct") });
                new SqlCommand("CREATE UNIQUE INDEX IX_ResRate ON dbo.PTM_PrjResRate (xResID, xDate)", xConn).ExecuteNonQuery();
                try
                {
                    ResRate xTwin = new ResRate("701", "103101103", "Date", "-", "-", 900, "20240601", "Direct");
                    ResRates.AddRange(null, new List<ResRate> { xTwin, xTwin });
                    Assert.False(ResRates.UpLoad(xConn));
                }
                finally { new SqlCommand("DROP INDEX IX_ResRate ON dbo.PTM_PrjResRate", xConn).ExecuteNonQuery(); }
                ResRates.DownLoad(xConn);
                Assert.Equal(new[] { 1800d }, ResRates.xGetList().Select(p => p.xRate));
            }
        }

        // frmProjectProperty > CHNE > Read All: the CSV file picked in the open-file dialog, the typed
        // code confirmed; the file's base chainages replace all the alignment's base chainages.
        [Fact]
        public void ReadAllReplacesTheBaseChainagesFromTheFile()
        {
            string xFile = Path.Combine(Path.GetTempPath(), "204_BaseCHainages_" + mDB.Name + ".CSV");
            File.WriteAllText(xFile, "WF,KMStr,KMNo,Mtr,RD\nAln301,0+505,0,505,505\nAln301,1+250,1,250,1250\n");
            using (SqlConnection xConn = mDB.Open())
                NewAlignment(xConn, "301");
            // The dialog opens in the project's data-file folder, where the file is.
            GVar.Path.DataFile = Path.GetTempPath();
            frmProjectProperty xForm = new frmProjectProperty();
            OpenFileDialog xOpenFile = Field<OpenFileDialog>(xForm, "mOpenFile");
            Timer xTimer = new Timer { Interval = 50 };
            xTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(p => p.Visible).ToList())
                {
                    if (f is frmPTMSel_Confirmation)
                    {
                        ProjectDB.Ctl<TextBox>(f, "txtCode").Text = ProjectDB.Ctl<Label>(f, "lblCode").Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
                        ProjectDB.Ctl<Button>(f, "btnOK").PerformClick();
                    }
                    else if (f == Field<Form>(xOpenFile, "form"))
                    {
                        // The open-file dialog: the file's name typed, then Open.
                        Field<ComboBox>(xOpenFile, "fileNameComboBox").Text = xFile;
                        Field<Button>(xOpenFile, "openSaveButton").PerformClick();
                    }
                    else if (ProjectDB.IsMessageBox(f))
                        f.DialogResult = DialogResult.OK;
                }
            };
            xTimer.Start();
            try
            {
                ProjectDB.Click(xForm, "btnCHReadAll_Click");
            }
            finally { xTimer.Dispose(); xForm.Dispose(); }
            using (SqlConnection xConn = mDB.Open())
                BaseCHS.DownLoadAll(xConn);
            Assert.Equal(new[] { "0 505 505", "1 250 1250" }, BaseCHS.xGetList("301").Select(p => p.xKM + " " + p.xMTR + " " + p.xRD).OrderBy(p => p));
        }

        // Read / Write Project Data > Read All, the KM file: a -0 KM row after KM 0 of the same
        // alignment is kept as KM No -1.
        [Fact]
        public void KMFileKeepsTheMinusZeroKM()
        {
            string xFile = Path.Combine(Path.GetTempPath(), "232_KM_" + mDB.Name + ".csv");
            File.WriteAllText(xFile, "WF,KMNo,Mtr\nAln302,0,1000\nAln302,-0,250\n");
            using (SqlConnection xConn = mDB.Open())
            {
                NewAlignment(xConn, "302");
                Assert.True(ReadWrite.xKMReadFile(xConn, xFile));
            }
            Assert.Equal(new[] { "-1 -250 0", "0 0 1000" }, KMs.xGetListForAln("302").Select(p => p.xKMNo + " " + p.xStartMtr + " " + p.xEndMtr));
        }

        // frmProjectProperty > CHNE > Write, then Read All, on a machine whose decimal separator is
        // a comma: the coordinates come back as they were.
        [Fact]
        public void ChneWrittenAndReadBackUnderACommaDecimalCultureKeepsItsCoordinates()
        {
            System.Globalization.CultureInfo xCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            GVar.Path.DataFile = Path.Combine(Path.GetTempPath(), mDB.Name + "_chne") + "/";
            Directory.CreateDirectory(GVar.Path.DataFile);
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                using (SqlConnection xConn = mDB.Open())
                {
                    ChNEs.AddRange(xConn, new List<ChNE> { new ChNE("0+100", 1234567.25, 456789.5) });
                    Assert.True(ChNEs.xWriteToFile(false));
                    Assert.True(ChNEs.xReadFile(xConn, Directory.GetFiles(GVar.Path.DataFile, "205_CHNE-*").Single()));
                    ChNEs.DownLoadAll(xConn);
                }
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = xCulture; }
            ChNE xT = Assert.Single(ChNEs.xGetList());
            Assert.Equal(new[] { 1234567.25, 456789.5 }, new[] { xT.N, xT.E });
        }

        // Items > Rates by phase (frmItem): the sheet shows an item's stored phase rate on its
        // composition row, and Save with the sheet unchanged keeps the rate in PTM_PrjItemRate.
        [Fact]
        public void ItemPhaseRateIsShownAndKeptBySave()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                PTMFunctions.xDownLoadPTMDPRData(xConn);
                Resources.IAddRange(xConn, new List<Resource> {
                    new Resource("161", "BR", "Bridges", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("161101", "DK", "Deck", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("161101101", "SL", "Deck Slab", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true) }, false);
                ResCompositions.AddRange(xConn, new List<ResComposition> { new ResComposition("1", "161101101", "Default", "103101101", "-", 2, 1, 1, "-", 1) });
                Phases.AddRange(xConn, new List<Phase> { new Phase("102", "D P R", 102, "0"), new Phase("102101", "DPR-Road", 101, "1") });
                ItemRates.AddRange(xConn, new List<ItemRate> { new ItemRate("161101101", "102101", "-", "-", "Default", 120) });

                IWorkbook xWB = new DevExpress.XtraSpreadsheet.SpreadsheetControl().Document;
                ItemRates.PopWSByPhase(new TreeView(), xWB, "1");
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                int xRow = Enumerable.Range(1, xWS.GetUsedRange().BottomRowIndex).Single(r => xWS.Rows[r][0].DisplayText == "161101101");
                Assert.Equal("DPR-Road", xWS.Rows[0][5].DisplayText);
                Assert.Equal("120", xWS.Rows[xRow][5].DisplayText);

                ItemRates.xSaveForPhase(xConn, xWB);
                ItemRates.DownLoad(xConn);
                Assert.Equal(new[] { "161101101 102101 Default 120" }, ItemRates.xGetListForPhases().Select(p => p.ItemID + " " + p.PhaseID + " " + p.CompName + " " + p.Rate));
            }
        }

        // Reports with the increment "Inc Minor" (100 m): steps through both KMs, as "Inc Major" does.
        [Fact]
        public void IncMinorStepsGoThroughEveryKilometre()
        {
            using (SqlConnection xConn = mDB.Open())
                NewAlignment(xConn, "302");
            double xMinor = GVar.PTM.Prj.CHIntervalMinor, xRDFrom = gCur.RDFrom, xRDTo = gCur.RDTo;
            GVar.PTM.Prj.CHIntervalMinor = 100;
            gCur.RDFrom = 0;
            gCur.RDTo = 2000;
            try
            {
                List<RepInc> xLst;
                Assert.True(RepGens.xGetCHIncList(new ReportDef("102", "Item Design Quantity", 2, false) { xInc = "Inc Minor" }, "302", out xLst));
                Assert.Equal(20, xLst.Count);
                Assert.Equal("1+1000", xLst.Last().xTitle);
            }
            finally
            {
                GVar.PTM.Prj.CHIntervalMinor = xMinor;
                gCur.RDFrom = xRDFrom;
                gCur.RDTo = xRDTo;
            }
        }
    }
}
