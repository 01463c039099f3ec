/*
 * Integration tests that drive the Planning screens' back-end classes against a real SQL Server
 * database. ProjectDB creates a uniquely named project database once per test class and hands out
 * fresh connections to it. Each test then calls the same static methods the screens' handlers
 * call, with throwaway TreeViews, TextBoxes and DevExpress workbooks in place of the screens'
 * controls. Most tests write through a handler-style method, reload the static caches with a
 * DownLoad call, and read back through the populate methods, so a passing test shows the data made
 * the round trip through the tables. All tests of the class share one database and the static GVar
 * and gCur settings, and several of them build their rows under their own alignment ids, such as
 * 202, 303, 305 and 404.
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
    // One project database, built by the program's table catalogue (TBStrs), for all the tests of a class.
    public class ProjectDB
    {
        /// <summary>
        /// Eight hex digits of a fresh GUID give a name of letters and digits only, so it can go
        /// unquoted into CREATE DATABASE, and each fixture gets its own database.
        /// </summary>
        public readonly string Name = "WJ" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// xUnit builds this once for each test class that asks for it, so the database and its
        /// project tables exist before that class's first test runs.
        /// </summary>
        public ProjectDB()
        {
            // The server address and login are written into the static connection settings before
            // ServerMaster is read.
            GVar.ConnString.DB_IPAddress = "127.0.0.1";
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            using (SqlConnection xMaster = new SqlConnection(GVar.ConnString.ServerMaster))
            {
                xMaster.Open();
                // The new database does not exist yet to connect to, so it is created through the
                // master connection.
                new SqlCommand("CREATE DATABASE " + Name, xMaster).ExecuteNonQuery();
                // frmRT_Main's load reads MyBook's users, whichever test class runs first.
                if (!TBStrs.CheckDBExists(xMaster, GVar.mDBName_MyBook)) new SqlCommand("CREATE DATABASE " + GVar.mDBName_MyBook, xMaster).ExecuteNonQuery();
            }
            // Open points DBName at the new database, so CheckAndCreateTables_Prj creates the
            // project tables there; it is given a new, unattached TreeNode.
            using (SqlConnection xConn = Open())
                TBStrs.CheckAndCreateTables_Prj(xConn, new TreeNode());
        }

        /// <summary>
        /// Hands out a new open connection to this fixture's database; the caller owns it and must
        /// dispose it, as every test does with using.
        /// </summary>
        public SqlConnection Open()
        {
            // GVar.ConnString is static and shared, so the login and DBName are set again on every
            // call, in case another test has changed them since the constructor ran.
            GVar.ConnString.mUserName = "sa";
            GVar.ConnString.Password = "admin";
            GVar.ConnString.DBName = Name;
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            xConn.Open();
            return xConn;
        }

        /// <summary>
        /// Wraps a string in a TextBox, because the handler-style methods read their inputs from
        /// TextBox controls.
        /// </summary>
        public static TextBox T(string xText)
        {
            return new TextBox { Text = xText };
        }

        // A screen's own handler, for a job whose code stands in the handler itself.
        public static void Click(Form xForm, string xHandler)
        {
            // GetMethod finds the non-public instance handler by its name, and Invoke passes a
            // null sender and EventArgs.Empty. A name that matches nothing makes GetMethod return
            // null, so Invoke fails with a NullReferenceException. An exception thrown by the
            // handler comes back wrapped in a TargetInvocationException.
            xForm.GetType().GetMethod(xHandler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(xForm, new object[] { null, EventArgs.Empty });
        }

        // Answers the next dialog a handler opens (its modal loop runs the timer); a message box is
        // answered OK.
        public static void Answer(Func<Form, bool> xIs, Action<Form> xAnswer = null)
        {
            Timer xTimer = new Timer { Interval = 50 };
            xTimer.Tick += (s, e) =>
            {
                Form xDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && xIs(f));
                if (xDialog == null) return;
                xTimer.Dispose();
                if (xAnswer != null) xAnswer(xDialog);
                else xDialog.DialogResult = DialogResult.OK;
            };
            xTimer.Start();
        }

        public static bool IsMessageBox(Form xForm)
        {
            return xForm.GetType().Name.Contains("MessageBox");
        }

        public static T Ctl<T>(Form xForm, string xName) where T : Control
        {
            // Find with searchAllChildren set to true also searches nested containers. The first
            // match is cast to T, so a missing name throws IndexOutOfRangeException and a control
            // of another type throws InvalidCastException.
            return (T)xForm.Controls.Find(xName, true)[0];
        }
    }

    // The Planning screens that define the project's alignments, work fronts, items' quantities,
    // resources and subsets, through the classes their handlers call, in that order.
    public class ProjectSetupTests : IClassFixture<ProjectDB>
    {
        /// <summary>
        /// The database xUnit shares across this class; each test opens its own connection through
        /// it.
        /// </summary>
        readonly ProjectDB mDB;

        public ProjectSetupTests(ProjectDB xDB)
        {
            mDB = xDB;
        }

        // An alignment xWF3 of two 1000 m KMs with one linear work front xWF3 + "101101", and linear items
        // 101101101 / 101101102 (as Alignment / KM Nos / Work Fronts and Items leave them).
        static string NewWorkFront(SqlConnection xConn, string xWF3)
        {
            // The current alignments are loaded before adding. The ids nest: three characters for
            // the alignment, six for the group and nine for the work front, each one extending its
            // parent's id.
            WorkFronts.DownLoadAllAln(xConn);
            WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront(xWF3, "Aln" + xWF3, "-", 9, true, 0),
                new WorkFront(xWF3 + "101", "Grp" + xWF3, "-", 9, true, 0), new WorkFront(xWF3 + "101101", "WF" + xWF3, "-", 9, true, 1) }, false);
            // Two KMs numbered 0 and 1, each 1000 m long, so the alignment runs 2000 m and a
            // chainage such as 1+500 falls inside it.
            KMs.AddRange(xConn, xWF3, new List<KM> { new KM(xWF3, 0, 0, 1000), new KM(xWF3, 1, 0, 1000) });
            // Group 101, subgroup 101101 and two items under it give the linear items that the
            // tests pick by their ids.
            Resources.IAddRange(xConn, new List<Resource> {
                new Resource("101", "RW", "Road Works", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                new Resource("101101", "PV", "Pavement", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                new Resource("101101101", "GSB", "Granular Sub Base", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                new Resource("101101102", "WMM", "Wet Mix Macadam", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 2, true) }, true);
            // The nine-character work front id, e.g. 202101101 for alignment 202.
            return xWF3 + "101101";
        }

        static Row RowWith(Worksheet xWS, int xCol, string xText)
        {
            // Checks rows 0 through the used range's bottom row (a bottom index of 4 checks rows 0
            // to 4) and returns the first row whose cell in column xCol displays xText. If no row
            // matches, First throws InvalidOperationException and the test fails.
            return Enumerable.Range(0, xWS.GetUsedRange().BottomRowIndex + 1).Select(r => xWS.Rows[r]).First(r => r[xCol].DisplayText == xText);
        }

        // frmPrj_AlnWF: Alignment > Add; KM Nos > Save of the KM sheet (base chainages every 10 m);
        // Base Chainages > Add Range on a KM; WorkFronts > Add Sub Group, Add. Reopened, the screen
        // shows them from the database.
        [Fact]
        public void AlignmentKMsBaseChainagesAndWorkFrontsAreDefined()
        {
            // Reloading the alignment, KM and base chainage caches first makes the populate and
            // add calls below start from the database's state.
            using (SqlConnection xConn = mDB.Open())
            {
                WorkFronts.DownLoadAllAln(xConn);
                KMs.DownLoadAll(xConn);
                BaseCHS.DownLoadAll(xConn);
                TreeView TVAln = new TreeView();
                WorkFronts.xPopTV3(TVAln);
                // Adding an alignment selects its new node, and that node's Name is the new
                // three-character id.
                WorkFronts.xAdd3Click(xConn, TVAln, ProjectDB.T("Main Road"), ProjectDB.T(""), true);
                string xWF3 = TVAln.SelectedNode.Name;
                // gCur.WFID3 holds the current alignment for the calls that read it instead of
                // taking it as an argument.
                gCur.WFID3 = xWF3;

                IWorkbook xKMWB = new SpreadsheetControl().Document;
                // PopSpSh lays out the KM sheet for the alignment. Row 0 stays the header, so KM 0
                // and KM 1 go in rows 1 and 2, with 1000 m each.
                KMs.PopSpSh(xWF3, xKMWB);
                Worksheet xWS = xKMWB.Worksheets.ActiveWorksheet;
                xWS.Rows[1][0].Value = 0; xWS.Rows[1][1].Value = 1000;
                xWS.Rows[2][0].Value = 1; xWS.Rows[2][1].Value = 1000;
                KMs.xSave(xConn, xWF3, xKMWB);
                // Base chainages are made for the saved KMs, 10 m apart, so KM 1 of 1000 m gets 0,
                // 10, ... 1000, which is 101 chainages.
                BaseCHS.xAddForWF3KMNos(xConn, xWF3);

                TreeView TVKMNo = new TreeView();
                KMs.PopTV(xWF3, TVKMNo);
                // One node for each saved KM: KM 0 and KM 1.
                Assert.Equal(2, TVKMNo.Nodes.Count);
                // Nodes[1] is KM 1. The range 100 to 120 in 5 m steps gives 100, 105, 110, 115 and
                // 120; of these only 105 and 115 are not already 10 m chainages.
                Assert.True(BaseCHS.xAddRangeCH(xConn, xWF3, Convert.ToDouble(TVKMNo.Nodes[1].Name), 100, 120, 5));
                BaseCHS.LoadWF9(xWF3);

                TreeView TVWF = new TreeView();
                // This tree holds alignments, groups and work fronts; the adds below go under its
                // selected node.
                WorkFronts.xPopTV369(TVWF, 0);
                TVWF.SelectedNode = TVWF.Nodes[xWF3];
                // xAdd6Click adds a group under the selected alignment and selects it. xAdd9Click
                // then adds the work front, with type 1, under that group and selects the front.
                WorkFronts.xAdd6Click(xConn, TVWF, ProjectDB.T("Main CW"), ProjectDB.T(""), true);
                WorkFronts.xAdd9Click(xConn, TVWF, ProjectDB.T("MCW-L"), ProjectDB.T("Main CW left"), true, 1);
                string xWF9 = TVWF.SelectedNode.Name;
                // Level 2 places the front as a grandchild of the alignment node.
                Assert.Equal(2, TVWF.SelectedNode.Level);

                // Reloading all three caches and repopulating shows the names as stored in the
                // database, not as the adds left them in memory.
                WorkFronts.DownLoadAllAln(xConn);
                KMs.DownLoadAll(xConn);
                BaseCHS.DownLoadAll(xConn);
                WorkFronts.xPopTV369(TVWF, 0);
                // The front's node sits under its group, whose id is the first six characters of
                // the front id.
                Assert.Equal("MCW-L", TVWF.Nodes[xWF3].Nodes[xWF9.Substring(0, 6)].Nodes[xWF9].Text);
                Assert.Equal("Main CW", TVWF.Nodes[xWF3].Nodes[xWF9.Substring(0, 6)].Text);
                // Repopulating the same workbook refills the sheet that xWS still refers to.
                KMs.PopSpSh(xWF3, xKMWB);
                Assert.Equal(1000, xWS.Rows[2][1].Value.NumericValue);

                IWorkbook xCHWB = new SpreadsheetControl().Document;
                // KM 1's base chainages, one per row under a header.
                BaseCHS.xPopWSByKMin(xWF3, xCHWB, 1);
                Worksheet xCH = xCHWB.Worksheets.ActiveWorksheet;
                // Single also fails if 1+105 appears twice, so this checks that the range add did
                // not duplicate it.
                Row xRow = Enumerable.Range(1, xCH.GetUsedRange().BottomRowIndex).Select(r => xCH.Rows[r]).Single(r => r[0].DisplayText == "1+105");
                // Chainage 1+105 is 105 m into KM 1, which starts after KM 0's 1000 m: 1000 + 105
                // = 1105.
                Assert.Equal(1105, xRow[3].Value.NumericValue, 6);
                // The 101 chainages every 10 m plus the two new ones, 105 and 115, fill rows 1 to
                // 103 under the header row 0, so the bottom row index is 103.
                Assert.Equal(101 + 2, xCH.GetUsedRange().BottomRowIndex);
            }
        }

        // frmPrj_AlnWF: KM Nos > Read File of a KM file whose stretch before zero ('-0) comes after the
        // other KMs, as Write File leaves it: the stretch is read with the KMs. So too for the file of all
        // alignments that Read / Write Project Data reads.
        [Fact]
        public void KMFileWithTheStretchBeforeZeroLastIsReadWhole()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // A fresh file name on each run keeps runs from reading each other's files.
                string xFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "206_KM_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".csv");
                // A header, then KMs 0 and 1, then the stretch before zero written as '-0 with 250
                // m, placed last.
                System.IO.File.WriteAllText(xFile, "KMNo,Length\n0,1000\n1,1000\n'-0,250\n");
                Assert.True(KMs.xReadFile(xConn, "307", xFile));
                KMs.DownLoadAll(xConn);
                // '-0 is stored as KM number -1 and comes ahead of 0 and 1.
                Assert.Equal(new[] { -1.0, 0, 1 }, KMs.xGetListForAln("307").Select(p => p.xKMNo));
                // The stretch ends at zero, so with its 250 m it starts at -250.
                Assert.Equal(-250, KMs.xGetListForAln("307")[0].xStartMtr);

                // The all-alignments file names the alignment rather than giving its id, so Aln308
                // must exist first; NewWorkFront names alignment 308 Aln308.
                NewWorkFront(xConn, "308");
                System.IO.File.WriteAllText(xFile, "Aln,KMNo,Length\nAln308,0,1000\nAln308,1,1000\nAln308,'-0,250\n");
                Assert.True(KMs.xReadAllFromFile(xConn, xFile));
                KMs.DownLoadAll(xConn);
                Assert.Equal(new[] { -1.0, 0, 1 }, KMs.xGetListForAln("308").Select(p => p.xKMNo));
                Assert.Equal(-250, KMs.xGetListForAln("308")[0].xStartMtr);
            }
        }

        // frmWF: WF Chainages > Save; WF-Items > Add (two items on the work front); Quantity by
        // Chainage > Save of one item's sheet (its total row); Quantity by LBD > Save of the other's
        // widths and depths, whose quantity over the stretch is L x B x D.
        [Fact]
        public void WorkFrontItemsTakeQuantitiesByChainageAndByLBD()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // Work front 202101101, with items 101101101 and 101101102 available to put on it.
                string xWF9 = NewWorkFront(xConn, "202");
                // DownLoadByAln and the later calls that read the current alignment use the value
                // set here.
                gCur.WFID3 = "202";
                WFItems.DownLoad(xConn);
                WFCHs.DownLoadByAln(xConn, gCur.WFID3);
                ItemQuantitys.DL_ByAln(xConn);

                IWorkbook xCHWB = new SpreadsheetControl().Document;
                WFCHs.xPopWB_By(xCHWB, xWF9);
                Worksheet xWS = xCHWB.Worksheets.ActiveWorksheet;
                // Row 1 under the header: the front runs from 0+000 to 1+500, and column 3 holds
                // -.
                xWS.Rows[1][0].Value = "0+000"; xWS.Rows[1][1].Value = "1+500"; xWS.Rows[1][3].Value = "-";
                Assert.True(WFCHs.xSave(xConn, xWF9, xCHWB));
                WFCHs.xPopWB_By(xCHWB, xWF9);
                // Repopulated after the save, the end chainage reads back as it was written.
                Assert.Equal("1+500", xWS.Rows[1][1].DisplayText);

                TreeView TVWF = new TreeView(), TVItems = new TreeView(), TVSel = new TreeView();
                // Here "1" pairs with the type-1 front made in NewWorkFront, just as "3" pairs
                // with the type-3 floor type in the building test.
                WorkFronts.xPopTV69(TVWF, "1");
                TVWF.SelectedNode = TVWF.Nodes.Find(xWF9, true)[0];
                Resources.IPopTV(TVItems, "1", true);
                foreach (string xItem in new[] { "101101101", "101101102" })
                {
                    TVItems.SelectedNode = TVItems.Nodes.Find(xItem, true)[0];
                    // Each add takes the selected front and the selected item, so the item is
                    // selected again on every pass; the other TextBoxes carry the add's remaining
                    // fields as text.
                    WFItems.xAddClick(xConn, TVWF, TVItems, ProjectDB.T("1"), ProjectDB.T("7"), ProjectDB.T("0.2"), TVSel, ProjectDB.T("0"), ProjectDB.T(""));
                }
                WFItems.xPopTVLong(TVSel, xWF9);
                // Both items are now on the front.
                Assert.Equal(new[] { "101101101", "101101102" }, TVSel.Nodes.Cast<TreeNode>().Select(n => n.Name));

                TreeView TVWFbyCH = new TreeView();
                WFItems.xPopTVWFItemBy3(TVWFbyCH, "1");
                Assert.NotEmpty(TVWFbyCH.Nodes.Find("101101101", true));
                IWorkbook xQWB = new SpreadsheetControl().Document;
                xWS = xQWB.Worksheets.ActiveWorksheet;
                // The single-item sheet for item 101101101 on the front: each row holds from, to
                // and the quantity in column 5, with a total row after the filled rows.
                ItemQuantitys.xPopWS_SingleItem(xWS, xQWB.Styles, "101101101", xWF9);
                // Two stretches: 0+000 to 0+500 with 300, and 0+500 to 1+500 with 450.
                xWS.Rows[1][0].Value = "0+000"; xWS.Rows[1][1].Value = "0+500"; xWS.Rows[1][5].Value = 300;
                xWS.Rows[2][0].Value = "0+500"; xWS.Rows[2][1].Value = "1+500"; xWS.Rows[2][5].Value = 450;
                Assert.True(ItemQuantitys.xSave_WS(xConn, xQWB, "101101101", xWF9));
                ItemQuantitys.DL_ByAln(xConn);
                ItemQuantitys.xPopWS_SingleItem(xWS, xQWB.Styles, "101101101", xWF9);
                // Row 3 is the total row after the two filled rows: 300 + 450 = 750.
                Assert.Equal("750", xWS.Rows[3][5].DisplayText);
                double xQty;
                // Over 0 to 1500 m both stretches count in full, so the quantity is 750.
                Assert.True(ItemQuantitys.xCalCHQtyByRD(xWF9, "101101101", 0, 1500, out xQty));
                Assert.Equal(750, xQty, 6);

                IWorkbook xLBDWB = new SpreadsheetControl().Document;
                QtByLBDs.xPopWB(xLBDWB, "101101102", xWF9);
                xWS = xLBDWB.Worksheets.ActiveWorksheet;
                // One stretch of 1000 m (0+000 to 1+000), with width 7 and depth 0.25.
                xWS.Rows[1][0].Value = "0+000"; xWS.Rows[1][1].Value = "1+000"; xWS.Rows[1][2].Value = 7; xWS.Rows[1][3].Value = 0.25;
                QtByLBDs.xSaveWBFroLBD(xConn, xLBDWB, "101101102", xWF9);
                QtByLBDs.DL_ByAln(xConn);
                QtByLBDs.xPopWB(xLBDWB, "101101102", xWF9);
                // The depth reads back as 0.25, so it survived the save and the reload.
                Assert.Equal(0.25, xWS.Rows[1][3].Value.NumericValue, 6);
                Assert.True(ItemQuantitys.xCalCHQtyByRD(xWF9, "101101102", 0, 1000, out xQty));
                // 1000 x 7 x 0.25 = 1750.
                Assert.Equal(1000 * 7 * 0.25, xQty, 6);
            }
        }

        // frmWF: WF-Items > Read File of the linear items (235_): the file's items replace the
        // linear items of the work front, and a structure item on it stays.
        [Fact]
        public void WorkFrontItemsReadFromFileKeepTheOtherItemsOfTheWorkFront()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                WorkFronts.DownLoadAllAln(xConn);
                // Alignment 105 with group 105101 and front 105101101, added straight to the
                // tables.
                WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("105", "Aln105", "-", 9, true, 0),
                    new WorkFront("105101", "Grp105", "-", 9, true, 0), new WorkFront("105101101", "WF105", "-", 9, true, 1) }, false);
                Resources.DownLoad(xConn);
                // The item that the file names as GSB Grade V, with id 199101101.
                Resources.IAddRange(xConn, new List<Resource> { new Resource("199101101", "GSB5", "GSB Grade V", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true) }, false);
                WFItems.DownLoad(xConn);
                // Item 211101101 is added straight onto the front and does not appear in the file;
                // it must still be there after the read.
                WFItems.xAdd1(xConn, "105101101", "211101101", 1, 0, 0, 0, "-");
                string xFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), mDB.Name + "-235_WFItems_Lin.csv");
                // The file names both the front and the item (WF105, GSB Grade V), so the read has
                // to map them back to ids.
                System.IO.File.WriteAllLines(xFile, new[] { "WorkFront,Item,B,D,LayerLag", "WF105,GSB Grade V,7,0.2,0" });
                Assert.True(WFItems.xReadFileLin(xConn, xFile));
                // The list is sorted because only its contents are tested, not the order it comes
                // back in.
                Assert.Equal(new[] { "199101101", "211101101" }, WFItems.GetLstItemIDForWFID9("105101101").OrderBy(p => p));
                // WF-Items > Write: the file is written, though no program here opens it.
                Assert.True(WFItems.WriteToFileLin(true));
            }
        }

        // frmWF: WF Chainages > Save of two ranges: each range gets its own id.
        [Fact]
        public void WorkFrontChainageRangesSavedTogetherGetTheirOwnIds()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                WorkFronts.DownLoadAllAln(xConn);
                WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("303", "Aln303", "-", 9, true, 0),
                    new WorkFront("303101", "Grp303", "-", 9, true, 0), new WorkFront("303101101", "WF303", "-", 9, true, 1) }, false);
                KMs.AddRange(xConn, "303", new List<KM> { new KM("303", 0, 0, 1000), new KM("303", 1, 0, 1000) });
                string xWF9 = "303101101";
                gCur.WFID3 = "303";
                WFCHs.DownLoadByAln(xConn, gCur.WFID3);
                IWorkbook xCHWB = new SpreadsheetControl().Document;
                WFCHs.xPopWB_By(xCHWB, xWF9);
                Worksheet xWS = xCHWB.Worksheets.ActiveWorksheet;
                // Two ranges with a gap between 0+400 and 0+600.
                xWS.Rows[1][0].Value = "0+000"; xWS.Rows[1][1].Value = "0+400"; xWS.Rows[1][3].Value = "-";
                xWS.Rows[2][0].Value = "0+600"; xWS.Rows[2][1].Value = "1+000"; xWS.Rows[2][3].Value = "-";
                Assert.True(WFCHs.xSave(xConn, xWF9, xCHWB));
                WFCHs.DownLoadByAln(xConn, gCur.WFID3);
                // Counting distinct ids across the front's ranges: 2 means neither range took the
                // other's id.
                Assert.Equal(2, WFCHs.xGetListByWFId9(xWF9).Select(p => p.xId).Distinct().Count());
            }
        }

        // Start: a stored work front row with a blank type is read as type 0; the alignment's rows stay.
        [Fact]
        public void WorkFrontRowWithBlankTypeKeepsTheAlignmentOnLoad()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                WorkFronts.DownLoadAllAln(xConn);
                WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("305", "Aln305", "-", 9, true, 0),
                    new WorkFront("305101", "Grp305", "-", 9, true, 0), new WorkFront("305101101", "WF305", "-", 9, true, 1) }, false);
                KMs.AddRange(xConn, "305", new List<KM> { new KM("305", 0, 0, 1000), new KM("305", 1, 0, 1000) });
                string xWF9 = "305101101";
                gCur.WFID3 = "305";
                // SQL sets the group row's type straight to blank, a value the add calls do not
                // write.
                new SqlCommand("UPDATE dbo.PTM_PrjWorkFront1 SET xType = '' WHERE xID = '305101'", xConn).ExecuteNonQuery();
                WorkFronts.DownLoadAllAln(xConn);
                // The front still resolves by its id after the reload, so the blank-typed row did
                // not stop the alignment's rows from loading.
                Assert.Equal("WF305", WorkFronts.xGetNameByID(xWF9));
            }
        }

        // frmBuildings: Buildings > Add; Floor Type > Add Sub Group, Add (type 3 under the screen's
        // alignment 101); Floors > Save Row of the building's floor sheet; Floor Type-Items > Add;
        // Item Quantities: the building > floor > item node's sheet takes No x L x B x D rows, and
        // the quantity comes back in the Qty column.
        [Fact]
        public void BuildingFloorItemQuantityIsNoTimesLBD()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // The building, floor, floor-front and LBD caches start from the database's state.
                Buildings.DownLoadAll(xConn);
                Floors.DownLoadAll(xConn);
                FloorWFs.DownLoadAll(xConn);
                BldLBDs.DownLoadAll(xConn);
                gCur.WFID3 = "101";
                WorkFronts.DownLoadAllAln(xConn);
                // Alignment 101 may already exist in the shared database, so it is added only when
                // it is missing.
                if (WorkFronts.xGetByID("101") == null)
                    WorkFronts.AddRange(xConn, new List<WorkFront> { new WorkFront("101", "Site", "-", 1, true, 0) }, false);
                Resources.IAddRange(xConn, new List<Resource> {
                    new Resource("301", "BW", "Building Works", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("301101", "MS", "Masonry", "-", 0, "-", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true),
                    new Resource("301101101", "BRW", "Brick Wall", "-", 0, "Cum", 0, 0, 0, 'Q', 0, 0, 0, 0, 0, false, 0, "-", "-", 1, true) }, false);

                TreeView TVBType = new TreeView();
                // Adds building B1 and selects its node, whose Name is the building's id.
                Buildings.xAddClick(xConn, TVBType, ProjectDB.T("B1"), ProjectDB.T("Block A"), ProjectDB.T(""));
                string xBld = TVBType.SelectedNode.Name;

                TreeView TVFLType = new TreeView();
                WorkFronts.xPopTV369(TVFLType, 0);
                TVFLType.SelectedNode = TVFLType.Nodes["101"];
                WorkFronts.xAdd6Click(xConn, TVFLType, ProjectDB.T("Floor Types"), ProjectDB.T(""), true);
                // Type 3 marks this front as a floor type; the floors sheet below refers to it by
                // its name, Typical Floor.
                WorkFronts.xAdd9Click(xConn, TVFLType, ProjectDB.T("Typical Floor"), ProjectDB.T(""), true, 3);
                string xFT = TVFLType.SelectedNode.Name;

                TreeView TVFloors = new TreeView();
                Buildings.xPopTV(TVFloors);
                TVFloors.SelectedNode = TVFloors.Nodes[xBld];
                IWorkbook xFlWB = new SpreadsheetControl().Document;
                Floors.xPopWS(xFlWB, xBld);
                Worksheet xWS = xFlWB.Worksheets.ActiveWorksheet;
                // Row 1 under the header: column 1 holds the floor name and column 3 the floor
                // type's name.
                xWS.Rows[1][1].Value = "GF"; xWS.Rows[1][3].Value = "Typical Floor";
                // SaveWS is given TVFloors, whose selected node is the building.
                Floors.SaveWS(xConn, xWS, TVFloors);

                TreeView TVWFItem = new TreeView(), TVItems = new TreeView(), TVSel = new TreeView();
                // Type 3 fronts and items, so the floor type and Brick Wall are in the trees.
                WorkFronts.xPopTV69(TVWFItem, "3");
                TVWFItem.SelectedNode = TVWFItem.Nodes.Find(xFT, true)[0];
                Resources.IPopTV(TVItems, "3", true);
                TVItems.SelectedNode = TVItems.Nodes.Find("301101101", true)[0];
                WFItems.xAddClick(xConn, TVWFItem, TVItems, ProjectDB.T("1"), ProjectDB.T("0"), ProjectDB.T("0"), TVSel, ProjectDB.T("0"), new TextBox());

                // Reloaded so the floor and floor-type links just saved show in the tree.
                Floors.DownLoadAll(xConn);
                FloorWFs.DownLoadAll(xConn);
                TreeView TVItemQty = new TreeView();
                Buildings.xPopTV(TVItemQty);
                Floors.xPopNode(TVItemQty.Nodes[xBld]);
                TreeNode xFloor = TVItemQty.Nodes[xBld].Nodes[0];
                // A floor node reads floor name : floor type name.
                Assert.Equal("GF : Typical Floor", xFloor.Text);
                WFItems.xPopNode(xFloor);
                TreeNode xItem = xFloor.Nodes["301101101"];
                IWorkbook xQWB = new SpreadsheetControl().Document;
                // CheckWSExists and CheckWBStyle are called before the sheet named after the item
                // and the BOLD style are looked up by name.
                DevExp.CheckWSExists(xQWB, xItem.Text);
                DevExp.CheckWBStyle(xQWB, "BOLD");
                xWS = xQWB.Worksheets[xItem.Text];
                // The floor node's Name is split after its ninth character into the two ids that
                // xPopWS takes.
                BldLBDs.xPopWS(xWS, xFloor.Name.Substring(0, 9), xFloor.Name.Substring(9), xItem.Name, xQWB.Styles["BOLD"]);
                // Row 1: description Partition, then No 2, L 3, B 0.23 and D 3.
                xWS.Rows[1][1].Value = "Partition"; xWS.Rows[1][2].Value = 2; xWS.Rows[1][3].Value = 3; xWS.Rows[1][4].Value = 0.23; xWS.Rows[1][5].Value = 3;
                BldLBDs.xSaveWS(xConn, xWS, xFloor.Name.Substring(0, 9), xFloor.Name.Substring(9), xItem.Name);

                BldLBDs.DownLoadAll(xConn);
                BldLBDs.xPopWS(xWS, xFloor.Name.Substring(0, 9), xFloor.Name.Substring(9), xItem.Name, xQWB.Styles["BOLD"]);
                Assert.Equal("Partition", xWS.Rows[1][1].DisplayText);
                // Column 6 is the quantity: 2 x 3 x 0.23 x 3 = 4.14.
                Assert.Equal(2 * 3 * 0.23 * 3, xWS.Rows[1][6].Value.NumericValue, 6);
            }
        }

        // frmBuildings: Buildings > Write File, then Read File of that file: a name and a description
        // holding a comma come back whole.
        [Fact]
        public void BuildingWithACommaInItsNameIsReadBackFromItsFile()
        {
            // GVar.Path.DataFile is static, so it is saved here and restored in finally, leaving
            // the other tests the folder they had.
            string xDataFile = GVar.Path.DataFile;
            // A fresh folder on each run holds exactly one building file, and the Single call
            // below depends on that.
            GVar.Path.DataFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bld-" + Guid.NewGuid().ToString("N").Substring(0, 8)) + "/";
            System.IO.Directory.CreateDirectory(GVar.Path.DataFile);
            try
            {
                using (SqlConnection xConn = mDB.Open())
                {
                    Buildings.DownLoadAll(xConn);
                    // Both the name and the description contain commas.
                    Buildings.xAddClick(xConn, new TreeView(), ProjectDB.T("B9"), ProjectDB.T("Block C, North"), ProjectDB.T("Tower 2, East wing"));
                    Assert.True(Buildings.WritetoFile(false));
                    // The written file is found by its 351_Building- prefix.
                    Assert.True(Buildings.xReadFile(xConn, System.IO.Directory.GetFiles(GVar.Path.DataFile, "351_Building-*.csv").Single()));
                    Buildings.DownLoadAll(xConn);
                }
                Building xT = Buildings.xGetList().Single(p => p.xCode == "B9");
                Assert.Equal(new[] { "Block C, North", "Tower 2, East wing" }, new[] { xT.xName, xT.xDesc });
            }
            finally { GVar.Path.DataFile = xDataFile; }
        }

        // Buildings' whole-table upload (Read File, Move Up/Down, restore) whose insert the database
        // refuses, here a unique code index meeting two buildings of one code: the stored buildings stay.
        [Fact]
        public void BuildingsStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                Buildings.DownLoadAll(xConn);
                Buildings.xAddClick(xConn, new TreeView(), ProjectDB.T("B7"), ProjectDB.T("Block G"), ProjectDB.T(""));
                // A unique index on xCode makes the whole-table insert fail on the two B8
                // buildings.
                new SqlCommand("CREATE UNIQUE INDEX IX_BldCode ON dbo.PTM_PrjBuilding (xCode)", xConn).ExecuteNonQuery();
                try
                {
                    // The upload is the stored list plus two new buildings that share code B8.
                    Buildings.AddRange(xConn, Buildings.xGetList().Concat(new[] { new Building("771", "B8", "Block H", "-", 51), new Building("772", "B8", "Block J", "-", 52) }).ToList());
                }
                finally { new SqlCommand("DROP INDEX IX_BldCode ON dbo.PTM_PrjBuilding", xConn).ExecuteNonQuery(); }
                // The index is dropped in finally, so the class's other tests see the table
                // without it. B7, stored before the upload, must still load.
                Buildings.DownLoadAll(xConn);
                Assert.Contains(Buildings.xGetList(), p => p.xCode == "B7");
            }
        }

        // Work front item quantities' whole-table upload whose insert the database refuses, here a
        // unique item-step index meeting two quantities of one item and step: the stored quantities stay.
        [Fact]
        public void WorkFrontItemQuantitiesStayStoredWhenTheirUploadIsRefused()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // One stored quantity, 40 for item 111101101 on 101101, written before the index
                // exists.
                WFItemQtys.UpLoad(xConn, new List<WFItemQty> { new WFItemQty { xItemId9 = "111101101", xWFID9 = "101101", xQty = 40 } });
                new SqlCommand("CREATE UNIQUE INDEX IX_WFItemQty ON dbo.PTM_PrjWFItemQty (xItemId, xWFID9)", xConn).ExecuteNonQuery();
                try
                {
                    WFItemQty xQ = new WFItemQty { xItemId9 = "111101102", xWFID9 = "101101", xQty = 60 };
                    // The same object twice gives two rows with the same item and front, which the
                    // unique index refuses, and UpLoad reports false.
                    Assert.False(WFItemQtys.UpLoad(xConn, new List<WFItemQty> { xQ, xQ }));
                }
                finally { new SqlCommand("DROP INDEX IX_WFItemQty ON dbo.PTM_PrjWFItemQty", xConn).ExecuteNonQuery(); }
                WFItemQtys.DownLoad(xConn);
                // The quantity stored before the refused upload still reads 40.
                Assert.Equal(40, WFItemQtys.xGetQty("101101", "111101101"));
            }
        }

        // Floors: a floor deleted from its building is recovered by its deletion time.
        [Fact]
        public void DeletedFloorIsRecoveredByItsDeletionTime()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // The floor row is inserted by SQL, so the test needs no building or floor type.
                new SqlCommand("INSERT INTO dbo.PTM_PrjBldFloors (SeqNo,xId9,xName,xDesc,xUserId,xTimeStamp) VALUES (1,'781101101','GF','Ground','-','-')", xConn).ExecuteNonQuery();
                Floors.xDeleteById9(xConn, "781101101");
                // The deleted row is found in xDel_PTM_PrjBldFloors with its deletion time in
                // DelTimeStamp, and that text is what Recover takes.
                string xDel = new SqlCommand("SELECT DelTimeStamp FROM dbo.xDel_PTM_PrjBldFloors WHERE xId9 = '781101101'", xConn).ExecuteScalar().ToString();
                Assert.True(Floors.Recover(xConn, xDel));
                Floors.DownLoadAll(xConn);
                // The recovered row is back in the floors table under its old id.
                Assert.Equal("GF", Floors.GetByID("781101101").xName);
            }
        }

        // frmResource: Units > Add; Resource > Add (a sub-group under Construction Material, a
        // resource in it); Rates > Save of the rate sheet; Alt Units > Add; Capacity > Save. Read
        // back, the alternate unit's rate is the resource's rate / its factor.
        [Fact]
        public void ResourceTakesRateAltUnitAndCapacity()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // The project id is set before the download call runs.
                GVar.PTM.Prj.ID = "101101";
                PTMFunctions.xDownLoadPTMDPRData(xConn);
                TreeView TVUnit = new TreeView();
                Units.xPopTV(TVUnit);
                TVUnit.SelectedNode = TVUnit.Nodes[0];
                // Each unit add selects its new node, so the Tonne id is kept and the Bag node is
                // held for the alternate unit.
                Units.xAddClick6(xConn, TVUnit, ProjectDB.T("Tonne"), ProjectDB.T(""));
                string xTonne = TVUnit.SelectedNode.Name;
                Units.xAddClick6(xConn, TVUnit, ProjectDB.T("Bag (50 kg)"), ProjectDB.T(""));
                TreeNode xBag = TVUnit.SelectedNode;
                // Tonne is selected again because xAddClick below is given TVUnit, with Tonne as
                // its selected node.
                TVUnit.SelectedNode = TVUnit.Nodes.Find(xTonne, true)[0];

                TreeView TVRes = new TreeView();
                Resources.RPopTVSelected(TVRes, "B");
                // Node 101 is the group the new sub-group goes under.
                TVRes.SelectedNode = TVRes.Nodes["101"];
                // Each add selects the node it made. The first call makes a six-character
                // sub-group under 101; with that sub-group selected, the second call makes a
                // nine-character resource in it.
                Func<string, string, string> Add = (xCode, xName) =>
                {
                    Resources.xAddClick(xConn, TVRes, ProjectDB.T(xCode), ProjectDB.T(xName), ProjectDB.T(""), ProjectDB.T("0"), TVUnit, new CheckBox(),
                        ProjectDB.T("0"), ProjectDB.T("0"), new CheckBox(), ProjectDB.T("0"));
                    return TVRes.SelectedNode.Name;
                };
                string xID6 = Add("CEM", "Cement");
                string xID9 = Add("OPC53", "OPC 53 Grade");
                // The resource id extends the sub-group id.
                Assert.Equal(xID6, xID9.Substring(0, 6));

                IWorkbook xRateWB = new SpreadsheetControl().Document;
                // The rate sheet lists the sub-group's resources one per row, with the id in
                // column 0 and the rate in column 3.
                Resources.xPopWSForRateByResID6(xRateWB, xID6);
                Worksheet xWS = xRateWB.Worksheets.ActiveWorksheet;
                RowWith(xWS, 0, xID9)[3].Value = 7000;
                Resources.xSaveRate(xConn, xRateWB);

                TreeView TVResAU = new TreeView(), TVAltUnit = new TreeView();
                Resources.RPopTVSelected(TVResAU, "U");
                TVResAU.SelectedNode = TVResAU.Nodes.Find(xID9, true)[0];
                Units.xPopTV(TVAltUnit);
                TVAltUnit.SelectedNode = TVAltUnit.Nodes.Find(xBag.Name, true)[0];
                // Alternate unit Bag with factor 20, the divisor of the rate check at the end.
                Resources.xAddAU(xConn, TVResAU, TVAltUnit, ProjectDB.T("20"));

                // Capacity goes through the real screen. Its handler reads the tree and sheet
                // controls found by name, so these are filled before the click, and using disposes
                // the form afterwards.
                using (frmResource xForm = new frmResource())
                {
                    TreeView TVCap = ProjectDB.Ctl<TreeView>(xForm, "TVResCapacity");
                    Resources.RPopTVSelected(TVCap, "B");
                    TVCap.SelectedNode = TVCap.Nodes.Find(xID6, true)[0];
                    IWorkbook xCapWB = ProjectDB.Ctl<SpreadsheetControl>(xForm, "SpScResCapacity").Document;
                    Resources.xPopWSForProdByResID6(xCapWB, xID6);
                    RowWith(xCapWB.Worksheets.ActiveWorksheet, 0, xID9)[3].Value = 40;
                    ProjectDB.Click(xForm, "btnResCapacitySave_Click");
                }

                Resources.DownLoad(xConn);
                Resource xRes = Resources.xGetByID(xID9);
                Assert.Equal(7000, xRes.xRate, 6);
                Assert.Equal(40, xRes.xCapacity, 6);
                Resources.RPopTVSelected(TVResAU, "U");
                TreeNode xAU = TVResAU.Nodes.Find(xID9, true)[0].Nodes[0];
                Assert.Equal("OPC 53 Grade : Bag (50 kg)", xAU.Text);
                // The alternate unit's direct rate is 7000 / 20 = 350.
                Assert.Equal(350, ResRates.xGetRateByResID(xAU.Name, "Direct"), 6);
            }
        }

        // Subsets' whole-table upload (a restore, Load Demo Project 1) keeps the subset types, so a
        // subset can be added after it.
        [Fact]
        public void SubsetCanBeAddedAfterAWholeTableUpload()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                // The subsets are loaded first, so AddRange writes back the whole current list.
                SSs.DownLoad(xConn);
                SSs.AddRange(xConn, SSs.xGetListAll());
                // This add, made after the upload, must find the subset types the upload kept.
                SSs.xAddSSNameClick(xConn, new TreeView(), "Night Works", "Phase");
                SSs.DownLoad(xConn);
                Assert.True(SSs.xSSExist("Night Works", "Phase"));
            }
        }

        // frmSSs, WF tab: Add SubSet, then Add Member with a work front checked in the work-front
        // tree. Reopened, the subset lists the work front, and its members are what the screens
        // that pick a WF subset read.
        [Fact]
        public void WorkFrontSubsetTakesCheckedWorkFront()
        {
            using (SqlConnection xConn = mDB.Open())
            {
                string xWF9 = NewWorkFront(xConn, "404");
                SSs.DownLoad(xConn);
                TreeView TVWFSS = new TreeView(), TVWFSel = new TreeView();
                // Subsets of kind WF, next to the work front tree whose checked nodes become
                // members.
                SSs.xPopTV(TVWFSS, "WF");
                WorkFronts.xPopTV369(TVWFSel, 0);
                // The new subset is selected in TVWFSS, so Add Member puts the checked fronts into
                // it.
                SSs.xAddSSNameClick(xConn, TVWFSS, "Main Line", "WF");
                TVWFSel.Nodes.Find(xWF9, true)[0].Checked = true;
                SSs.xAddMemberClick(xConn, TVWFSel, TVWFSS, "WF");

                SSs.DownLoad(xConn);
                SSs.xPopTV(TVWFSS, "WF");
                TreeNode xSS = TVWFSS.Nodes.Cast<TreeNode>().Single(n => n.Text == "Main Line");
                // Members show by front name, here WF404 from NewWorkFront.
                Assert.Equal(new[] { "WF404" }, xSS.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The member id list holds the front's nine-character id.
                Assert.Equal(new[] { xWF9 }, SSs.xGetLstSSMemberID_Name1("Main Line", "WF"));
            }
        }

        // frmPTMParcels: the screen opens on the default groups; Declare > Add makes a group; the
        // Data tab lists a group's parcels under it. (Within one run: nothing reads Parcel.cqd back.)
        [Fact]
        public void LandParcelGroupIsDeclaredAndParcelsListed()
        {
            // Parcels uses GVar.Path.Data, set here to a folder named after this class's database;
            // no SQL connection is opened in this test.
            GVar.Path.Data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), mDB.Name) + "/";
            Parcels.xAddDefaultGroups();
            TreeView TVDeclare = new TreeView();
            Parcels.xPopTV3(TVDeclare);
            // A declared group is added after the two default groups and selected.
            Parcels.xAdd(TVDeclare, ProjectDB.T("Railway Land"));
            Assert.Equal("Railway Land", TVDeclare.SelectedNode.Text);
            Assert.Equal(new[] { "Land Acquisition", "Forest", "Railway Land" }, TVDeclare.Nodes.Cast<TreeNode>().Select(n => n.Text));

            TreeView TVData = new TreeView();
            Parcels.xPopTV3(TVData);
            // PopTV9 fills the selected group node with its parcels.
            TVData.SelectedNode = TVData.Nodes["101"];
            Parcels.PopTV9(TVData);
            // Group 101 has ten parcels, and 101100001 is one of them.
            Assert.Equal(10, TVData.Nodes["101"].Nodes.Count);
            Assert.Equal("GatNo 123", TVData.Nodes["101"].Nodes["101100001"].Text);
        }

        // frmPrjSelPTMPlanner, Phase tab (after xConnect has opened the project): the tab lists the
        // project's phases under their groups; OK makes the phase picked the current one, or the
        // project's default plan when none is picked.
        [Fact]
        public void PickerPhaseTabListsPhasesAndOKMakesThePickedOneCurrent()
        {
            // The connection is needed only for the download that fills the phase data the picker
            // lists.
            using (SqlConnection xConn = mDB.Open())
                PTMFunctions.xDownLoadPTMDPRData(xConn);
            Func<string, string> Pick = xPhID =>
            {
                using (frmPrjSelPTMPlanner xForm = new frmPrjSelPTMPlanner())
                {
                    // mPrjID is private, so it is set by reflection to project id 101101 before
                    // the tab is filled.
                    typeof(frmPrjSelPTMPlanner).GetField("mPrjID", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(xForm, "101101");
                    TreeView TVPhase = ProjectDB.Ctl<TreeView>(xForm, "TVPhase");
                    Phases.xPopTV(TVPhase, "");
                    // Phase 102101 (DPR-Road) sits under group 102.
                    Assert.Equal("DPR-Road", TVPhase.Nodes["102"].Nodes["102101"].Text);
                    // When xPhID is null nothing is selected, and that is the case that falls back
                    // to the default plan.
                    if (xPhID != null) TVPhase.SelectedNode = TVPhase.Nodes.Find(xPhID, true)[0];
                    // PhSelID is cleared before OK, so the value read afterwards is the one the
                    // handler set.
                    gCur.PhSelID = "";
                    ProjectDB.Click(xForm, "btnOK_Click");
                    // OK must not flag a failed login.
                    Assert.False(GVar.ConnString.xLogInFailed);
                    return gCur.PhSelID;
                }
            };
            // Picking 102101 makes it current; picking nothing yields the phase named Base Plan.
            Assert.Equal("102101", Pick("102101"));
            Assert.Equal("Base Plan", Phases.xGetNameFromID(Pick(null)));
        }
    }
}
