/*
 * Manages bulk project data from one form. "Read All" empties every database table and then reads
 * the files in the configured data folder back into the database. "Write All" first moves the
 * existing data files into a timestamped backup folder and then writes the database out to files.
 * The demo buttons work only when the connected database name starts with "DEMO"; they wipe its
 * data and can rebuild it from the built-in demo set. Each handler creates its own SqlConnection
 * from GVar.ConnString.CQPrj, opens it only after the user has confirmed, and closes it in
 * finally. The date-shift helpers read each list, move its stored date strings by a given number
 * of days, and write every row back.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTMPrj_BatchRead : Form
    {
        /// <summary>
        /// Date picked on the Demo tab calendar. It starts as the time the form was created and is
        /// overwritten by the text box double-click handler and the calendar's DateSelected
        /// handler.
        /// </summary>
        DateTime mDate = DateTime.Now;
        public frmPTMPrj_BatchRead()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs once when the form loads. Any exception is swallowed, so the form still opens with
        /// whatever setup steps finished before the failure.
        /// </summary>
        private void frmPTMPrj_BatchRead_Load(object sender, EventArgs e)
        {
            try
            {
                btnReadWriteRead.Visible = false;
                btnReadWriteUpDateWF3.Visible = false;
                if (CQBClasses.GVar.ConnString.mUserName == "ADMINUSR") { btnReadWriteUpDateWF3.Visible = true; }
                btnReadWriteUpDateWF3.Visible = false;
                // Fills the Read-Write tab's left tree with the current file list so the user can
                // see which files a Read All would pick up.
                BatchReadWrite.PopFiles(TVReadWrite);
                // Removing the page only detaches it from TC, so the Help tab is never shown; the
                // tabHelp field itself stays alive.
                TC.TabPages.Remove(tabHelp);
            }
            catch { }
        }
        /// <summary>
        /// Shared DrawNode handler for all six trees, since the designer sets each of them to
        /// OwnerDrawText. Drawing is handed to BCFunctions.TVDrawNode, and any exception is dropped
        /// so it does not escape from the paint event.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }
        #region Subroutines and Functions
        /// <summary>
        /// Writes a fixed set of eight current-property name/value pairs through
        /// CurrPropertys.AddRange(…, false). ProjectPropertys.AddRange receives the connection
        /// together with a list that is left empty here. Returns true only if both calls finish and
        /// false if either one throws.
        /// </summary>
        public static bool LoadPrjProp(SqlConnection DBConn, bool xClear)
        {
            try
            {
                List<ProjectProperty> xPrjP = new();
                List<CurrProperty> xCurrP = new();
                // The values are fixed string literals passed through as they stand; the method
                // never computes or checks them.
                xCurrP.Add(new CurrProperty("CurWFID", "107"));
                xCurrP.Add(new CurrProperty("CurPhaseID", "101101"));
                xCurrP.Add(new CurrProperty("CurItemID", "111101101"));
                xCurrP.Add(new CurrProperty("CurWFSSID", "105104"));
                xCurrP.Add(new CurrProperty("CurPhaseSSID", "101101"));
                xCurrP.Add(new CurrProperty("CurItemSSID", "102103"));
                xCurrP.Add(new CurrProperty("CurDisplay", "1"));
                xCurrP.Add(new CurrProperty("CurDisplayRoadNStr", "Road"));
                ProjectPropertys.AddRange(xPrjP, DBConn);
                CurrPropertys.AddRange(xCurrP, false);
                return true;
            }
            catch { return false; }
        }
        #endregion
        #region 
        /// <summary>
        /// Rebuilds the database from the data files. Two key confirmations must both pass; then
        /// the report tree is cleared, the file list is taken, all table data is deleted, and
        /// BatchReadWrite.ReadAll loads the files using the hidden spreadsheet control. A failure
        /// shows its message, and finally always closes the connection and restores the cursor.
        /// </summary>
        private void btnReadWriteReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Each dialog hands back a key through its out parameter. The run goes on only
                // when that key equals GVar.PTM.Sel.Confirmation; otherwise "InValid Key." is
                // shown and the handler returns before anything is deleted.
                string xMsg = "All Database Data Will Be Deleted , Do You Wish To Delete", xKey = "";
                frmPTMSel_Confirmation xfrm = new frmPTMSel_Confirmation(xMsg, out xKey);
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return; }
                // Second, identical confirmation: both keys must match, so a single accidental
                // confirmation cannot wipe the tables.
                frmPTMSel_Confirmation xfrm1 = new frmPTMSel_Confirmation(xMsg, out xKey);
                xfrm1.ShowDialog();
                xfrm1.Dispose();
                if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return; }
                TVReadWriteReport.Nodes.Clear();
                // Directory.GetFiles without a search option lists only files directly in the
                // folder, so subfolders such as earlier backups are not read. The list is taken
                // before the tables are emptied.
                List<string> xFileSource = Directory.GetFiles(CQBClasses.GVar.Path.DataFile).ToList();
                DBConn.Open();
                // The tables are emptied immediately before ReadAll, so the files replace the
                // database content rather than merge into it.
                TBStrs.DeleteTableDataAll(DBConn);
                BatchReadWrite.ReadAll(xFileSource, DBConn, TVReadWriteReport, SpShReadWrite);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally { DBConn.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Exports the database to files. Old files are moved out first so that the data folder
        /// afterward holds only this run's output. The report tree cleared and filled here is
        /// TVReport on the Demo tab, not the Read-Write report tree.
        /// </summary>
        private void btnReadWriteWriteAll_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                TVReport.Nodes.Clear();
                // The backup runs before the connection is opened, so if opening or writing fails
                // afterward, the old files have already been moved into the backup folder.
                BackUpData();
                DBConn.Open();
                // Resources.IDownLoadIDC is called on the open connection before WriteAll; the
                // write depends on this call order.
                Resources.IDownLoadIDC(DBConn);
                BatchReadWrite.WriteAll(DBConn, TVReport, SpShReadWrite.Document);
                // The file tree is rebuilt after the write so that it lists the files just
                // produced.
                BatchReadWrite.PopFiles(TVReadWrite);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally { DBConn.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Moves every top-level file in the data folder into a new folder named "BackUp_" plus the
        /// current time as a 14-digit yyyyMMddHHmmss stamp. The path is joined by plain
        /// concatenation, so the folder lands inside DataFile only when DataFile ends with a
        /// separator; otherwise the name is appended to DataFile's last segment. All errors are
        /// swallowed.
        /// </summary>
        private void BackUpData()
        {
            try
            {
                List<string> xStr = Directory.GetFiles(CQBClasses.GVar.Path.DataFile).ToList();
                string xDestDir = CQBClasses.GVar.Path.DataFile + "BackUp_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                Directory.CreateDirectory(xDestDir);
                for (int I = 0; I < xStr.Count; I++)
                {
                    string xDestFile = xDestDir + "\\" + Path.GetFileName(xStr[I]);
                    // Each file is moved on its own. A move that throws, for example on a locked
                    // file or a name clash, is skipped and the loop continues, so that file stays
                    // in the data folder.
                    try { File.Move(xStr[I], xDestFile); }
                    catch { }
                }
            }
            catch { }
        }
        private void btnReadWriteRead_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Demo-only wipe. The name check and a Yes/No prompt come before the connection opens, and
        /// DelAllDB is called with false, so only one key confirmation follows. Any exception is
        /// swallowed without a message.
        /// </summary>
        private void btnReadWriteDelAllDB_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // ToUpper makes the prefix test case-insensitive: "Demo1" and "demo_x" pass, while
                // "MyDemo" fails because only the start of the name counts.
                if (!CQBClasses.GVar.ConnString.DBName.ToUpper().StartsWith("DEMO"))
                {
                    MessageBox.Show(CQBClasses.GVar.ConnString.DBName + " : Is Not A Demo Project. The Name Of The Selected Project Should Start With Demo.");
                    return;
                }
                if (MessageBox.Show("All Existing Data Will Be Deleted  And Demo Data Will Be Loaded. Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                DBConn.Open();
                Cursor = Cursors.WaitCursor;
                DelAllDB(DBConn, false);
            }
            catch { return; }
            finally { DBConn.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Asks for one key confirmation, or two when xDoubleWarning is true; the second uses the
        /// overload that also takes the phrase "DELETE_ALL_DATABASE". Once every check passes, it
        /// deletes all table data and clears TVReport. Returns true only when the deletion call
        /// finishes, and false on a wrong key or an exception. Every caller in this form passes
        /// false.
        /// </summary>
        private bool DelAllDB(SqlConnection DBConn, bool xDoubleWarning = true)
        {
            try
            {
                string xMsg = "All Database Data Will Be Deleted , Do You Wish To Delete ?", xKey = "";
                frmPTMSel_Confirmation xfrm = new frmPTMSel_Confirmation(xMsg, out xKey);
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return false; }
                if (xDoubleWarning)
                {
                    string xKeyR = "DELETE_ALL_DATABASE";
                    frmPTMSel_Confirmation xfrm1 = new frmPTMSel_Confirmation(xMsg, xKeyR, out xKey);
                    xfrm1.ShowDialog();
                    xfrm1.Dispose();
                    if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return false; }
                }
                TBStrs.DeleteTableDataAll(DBConn);
                // Always clears the Demo tab report tree, whichever tab triggered the delete.
                TVReport.Nodes.Clear();
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Asks for two key confirmations like Read All. After they pass, the handler only opens
        /// the connection and clears TVReport before finally closes the connection again.
        /// </summary>
        private void btnDelDelTableData_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string xMsg = "All Database Data Will Be Deleted , Do You Wish To Delete", xKey = "";
                frmPTMSel_Confirmation xfrm = new frmPTMSel_Confirmation(xMsg, out xKey);
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return; }
                frmPTMSel_Confirmation xfrm1 = new frmPTMSel_Confirmation(xMsg, out xKey);
                xfrm1.ShowDialog();
                xfrm1.Dispose();
                if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return; }
                DBConn.Open();
                TVReport.Nodes.Clear();
            }
            catch { return; }
            finally { Cursor = Cursors.Default; DBConn.Close(); }
        }
        /// <summary>
        /// No connection is made here: all of the work is delegated to Processors.DeleteDuplicate,
        /// which receives label2. The designer creates this button disabled.
        /// </summary>
        private void btnReadWriteDelDuplicate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                Processors.DeleteDuplicate(label2);
            }
            catch { return; }
            finally { Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Opens the connection and closes it again in finally; an open failure shows the exception
        /// message. The form's Load handler leaves this button hidden.
        /// </summary>
        private void btnReadWriteUpDateWF3_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally { Cursor = Cursors.Default; DBConn.Close(); }
        }
        /// <summary>
        /// Uses the same DEMO-name guard and Yes/No prompt as the other demo actions. "Data
        /// Deleted" appears only when DelAllDB returns true, so a wrong key or a failed delete
        /// shows nothing more.
        /// </summary>
        private void btnReadWriteDelAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (!CQBClasses.GVar.ConnString.DBName.ToUpper().StartsWith("DEMO"))
                {
                    MessageBox.Show(CQBClasses.GVar.ConnString.DBName + " : Is Not A Demo Project. The Name Of The Selected Project Should Start With Demo.");
                    return;
                }
                if (MessageBox.Show("All Existing Data Will Be Deleted  And Demo Data Will Be Loaded. Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                DBConn.Open();
                Cursor = Cursors.WaitCursor;
                if (DelAllDB(DBConn, false)) { MessageBox.Show("Data Deleted"); }
            }
            catch { return; }
            finally { DBConn.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Wipes a demo database and marks the global IsDirty flag, but loads no data, unlike the
        /// Demo Project 1 button.
        /// </summary>
        private void btnBatchReadloadDemo2_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (!CQBClasses.GVar.ConnString.DBName.ToUpper().StartsWith("DEMO"))
                {
                    MessageBox.Show(CQBClasses.GVar.ConnString.DBName + " : Is Not A Demo Project. The Name Of The Selected Project Should Start With Demo.");
                    return;
                }
                if (MessageBox.Show("All Existing Data Will Be Deleted  And Demo Data Will Be Loaded. Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                DBConn.Open();
                Cursor = Cursors.WaitCursor;
                if (DelAllDB(DBConn, false))
                {
                    Cursor = Cursors.WaitCursor;
                    CQBClasses.GVar.Misc.IsDirty = true;
                }
            }
            catch { return; }
            finally { DBConn.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Full demo rebuild: DEMO-name guard, Yes/No prompt, one key confirmation inside DelAllDB,
        /// then LoadProject fills the database and writes its progress into TVReport.
        /// </summary>
        private void btnBatchReadloadDemo1_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (!CQBClasses.GVar.ConnString.DBName.ToUpper().StartsWith("DEMO"))
                {
                    MessageBox.Show(CQBClasses.GVar.ConnString.DBName + " : Is Not A Demo Project. The Name Of The Selected Project Should Start With Demo.");
                    return;
                }
                if (MessageBox.Show("All Existing Data Will Be Deleted  And Demo Data Will Be Loaded. Are You Sure ?", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                DBConn.Open();
                Cursor = Cursors.WaitCursor;
                if (DelAllDB(DBConn, false))
                {
                    Cursor = Cursors.WaitCursor;
                    // LoadProject catches its own exceptions and returns nothing, so IsDirty on
                    // the next line is set even when the load stopped partway through.
                    LoadProject(DBConn, TVReport);
                    CQBClasses.GVar.Misc.IsDirty = true;
                }
            }
            catch { return; }
            finally { DBConn.Close(); Cursor = Cursors.Default; }
        }
        private void TV_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }
        #endregion
        #region DEMO Data Dates Update
        /// <summary>
        /// Moves demo data dates by xDay days, one area at a time in a fixed order. Each helper
        /// catches its own exceptions, so a failure in one area does not stop the areas after it.
        /// </summary>
        private void xUpdate_DemoDataDates(SqlConnection DBConn, int xDay)
        {
            try
            {
                xUpdate_DemoDataDates_Phase(DBConn, xDay);
                xUpdate_DemoDataDates_ProjProp(xDay);
                xUpdate_DemoDataDates_DateRange(DBConn, xDay);
                xUpdate_DemoDataDates_TaskP(xDay);
                xUpdate_DemoDataDates_TaskA(DBConn, xDay);
                xUpdate_DemoDataDates_WC_Lin(DBConn, xDay);
                xUpdate_DemoDataDates_RTTData(xDay);
                xUpdate_DemoDataDates_ResStock(DBConn, xDay);
                xUpdate_DemoDataDates_RepDef(DBConn, xDay);
                xUpdate_DemoDataDates_StripChartDef(DBConn, xDay);
                xUpdate_DemoDataDates_MOPlanPer(xDay);
                xUpdate_DemoDataDates_MOPlanWeek(DBConn, xDay);
            }
            catch { }
        }
        /// <summary>
        /// Month values are stored as "yyyyMM". Each is turned into the first day of its month by
        /// appending "01", shifted, and formatted back to "yyyyMM". Because the shift starts from
        /// day 1, a shift of 20 stays in the same month, 40 moves it one month ahead, and -1 moves
        /// it to the previous month.
        /// </summary>
        private void xUpdate_DemoDataDates_Phase(SqlConnection DBConn, int xDate)
        {
            try
            {
                List<Phase> xLst = Phases.xGetListAll();
                for (int I = 0; I < xLst.Count; I++)
                {
                    // "000000" is a placeholder for no month and is skipped. A value that fails to
                    // parse is also left unchanged.
                    if (xLst[I].xPlanMonth != "000000")
                    {
                        if (DateTime.TryParseExact(xLst[I].xPlanMonth + "01", "yyyyMMdd",
                            System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.None, out DateTime xDateOld))
                        { xLst[I].xPlanMonth = xDateOld.AddDays(xDate).ToString("yyyyMM"); }
                    }
                }
                // The whole list is written back, including rows whose month was not changed.
                Phases.AddRange(DBConn, xLst);
            }
            catch { }
        }
        private void xUpdate_DemoDataDates_ProjProp(int xDate)
        {

        }
        /// <summary>
        /// Shifts full "yyyyMMdd" From/To dates. A row is touched only when neither end is
        /// "00000000", and To is shifted only if From parsed. AddDays carries the shift across
        /// month and year ends: a date 10 days before a year end, shifted by 15, lands on day 5 of
        /// the next year.
        /// </summary>
        private void xUpdate_DemoDataDates_DateRange(SqlConnection DBConn, int xDate)
        {
            try
            {
                List<DateRange> xLst = DateRanges.xGetList();
                for (int I = 0; I < xLst.Count; I++)
                {
                    if (xLst[I].xDBDateFrom != "00000000" && xLst[I].xDBDateTo != "00000000")
                    {
                        if (DateTime.TryParseExact(xLst[I].xDBDateFrom, "yyyyMMdd",
                            System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.None, out DateTime xDateFromOld))
                        {
                            xLst[I].xDBDateFrom = xDateFromOld.AddDays(xDate).ToString("yyyyMMdd");
                            if (DateTime.TryParseExact(xLst[I].xDBDateTo, "yyyyMMdd",
                            System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.None, out DateTime xDateToOld))
                            { xLst[I].xDBDateTo = xDateToOld.AddDays(xDate).ToString("yyyyMMdd"); }
                        }
                    }
                }
                DateRanges.AddRange(DBConn, xLst);
            }
            catch { }
        }
        private void xUpdate_DemoDataDates_TaskP(int xDate)
        {

        }
        /// <summary>
        /// For each phase ID from MultiTasks.xGetPhases, it downloads that phase's tasks with the
        /// flag "0", shifts their From/To dates, and uploads them again. Nothing here checks for
        /// "00000000", but that value has month 00, does not parse, and so stays unchanged.
        /// </summary>
        private void xUpdate_DemoDataDates_TaskA(SqlConnection DBConn, int xDate)
        {
            try
            {
                List<string> xAry = MultiTasks.xGetPhases();
                for (int I = 0; I < xAry.Count; I++)
                {
                    List<CQBClasses.Task> xLst = MultiTasks.DL_LinOrNonLin(DBConn, xAry[I], "0");
                    for (int J = 0; J < xLst.Count; J++)
                    {
                        if (DateTime.TryParseExact(xLst[J].xDateFrom, "yyyyMMdd",
                            System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.None, out DateTime xDateFromOld))
                        {
                            xLst[J].xDateFrom = xDateFromOld.AddDays(xDate).ToString("yyyyMMdd");
                            // As in the other helpers, To is moved only when From parsed
                            // successfully; a row with a bad From keeps both dates as they were.
                            if (DateTime.TryParseExact(xLst[J].xDateTo, "yyyyMMdd",
                                System.Globalization.CultureInfo.InvariantCulture,
                                System.Globalization.DateTimeStyles.None, out DateTime xDateToOld))
                            { if (DateTime.TryParseExact(xLst[J].xDateTo, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, 
                                    System.Globalization.DateTimeStyles.None, out DateTime xdateValue))
                                { xLst[J].xDateTo = xDateToOld.AddDays(xDate).ToString("yyyyMMdd"); } }
                        }
                    }
                    // The upload happens once per phase, after all of that phase's tasks have been
                    // shifted.
                    MultiTasks.UL_Phase(DBConn, xAry[I], xLst);
                }
            }
            catch { }
        }
        /// <summary>
        /// Uses the same first-of-month shift as phases, applied to the stored month of each
        /// work-complete row. The rows are written back through AddRange with the flag true.
        /// </summary>
        private void xUpdate_DemoDataDates_WC_Lin(SqlConnection DBConn, int xDate)
        {
            try
            {
                List<WorkComplete> xLst = WorkCompletes.xGetList();
                for (int I = 0; I < xLst.Count; I++)
                {
                    if (xLst[I].xMonth != "000000")
                    {
                        if (DateTime.TryParseExact(xLst[I].xMonth + "01", "yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out DateTime xDateOld))
                        { xLst[I].xMonth = xDateOld.AddDays(xDate).ToString("yyyyMM"); }
                    }
                }
                WorkCompletes.AddRange(DBConn, xLst, true);
            }
            catch { }
        }
        private void xUpdate_DemoDataDates_WC_NonLin(int xDate)
        {

        }
        private void xUpdate_DemoDataDates_RTTData(int xDate)
        {

        }
        /// <summary>
        /// Shifts each stock row's full "yyyyMMdd" date by the day count, skipping the "00000000"
        /// placeholder, then writes the whole list back.
        /// </summary>
        private void xUpdate_DemoDataDates_ResStock(SqlConnection DBConn, int xDate)
        {
            try
            {
                List<ResStock> xLst = ResStocks.xGetList();
                for (int I = 0; I < xLst.Count; I++)
                {
                    if (xLst[I].xDate != "00000000")
                    {
                        if (DateTime.TryParseExact(xLst[I].xDate, "yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out DateTime xDateOld))
                        { xLst[I].xDate = xDateOld.AddDays(xDate).ToString("yyyyMMdd"); }
                    }
                }
                ResStocks.AddRange(DBConn, xLst);
            }
            catch { }
        }
        /// <summary>
        /// Applies the first-of-month shift to each report definition's month and then writes all
        /// definitions back.
        /// </summary>
        private void xUpdate_DemoDataDates_RepDef(SqlConnection DBConn, int xDate)
        {
            try
            {
                List<ReportDef> xLst = ReportDefs.GetList();
                for (int I = 0; I < xLst.Count; I++)
                {
                    if (xLst[I].xMonth != "000000")
                    {
                        if (DateTime.TryParseExact(xLst[I].xMonth + "01", "yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out DateTime xDateOld))
                        { xLst[I].xMonth = xDateOld.AddDays(xDate).ToString("yyyyMM"); }
                    }
                }
                ReportDefs.AddRange(DBConn, xLst);
            }
            catch { }
        }
        /// <summary>
        /// Applies the first-of-month shift to the strip chart definitions' xWCMonth field.
        /// </summary>
        private void xUpdate_DemoDataDates_StripChartDef(SqlConnection DBConn, int xDate)
        {
            try
            {
                List<StripChartDef> xLst = StripChartDefs.xGetList();
                for (int I = 0; I < xLst.Count; I++)
                {
                    if (xLst[I].xWCMonth != "000000")
                    {
                        if (DateTime.TryParseExact(xLst[I].xWCMonth + "01", "yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out DateTime xDateOld))
                        { xLst[I].xWCMonth = xDateOld.AddDays(xDate).ToString("yyyyMM"); }
                    }
                }
                StripChartDefs.AddRange(DBConn, xLst);
            }
            catch { }
        }
        private void xUpdate_DemoDataDates_MOPlanPer(int xDate)
        {

        }
        /// <summary>
        /// Applies the first-of-month shift to the weekly-distribution months and writes them back
        /// with the flag true.
        /// </summary>
        private void xUpdate_DemoDataDates_MOPlanWeek(SqlConnection DBConn, int xDate)
        {
            try
            {
                List<MoPlanWeeklyDist> xLst = MoPlanWeeklyDists.GetListAll();
                for (int I = 0; I < xLst.Count; I++)
                {
                    if (xLst[I].xMonth != "000000")
                    {
                        if (DateTime.TryParseExact(xLst[I].xMonth + "01", "yyyyMMdd",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out DateTime xDateOld))
                        { xLst[I].xMonth = xDateOld.AddDays(xDate).ToString("yyyyMM"); }
                    }
                }
                MoPlanWeeklyDists.AddRange(DBConn, xLst, true);
            }
            catch { }
        }

        #endregion

        private void txtDemoPrjDate_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the calendar and first copies its current selection into mDate, so mDate has a
        /// value even if the user never picks a date.
        /// </summary>
        private void txtDemoPrjDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mDate = xCalDemoPrj.SelectionStart;
                xCalDemoPrj.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Stores the picked start date and shows it as dd.MM.yyyy; for example, day 5 of month 3
        /// appears as "05.03." followed by the four-digit year.
        /// </summary>
        private void xCalDemoPrj_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalDemoPrj.Visible = false;
                mDate = xCalDemoPrj.SelectionStart;
                txtDemoPrjDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
        }

        /// <summary>
        /// Same sequence as Write All (clear, back up, IDownLoadIDC, write, refresh the file tree),
        /// but it calls the ReadWrite class instead of BatchReadWrite.
        /// </summary>
        private void btnWriteAllTemp_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                TVReport.Nodes.Clear();
                BackUpData();
                DBConn.Open();
                Resources.IDownLoadIDC(DBConn);
                ReadWrite.WriteAll(DBConn, TVReport, SpShReadWrite.Document);
                ReadWrite.PopFiles(TVReadWrite);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            finally { DBConn.Close(); Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Same sequence as Read All, but it loads through ReadWrite.ReadAll. An exception here is
        /// swallowed with no message box.
        /// </summary>
        private void btnReadAllTest_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string xMsg = "All Database Data Will Be Deleted , Do You Wish To Delete", xKey = "";
                frmPTMSel_Confirmation xfrm = new frmPTMSel_Confirmation(xMsg, out xKey);
                xfrm.ShowDialog();
                xfrm.Dispose();
                if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return; }
                frmPTMSel_Confirmation xfrm1 = new frmPTMSel_Confirmation(xMsg, out xKey);
                xfrm1.ShowDialog();
                xfrm1.Dispose();
                if (xKey != CQBClasses.GVar.PTM.Sel.Confirmation) { MessageBox.Show("InValid Key."); return; }
                TVReadWriteReport.Nodes.Clear();
                List<string> xFileSource = Directory.GetFiles(CQBClasses.GVar.Path.DataFile).ToList();
                DBConn.Open();
                TBStrs.DeleteTableDataAll(DBConn);
                ReadWrite.ReadAll(xFileSource, DBConn, TVReadWriteReport, SpShReadWrite);
            }
            catch { return; }
            finally { DBConn.Close(); Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Clears the tree and TasksP, then writes the built-in demo data group by group. Each
        /// group gets a top-level node, and a child node is added after each step returns, so the
        /// last child shown marks the last step that finished. Any exception ends the load
        /// silently, so the success message means every step ran.
        /// </summary>
        public static void LoadProject(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                TasksP.Del_All();

                TreeNode xN = TV.Nodes.Add("WF-KM-BaseCH");
                WorkFronts.AddRange(DBConn, PTM_DemoProject_1.ReadWF(), true);
                xN.Nodes.Add("WorkFront");
                WFCHs.AddRange(DBConn, PTM_DemoProject_1.ReadWFCH());
                xN.Nodes.Add("WF-CH");
                PTM_DemoProject_1.ReadKMs(DBConn);
                xN.Nodes.Add("KMs");
                PTM_DemoProject_1.ReadBaseCHs(DBConn);
                xN.Nodes.Add("Base CHs");
                TreeNode xN1 = TV.Nodes.Add("Items");
                Units.AddRange(DBConn, PTM_DemoProject_1.ReadUnits(), true);
                xN1.Nodes.Add("Units");
                Resources.IAddRange(DBConn, PTM_DemoProject_1.ReadItemsLin(), true);
                xN1.Nodes.Add("Items");
                WFItems.AddRange(DBConn, PTM_DemoProject_1.ReadWFItemLin(), "1");
                xN1.Nodes.Add("Lin-WF-Items");
                ItemQuantitys.AddRange(DBConn, PTM_DemoProject_1.ReadLinItemQty(), true);
                xN1.Nodes.Add("Lin-Item Qty");
                QtByLBDs.AddRange(DBConn, PTM_DemoProject_1.ReadItemQtyLBD());
                xN1.Nodes.Add("Lin-Item Qty-LBD");
                ItemMajorMinors.AddRange(PTM_DemoProject_1.ReadMajorMinor(), DBConn);
                xN1.Nodes.Add("Major Minors");
                TreeNode xN2 = TV.Nodes.Add("Structures");
                Resources.IAddRange(DBConn, PTM_DemoProject_1.ReadItems_NonLin(), false);
                xN2.Nodes.Add("Items");
                Compliences.AddRange(PTM_DemoProject_1.ReadItems_Compliances(), DBConn);
                xN2.Nodes.Add("Compliances");
                STTypes.AddRange(DBConn, PTM_DemoProject_1.ReadStr_STTypes());
                xN2.Nodes.Add("Types");
                Structures.AddRange(DBConn, PTM_DemoProject_1.ReadStr_Locations(), true);
                xN2.Nodes.Add("Locations");
                // UpDateStKms runs right after the structure locations are stored and before the
                // structure work fronts are added.
                PTM_DemoProject_1.UpDateStKms(DBConn);
                STWFs.AddRange(DBConn, PTM_DemoProject_1.ReadStr_WorkFronts(), true);
                xN2.Nodes.Add("Work Fronts");
                WFItems.AddRange(DBConn, PTM_DemoProject_1.ReadStr_WFItems(), "2");
                xN2.Nodes.Add("WF-Items");
                StQuants.AddRange(DBConn, PTM_DemoProject_1.ReadStrWFQty());
                xN2.Nodes.Add("ST-Quantity");
                // The load runs on the UI thread, so Refresh plus DoEvents is what lets the tree
                // repaint mid-load. DoEvents also processes other queued input, such as clicks,
                // while the load is still running.
                TV.Refresh();
                Application.DoEvents();
                TV.Refresh();
                STDefaultLinks.AddRange(PTM_DemoProject_1.ReadSTDefaultLink(), DBConn);
                xN2.Nodes.Add("ST Default Links");
                TreeNode xN3 = TV.Nodes.Add("IDC");
                Resources.IAddRange(DBConn, PTM_DemoProject_1.ReadItems_IDC(), false);
                xN3.Nodes.Add("Items");
                WFItems.AddRange(DBConn, PTM_DemoProject_1.ReadWFItem_IDC(), "9");
                xN3.Nodes.Add("WF-Items");
                TreeNode xN4 = TV.Nodes.Add("Resource");
                TV.Refresh();
                Application.DoEvents();
                // Gathers the resources from seven demo categories into one list so that they go
                // to the database in a single RAddRange call, followed by CheckAllGrps.
                List<Resource> xRL = new List<Resource>();
                xRL.AddRange(PTM_DemoProject_1.ReadResource_Construction_Material());
                xRL.AddRange(PTM_DemoProject_1.ReadResource_Manpower());
                xRL.AddRange(PTM_DemoProject_1.ReadResource_Machinery());
                xRL.AddRange(PTM_DemoProject_1.ReadResource_Material_Transportation());
                xRL.AddRange(PTM_DemoProject_1.ReadResource_Services());
                xRL.AddRange(PTM_DemoProject_1.ReadResource_Financial());
                xRL.AddRange(PTM_DemoProject_1.ReadResource_B2B());
                Resources.RAddRange(DBConn, xRL);
                Resources.CheckAllGrps();
                xN4.Nodes.Add("Resource");
                ResCompositions.AddRange(DBConn, PTM_DemoProject_1.ReadResComp());
                xN4.Nodes.Add("Composition");
                ResTransporters.AddRange(DBConn, PTM_DemoProject_1.ResResTransporter());
                xN4.Nodes.Add("Transporter");
                TreeNode xN5 = TV.Nodes.Add("Misc");
                Phases.AddRange(DBConn, PTM_DemoProject_1.ReadPhases());
                xN5.Nodes.Add("Phases");
                PhaseDetails.AddRange(DBConn, PTM_DemoProject_1.ReadPhaseDetails());
                xN5.Nodes.Add("Phase Details");
                Processors.AddRange(DBConn, PTM_DemoProject_1.ReadProcessor());
                xN5.Nodes.Add("Processors");
                Locations.AddRange(DBConn, PTM_DemoProject_1.ReadProcLoc());
                xN5.Nodes.Add("Locations");
                BreakCHs.AddRange(DBConn, PTM_DemoProject_1.ReadBreakCH(), true);
                xN5.Nodes.Add("Break CH Defination");
                SSs.AddRange(DBConn, PTM_DemoProject_1.Read_Subsets());
                xN5.Nodes.Add("SubSets");
                // CheckID3 runs on the connection immediately after the subsets are stored.
                SSs.CheckID3(DBConn);
                PhDEFormDefs.AddRange(DBConn, PTM_DemoProject_1.ReadDEFormDef());
                xN5.Nodes.Add("DEFormDef");
                AutoGenNos.AddRange(DBConn, PTM_DemoProject_1.ReadAutoGenNo());
                xN5.Nodes.Add("AutoGenNo");
                PTM_DemoProject_1.ReadProjProp(DBConn);
                xN5.Nodes.Add("Project Properties");
                PTM_DemoProject_1.ReadCurrentProperty();
                xN5.Nodes.Add("Current Properties");
                LineProps.AddRange(DBConn, PTM_DemoProject_1.ReadLineProp());
                LineProps.SplitData();
                xN5.Nodes.Add("Display Setup");
                DateRanges.AddRange(DBConn, PTM_DemoProject_1.ReadDateRange());
                xN5.Nodes.Add("Date Range");
                // Selection sets and drawing setup are both stored before the single "Dwg Set Up"
                // node; selection sets get no node of their own.
                SelectionSets.AddRange(DBConn, PTM_DemoProject_1.ReadSelectionSets());
                DwgSetups.AddRange(DBConn, PTM_DemoProject_1.ReadDwgSetUp());
                xN5.Nodes.Add("Dwg Set Up");
                TV.Refresh();
                Application.DoEvents();
                TreeNode xN6 = TV.Nodes.Add("DPR");
                // Existing tasks are deleted before the demo tasks are uploaded for phase "101101"
                // with the flag "1", and UpdateUserID then runs with that same literal for both of
                // its arguments.
                MultiTasks.Del_All(DBConn);
                List<CQBClasses.Task> xTL = new List<CQBClasses.Task>();
                xTL.AddRange(PTM_DemoProject_1.ReadDPRRoad_CW_111());
                MultiTasks.UL_LinOrNonLin(DBConn, "101101", "1", xTL);
                DL_A_Tasks.UpdateUserID(DBConn, "101101", "101101");
                xN6.Nodes.Add("Data");
                PTM_DemoProject_1.ReadDPR(DBConn);
                xN6.Nodes.Add("Data");
                TV.Refresh();
                Application.DoEvents();
                PTM_DemoProject_1.UpDateRoadDPrKms(DBConn);
                WorkCompletes.AddRange(DBConn, PTM_DemoProject_1.Read_WC_Lin(), true);
                xN6.Nodes.Add("WC_Lin");
                WorkCompletes.AddRange(DBConn, PTM_DemoProject_1.Read_WC_NonLin(), false);
                xN6.Nodes.Add("WC_NonLin");
                TV.Refresh();
                Application.DoEvents();
                TreeNode xN7 = TV.Nodes.Add("Res-Tracking");
                // Each form definition is uploaded and then read back with DownLoad before the
                // tracking data that follows is loaded; RTRepDef1s uses the same
                // upload-then-DownLoad order.
                PTM_DemoProject_1.UpLoadRTDef36(DBConn, PTM_DemoProject_1.ReadRTDef36());
                RTFormDef36s.DownLoad(DBConn);
                xN7.Nodes.Add("Form Def 36");
                PTM_DemoProject_1.UpLoadRTDef912(DBConn, PTM_DemoProject_1.ReadRTDef912());
                RTFormDef912s.DownLoad(DBConn);
                xN7.Nodes.Add("Form Def 912");
                PTM_DemoProject_1.ReadResourceTracking(DBConn);
                xN7.Nodes.Add("Data");
                ResTransfers.UpDateLeadDistTransResID(DBConn);
                xN7.Nodes.Add("RT-Update");
                ResStockFormDefs.AddRange(DBConn, PTM_DemoProject_1.ReadResStockFormDef());
                xN7.Nodes.Add("Stock Def");
                ResStocks.AddRange(DBConn, PTM_DemoProject_1.ReadResStock());
                xN7.Nodes.Add("Stock Data");
                TreeNode xN8 = TV.Nodes.Add("Monthly Plan");
                MoPlanWFItems.AddRange(DBConn, PTM_DemoProject_1.Read_MoPlanWFItem(), true);
                xN8.Nodes.Add("WF-Items");
                PTM_DemoProject_1.UpLoadMoPlan(DBConn, PTM_DemoProject_1.Read_MoPlanPercent());
                xN8.Nodes.Add("Percent");
                MoPlanWeeklyDists.UpLoad(DBConn, PTM_DemoProject_1.Read_MoPlanWeek());
                xN8.Nodes.Add("Week");
                TreeNode xN10 = TV.Nodes.Add("Reports");
                ReportDefs.AddRange(DBConn, PTM_DemoProject_1.ReadRepDef());
                xN10.Nodes.Add("Report Defination");
                RepCustDefs.AddRange(DBConn, PTM_DemoProject_1.ReadCustRepDef());
                xN10.Nodes.Add("Report Custom Defination");
                RTRepDef1s.AddRange(DBConn, PTM_DemoProject_1.ReadRTRepDef());
                RTRepDef1s.DownLoad(DBConn);
                xN10.Nodes.Add("RT Rep Def");
                StripChartSettings.AddRange(DBConn, PTM_DemoProject_1.ReadStripChartSettings());
                xN10.Nodes.Add("Strip Chart Settings");
                StripChartDefs.AddRange(DBConn, PTM_DemoProject_1.ReadStripChartDef());
                xN10.Nodes.Add("StripChart Defination");
                DashBoardDefs.AddRange(DBConn, PTM_DemoProject_1.ReadDashBoardDefs(), true);
                xN10.Nodes.Add("Dash Board Defination");
                RDCDefs.AddRange(DBConn, PTM_DemoProject_1.Read_ReadDCDef2(), true);
                LabTestDefs.AddRange(DBConn, PTM_DemoProject_1.Read_ReadLabTestDef(), true);
                // These two calls run after every report definition is stored and before
                // FilterData.
                ItemQuantitys.DL_All(DBConn);
                QtByLBDs.DL_All(DBConn);

                PTM_DemoProject_1.FilterData(DBConn);
                // Leaves global gCur state set after a load: RDFrom 0, RDTo 20000 and WFID3 "101".
                // Code that reads gCur later sees these values.
                gCur.RDFrom = 0;
                gCur.RDTo = 20000;
                gCur.WFID3 = "101";

                // Reached only when every step above has returned without throwing.
                MessageBox.Show("Success...");
            }
            catch { }
        }
    }
}
