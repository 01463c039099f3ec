using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Xunit;

// The program keeps its connection settings, folders and master lists in static fields (GVar,
// BaseVar, Units, SSs, Processors...), so test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaldaDex.Tests
{
    // Daily progress (DPR) tasks and resource tracking (RT) through the calls the DPR screens and
    // the RT entry/report screens make, on a project database built by the program's TBStrs.
    public class TaskAndRTTests
    {
        static TaskAndRTTests()
        {
            // The reports name units through Units, whose file path is fixed from BaseVar.FolderName
            // the first time the class is used; point it at a writable folder first.
            BaseVar.FolderName = Path.Combine(Path.GetTempPath(), "tr-ra-" + Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(BaseVar.FolderName);
        }

        static SqlConnection NewProjectDB()
        {
            if (Environment.GetEnvironmentVariable("DALDADEX_DATA") == null)
            {
                string xData = Path.Combine(Path.GetTempPath(), "tr-data-" + Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(xData);
                Environment.SetEnvironmentVariable("DALDADEX_DATA", xData);
            }
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.DBName = "TR" + Guid.NewGuid().ToString("N").Substring(0, 8);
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

        static Task NewDPRTask(string xPhaseID, string xWFID9, string xItemID, string xDate, double xRDFrom, double xRDTo, double xQty)
        {
            // As frmPTM_DPR_Linear.btnDPRSave_Click builds a row before xGetRow fills it.
            Task xTask = new Task(xPhaseID, "u1");
            xTask.xDateFrom = xDate;
            xTask.xDateTo = xDate;
            xTask.xWFID9 = xWFID9;
            xTask.xItemID = xItemID;
            xTask.xRDFrom = xRDFrom;
            xTask.xRDTo = xRDTo;
            xTask.xKMtrFrom = "0+000";
            xTask.xKMtrTo = "0+100";
            xTask.xQuantity = xQty;
            xTask.xSTId = "-";
            return xTask;
        }

        // frmPTM_DPR_Linear: Save (UL_Day_Phase) -> the day's list (DL_A_Tasks) -> Delete row (Del_Single).
        [Fact]
        public void DPRTasksSavedForADayComeBackAndDeletedOneDoesNot()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                string xPh = "102101", xDay = "20240305";
                Assert.True(MultiTasks.UL_Day_Phase(xConn, xPh, xDay, new List<Task> {
                    NewDPRTask(xPh, "101101101", "111103103", xDay, 1000, 1400, 80),
                    NewDPRTask(xPh, "101101102", "111103103", xDay, 200, 300, 10),
                    NewDPRTask(xPh, "101101101", "111103103", "20240306", 1400, 1500, 20) }, false));

                List<Task> xDayWF = DL_A_Tasks.SI_SWF_Date_CHAll(xConn, xPh, "111103103", "101101101", xDay, "");
                Task xSaved = Assert.Single(xDayWF);
                Assert.Equal(80, xSaved.xQuantity, 6);
                Assert.Equal(1000, xSaved.xRDFrom, 6);
                Assert.Equal(2, DL_A_Tasks.AI_AWF_Day_CHAll(xConn, xPh, xDay, "").Count);

                Assert.True(MultiTasks.Del_Single(xConn, xPh, xSaved.xID));
                Assert.Empty(DL_A_Tasks.SI_SWF_Date_CHAll(xConn, xPh, "111103103", "101101101", xDay, ""));
                Assert.Single(DL_A_Tasks.AI_AWF_Day_CHAll(xConn, xPh, xDay, ""));
            }
        }

        // Tasks.Refresh_Day_LinOrNonLin / Refresh_Month_LinOrNonLin: the day's and the month's DPR rows of
        // one kind (item ID starting 1 = linear, 2 = non-linear) come back without the other kind.
        [Fact]
        public void DayAndMonthDPRByLinearOrNonLinearGiveOnlyThatKind()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                string xPh = "102101", xDay = "20240305";
                Assert.True(MultiTasks.UL_Day_Phase(xConn, xPh, xDay, new List<Task> {
                    NewDPRTask(xPh, "101101101", "111103103", xDay, 1000, 1400, 80),
                    NewDPRTask(xPh, "101101101", "211103103", xDay, 0, 0, 3) }, false));
                Assert.Equal("111103103", Assert.Single(MultiTasks.DL_Day_LinOrNonLin(xConn, xPh, xDay, "1")).xItemID);
                Assert.Equal("211103103", Assert.Single(MultiTasks.DL_Month_LinOrNonLin(xConn, xPh, "202403", "2")).xItemID);
            }
        }

        // frmRT_Main: Save (ResTransfers.UL_LstNew) of a supply into a store, an issue from the store to
        // a machine and a consumption -> frmRTRep1's store-stock sheet (RTRep61s) and machine
        // consumption sheet (RTRep31s), each for a subset holding the processor.
        [Fact]
        public void RTSupplyAndConsumptionReachStockAndConsumptionReports()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                string V = "101101001", S = "101101002", P = "101101003", R = "201201001";
                Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer>
                {
                    new ResTransfer { xStyleID = "142101", xDate = "20240310", xProc1 = V, xProc2 = S, xResID = R, xQuantity = 100 },
                    new ResTransfer { xStyleID = "113101", xDate = "20240312", xProc1 = S, xProc2 = P, xResID = R, xQuantity = 30 },
                    new ResTransfer { xStyleID = "131101", xDate = "20240315", xProc1 = "-", xProc2 = P, xResID = R, xQuantity = 5 },
                }));
                SSs.AddRange(xConn, new List<SS> { new SS("101", "Processors", 1), new SS("101101", "Stores", 1), new SS("101101" + S, "-", 1),
                    new SS("101102", "Machines", 2), new SS("101102" + P, "-", 1) });
                Processors.AddRange(null, new List<Processor> { new Processor(V, "Vendor"), new Processor(S, "Store"), new Processor(P, "Mixer") });
                Resources.IAddRange(null, new List<Resource> { new Resource(R, "RT1", "OPC bags", "-", "-") }, true);

                IWorkbook xWB = new SpreadsheetControl().Document;
                Worksheet xWS = xWB.Worksheets[0];
                Assert.True(RTRep61s.xGenRep(new RTRepDef1 { xProcSS = "101101" }, xConn, xWS, xWB.Styles, false, "101"));
                Row xStock = RowOf(xWS, S);
                Assert.Equal(R, xStock[2].DisplayText);
                Assert.Equal(new[] { 100.0, 30, 70 }, new[] { xStock[4].Value.NumericValue, xStock[5].Value.NumericValue, xStock[6].Value.NumericValue });

                xWS = xWB.Worksheets.Add("Con");
                Assert.True(RTRep31s.xGenRep(new RTRepDef1 { xProcSS = "101102" }, xConn, xWS, xWB.Styles, false, "101"));
                Assert.Equal(35, RowOf(xWS, P)[2].Value.NumericValue);
            }
        }

        static Row RowOf(Worksheet xWS, string xProcID)
        {
            for (int r = 0; r <= xWS.GetUsedRange().BottomRowIndex; r++)
            {
                if (xWS.Rows[r][0].DisplayText == xProcID) return xWS.Rows[r];
            }
            throw new Xunit.Sdk.XunitException("no row for " + xProcID);
        }
    }
}
