using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using SmtpPickup;
using Xunit;

namespace DaldaDex.Tests
{
    // The PTM Reports menu on a small project made of Demo Project 1's own lists (work fronts, items,
    // Unskilled Labour at 0.008 Day per CUM of EW-Earthen Shoulder), two DPR tasks on CW-LHS (641 CUM on
    // 19 Apr 2023 at 206+190..207+070, 610 CUM on 2 May 2023 at 203+540..204+420) and two RT rows of the
    // labour used there (6 Day at 206+500 on 19 Apr, 5 Day at 204+000 on 2 May).
    public class ReportTests
    {
        const string Ph = "102101", WF9 = "101101101", Item = "111103103", Labour = "103101101";

        static ReportTests()
        {
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.DBName = "REP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            GVar.Path.Report = Path.Combine(Path.GetTempPath(), GVar.ConnString.DBName) + "/";
            Directory.CreateDirectory(GVar.Path.Report);
            using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xMaster.Open();
                new SqlCommand("CREATE DATABASE " + GVar.ConnString.DBName, xMaster).ExecuteNonQuery();
            }
            using (SqlConnection xConn = Conn())
            {
                TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
                Phases.AddRange(xConn, PTM_DemoProject_1.ReadPhases());
                WorkFronts.AddRange(xConn, PTM_DemoProject_1.ReadWF(), true);
                PTM_DemoProject_1.ReadKMs(xConn);
                PTM_DemoProject_1.ReadBaseCHs(xConn);
                Units.AddRange(xConn, PTM_DemoProject_1.ReadUnits(), true);
                Resources.IAddRange(xConn, PTM_DemoProject_1.ReadItemsLin(), true);
                Resources.RAddRange(xConn, PTM_DemoProject_1.ReadResource_Manpower());
                ResCompositions.AddRange(xConn, PTM_DemoProject_1.ReadResComp());
                CalenderDays.CalCalenderDays(xConn, "20230401", "20230531");
                MultiTasks.UL_Day_Phase(xConn, Ph, "20230419", new List<Task> { NewTask("20230419", 6190, 7070, "206+190", "207+070", 641) }, false);
                MultiTasks.UL_Day_Phase(xConn, Ph, "20230502", new List<Task> { NewTask("20230502", 3540, 4420, "203+540", "204+420", 610) }, false);
                MultiTasks.DL_All(xConn);
                ResTransfers.UL_LstNew(xConn, new List<ResTransfer> { NewRT("20230419", 6500, "206+500", 6), NewRT("20230502", 4000, "204+000", 5) });
            }
            // As the project's start (ProjectPropertys.xInitialiseGlobalVariable) sets them.
            GVar.PTM.Prj.StartDate = CalenderDays.xGetPrjStartDate();
            GVar.PTM.Prj.EndDate = CalenderDays.xGetPrjEndDate();
            gCur.WFID3 = "101";
            gCur.RDFrom = 0;
            gCur.RDTo = 20000;
            gCur.DateFrom = "20230401";
            gCur.DateTo = "20230531";
        }

