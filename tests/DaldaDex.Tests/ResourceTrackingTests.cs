/*
 * Exercises the resource tracking screens against one project database that NewProjectDB creates
 * on first use and reuses for every later test, each time clearing the RT table and reloading the
 * program's static lists before returning an open connection. Most tests add a form definition
 * with NewForm, upload ResTransfer rows, build a screen and drive it through Field, Call and
 * Click, which reach private fields, private methods and the protected OnClick by reflection.
 * Checks read the DisplayText of the spreadsheet cells the screens fill. Because the database name
 * and the lists live in statics, a test that changes a shared list puts it back in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using DaldaDex;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using Xunit;

namespace DaldaDex.Tests
{
    // An RT form (frmRT_Main) and the RT screens it leads to, on a project database built by the
    // program's TBStrs, with processors, a resource and a form defined as the RT definitions screen does.
    public class ResourceTrackingTests
    {
        /// <summary>
        /// Vendor and store processor IDs and the cement resource ID; V and S are also appended to
        /// the group codes 104101 and 104102 to place each processor under its group.
        /// </summary>
        const string V = "101101001", S = "101102001", R = "201201001";
        /// <summary>
        /// Taken once, as yyyyMMdd, when the class is first used, so a run that crosses midnight
        /// keeps the earlier date for every test.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        // One project database for the class (building its tables takes seconds); each test starts
        // with no RT rows and the program's lists read from it.
        static string mDBName;
        /// <summary>
        /// GVar.ConnString.DBName has to be set before CQPrj is read, because the connection is
        /// opened on the database that property names.
        /// </summary>
        static SqlConnection NewProjectDB()
        {
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            // True only on the first call in the process; later calls skip creating the database,
            // its tables and the fixed processors and resource, and only reset rows and lists.
            bool xNew = mDBName == null;
            if (xNew)
            {
                // Eight hex digits of a fresh GUID keep the name apart from earlier runs, e.g.
                // "RT" followed by eight characters.
                mDBName = "RT" + Guid.NewGuid().ToString("N").Substring(0, 8);
                using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
                {
                    xMaster.Open();
                    new SqlCommand("CREATE DATABASE " + mDBName, xMaster).ExecuteNonQuery();
                    // frmRT_Main's load reads MyBook's users, whichever test class runs first.
                    if (!TBStrs.CheckDBExists(xMaster, GVar.mDBName_MyBook)) new SqlCommand("CREATE DATABASE " + GVar.mDBName_MyBook, xMaster).ExecuteNonQuery();
                }
            }
            // Set on every call, not only the first, because ReportTests points the same static at
            // its own database.
            GVar.ConnString.DBName = mDBName;
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            if (xNew)
            {
                TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
                // A processor's SS row code is its group code followed by its ID, e.g. 104101 +
                // 101101001 for the vendor, beneath the group rows 104101 and 104102.
                SSs.AddRange(xConn, new List<SS> { new SS("104101", "Vendors", 1), new SS("104101" + V, "-", 1),
                    new SS("104102", "Stores", 2), new SS("104102" + S, "-", 1) });
                Processors.AddRange(xConn, new List<Processor> { new Processor(V, "Cement Vendor"), new Processor(S, "Main Store") });
                Resources.RAddRange(xConn, new List<Resource> { new Resource(R, "CEM", "OPC Cement", "-", "-") });
            }
            // Emptying the RT table on every call gives each test a start with no rows even though
            // the database is shared; form definitions and SS rows added by earlier tests stay.
            new SqlCommand("DELETE FROM dbo.PTM_ResTransfer1", xConn).ExecuteNonQuery();
            // Refills the in-memory lists from this database, replacing whatever another test or
            // test class left in them.
            SSs.DownLoad(xConn);
            Processors.DownLoad(xConn);
            Resources.DownLoad(xConn);
            RTFormDef36s.DownLoad(xConn);
            RTFormDef912s.DownLoad(xConn);
            return xConn;
        }

        // frmRTFormDef36's Add: a form in a group, with a supplier and a receiver column where the group has one.
        internal static RTFormDef36 NewForm(SqlConnection xConn, string xGroup, string xName)
        {
            TreeView xTV = new TreeView();
            RTFormDef36s.xPopTV(xTV);
            // xAdd takes the group from the tree's selected node, so the node keyed by xGroup,
            // e.g. "142", has to exist in the tree xPopTV builds.
            xTV.SelectedNode = xTV.Nodes[xGroup];
            Assert.True(RTFormDef36s.xAdd(xConn, xTV, new TextBox { Text = xName }, new TextBox { Text = "Supplier" }, new TextBox { Text = "Receiver" },
                new TextBox { Text = "-" }, new TextBox { Text = "Qty" }, new CheckBox(), new TextBox { Text = "-" }, new CheckBox(), new DataGridView()));
            // The new form is looked up by name in the group's list; Find returns null if no form
            // of that name is there.
            return RTFormDef36s.xGetList6(xGroup).Find(p => p.xName == xName);
        }

        /// <summary>
        /// GetField returns null for a name that has no such field, so a misspelt control name ends
        /// in a NullReferenceException rather than an assertion message.
        /// </summary>
        static T Field<T>(object xObj, string xName)
        {
            return (T)xObj.GetType().GetField(xName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(xObj);
        }
        static object Call(object xObj, string xName, params object[] xArgs)
        {
            return xObj.GetType().GetMethod(xName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).Invoke(xObj is Type ? null : xObj, xArgs);
        }
        /// <summary>
        /// OnClick is protected, so it is reached through Call; this fires the button's Click
        /// handlers without the form being shown.
        /// </summary>
        static void Click(Control xCtl) { Call(xCtl, "OnClick", EventArgs.Empty); }

        // frmRT_Main: each job's controls stand on the page its code fills, and Report All > Rep Daily
        // Single Sheet builds the day's report of the chosen processor group on that page's sheet.
        [Fact]
        public void RTFormPagesHoldTheirControlsAndDailySingleSheetBuildsTheDaysReport()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                RTFormDef36 xForm = NewForm(xConn, "142", "CementSupply");
                // The style ID is the form's xId6 followed by 101 and the date is today, so the
                // daily report for the store group has one row of 40 to show.
                Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer> {
                    new ResTransfer { xStyleID = xForm.xId6 + "101", xDate = Today, xProc1 = V, xProc2 = S, xResID = R, xResComp = "Direct", xQuantity = 40 } }));
                using (frmRT_Main xFrm = new frmRT_Main(xForm))
                {
                    // Each page maps to the controls whose Parent has to be that page; a control
                    // placed in another container fails with the message naming it and the page.
                    var xPages = new Dictionary<string, string[]>
                    {
                        { "tabGeneral", new[] { "btnGenSave", "btnGenUpdate", "btnGenDelete", "btnGenWriteAll", "btnGenReadAll", "SpShGen" } },
                        { "tabDaily", new[] { "btnDESave", "btnDEDatePre", "btnDEDateNext", "txtDEDate", "cmbDEStyle", "SpShDE" } },
                        { "tabFilterData", new[] { "btnFilterShowAll", "TVReviewFilter", "TVReviewMembers", "SpShFilter", "rbtReviewMonth", "CalReview" } },
                        { "tabReadFile", new[] { "btnReadOpen", "btnReadWriteToFileAll", "btnReadDeleteAll", "SpShRead" } },
                        { "tabReportAll", new[] { "cmbRepAllProcSS", "cmbRepAllProc", "btnRepDailySingleSheet", "btnRepAllPrev", "btnRepMonthlySingleProc", "SpShRepAll" } },
                    };
                    foreach (var xPage in xPages)
                        foreach (string xCtl in xPage.Value)
                            Assert.True(Field<Control>(xFrm, xPage.Key) == Field<Control>(xFrm, xCtl).Parent, xCtl + " on " + xPage.Key);

                    ComboBox xSS = Field<ComboBox>(xFrm, "cmbRepAllProcSS");
                    // The combo's items are KeyValuePair entries; picking key 104102, the Stores
                    // group, makes the daily report cover Main Store, the receiver of the row.
                    SSs.xPopCombo(xSS, "Processor", false);
                    xSS.SelectedItem = xSS.Items.Cast<KeyValuePair<string, string>>().First(p => p.Key == "104102");
                    Click(Field<Button>(xFrm, "btnRepDailySingleSheet"));
                    Worksheet xAll = Field<SpreadsheetControl>(xFrm, "SpShRepAll").Document.Worksheets["All"];
                    // The first six rows and eight columns of the All sheet are joined into one
                    // string, so the checks find the names wherever they stand in that block.
                    string xText = string.Join("|", Enumerable.Range(0, 6).SelectMany(r => Enumerable.Range(0, 8).Select(c => xAll.Rows[r][c].DisplayText)));
                    Assert.Contains("CementSupply", xText);
                    Assert.Contains("Main Store", xText);
                    Assert.Contains("OPC Cement", xText);
                }
            }
        }

        // frmRT_Main Daily: the style's row shows its supplier, resource and composition; a quantity
        // typed in and Save stores it for the day, and saving again replaces it.
        [Fact]
        public void DailySaveStoresTheStyleRowsQuantityForTheDay()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                RTFormDef36 xForm = NewForm(xConn, "142", "CementDaily");
                // xAddDE123 is private and static, so it is invoked by reflection with a null
                // target; it gives the form a daily style named DayStyle with vendor, store and
                // cement.
                typeof(RTFormDef912s).GetMethod("xAddDE123", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { xConn, xForm, V, S, "-", R, "-", "-", "-", "DayStyle" });
                using (frmRT_Main xFrm = new frmRT_Main(xForm))
                {
                    // The daily page is loaded from the database before the style is picked, so
                    // the style combo has its entries when FindStringExact runs.
                    Call(xFrm, "TabSelectedDaily", xConn);
                    ComboBox xStyle = Field<ComboBox>(xFrm, "cmbDEStyle");
                    xStyle.SelectedIndex = xStyle.FindStringExact("DayStyle");
                    Row xRow = Field<SpreadsheetControl>(xFrm, "SpShDE").Document.Worksheets.ActiveWorksheet.Rows[0];
                    Assert.Equal(new[] { "Cement Vendor", "OPC Cement", "Direct" }, new[] { xRow[2].DisplayText, xRow[3].DisplayText, xRow[4].DisplayText });

                    // 25 is saved and then 30 for the same row and day; a single stored row
                    // holding 30 shows the second save replaced the first instead of adding a row.
                    foreach (double xQty in new[] { 25d, 30d })
                    {
                        xRow = Field<SpreadsheetControl>(xFrm, "SpShDE").Document.Worksheets.ActiveWorksheet.Rows[0];
                        xRow[5].Value = xQty;
                        Click(Field<Button>(xFrm, "btnDESave"));
                    }
                    ResTransfer xSaved = Assert.Single(ResTransfers.DL_ALL(xConn));
                    // Compared to 6 decimal places because the quantity is a double.
                    Assert.Equal(30, xSaved.xQuantity, 6);
                    Assert.Equal(0, xSaved.xRate, 6);   // the form has no rate column
                    Assert.Equal(S, xSaved.xProc2);
                    Assert.Equal("30", Field<SpreadsheetControl>(xFrm, "SpShDE").Document.Worksheets.ActiveWorksheet.Rows[0][5].DisplayText);
                }
            }
        }

        // An RT file as the program writes it (header row, then the rows) read back as General > Read All
        // reads it: PTMFunctions.OpenFile, the form's columns, RTSpSh.GetValidData of every date.
        [Fact]
        public void RTFileWithItsHeaderRowIsReadBackWithoutError()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                RTFormDef36 xForm = NewForm(xConn, "142", "CementFile");
                // Calendar days are created for today only, the one date the rows are written and
                // read for.
                CalenderDays.CalCalenderDays(xConn, Today, Today);
                Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer> {
                    new ResTransfer { xStyleID = xForm.xId6 + "101", xDate = Today, xProc1 = V, xProc2 = S, xResID = R, xResComp = "Direct", xQuantity = 40 },
                    new ResTransfer { xStyleID = xForm.xId6 + "101", xDate = Today, xProc1 = V, xProc2 = S, xResID = R, xResComp = "Direct", xQuantity = 12 } }));
                string xFile = Path.Combine(Path.GetTempPath(), "RT_" + Guid.NewGuid().ToString("N") + ".csv");
                // ReadWrite is not reachable by name from the tests, so it is found in the form's
                // assembly and its private static writer invoked with the connection, file, form
                // and a workbook.
                typeof(frmRT_Main).Assembly.GetType("DaldaDex.ReadWrite").GetMethod("WriteResTracking123", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { xConn, xFile, xForm, new SpreadsheetControl().Document });

                SpreadsheetControl xSpSh = new SpreadsheetControl();
                PTMFunctions.OpenFile(xFile, xSpSh);
                // The form's columns are set on the opened sheet before GetValidData reads it for
                // today.
                RTSpSh.xCreateCols(xForm, xSpSh.Document, false, true, false);
                // The error builder's text is the assertion message, so a failed read shows the
                // reasons it collected.
                Assert.True(RTSpSh.GetValidData(Today, xForm, "u1", "t1", true, out List<ResTransfer> xRead, out StringBuilder xErr), xErr.ToString());
                // Both rows come back in the order they were stored, 40 then 12.
                Assert.Equal(new[] { 40d, 12 }, xRead.Select(p => p.xQuantity));
                Assert.All(xRead, p => Assert.Equal(Today, p.xDate));
                // An ID that no row of the sheet holds reads no row.
                RTSpSh.PopRows(xForm, xRead);
                Assert.False(RTSpSh.GetRowDataById("NoSuchID", xForm, "u1", "t1", out ResTransfer xNone));
            }
        }

        // Resource Tracking > DPR - Resource Transfer Report lists the DPR RT forms (Supply_Site_DPR_Road).
        [Fact]
        public void DPRResourceTransferReportListsTheSiteDPRForms()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                // Two forms, one under group 107 and one under 142; the report's tree is expected
                // to list only SiteCement, the form under 107.
                NewForm(xConn, "107", "SiteCement");
                NewForm(xConn, "142", "CementStore");
                using (frmPTMRT_Rep_DPR_RT xFrm = new frmPTMRT_Rep_DPR_RT())
                {
                    // The Load handler is called directly because the form is never shown.
                    Call(xFrm, "frmPTMRT_ByDPR_Load", xFrm, EventArgs.Empty);
                    Assert.Equal(new[] { "SiteCement" }, Field<TreeView>(xFrm, "TVDef").Nodes.Cast<TreeNode>().Select(n => n.Text));
                }
            }
        }

        // Resource Tracking > Reconcile RT > PROCESS: the month's supply and issue rows reach the plant
        // and machinery sheets (supply by the supplier, consumption by the receiving store).
        [Fact]
        public void ReconcileRTShowsTheMonthsSupplyAndConsumption()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                // A row dated 10 Jan 2023 falls in month 202301, the month all three
                // reconciliation calls are given.
                Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer> {
                    new ResTransfer { xStyleID = "142101101", xDate = "20230110", xProc1 = V, xProc2 = S, xResID = R, xResComp = "Direct", xQuantity = 100 } }));
                Phase xLin = new Phase("102101", "Road", 1, "1"), xNonLin = new Phase("102102", "STR", 2, "2");
                IWorkbook xRT123 = new SpreadsheetControl().Document;
                // The calls run in order, processing DPR rows, reconciling the month's RT rows,
                // then filling the three workbooks; only the third writes the RT_Supply and
                // RT_Consumption sheets read below.
                Assert.True(ReConciliation.xProcessDPRRT456(xConn, xLin, xNonLin, "202301"));
                Assert.True(ReConciliation.xReConRT123("202301"));
                Assert.True(ReConciliation.xPop_DPR_123_456(xLin, xNonLin, "202301", new SpreadsheetControl().Document, new SpreadsheetControl().Document, xRT123));

                // Row index 2 holds the supply row checked here: supplier name in column 0,
                // resource in column 2 and quantity in column 3.
                Row xSupply = xRT123.Worksheets["RT_Supply"].Rows[2];
                Assert.Equal(new[] { "Cement Vendor", "OPC Cement", "100" }, new[] { xSupply[0].DisplayText, xSupply[2].DisplayText, xSupply[3].DisplayText });
                Worksheet xCon = xRT123.Worksheets["RT_Consumption"];
                // The first eight rows of the consumption sheet are searched for the store with
                // quantity 100 rather than one fixed row.
                Assert.Contains(Enumerable.Range(0, 8).Select(r => xCon.Rows[r]), r => r[0].DisplayText == "Main Store" && r[4].DisplayText == "100");

                // A row a transporter carried (third processor) counts for the transporter as the
                // transport resource over the row's lead distance.
                Resources.RAddRange(xConn, new List<Resource> { new Resource(R, "CEM", "OPC Cement", "-", "-"), new Resource("201201002", "TIP", "Tipper", "-", "101101") });
                // One row with the store as third processor, the tipper as transport resource and
                // a lead distance of 12 is expected to come back as one row for the store, with
                // the tipper as resource and 12 as quantity.
                var xLst = (List<ResTransfer>)typeof(ReConciliation).GetMethod("xLoadMoResTrans_Transporter", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { new List<ResTransfer> { new ResTransfer { xProc1 = V, xProc3 = S, xResID = R, xTranResID = "201201002", xxxLeadDist = 12 } } });
                ResTransfer xT = Assert.Single(xLst);
                Assert.Equal(new object[] { S, "201201002", 12d }, new object[] { xT.xProc1, xT.xResID, xT.xQuantity });
            }
        }

        // RT Reports > Consumption Vs Production: a definition whose name is longer than a sheet name
        // gets its summary on the cut name, and Details (Consumption) from a processor's row of it
        // builds that processor's consumption sheet.
        [Fact]
        public void ConVsProdDetailsWorkFromTheSummaryOfALongNamedDefinition()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                // The cement is filed under a resource group 103101, the group the report
                // definition below names beside the vendor group 104101.
                SSs.UL_Single(xConn, new SS("103101", "Cements", 3));
                SSs.UL_Single(xConn, new SS("103101" + R, "-", 1));
                SSs.DownLoad(xConn);
                // The 37-character name is cut to its first 30, "Vendor Consumption Against Pro",
                // which fits the 31-character limit on worksheet names and is the sheet read
                // below.
                RTRepDef1s.AddRange(xConn, new List<RTRepDef1> { new RTRepDef1("301101", "Vendor Consumption Against Production", "104101", "103101", "-", "-", 1) });
            }
            using (frmRTRep1 xFrm = new frmRTRep1())
            {
                // Show raises the form's Load before its combo is used.
                xFrm.Show();
                ComboBox xCmb = Field<ComboBox>(xFrm, "cmbConProd");
                xCmb.SelectedItem = xCmb.Items.Cast<KeyValuePair<string, string>>().Single(p => p.Key == "301101");
                Call(xFrm, "btnConVsProdGenerate_Click", null, EventArgs.Empty);
                IWorkbook xWB = Field<SpreadsheetControl>(xFrm, "SpShConVsProd").Document;
                Worksheet xWS = xWB.Worksheets["Vendor Consumption Against Pro"];
                // The selection on row 1, column 2 is the processor's summary row that the Details
                // handler works from; it is expected to add a sheet named Con_ with processor and
                // resource.
                xWS.Selection = xWS.Rows[1][2];
                Call(xFrm, "btnConVsProdDetailsCon_Click", null, EventArgs.Empty);
                Assert.True(xWB.Worksheets.Contains("Con_Cement Vendor_OPC Cement"));
            }
        }

        // frmRT_Main Images: the day's rows with a photo are listed under their work front and their
        // processor, also when one of them has no processor.
        [Fact]
        public void ImagesTreeListsTheDaysRowsByWorkFrontAndProcessor()
        {
            // The current work front and the full work front list are saved, since this test
            // replaces both and the finally block restores them for later tests.
            string xWF3 = gCur.WFID3;
            List<DrareRel.WorkFront> xWFs = WorkFronts.xGetListAll();
            using (SqlConnection xConn = NewProjectDB())
            {
                try
                {
                    gCur.WFID3 = "101";
                    WorkFronts.AddRange(xConn, new List<DrareRel.WorkFront> { new DrareRel.WorkFront("101", "Main Road", "-", 1, true, 0),
                        new DrareRel.WorkFront("101101", "Carriageway", "-", 1, true, 0), new DrareRel.WorkFront("101101001", "CW-LHS", "-", 1, true, 1) }, true);
                    // Passed no connection; the finally block reloads the processors from the
                    // database afterwards.
                    Processors.AddRange(null, new List<Processor> { new Processor("101", "Suppliers"), new Processor("101101", "Cement"), new Processor(V, "Cement Vendor") });
                    // The second row has neither processor nor work front; the tree still has to
                    // build and list the first row under its work front and its processor.
                    Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer> {
                        new ResTransfer { xStyleID = "142101", xDate = Today, xProc1 = V, xResID = R, xWFID9 = "101101001", xIFileName = "P1" },
                        new ResTransfer { xStyleID = "142101", xDate = Today, xResID = R, xIFileName = "P2" } }));
                    using (frmRT_Main xFrm = new frmRT_Main(new RTFormDef36()))
                    {
                        Call(xFrm, "popTVImages");
                        TreeNodeCollection xTV = Field<TreeView>(xFrm, "TVImagesSelection").Nodes;
                        Func<string, TreeNode> xTop = s => xTV.Cast<TreeNode>().Single(n => n.Text == s);
                        // Nodes are keyed by ID, so 101101001 is looked up under 101101; the
                        // null-conditional turns a missing middle node into null, which fails
                        // NotNull.
                        Assert.NotNull(xTop("Workfront - Linear").Nodes["101101"]?.Nodes["101101001"]);
                        Assert.NotNull(xTop("Processor").Nodes["101101"]?.Nodes[V]);
                    }
                }
                finally
                {
                    gCur.WFID3 = xWF3;
                    // Writes the saved work front list back so later tests see the work fronts
                    // they had.
                    WorkFronts.UpLoadAllAln(xConn, xWFs);
                    Processors.DownLoad(xConn);
                }
            }
        }

        // frmRT_Main Misc Entry: a day picked on its calendar shows that day's rows of the form.
        [Fact]
        public void MiscEntryCalendarShowsThePickedDaysRows()
        {
            using (SqlConnection xConn = NewProjectDB())
            {
                RTFormDef36 xForm = NewForm(xConn, "142", "CementMisc");
                // The style ID is the form's xId6 itself and the date is 10 Jan 2023, the day the
                // calendar is set to.
                Assert.True(ResTransfers.UL_LstNew(xConn, new List<ResTransfer> {
                    new ResTransfer { xStyleID = xForm.xId6, xDate = "20230110", xProc1 = V, xProc2 = S, xResID = R, xResComp = "Direct", xQuantity = 40 } }));
                using (frmRT_Main xFrm = new frmRT_Main(xForm))
                {
                    MonthCalendar xCal = Field<MonthCalendar>(xFrm, "CalME");
                    xCal.SetDate(new DateTime(2023, 1, 10));
                    // SetDate alone does not raise DateSelected, so the handler is called with the
                    // calendar's own selection.
                    Call(xFrm, "CalME_DateSelected", xCal, new DateRangeEventArgs(xCal.SelectionStart, xCal.SelectionEnd));
                    // The quantity is read from the column whose index is the sequence number of
                    // the form's quantity column.
                    Assert.Equal("40", Field<SpreadsheetControl>(xFrm, "SpShME").ActiveWorksheet.Rows[0][xForm.xQuantity.xSeqNo].DisplayText);
                }
            }
        }

        // frmRT_Main Approval 1: the page picked again starts from an empty sheet, not the rows left on it.
        [Fact]
        public void Approval1PageDropsTheRowsLeftOnIt()
        {
            using (SqlConnection xConn = NewProjectDB())
            using (frmRT_Main xFrm = new frmRT_Main(NewForm(xConn, "142", "CementApproval")))
            {
                Worksheet xWS = Field<SpreadsheetControl>(xFrm, "SpShApproval1").ActiveWorksheet;
                // Text put in A1 before the tab handler runs must be gone after it, on the same
                // worksheet object taken before the call.
                xWS.Cells["A1"].Value = "Left";
                Call(xFrm, "TabSelectedApproval1", xConn);
                Assert.Equal("", xWS.Cells["A1"].DisplayText);
            }
        }
    }
}
