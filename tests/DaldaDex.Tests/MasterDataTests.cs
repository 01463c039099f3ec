using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DrareRel;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // Master-data jobs through the classes the structure, lab-test and strip-chart screens call,
    // on a project database the program's own table catalogue (TBStrs) builds in the stand-in.
    public class MasterDataTests
    {
        static SqlConnection NewProjectDB()
        {
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "md-data");
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.DBName = "MD" + Guid.NewGuid().ToString("N").Substring(0, 8);
            GVar.Path.DataFile = Path.Combine(Path.GetTempPath(), GVar.ConnString.DBName) + "_";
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

        // frmStructure, "By ST Template": the template quantity (2.5 x the structure's parameter)
        // of each structure linked to the work front comes back as its item quantity.
        [Fact]
        public void StructureQuantitiesByTemplateComeBackAsItemQuantities()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                WFItems.AddRange(xConn, new List<WFItem> { new WFItem { WFId9 = "101201101", ItemId = "201101101" } });
                STWFs.AddRange(xConn, new List<STWF> { new STWF("201101101", "101201101", 1), new STWF("201101102", "101201101", 1) }, true);
                STItemDefs.AddRange(new List<STItemDef> {
                    new STItemDef { xWFID9 = "101201101", xId = "201101101000101", xSeqNo = 1, xParId = "L", Style = "-" },
                    new STItemDef { xWFID9 = "101201101", xId = "201101101000101101", xSeqNo = 1, xParId = "2.5", Style = "Number" },
                    new STItemDef { xWFID9 = "101201101", xId = "201101101000101102", xSeqNo = 2, xParId = "P01", Style = "Normal" } }, xConn);
                STDatas.AddRange(new List<STData> { new STData("201101101", "P01", 4, false), new STData("201101102", "P01", 6, false) }, xConn);

                CalcStCompQuantity.CalcQuantStType(xConn, "01", "101201101");

                StQuants.DownLoad(xConn);
                Assert.Equal(10, StQuants.xGetSTRQty("101201101", "201101101", "201101101"), 6);
                Assert.Equal(15, StQuants.xGetSTRQty("101201101", "201101102", "201101101"), 6);
                Assert.Equal(25, StQuants.xGetWFItemQty("201101101", "101201101"), 6);
            }
        }

        // frmLabTestDef -> frmLabTestDataEntry: a form defined with two columns gets its table and
        // takes a row of data.
        [Fact]
        public void LabTestFormDefinedTakesData()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                LabTestDefs.AddRange(xConn, new List<LabTestDef> {
                    new LabTestDef("101", 1, 0, 0, "-", "Concrete", "-", 0, false),
                    new LabTestDef("101101", 1, 0, 0, "-", "CubeTest", "-", 0, false),
                    new LabTestDef("101101101", 1, 1, 100, "102", "LoadKN", "-", 1, true),
                    new LabTestDef("101101102", 2, 2, 100, "101", "Remark", "-", 0, false) }, true);
                LabTestDefs.DownLoad(xConn);
                LabTests.CheckTbCols(xConn, new TreeNode());

                LabTestDef xForm = LabTestDefs.GetByID("101101");
                List<string> xCols = LabTestDefs.GetList9(xForm.xID).ConvertAll(p => p.xName);
                Assert.True(LabTestDatas.UpLoadDBActual(xConn, xForm.xName, "'u1','20260101000000','-','-'", xCols, new List<string> { "20260101;450;ok" }));

                List<LabTestData> xBack = LabTestDatas.DownLoadBy6(xConn, xCols, xForm.xName);
                Assert.Single(xBack);
                Assert.Equal("20260101", xBack[0].xDate);
                Assert.Equal("450;ok", xBack[0].xValue);
            }
        }

        // A lab-test column defined with a space in its name is totalled like any other column.
        [Fact]
        public void LabTestColumnTotalTakesANameWithASpace()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                LabTestDefs.AddRange(xConn, new List<LabTestDef> {
                    new LabTestDef("101", 1, 0, 0, "-", "Concrete", "-", 0, false),
                    new LabTestDef("101101", 1, 0, 0, "-", "CubeTest", "-", 0, false),
                    new LabTestDef("101101101", 1, 1, 100, "102", "Load KN", "-", 1, true) }, true);
                LabTestDefs.DownLoad(xConn);
                LabTests.CheckTbCols(xConn, new TreeNode());
                Assert.True(LabTestDatas.UpLoadDBActual(xConn, "CubeTest", "'u1','20260101000000','-','-'", new List<string> { "Load KN" }, new List<string> { "20260101;450", "20260101;50" }));

                Assert.Equal(500, LabTestDatas.xGetColTotal(xConn, "PTM_LabTest_CubeTest", "Load KN", "", ""), 6);
            }
        }

        // frmLabTestDef, data-collection forms: the rewrite of a form's columns (column add or move)
        // and the whole-table upload (group move, Read File, workbook save), whose insert the
        // database refuses, here a unique name index meeting two rows of one name: the stored
        // definitions stay.
        [Fact]
        public void DataCollectionFormDefinitionsStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                RDCDefs.AddRange(xConn, new List<RDCDef> { new RDCDef("101", 1, 0, 0, "-", "Soil", "-", 0, false), new RDCDef("101101", 1, 0, 0, "-", "Density", "-", 0, false),
                    new RDCDef("101101101", 1, 1, 100, "102", "Depth", "-", 0, true), new RDCDef("101101102", 2, 2, 100, "102", "Width", "-", 0, true) }, true);
                new SqlCommand("CREATE UNIQUE INDEX IX_DCDef2 ON dbo.PTM_PrjDCDef2 (xName)", xConn).ExecuteNonQuery();
                RDCDefs.xGetList().Find(p => p.xName == "Width").xName = "Depth";
                RDCDefs.UpLoadBy6(xConn, "101101");
                RDCDefs.AddRange(xConn, new List<RDCDef> { new RDCDef("102", 2, 0, 0, "-", "Water", "-", 0, false), new RDCDef("103", 3, 0, 0, "-", "Water", "-", 0, false) }, true);
                RDCDefs.DownLoad(xConn);
                List<string> xStored = RDCDefs.xGetList().ConvertAll(p => p.xID + " " + p.xName);
                xStored.Sort(StringComparer.Ordinal);
                Assert.Equal(new List<string> { "101 Soil", "101101 Density", "101101101 Depth", "101101102 Width" }, xStored);
            }
        }

        // Lab lookup tables, between two rows of a table rising with the measured value: Higher
        // takes the upper row's value and Lower the lower row's.
        [Fact]
        public void LabLookUpHigherTakesTheUpperRowAndLowerTheLowerRow()
        {
            LookUpDatas xLookUp = new LookUpDatas();
            Assert.Equal(18, xLookUp.xGetChValue("Tb2", "d", 35, "Higher"));
            Assert.Equal(13, xLookUp.xGetChValue("Tb2", "d", 35, "Lower"));
        }

        // frmItem, RFI Items > Read: a description written with a comma in it is read back and
        // saved whole (RFIItems.xReadFile, on the file layout xWriteToFile writes).
        [Fact]
        public void RfiItemReadFromFileKeepsTheCommaInItsDescription()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                Resources.IAddRange(xConn, PTM_DemoProject_1.ReadItemsLin(), true);
                string xFile = GVar.Path.DataFile + "226_RFIItems.csv";
                File.WriteAllText(xFile, "ItemCode,RFIItem\nEW-Earthen Shoulder,Level, camber and compaction checked\n");
                int xLineNo;
                Assert.True(RFIItems.xReadFile(xConn, xFile, out xLineNo));
                Assert.Equal("Level, camber and compaction checked", Assert.Single(RFIItems.GetList12FromID9("111103103")).xRFIItem);
                Assert.Equal("Level, camber and compaction checked", new SqlCommand("SELECT xRFIItem FROM dbo.PTM_PrjRFIItem", xConn).ExecuteScalar());
            }
        }

        // frmWF, design quantities: the strip chart draws one lane per item over the chainage the
        // quantities cover, the quantity in the bar's first cell.
        [Fact]
        public void StripChartGeneratesDesignQuantityLanes()
        {
            DevExpress.Spreadsheet.Workbook xWB = new DevExpress.Spreadsheet.Workbook();
            LinTasks xTasks = new LinTasks("101201101", "");
            xTasks.xLst_DesQtyTask.Add(new Task { xItemID = "201101101", xWFID9 = "101201101", xRDFrom = 1000, xRDTo = 1500, xQuantity = 50 });
            StripChartDef xDef = new StripChartDef { xID = "704", xWF = "SI101201101", xPhase = "SI", xItem = "-" };

            GenStripChart.GenerateDesItemQty("SC_Test", xWB, xDef, xTasks);

            DevExpress.Spreadsheet.Worksheet xWS = xWB.Worksheets["SC_Test"];
            Assert.Equal("50", xWS.Rows[2][1].Value.ToString());
            int xCols = 0;
            for (int c = 1; c <= 101; c++) if (xWS.Rows[2][c].Style.Name == "DesQty") xCols++;
            Assert.Equal(100, xCols);
        }
    }
}