        static SqlConnection Conn()
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            return xConn;
        }

        static Task NewTask(string xDate, double xRDFrom, double xRDTo, string xKmFrom, string xKmTo, double xQty)
        {
            return new Task(Ph, "u1") { xDateFrom = xDate, xDateTo = xDate, xWFID9 = WF9, xItemID = Item, xRDFrom = xRDFrom, xRDTo = xRDTo, xKMtrFrom = xKmFrom, xKMtrTo = xKmTo, xQuantity = xQty, xSTId = "-", xCompositionName = "Default" };
        }

        static ResTransfer NewRT(string xDate, double xRD, string xKm, double xQty)
        {
            return new ResTransfer { xStyleID = "104101", xDate = xDate, xProc1 = "101101001", xResID = Labour, xResComp = "Direct", xQuantity = xQty, xWFID9 = WF9, xItemID = Item, xKmStr = xKm, xRD = xRD };
        }

        // The report screens' definition: names as the pickers put them on the labels, the increment as
        // the screen's combo offers it.
        static ReportDef Def(string xType, string xInc, bool xCh)
        {
            return ReportDefs.xAddRptNameTemp(xType, xType, "DPR-Road", "CW-LHS", "EW-Earthen Shoulder", "Unskilled Labour", "-", xCh, xInc, false, true, false, "Q", "-", "-");
        }

        static string Inc(Action<ComboBox> xPop, int xIndex)
        {
            ComboBox xCmb = new ComboBox();
            xPop(xCmb);
            return xCmb.Items[xIndex].ToString();
        }

        static List<string> Row(Worksheet xWS, string xTitle)
        {
            for (int r = 0; r <= xWS.GetUsedRange().BottomRowIndex; r++)
            {
                if (xWS.Rows[r][0].DisplayText.StartsWith(xTitle))
                    return Enumerable.Range(1, xWS.GetUsedRange().RightColumnIndex).Select(c => xWS.Rows[r][c].DisplayText).ToList();
            }
            throw new Xunit.Sdk.XunitException("no row " + xTitle);
        }

        // Runs xDo, answering (and counting) the message boxes it shows.
        static int MessagesAnswered(Action xDo)
        {
            int xCount = 0;
            Timer xTimer = new Timer { Interval = 100 };
            xTimer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && f.GetType().Name == "MessageBoxForm") { xCount++; f.DialogResult = DialogResult.OK; }
            };
            xTimer.Start();
            try { xDo(); } finally { xTimer.Stop(); }
            return xCount;
        }

        // Resource Quantity (frmRep111ResQty): Time with the increment the screen selects (index 2 of
        // PopCmbTime) gives the labour by month; Chainage "All" (index 0 of PopCmbCH) its total.
        [Fact]
        public void ResourceQuantityByMonthAndChainage()
        {
            Worksheet xWS = new Workbook().Worksheets[0];
            RepGens.xResourceQuantity(Def("111", Inc(PTMFunctions.PopCmbTime, 2), false), xWS);
            Assert.Equal(new[] { "10.01", "5.13", "4.88" }, Row(xWS, "Unskilled Labour").Take(3));

            // The chainage layout stopped at a message box ("Specified cast is not valid").
            Assert.Equal(0, MessagesAnswered(() => RepGens.xResourceQuantity(Def("111", Inc(PTMFunctions.PopCmbCH, 0), true), xWS)));
            Assert.Equal(new[] { "10.01", "10.01" }, Row(xWS, "Unskilled Labour").Take(2));
        }

        // The consumption reports (frmRep121ResConsumption, frmRep131ResConCom) on a project whose data
        // was loaded without report definitions: each finds its report type, and shows the RT rows in
        // the month and kilometre they were used; the comparison sets the DPR demand beside them.
        [Fact]
        public void ConsumptionReportsShowRTRowsByPeriod()
        {
            using (SqlConnection xConn = Conn())
            {
                ReportDefs.AddRange(xConn, new List<ReportDef>());
                foreach (string xType in new[] { "121", "131", "132", "133", "135" }) Assert.NotNull(ReportDefs.xGetByID(xType));

                Worksheet xWS = new Workbook().Worksheets[0];
                RepGens.xGenRepResCon(Def("121", "Monthly", false), xWS, xConn);
                Assert.Equal(new[] { "", "6", "5" }, Row(xWS, "Unskilled Labour").Take(3));
                xWS = new Workbook().Worksheets[0];
                RepGens.xGenRepResCon(Def("121", "Per KM", true), xWS, xConn);
                List<string> xByKM = Row(xWS, "Unskilled Labour");
                Assert.Equal(new[] { "5", "6" }, new[] { xByKM[1 + 4], xByKM[1 + 6] });
                Assert.Equal(11, xByKM.Skip(1).Sum(p => p == "" ? 0 : double.Parse(p)));

                xWS = new Workbook().Worksheets[0];
                RepGens.xGenRepResConCom(Def("131", "Monthly", false), xWS, xConn);
                Assert.Equal(new[] { "", "6", "5" }, Row(xWS, "Resource Consumption").Take(3));
                Assert.Equal(new[] { "", "5.13", "4.88" }, Row(xWS, "DPR-Road").Take(3));
            }
        }

        // Resource Consumption Details (frmRep132ResConDetails): each RT row beside the DPR task it
        // falls in, with the task's demand of the labour in the composition used.
        [Fact]
        public void ConsumptionDetailsSetEachRTRowBesideItsTask()
        {
            using (SqlConnection xConn = Conn())
            {
                IWorkbook xWB = new Workbook();
                RepGens.xResConDetails(Def("132", "-", true), xWB, xConn);
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                List<string> xApr = Enumerable.Range(1, 15).Select(c => xWS.Rows[2][c].DisplayText).ToList();
                Assert.Equal(new[] { "19-Apr-23", "206+500", "6", "206+190", "207+070" }, xApr.Skip(3).Take(5));
                Assert.Equal(new[] { "641", "5.13", "117" }, xApr.Skip(12));
                Assert.Equal("204+000", xWS.Rows[1][5].DisplayText);
            }
        }

        // Resource Consumption vs Item (frmRep133ResConvsItem): the item's DPR quantity and the labour
        // the RT rows record for it.
        [Fact]
        public void ConsumptionVsItemShowsItemQuantityAndConsumedResource()
        {
            using (SqlConnection xConn = Conn())
            {
                Worksheet xWS = new Workbook().Worksheets[0];
                RepGens.ResConvsItem(Def("133", "-", true), xWS, xConn);
                Assert.Equal(new[] { "1251", "CUM", "11" }, Row(xWS, "EW-Earthen Shoulder").Take(3));
            }
        }

        // Resource vs Item (frmRep141ResVSItem): the item picked on the screen with its quantity and
        // the labour it demands.
        [Fact]
        public void ResourceVsItemShowsThePickedItem()
        {
            Worksheet xWS = new Workbook().Worksheets[0];
            RepGens.ItemVsRes(Def("141", "-", true), xWS);
            Assert.Equal(new[] { "1251", "CUM", "10.01" }, Row(xWS, "EW-Earthen Shoulder").Take(3));
        }

        // Dash Board > Details (frmPTM_Rep_DashBoard.btnGenDetails_Click): a sheet per function of the
        // cell, listing the DPR tasks or RT rows behind it over the dates the sheet was generated for.
        [Fact]
        public void DashBoardDetailsListTheRowsBehindEachFunction()
        {
            using (SqlConnection xConn = Conn())
            {
                DashBoardDef xDPR = new DashBoardDef { Type = "DPRQty", PhaseID = Ph, WFID = WF9, ItemID = Item, PhSISSAll = 1, WFSISSAll = 1, ItemSISSAll = 1 };
                DashBoardDef xSupply = new DashBoardDef { Type = "Supply", Proc1ID = "101101001", Proc2ID = "-", Res1ID = Labour, Proc1SISSAll = 1, Proc2SISSAll = 1, Res1SISSAll = 1 };
                foreach (DashBoardDef x in new[] { xDPR, xSupply }) { x.xxDateFrom = "20230401"; x.xxDateTo = "20230531"; }
                using (frmPTM_Rep_DashBoard_Details xF = new frmPTM_Rep_DashBoard_Details(new List<DashBoardDef> { xDPR, xSupply }, xConn))
                {
                    xF.Show();
                    IWorkbook xWB = ((SpreadsheetControl)xF.Controls.Find("SpSh", true)[0]).Document;
                    Func<string, double[]> Qty = x => Enumerable.Range(0, 2).Select(r => xWB.Worksheets[x].Rows[r][4].Value.NumericValue).ToArray();
                    Assert.Equal(new[] { 641.0, 610 }, Qty("Sheet0"));
                    Assert.Equal(new[] { 6.0, 5 }, Qty("Sheet1"));
                }
            }
        }

        // A screen's Mail (xHandler) with the mail-server stand-in: frmEmails gets an address added with
        // its own buttons, ticked and sent; the attachment the recipient gets.
        static string MailFrom(Form xScreen, string xHandler)
        {
            string xFolder = Path.Combine(Path.GetTempPath(), "repmail-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            SmtpPickupServer xServer = new SmtpPickupServer(IPAddress.Loopback, 0, xFolder);
            xServer.Start();
            Timer xTimer = new Timer { Interval = 100 };
            try
            {
                GVar.Admin.CQEmailSender.xClientPortNo = xServer.Port;
                xTimer.Tick += (s, e) =>
                {
                    Form xMail = Application.OpenForms.OfType<frmEmails>().FirstOrDefault(f => f.Visible);
                    if (xMail != null && xMail.Tag == null)
                    {
                        xMail.Tag = "sent";
                        TreeView TV = (TreeView)xMail.Controls.Find("TVEmails", true)[0];
                        Action<string, string, string> Add = (xName, xAddress, xButton) =>
                        {
                            xMail.Controls.Find("txtName", true)[0].Text = xName;
                            xMail.Controls.Find("txtEmailId", true)[0].Text = xAddress;
                            ((Button)xMail.Controls.Find(xButton, true)[0]).PerformClick();
                        };
                        if (TV.Nodes.Count == 0) Add("Site", "-", "btnAddGroup");
                        TV.SelectedNode = TV.Nodes[0];
                        if (TV.Nodes[0].Nodes.Count == 0) Add("PM", "pm@site.example", "btnAddEmail");
                        TV.Nodes[0].Nodes[0].Checked = true;
                        // posted, so that the timer goes on to answer the message box the send shows
                        xMail.BeginInvoke((Action)(() => ((Button)xMail.Controls.Find("btnSend", true)[0]).PerformClick()));
                    }
                    // the "Mail sent" message box
                    else foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (f.Visible && f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.OK;
                };
                xTimer.Start();
                xScreen.GetType().GetMethod(xHandler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(xScreen, new object[] { xScreen, EventArgs.Empty });
            }
            finally { xTimer.Stop(); xServer.Stop(); }
            string xEml = File.ReadAllText(Directory.GetFiles(xFolder, "*.eml").Single());
            Assert.Contains("X-Receiver: pm@site.example", xEml);
            string xPart = xEml.Substring(xEml.IndexOf("\r\n\r\n", xEml.IndexOf("filename=")) + 4);
            return Encoding.UTF8.GetString(Convert.FromBase64String(xPart.Substring(0, xPart.IndexOf("\r\n--")).Replace("\r\n", "")));
        }

        // File > Mail of a report (frmRep111ResQty.mnuFileMail_Click): the report generated on the
        // screen reaches the recipient, every column of it.
        [Fact]
        public void MailedReportCarriesTheReport()
        {
            using (frmRep111ResQty xF = new frmRep111ResQty())
            {
                SpreadsheetControl SPSH = (SpreadsheetControl)xF.Controls.Find("SPSH", true)[0];
                RepGens.xResourceQuantity(Def("111", "Monthly", false), SPSH.ActiveWorksheet);
                Assert.Contains("Unskilled Labour ( Direct ) Day,10.01,5.13,4.88", MailFrom(xF, "mnuFileMail_Click"));
            }
        }

        // Daily > Mail of the RT forms (frmRT_Main, frmPTMRT_MCOnSite): the day's sheet reaches the
        // recipient.
        [Fact]
        public void MailedDailyRTSheetCarriesTheDay()
        {
            foreach (Form xF in new Form[] { new frmRT_Main(new RTFormDef36()), new frmPTMRT_MCOnSite(new RTFormDef36()) })
            {
                using (xF)
                {
                    Worksheet xWS = ((SpreadsheetControl)xF.Controls.Find("SpShDE", true)[0]).ActiveWorksheet;
                    xWS.Cells["A1"].Value = "Date";
                    xWS.Cells["B1"].Value = "Resource";
                    xWS.Cells["C1"].Value = "Site";
                    xWS.Cells["D1"].Value = "Quantity";
                    xWS.Cells["A2"].Value = "19.04.2023";
                    xWS.Cells["B2"].Value = "Unskilled Labour";
                    xWS.Cells["C2"].Value = "206+500";
                    xWS.Cells["D2"].Value = 6;
                    Assert.Contains("19.04.2023,Unskilled Labour,206+500,6", MailFrom(xF, "btnDEMail_Click"));
                }
            }
        }

        // Print of a lab test / RFI (CQPrint.xPrint): Cancel in the print dialog prints nothing (on this
        // machine, without a printer, printing would throw).
        [Fact]
        public void CancelledPrintDialogPrintsNothing()
        {
            CQPrint xPrint = new CQPrint();
            xPrint.xAddBody(new CQBody(100, 100, "Cement Cube", 10));
            Timer xTimer = new Timer { Interval = 100 };
            xTimer.Tick += (s, e) =>
            {
                Form xDlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Print");
                if (xDlg == null) return;
                xTimer.Stop();
                ((Button)xDlg.CancelButton).PerformClick();
            };
            xTimer.Start();
            Assert.Null(Record.Exception(() => xPrint.xPrint()));
            xTimer.Stop();
        }
    }
}
