/*
 * Edits one phase's task records for a chosen day in a DevExpress spreadsheet, writes them back
 * through the MultiTasks and Tasks helpers, and lists, filters and prints RFI records. The shared
 * field mDate picks the day; the RFI tab's step buttons and calendar change it and reload the grid
 * through xPopRFI. Detail definitions cached in mLstPhDtl on load decide the extra grid columns
 * from index 12 and the processor lists behind the combo editors. Clicking a cell attaches an
 * editor whose choices are staged on a worksheet named "SSLst". Saving parses new rows through
 * xGetRow and marks bad cells red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Task = CQBClasses.Task;

namespace DaldaDex
{
    public class frmPTM_RFI_Linear : Form
    {
        /// <summary>
        /// Set to 1 when the RFI date box or the select-date handler opens xRFICalender and to 4
        /// when txtRFIDateV_DoubleClick opens it, recording which control asked for the calendar.
        /// </summary>
        private int mCalCaller;
        private bool mShowDateTo;
        /// <summary>
        /// Picks the view btnRFIReSet_Click redraws after a reset, using the same codes the show
        /// handlers store under "PhDetShow3": 1, 2, 3, 4 or 0. At its default of 0 it selects the
        /// submitted view.
        /// </summary>
        private int mShowByStatus;
        /// <summary>
        /// The working day for both tabs. It is formatted as "yyyyMMdd" for database calls and as
        /// "dd.MM.yyyy" for the date text boxes. New rows saved by btnRFISave_Click take it as both
        /// their from and to date.
        /// </summary>
        private DateTime mDate = DateTime.Now;
        private DateTime mDateTemp = DateTime.Now;
        /// <summary>
        /// Holds the text box whose double click last opened xRFICalender.
        /// </summary>
        private TextBox mTextBox;
        private DataGridViewCell mCell;
        /// <summary>
        /// The style collection of SpShRFI's workbook, taken on load right after
        /// DevExp.CheckWBStyle is called with the "DARKRED" and "NORMAL" names.
        /// </summary>
        private StyleCollection mWBDPRStyle;
        private DPRFormat mStyle = new CQBClasses.DPRFormat();
        private List<Task> mReadByFormarRetTasks = new List<Task>();
        private List<string> mLstItemsForFormat = new List<string>();
        private string mFileName = "";
        private List<double> mLstHighliteRows = new List<double>();
        /// <summary>
        /// Processor choice lists for the detail columns named V1 to V9. xLoadLstV1V2Etc fills them
        /// for details of type "RPro SS", and xPopComboForProc hands them out as combo choices. A
        /// list stays empty when its column has no such detail.
        /// </summary>
        private List<Processor> mLstV1 = new List<Processor>();
        private List<Processor> mLstV2 = new List<Processor>();
        private List<Processor> mLstV3 = new List<Processor>();
        private List<Processor> mLstV4 = new List<Processor>();
        private List<Processor> mLstV5 = new List<Processor>();
        private List<Processor> mLstV6 = new List<Processor>();
        private List<Processor> mLstV7 = new List<Processor>();
        private List<Processor> mLstV8 = new List<Processor>();
        private List<Processor> mLstV9 = new List<Processor>();
        /// <summary>
        /// Detail column definitions for the current phase. Several methods re-sort it by xColName
        /// before use. Position x in that order maps to spreadsheet column 12 + x, after the hidden
        /// ID column and the eleven fixed data columns.
        /// </summary>
        private List<PhaseDetail> mLstPhDtl = new List<PhaseDetail>();
        private IContainer? components;
        private ToolTip? TT;
        private ToolTip? MyToolTip;
        private Label? lblStatus;
        private System.Windows.Forms.Timer? timer1;
        private SaveFileDialog? mSaveFile;
        private OpenFileDialog? mOpenFile;
        private Label? lblTitle;
        private TabControl? TC;
        private TabPage? tabShow;
        private Button? btnShowSelDate;
        private TextBox? txtShowDate;
        private Button? btnShowPreDate;
        private Button? btnShowNextDate;
        private MonthCalendar? xCalShow;
        private Label? lblShowBySelDate;
        private Label? lblShowByItem;
        private Label? lblShowByWF;
        private SpreadsheetControl? SPSCShowBy;
        private SplitContainer? splitContainer8;
        private Label? label32;
        private Label? label31;
        private Label? label30;
        private Button? btnReportPrint;
        private TabPage? tabRFI;
        private SplitContainer? splitContainer20;
        private Button? btnRFIDelete;
        private Button? btnRFIWriteAll;
        private Button? btnRFIReadAll;
        private Button? btnRFIUpdate;
        private TextBox? txtRFIDate;
        private Button? btnRFISave;
        private Button? btnRFIDateNext;
        private Button? btnRFIDatePre;
        private MonthCalendar? xRFICalender;
        private SpreadsheetControl? SpShRFI;
        private Button? btnExit;
        private Button? btnReSet;
        private Button? btnRFIProcess;
        private Button? btnRFIDelSel;
        private Button? btnPrint;
        private TabPage? tabRFIPrint;
        private SpreadsheetControl? SpShRFIPrint;
		
        public frmPTM_RFI_Linear()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Prepares the form in order: it settles the current item, caches phase details, styles
        /// the sheet, sets the title and draws the day grid for mDate. Any exception is swallowed,
        /// leaving whatever was drawn so far. The finally block still closes the connection and
        /// restores the cursor.
        /// </summary>
        private void frmTaskAchRFILinear_Load(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // If no item is selected, or its ID does not start with "1", the current item is
                // replaced by the default from Resources.xGetDefItem("1"). The || short-circuits,
                // so Substring is not reached for an empty ID.
                if (gCur.ItemID9 == "" || gCur.ItemID9.Substring(0, 1) != "1")
                {
                    gCur.ItemID9 = Resources.xGetDefItem("1");
                }

                // Must run before xPopRFI and xLoadLstV1V2Etc below, which read mLstPhDtl to build
                // the detail columns and processor lists.
                mLstPhDtl = PhaseDetails.xGetList(gCur.PhID);
                DevExp.CheckWBStyle(SpShRFI.Document, "DARKRED", "NORMAL");
                mWBDPRStyle = SpShRFI.Document.Styles;
                DateTime TodayDate = DateTime.Now;
                xPopDefaultValForLoad();
                // Draws the status list first. xPopRFI below clears the same active worksheet and
                // redraws it as the day grid, so the day grid is what the user sees once loading
                // finishes.
                xPopWSRFIRoad();
                
                Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;

                // Opened only at this point because the earlier steps take no connection; xPopRFI
                // uses it for the status lookup.
                DBConn.Open();
                xPopRFI(DBConn, new List<Task>());
                // Runs after mLstPhDtl is loaded, filling mLstV1 to mLstV9 from the phase's "RPro
                // SS" details.
                xLoadLstV1V2Etc();
                Resources.xGetByID(gCur.ItemID9);
                // The text box shows dd.MM.yyyy, while the database calls get the yyyyMMdd form of
                // the same mDate.
                txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");
                Tasks.Refresh_Day_Phase(null, gCur.PhID, mDate.ToString("yyyyMMdd"));
                // The Update button is hidden only once loading gets this far; an exception in an
                // earlier step leaves it visible.
                btnRFIUpdate.Visible = false;

            }
            catch
            {
             
            }
            finally
            {
                // Close runs even when Open was never reached; closing a SqlConnection that is not
                // open does not throw.
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void frmTaskAchRFILinear_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Calls MultiTasks.DL_Day_Phase for the current phase and mDate without a connection,
        /// unlike the month variant below, which opens one.
        /// </summary>
        private void mnuWriteByDay_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string nType = sender.ToString();
                MultiTasks.DL_Day_Phase(null, gCur.PhID, mDate.ToString("yyyyMMdd"));
            }
            catch
            {

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Passes mDate's yyyyMMdd text and an opened connection to MultiTasks.DL_Month_Phase for
        /// the current phase.
        /// </summary>
        private void mnuWriteByMonth_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string nType = sender.ToString();
                DBConn.Open();
                MultiTasks.DL_Month_Phase(DBConn, gCur.PhID, mDate.ToString("yyyyMMdd"));
            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Calls MultiTasks.DL_Phase for the current phase as a whole; no date is passed.
        /// </summary>
        private void mnuWriteAll_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                string nType = sender.ToString();
                MultiTasks.DL_Phase(null, gCur.PhID);
            }
            catch
            {

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Deletes the task in the active row from two stores. The ID is read from hidden column 0
        /// before the confirmation. The handler stops on "No" or on a blank ID, such as a row the
        /// user typed but never saved.
        /// </summary>
        private void mnuDeleteCurRow_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                int curR = SpShRFI.ActiveCell.RowIndex;
                string sID = SpShRFI.ActiveWorksheet.Rows[curR][0].Value.ToString();

                if (MessageBox.Show("Do you want to Delete Current Row ? ", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                if (sID == "") return;
                DBConn.Open();
                MultiTasks.Del_Single(DBConn,gCur.PhID,sID);
                Tasks.DeleteByID(DBConn,gCur.PhID,sID);
                DBConn.Close();
                // Redraws the status list with the default filter 0 and flags pending changes in
                // GVar.Misc.IsDirty.
                xPopWSRFIRoad();
                GVar.Misc.IsDirty = true;
            }
            catch
            {

            }

        }
        private void mnuShowApproved_Click(object sender, EventArgs e)
        {
            try
            {
                // Each show handler stores its filter code in the per-user application registry
                // under "PhDetShow3" before redrawing, so the choice persists after the form
                // closes. The codes are 1 approved, 2 rejected, 3 on hold, 4 partly approved and 0
                // submitted, going by the handler names.
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "1");
                xPopWSRFIRoad(1);

            }
            catch
            {

            }
            finally
            { }
        }
        private void mnuShowRejected_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "2");
                xPopWSRFIRoad(2);
            }
            catch
            {

            }
            finally
            { }
        }
        private void mnuShowOnHold_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "3");
                xPopWSRFIRoad(3);

            }
            catch
            { }
            finally
            { }
        }
        private void mnuShowPartApp_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "4");
                // Code 4 is drawn by xPopDGVSplitRFI, which lists one row per status record
                // instead of one per task.
                xPopDGVSplitRFI();
            }
            catch
            {

            }
            finally
            { }
        }
        private void mnuShowSubmitted_Click(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PhDetShow3", "0");
                xPopWSRFIRoad();
            }
            catch
            {

            }
            finally
            { }
        }
        /// <summary>
        /// Opens frmPTMTaskA_RFIProcess modally for the task whose ID sits in column 0 of the
        /// active row. The task is loaded by MultiTasks.DL_Single without a connection, and the
        /// dialog is disposed once it closes. The grid is not redrawn afterwards.
        /// </summary>
        private void btnRFIProcess_Click(object sender, EventArgs e)
        {

            try
            {
                int curR = SpShRFI.ActiveCell.RowIndex;
                string sID = SpShRFI.ActiveWorksheet.Rows[curR][0].Value.ToString();
                frmPTMTaskA_RFIProcess frm = new frmPTMTaskA_RFIProcess(MultiTasks.DL_Single(null,gCur.PhID, sID), "1");
                frm.ShowDialog();
                frm.Dispose();
            }

            catch
            {

            }


        }
        private void btnRFIRejected_Click(object sender, EventArgs e)
        {
            try
            {
                // SetStatus(2) works on the current selection, then the rejected view is drawn and
                // filter code 2 is stored.
                SetStatus(2);
                mnuShowRejected_Click(sender, e);
            }
            catch
            {

            }
        }
        private void btnRFIOnHold_Click(object sender, EventArgs e)
        {
            try
            {
                SetStatus(3);
                mnuShowOnHold_Click(sender, e);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Resets the status of the task in each selected row, then redraws the view picked by
        /// mShowByStatus. The inner loop visits cells, not rows, so a row selected across three
        /// columns is passed to RFIStatuss.xReSet three times. Rows whose column-0 Value is null
        /// are skipped.
        /// </summary>
        private void btnRFIReSet_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                var aRanges = SpShRFI.ActiveWorksheet.GetSelectedRanges();
                foreach (CellRange range in aRanges.ToList())
                {
                    foreach (Cell cell in range)
                    {

                        int r = cell.RowIndex;

                        if (SpShRFI.ActiveWorksheet.Cells[r, 0].Value != null)
                        {
                            RFIStatuss.xReSet(SpShRFI.ActiveWorksheet.Cells[r, 0].Value.ToString(), gCur.PhID);
                        }
                    }
                }
                // Called once after the loop, with DBConn, rather than once per row.
                RFIStatuss.UpLoad(DBConn);

                // The codes follow the registry values written by the show handlers; a value
                // outside 0 to 4 redraws nothing.
                if (mShowByStatus == 1)
                {
                    mnuShowApproved_Click(sender, e);
                }
                else if (mShowByStatus == 2)
                {
                    mnuShowRejected_Click(sender, e);
                }
                else if (mShowByStatus == 3)
                {
                    mnuShowOnHold_Click(sender, e);
                }
                else if (mShowByStatus == 4)
                {
                    mnuShowPartApp_Click(sender, e);
                }
                else if (mShowByStatus == 0)
                {
                    mnuShowSubmitted_Click(sender, e);
                }


            }
            catch
            {

            }
        }
        /// <summary>
        /// Copies the calendar's current selection into mDate before the calendar is shown, so
        /// mDate changes even if the user then picks nothing. The RFI grid is reloaded only when a
        /// date is actually selected.
        /// </summary>
        private void btnRFISelectDate_Click(object sender, EventArgs e)
        {
            try
            {
                mCalCaller = 1;
                mDate = xRFICalender.SelectionStart;
                xRFICalender.Visible = true;
            }
            catch
            {

            }

        }
        private void btnRFIExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {

            }

        }
        private void txtRFIDateV_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mTextBox = (TextBox)sender;
                mCalCaller = 4;
                // DateTime.Now is formatted as dd.MM.yyyy and parsed back with the invariant
                // culture, which strips the time of day. The calendar is therefore set to today at
                // midnight.
                if (DateTime.TryParseExact(DateTime.Now.ToString("dd.MM.yyyy"), "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime date1))
                    xRFICalender.SetDate(date1);
                xRFICalender.Visible = true;
            }

            catch
            {

            }
        }
        /// <summary>
        /// Opens the item picker, which signals cancel through GVar.Misc.Cancel. The cursor is
        /// reset by hand on the early return because this handler has no finally block.
        /// </summary>
        private void lblShowByItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                frmListTVTab frm = new frmListTVTab("Item", "1");
                frm.ShowDialog();
                frm.Dispose();
                if (GVar.Misc.Cancel) { Cursor = Cursors.Default; return; }

                // popLblItem writes gCur's item IDs to the stored properties and shows the item
                // name; GVar.Misc.IsDirty is then raised.
                popLblItem();
                GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            Cursor = Cursors.Default;

        }
        private void lblShowBySelDate_Click(object sender, EventArgs e)
        {
            try
            {
                // frmSelDate leaves the chosen date in GVar.PTM.Sel.Item as yyyyMMdd text, which
                // is shown on the label and parsed into mDate.
                frmSelDate frm = new frmSelDate("DPR", gCur.PhID, "1");
                frm.ShowDialog();
                frm.Dispose();
                lblShowBySelDate.Text = "";
                lblShowBySelDate.Text = GVar.PTM.Sel.Item;
                Cursor = Cursors.WaitCursor;
                // If the text does not parse, TryParseExact sets mDate to DateTime.MinValue, and
                // the text box then shows 01.01.0001.
                DateTime.TryParseExact(GVar.PTM.Sel.Item, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate);
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {

            }
            Cursor = Cursors.Default;
        }
        private void lblShowByWF_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                frmListTVTab frm = new frmListTVTab("WF", "1");
                frm.ShowDialog();
                frm.Dispose();
                if (GVar.Misc.Cancel) { Cursor = Cursors.Default; return; }

                // Same flow as the item picker, for the work front. popLblWF stores gCur.WFID9 and
                // gCur.WFSSID9 and shows the work-front name.
                popLblWF();
                GVar.Misc.IsDirty = true;
            }
            catch
            {

            }
            Cursor = Cursors.Default;
        }
        private void btnShowPreDate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Steps the shared day back by one and calls MultiTasks.DL_Day_Phase for the whole
                // phase. The next-day button instead filters by gCur.ItemID9 and gCur.WFID9
                // through DL_Day_SI_SWF.
                mDate = mDate.AddDays(-1);
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
                MultiTasks.DL_Day_Phase(null, gCur.PhID, mDate.ToString("yyyyMMdd"));
            }
            catch
            {

            }
            Cursor = Cursors.Default;
        }
        private void btnShowSelDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens xCalShow at mDate; the pick is handled by xCalShow_DateSelected.
                xCalShow.SetDate(mDate);
                xCalShow.Visible = true;
            }
            catch
            {

            }
        }
        private void btnShowNextDate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // AddDays crosses month and year ends, so stepping from the last day of a month
                // lands on the first of the next.
                mDate = mDate.AddDays(1);
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
                MultiTasks.DL_Day_SI_SWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.ItemID9, gCur.WFID9);
            }
            catch
            {

            }
            Cursor = Cursors.Default;
        }
        private void xCalShow_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                // Hides the calendar first, then takes the selection start as the new mDate. It
                // then asks for that day's data filtered by the current item and work front.
                xCalShow.Visible = false;
                mDate = xCalShow.SelectionStart;
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
                Cursor = Cursors.WaitCursor;
                MultiTasks.DL_Day_SI_SWF(null, gCur.PhID, mDate.ToString("yyyyMMdd"), gCur.ItemID9, gCur.WFID9);
            }
            catch
            {

            }
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves only the new rows of the grid for mDate. A row counts as new when column 0, the
        /// hidden ID, is blank and column 1, the work front, is filled; rows with an ID came from
        /// the database and are skipped. Row 0 is the header, so the loop starts at 1 and runs to
        /// the last used row. For example, a used range ending at row 6 examines rows 1 to 6.
        /// </summary>
        private void btnRFISave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int rowCount = SpShRFI.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                List<Task> xLstSaved = new List<Task>();
                List<Task> xLstUnSaved = new List<Task>();
                for (int r = 1; r <= rowCount; r++)
                {
                    Row row = SpShRFI.ActiveWorksheet.Rows[r];
                    if (row[0].Value.ToString().Trim() != "" || row[1].Value.ToString().Trim() == "")
                    {
                        continue;
                    }
                    // Each new row becomes a Task for the current phase and user, with both its
                    // from and to dates set to mDate.
                    Task x = new Task(gCur.PhID, GVar.ConnString.UserID);
                    x.xDateFrom = mDate.ToString("yyyyMMdd");
                    x.xDateTo = mDate.ToString("yyyyMMdd");

                    // xGetRow colours bad cells red and returns false; such rows are kept aside so
                    // they can be shown again after the reload.
                    if (xGetRow(row, x))
                    {
                        xLstSaved.Add(x);
                        row.Font.Color = Color.Green;
                    }
                    else
                    {
                        xLstUnSaved.Add(x);
                    }
                }

                DBConn.Open();
                // Uploads the valid rows for the phase and day with the false flag. xPopRFI then
                // redraws the day from the database and appends the rejected tasks below the saved
                // ones.
                MultiTasks.UL_Day_Phase(DBConn, gCur.PhID, mDate.ToString("yyyyMMdd"), xLstSaved, false);
                xPopRFI(DBConn, xLstUnSaved);
                



            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Copies one grid row into xT and reports whether it is valid. Each failing cell turns red
        /// and clears xBoo, but checking continues, so one pass marks the bad fixed cells together.
        /// An exception returns false at once, for instance from Substring on a work-front ID
        /// shorter than three characters. A failing detail column ends the method after its own
        /// marks.
        /// </summary>
        private bool xGetRow(Row xRow, Task xT)
        {

            try
            {
                bool xBoo = true;
                WorkFront nWF = new WorkFront();
                // Column 1 must name a known work front. Its ID goes into xWFID9, and its first
                // three characters select the chainage scale for columns 2 and 3.
                if (!WorkFronts.xGetByName(xRow[1].Value.ToString(), out nWF))
                {
                    xRow[1].Font.Color = Color.Red; xBoo = false;
                }
                xT.xWFID9 = nWF.xID;
                string xKMtrFrom = xRow[2].Value.ToString();
                double xRDFrom = 0;
                // xCheckKM may rewrite the chainage text through ref and yields the numeric RD
                // value; the rewritten text is what goes into xKMtrFrom.
                if (!KMs.xCheckKM(nWF.xID.Substring(0, 3), ref xKMtrFrom, out xRDFrom)) { xRow[2].Font.Color = Color.Red; xBoo = false; }
                xT.xKMtrFrom = xKMtrFrom;
                xT.xRDFrom = xRDFrom;
                string xKMtrTo = xRow[3].Value.ToString();
                double xRDTo = 0;
                if (!KMs.xCheckKM(nWF.xID.Substring(0, 3), ref xKMtrTo, out xRDTo)) { xRow[3].Font.Color = Color.Red; xBoo = false; }
                // From must lie strictly before To, so RD 1500 to 1500 or 1800 to 1500 marks
                // column 3 red.
                if (xRDFrom >= xRDTo) { xRow[3].Font.Color = Color.Red; xBoo = false; }
                xT.xKMtrTo = xKMtrTo;
                xT.xRDTo = xRDTo;
                Resource nRes = new Resource();
                // Column 4 must be a resource known by name and linked to the row's work front
                // through WFItems.xExists; failing either check marks the same cell.
                if (!Resources.xGetByName(xRow[4].Value.ToString(), out nRes)) { xRow[4].Font.Color = Color.Red; xBoo = false; }
                if (!WFItems.xExists(nWF.xID, nRes.xID)) { xRow[4].Font.Color = Color.Red; xBoo = false; }
                Resource nItem = new Resource();
                // Column 5 supplies the stored item ID. Column 4 is checked but not stored, since
                // xPopRFIRow rebuilds it from the first nine characters of this ID.
                if (!Resources.xGetByName(xRow[5].Value.ToString(), out nItem)) { xRow[5].Font.Color = Color.Red; xBoo = false; }
                xT.xItemID = nItem.xID;
                double xQty = 0;
                // Quantity is required, and Math.Abs turns -12 into 12.
                if (!double.TryParse(xRow[6].Value.ToString(), out xQty)) { xRow[6].Font.Color = Color.Red; xBoo = false; }
                xT.xQuantity = Math.Abs(xQty);
                // Length, width, depth and number are optional. A cell that fails to parse leaves
                // the Task field as it was and is not marked. xQty is reused for each, so a failed
                // parse sets it to 0 but nothing is assigned.
                if (double.TryParse(xRow[7].Value.ToString(), out xQty)) xT.xL = Math.Abs(xQty);
                if (double.TryParse(xRow[8].Value.ToString(), out xQty)) xT.xW = Math.Abs(xQty);
                if (double.TryParse(xRow[9].Value.ToString(), out xQty)) xT.xD = Math.Abs(xQty);
                if (double.TryParse(xRow[10].Value.ToString(), out xQty)) xT.xNo = Math.Abs(xQty);
                xT.xRemark = xRow[11].Value.ToString();

                // Detail columns are checked last; their failure returns false even if the fixed
                // columns passed.
                if (!xGetRowPhDtls(xRow, xT)) return false;
                return xBoo;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the detail columns starting at index 12. mLstPhDtl is sorted by xColName, the
        /// order xPopRFICols uses for headers, and the Task field is chosen by position: sorted
        /// index 0 fills V1, index 1 fills V2, and so on. With details named V1 and V3, column 13
        /// therefore fills V2. Details past the ninth match no branch and are skipped.
        /// </summary>
        private bool xGetRowPhDtls(Row xRow, Task xT)
        {
            try
            {
                bool xBoo = true;
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int x = 0; x < mLstPhDtl.Count; x++)
                {
                    int xColIndex = x + 12;
                    if (x == 0)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V1))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                    else if (x == 1)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V2))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                    else if (x == 2)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V3))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                    else if (x == 3)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V4))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                    else if (x == 4)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V5))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                    else if (x == 5)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V6))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                    else if (x == 6)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V7))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                    else if (x == 7)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V8))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                    else if (x == 8)
                    {
                        if (!xGetPhDtlValue(xRow[xColIndex].Value.ToString(), mLstPhDtl[x], out xT.V9))
                        {
                            xRow[xColIndex].Font.Color = Color.Red; xBoo = false;
                        }
                    }
                }
                return xBoo;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Converts a typed detail value into its stored form according to the detail's type.
        /// "Text" keeps it as typed, and "Number" re-renders the parsed double, so "007" becomes
        /// "7". "Date" parses with the current culture and stores yyyyMMdd, and "RPro SS" maps a
        /// processor name to its ID. Any other type fails; xValue starts as the raw text, so
        /// callers get the typed text back on failure.
        /// </summary>
        private bool xGetPhDtlValue(string xText, PhaseDetail xT, out string xValue)
        {
            xValue = xText;
            try
            {
                if (xT.xType == "Text")
                {
                    return true;
                }
                else if (xT.xType == "Number")
                {
                    double xNum = 0;
                    if (!double.TryParse(xText, out xNum))
                    {
                        return false;
                    }
                    xValue = xNum.ToString();
                    return true;
                }
                else if (xT.xType == "Date")
                {
                    DateTime xDate = new DateTime();
                    if (!DateTime.TryParse(xText, out xDate))
                    {
                        return false;
                    }
                    xValue = xDate.ToString("yyyyMMdd");
                    return true;
                }
                else if (xT.xType == "RPro SS")
                {
                    Processor xProc = new Processor();
                    if (!Processors.xGetByName(xText, out xProc))
                    {
                        return false;
                    }
                    xValue = xProc.xID;
                    return true;
                }
                return false;
            }

            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces the stored task of the active row with the row's current values. A blank ID or
        /// failed validation returns before the connection opens. Otherwise the old record is
        /// deleted by ID, the rebuilt Task dated mDate is uploaded, and the day is reloaded.
        /// </summary>
        private void btnRFIUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int curR = SpShRFI.ActiveCell.RowIndex;
                string sID = SpShRFI.ActiveWorksheet.Rows[curR][0].Value.ToString();
                if (sID == "") return;
                Row row = SpShRFI.ActiveWorksheet.Rows[curR];
                Task xT = new Task(gCur.PhID, GVar.ConnString.UserID);
                xT.xDateFrom = mDate.ToString("yyyyMMdd");
                xT.xDateTo = mDate.ToString("yyyyMMdd");

                if (!xGetRow(row, xT)) return;
                DBConn.Open();
                MultiTasks.Del_Single(DBConn, gCur.PhID, sID);
                MultiTasks.UL_Single(DBConn, gCur.PhID, xT);
                xPopRFI(DBConn, new List<Task>());
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Deletes the active row's task after a confirmation; a blank ID returns before asking.
        /// </summary>
        private void btnRFIDelete_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int curR = SpShRFI.ActiveCell.RowIndex;
                string sID = SpShRFI.ActiveWorksheet.Rows[curR][0].Value.ToString();
                if (sID == "") return;
                if (MessageBox.Show("Current Row Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                DBConn.Open();
                MultiTasks.Del_Single(DBConn, gCur.PhID, sID);
                xPopRFI(DBConn, new List<Task>());
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Deletes the tasks of every row touched by the selection. Only column-0 values that parse
        /// as integers are collected, so the header text "xID" and unsaved rows drop out. A
        /// selection of rows 0 to 3 sends the IDs of rows 1 to 3, and overlapping ranges can list
        /// an ID twice.
        /// </summary>
        private void btnRFIDelSel_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                var aRanges = SpShRFI.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> xLstU = new List<string>();
                for (int i = 0; i < aRanges.Count; i++)
                {
                    CellRange aRangei = aRanges[i];
                    for (int J = aRangei.TopRowIndex; J <= aRangei.BottomRowIndex; J++)
                    {
                        Row aRowJ = SpShRFI.ActiveWorksheet.Rows[J];
                        int xIDU = 0;
                        if (int.TryParse(aRowJ[0].Value.ToString(), out xIDU))
                        {
                            xLstU.Add(xIDU.ToString());
                        }
                    }
                }
                // The confirmation comes after the IDs are collected and before the connection
                // opens.
                if (MessageBox.Show("Selected Rows Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                DBConn.Open();
                MultiTasks.Del_LstID(DBConn, gCur.PhID, xLstU);
                xPopRFI(DBConn, new List<Task>());
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnRFIDatePre_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Steps mDate back a day and reloads with an empty unsaved list, so rows rejected
                // by an earlier save are no longer shown.
                mDate = mDate.AddDays(-1); txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");
                DBConn.Open();
                xPopRFI(DBConn, new List<Task>());
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void btnRFIDateNext_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The date moves before the reload, so xPopRFI reads the new day.
                mDate = mDate.AddDays(1);
                txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");
                DBConn.Open();
                xPopRFI(DBConn, new List<Task>());
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void txtRFIDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the calendar at mDate; the reload happens in xRFICalender_DateSelected.
                mCalCaller = 1;
                xRFICalender.SetDate(mDate);
                xRFICalender.Visible = true;
            }
            catch
            {

            }
        }
        private void xRFICalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                xRFICalender.Visible = false;
                // SelectionStart is taken as the new day, and the grid is reloaded for it with an
                // empty unsaved list.
                mDate = xRFICalender.SelectionStart;
                txtRFIDate.Text = mDate.ToString("dd.MM.yyyy");
                DBConn.Open();
                xPopRFI(DBConn, new List<Task>());
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Redraws the day grid with the saved tasks for the phase and mDate first, then the
        /// rejected tasks passed in. Saved rows are coloured by their latest status record, and
        /// unsaved rows get no colour. BeginUpdate pairs with EndUpdate in the finally block, so
        /// the control resumes drawing even if a lookup throws.
        /// </summary>
        private void xPopRFI(SqlConnection DBConn, List<Task> xLstUnSaved)
        {
            try
            {
                // The tasks come from DL_Day_Phase without a connection, while their status
                // records come through DBConn in one call for all the IDs.
                List<Task> xLstSaved = MultiTasks.DL_Day_Phase(null, gCur.PhID, mDate.ToString("yyyyMMdd"));
                List<string> xLstTaskIds = xLstSaved.Select(p => p.xID).ToList();
                List<RFIStatus> xRFIStatuss = RFIStatuss.DL_Lst_TaskID(DBConn, xLstTaskIds);
                SpShRFI.BeginUpdate();
                Worksheet xWS = SpShRFI.ActiveWorksheet;
                // Values and formats are cleared separately, so the colours and bold header of the
                // previous day do not linger when the new list is shorter.
                xWS.GetUsedRange().Clear();
                xWS.GetUsedRange().ClearFormats();
                int xCurRowIndex = 0;
                xPopRFICols(xWS);
                Row xRow = xWS.Rows[0];
                for (int i = 0; i < xLstSaved.Count; i++)
                {
                    xCurRowIndex++;
                    xRow = xWS.Rows[xCurRowIndex];
                    xPopRFIRow(xRow, xLstSaved[i]);
                    
                    // Status records are matched by xTaskID, and the newest by xDate decides the
                    // colour: 1 green, 2 red, 3 blue, any other value dark yellow. A task with no
                    // records is drawn cyan. For example, records with status 2 and then 1 on a
                    // later date give green.
                    List<RFIStatus> xFind = xRFIStatuss.FindAll(p => p.xTaskID == xLstSaved[i].xID);
                    if (xFind.Count > 0)
                    {
                        xFind = xFind.OrderByDescending(p => p.xDate).ToList();
                        if (xFind[0].xStatus == 1) xRow.Font.Color = Color.FromArgb(0, 192, 0);
                        else if (xFind[0].xStatus == 2) xRow.Font.Color = Color.FromArgb(192, 0, 0);
                        else if (xFind[0].xStatus == 3) xRow.Font.Color = Color.FromArgb(0, 0, 192);
                        else xRow.Font.Color = Color.FromArgb(192, 192, 0);
                    }
                    else
                    {
                        xRow.Font.Color = Color.FromArgb(0, 192, 192);
                    }
                }
                // Unsaved rows continue the same row counter, so they sit directly under the last
                // saved task.
                for (int i = 0; i < xLstUnSaved.Count; i++)
                {
                    xCurRowIndex++;
                    xRow = xWS.Rows[xCurRowIndex];
                    xPopRFIRow(xRow, xLstUnSaved[i]);
                }
            }
            catch
            {
            }
            finally
            {
                SpShRFI.EndUpdate();
            }
        }
        /// <summary>
        /// Writes one Task into a row using the column layout that xGetRow reads back. Column 4
        /// shows the resource named by the first nine characters of xItemID, and column 5 the
        /// resource of the full ID. An ID shorter than nine characters makes Substring throw,
        /// leaving only columns 0 to 3 filled.
        /// </summary>
        private void xPopRFIRow(Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                xRow[2].Value = xT.xKMtrFrom;
                xRow[3].Value = xT.xKMtrTo;
                xRow[4].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                xRow[6].Value = xT.xQuantity;
                xRow[7].Value = xT.xL;
                xRow[8].Value = xT.xW;
                xRow[9].Value = xT.xD;
                xRow[10].Value = xT.xNo;
                xRow[11].Value = xT.xRemark;
                xPopPhDtlsValues(xRow, xT);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds the header row with fixed titles for columns 0 to 11, then one title per phase
        /// detail from column 12 in xColName order. Column 0 carries the task ID and is hidden.
        /// FreezeRows(0) keeps the header row in view while scrolling.
        /// </summary>
        private void xPopRFICols(Worksheet xWS)
        {
            try
            {
                xWS.GetUsedRange().Clear();
                Row xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xRow[0].Value = "xID";
                xRow[1].Value = "WorkFront";
                xRow[2].Value = "CH From";
                xRow[3].Value = "CH To";
                xRow[4].Value = "Item";
                xRow[5].Value = "RFI Description";
                xRow[6].Value = "Quantity";
                xRow[7].Value = "Length";
                xRow[8].Value = "Width";
                xRow[9].Value = "Depth";
                xRow[10].Value = "No";
                xRow[11].Value = "Remark";
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[4].Width = 300;
                xWS.Columns[5].Width = 600;
                // DefaultColumnWidth applies to columns not given their own width here, namely 3,
                // 10, 11 and the detail columns.
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[6].Width = 200;
                xWS.Columns[7].Width = 200;
                xWS.Columns[8].Width = 200;
                xWS.Columns[9].Width = 200;
                string sPhaseName = Phases.xGetNameFromID(gCur.PhID);
                // This sort fixes the order that xGetRowPhDtls later relies on when mapping column
                // 12 + i back to a detail.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    // The header text is the detail's xName, which SpShRFI_MouseClick uses to find
                    // the detail again. Two details with the same name therefore resolve to the
                    // first.
                    xRow[12 + i].Value = mLstPhDtl[i].xName;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handles each detail of type "RPro SS" whose xColName is V1 to V9. SSs.GetLst6PId derives
        /// processor IDs from the detail's xValue, and the matching processors are loaded into the
        /// mLstV list of the same name. Details of other types leave their lists untouched.
        /// </summary>
        private void xLoadLstV1V2Etc()
        {
            try
            {
                for (int x = 0; x < mLstPhDtl.Count; x++)
                {
                    if (mLstPhDtl[x].xType == "RPro SS")
                    {
                        if (mLstPhDtl[x].xColName == "V1")
                        {
                            mLstV1 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));

                        }
                        else if (mLstPhDtl[x].xColName == "V2")
                        {
                            mLstV2 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));
                        }
                        else if (mLstPhDtl[x].xColName == "V3")
                        {
                            mLstV3 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));
                        }
                        else if (mLstPhDtl[x].xColName == "V4")
                        {
                            mLstV4 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));
                        }
                        else if (mLstPhDtl[x].xColName == "V5")
                        {
                            mLstV5 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));
                        }
                        else if (mLstPhDtl[x].xColName == "V6")
                        {
                            mLstV6 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));
                        }
                        else if (mLstPhDtl[x].xColName == "V7")
                        {
                            mLstV7 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));
                        }
                        else if (mLstPhDtl[x].xColName == "V8")
                        {
                            mLstV8 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));
                        }
                        else if (mLstPhDtl[x].xColName == "V9")
                        {
                            mLstV9 = Processors.xGetByLstID(SSs.GetLst6PId(mLstPhDtl[x].xValue));
                        }

                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the detail cells of one row. The cell is chosen by position, 12 + x in the list's
        /// current order, and the Task field by xColName, so a V3 detail at position 1 is shown in
        /// column 13. When conversion fails the cell is not written and stays blank after xPopRFI's
        /// clear.
        /// </summary>
        private void xPopPhDtlsValues(Row xRow, Task xT)
        {
            try
            {
                for (int x = 0; x < mLstPhDtl.Count; x++)
                {
                    string xValue = "-";
                    if (mLstPhDtl[x].xColName == "V1")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V1, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }
                    }
                    else if (mLstPhDtl[x].xColName == "V2")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V2, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }
                    }
                    else if (mLstPhDtl[x].xColName == "V3")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V3, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }
                    }
                    else if (mLstPhDtl[x].xColName == "V4")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V4, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }
                    }
                    else if (mLstPhDtl[x].xColName == "V5")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V5, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }
                    }
                    else if (mLstPhDtl[x].xColName == "V6")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V6, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }
                    }
                    else if (mLstPhDtl[x].xColName == "V7")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V7, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }
                    }
                    else if (mLstPhDtl[x].xColName == "V8")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V8, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }

                    }
                    else if (mLstPhDtl[x].xColName == "V9")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[x], xT.V9, out xValue))
                        {
                            xRow[12 + x].Value = xValue;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Turns a stored detail value into display text, the reverse of xGetPhDtlValue. Text and
        /// Number are shown as stored, an "RPro SS" ID becomes the processor name, and a Date goes
        /// through CalenderDays.DBToDashDate. Unknown types and unknown processor IDs return false
        /// with "-" as the text.
        /// </summary>
        private bool xGetPhDtlsValues(PhaseDetail xPhDtl, string xValue, out string xRetValue)
        {
            xRetValue = "-";
            try
            {
                if (xPhDtl.xType == "Text" || xPhDtl.xType == "Number")
                {
                    xRetValue = xValue;
                    return true;
                }
                else if (xPhDtl.xType == "RPro SS")
                {
                    Processor xP = new Processor();
                    if (!Processors.xGetByID(xValue, out xP))
                    {
                        return false;
                    }
                    xRetValue = xP.xName;
                    return true;
                }
                else if (xPhDtl.xType == "Date")
                {
                    xRetValue = CalenderDays.DBToDashDate(xValue);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Translates the mouse position into a cell; a click outside any cell gives null and is
        /// ignored.
        /// </summary>
        private void SpShDPRWF_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell xCell = SpShRFI.GetCellFromPoint(e.Location);

                if (xCell == null) return;

                SpShRFI_MouseClick(SpShRFI.Document, xCell);
            }
            catch
            {
            }
            finally
            { }
        }
        /// <summary>
        /// Prepares an in-place editor for the clicked cell, first turning the row black to clear
        /// red validation marks. Column 1 gets the work-front combo. Every other column first needs
        /// a known work front, two valid chainages and a stretch of gCur.WFID3 belonging to that
        /// work front; a failure marks cells red and returns. Column 4 then gets the item combo,
        /// column 5 the description combo, and detail columns a processor combo or date editor.
        /// Columns 0 and 6 to 11 get no editor.
        /// </summary>
        private void SpShRFI_MouseClick(IWorkbook xWB, Cell cell)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;

                if (cell == null) return;
                int xCol = cell.ColumnIndex;
                int xRow = cell.RowIndex;
                Row row = xWS.Rows[xRow];
                row.Font.Color = Color.Black;

                // The header text of the clicked column is read here so that detail columns can be
                // matched by xName further down.
                string xColName = xWS.Rows[0][xCol].DisplayText;

                if (xCol == 1)
                {
                    xPopComboForWF6(xWB, xRow, xCol);
                }
                else
                {
                    WorkFront xWF9 = new WorkFront();
                    if (!WorkFronts.xGetByName(row[1].DisplayText, out xWF9)) return;
                    string xFrom = row[2].DisplayText;
                    string xTo = row[3].DisplayText;
                    double xRDFrom = 0;
                    double xRDTo = 0;
                    if (!KMs.xCheckKM(xWF9.xID.Substring(0, 3), ref xFrom, out xRDFrom))
                    {
                        row[2].Font.Color = Color.Red;
                        return;
                    }
                    // Chainage text normalised by xCheckKM is written back only when it differs
                    // from what is displayed.
                    if (row[2].DisplayText != xFrom)
                    {
                        row[2].Value = xFrom;
                    }

                    if (!KMs.xCheckKM(xWF9.xID.Substring(0, 3), ref xTo, out xRDTo))
                    {
                        row[3].Font.Color = Color.Red;
                        return;
                    }
                    if (row[3].DisplayText != xTo)
                    {
                        row[3].Value = xTo;
                    }
                    // Keeps the stretches over the RD range that belong to this exact work front;
                    // if none remain, both chainage cells are marked red.
                    List<WFCH> lstT = WFCHs.GetLstWFID9ForRD_NoOverLap(gCur.WFID3, xRDFrom, xRDTo).FindAll(p => p.xWFId9 == xWF9.xID);
                    if (lstT.Count == 0)
                    {
                        row[2].Font.Color = Color.Red;
                        row[3].Font.Color = Color.Red;
                        return;
                    }
                    string xItem = row[4].DisplayText;
                    string xItemInstruct = row[5].DisplayText;

                    if (xCol == 4)
                    {
                        xPopComboForItemsByWF(xWB, xRow, xCol, xWF9, xRDFrom, xRDTo);
                    }
                    else if (xCol == 5)
                    {
                        // Uses the item name in column 4 to build the column-5 choices.
                        xPopComboForItemRFI(SpShRFI.Document, xRow, xCol, xItem);
                    }
                    else if (xCol > 11)
                    {
                        PhaseDetail xT = mLstPhDtl.Find(p => p.xName == xColName);
                        if (xT == null) return;

                        if (xT.xType == "RPro SS")
                        {
                            xPopComboForProc(xWB, xRow, xCol, xT);
                        }
                        else if (xT.xType == "Date")
                        {
                            CellRange restrictedCell = cell;
                            // Date details get the spreadsheet's built-in date editor on this cell
                            // alone; other detail types besides "RPro SS" get none.
                            xWS.CustomCellInplaceEditors.Add(restrictedCell, CustomCellInplaceEditorType.DateEdit);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on the early returns inside the try as well, so the BeginUpdate above is
                // always matched.
                xWB.EndUpdate();
            }
        }
        /// <summary>
        /// Offers the work fronts under gCur.WFID3 whose IDs begin with "1", ordered by xSeqNo.
        /// Their names go into column A of "SSLst", and the combo is bound to that range. The range
        /// spans count + 3 rows, e.g. A1:A7 for four names, so the list ends with three blank
        /// entries.
        /// </summary>
        public void xPopComboForWF6(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                // The staging sheet is created on first use. The previously active sheet is
                // re-selected by name, so later reads of ActiveWorksheet still reach the grid.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string activeWorksheetName = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[activeWorksheetName];
                }
                Worksheet xWSTemp = xWB.Worksheets["SSLst"];
                // Cleared on each call because every combo builder in this form reuses this one
                // sheet.
                xWSTemp.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                List<WorkFront> lstT = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xID.Substring(0, 1) == "1");
                lstT = lstT.OrderBy(p => p.xSeqNo).ToList();
                CellRange xCRTemp = xWSTemp.Range.FromLTRB(0, 0, 0, lstT.Count + 2);
                for (int i = 0; i < lstT.Count; i++)
                {
                    xCRTemp[i].Value = lstT[i].xName;
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCRTemp), true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lists the distinct item IDs linked to the work front, shown by resource name. A
        /// six-character ID is used directly. A three-character ID is replaced by the first stretch
        /// in the RD range whose ID starts with it, and First throws when there is none, leaving
        /// the cell without an editor. Other lengths give an empty list.
        /// </summary>
        public void xPopComboForItemsByWF(IWorkbook xWB, int xRowIndex, int xColIndex, WorkFront xWF, double xRDFrom, double xRDTo)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string activeWorksheetName = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[activeWorksheetName];
                }
                Worksheet xWSTemp = xWB.Worksheets["SSLst"];
                xWSTemp.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                List<string> xLstT = new List<string>();
                if (xWF.xID.Length == 6)
                {
                    xLstT = WFItems.GetListByWFID9(xWF.xID).Select(p => p.ItemId).Distinct().ToList();
                }
                else if (xWF.xID.Length == 3)
                {
                    // Chained lookup: the stretches of gCur.WFID3 in the RD range, those whose ID
                    // starts with the work front's ID, the first of them, and then that stretch's
                    // distinct item IDs.
                    xLstT = WFItems.GetListByWFID9(WFCHs.GetLstWFID9ForRD(gCur.WFID3, xRDFrom, xRDTo).FindAll(p => p.xWFId9.Substring(0, 3) == xWF.xID).First().xWFId9).Select(p => p.ItemId).Distinct().ToList();
                }

                CellRange xCRTemp = xWSTemp.Range.FromLTRB(0, 0, 0, xLstT.Count + 2);
                for (int i = 0; i < xLstT.Count; i++)
                {
                    xCRTemp[i].Value = Resources.xGetNameFromID(xLstT[i]);
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCRTemp), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks whether an RD range sits within one stretch and otherwise splits the row. Take
        /// range 100 to 500 with stretches 0 to 200 and 200 to 600: the boundaries 100, 500, 0, 200
        /// and 600 filter down to 100, 200 and 500. One row is therefore inserted at xRowIndex, the
        /// two rows get chainage text for 100 to 200 and 200 to 500 in columns 1 and 2, and false
        /// is returned. One stretch, or no inner boundary, returns true; no stretch returns false.
        /// </summary>
        public bool xCheckStretch(Worksheet xWS, int xRowIndex, double xRDFrom, double xRDTo)
        {
            try
            {
                List<WFCH> lst = WFCHs.GetLstWFID9ForRD(gCur.WFID3, xRDFrom, xRDTo);
                if (lst.Count == 0) return false;
                if (lst.Count == 1) return true;
                List<double> xLstRD = new List<double>();
                xLstRD.Add(xRDFrom);
                xLstRD.Add(xRDTo);
                xLstRD.AddRange(lst.Select(p => p.RDFrom));
                xLstRD.AddRange(lst.Select(p => p.RDTo));
                xLstRD = xLstRD.Distinct().ToList();
                xLstRD.RemoveAll(p => p < xRDFrom || p > xRDTo);
                xLstRD.Sort();
                if (xLstRD.Count == 2) return true;
                xWS.Rows.Insert(xRowIndex, xLstRD.Count - 2);
                for (int i = 1; i < xLstRD.Count; i++)
                {
                    Row xRow = xWS.Rows[xRowIndex + i - 1];
                    xRow[1].Value = KMs.xGetKMtrFromRD(gCur.WFID3, xLstRD[i - 1]).ToString();
                    xRow[2].Value = KMs.xGetKMtrFromRD(gCur.WFID3, xLstRD[i]).ToString();
                }
                return false;
            }
            catch
            {

                return false;
            }
        }
        /// <summary>
        /// Offers the work fronts whose three-character IDs prefix the stretches in the RD range,
        /// one entry per distinct prefix.
        /// </summary>
        public void xPopComboForWF3(IWorkbook xWB, int xRowIndex, int xColIndex, double xRDFrom, double xRDTo)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string activeWorksheetName = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[activeWorksheetName];
                }
                Worksheet xWSTemp = xWB.Worksheets["SSLst"];
                xWSTemp.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                List<WorkFront> xLstF = WorkFronts.xGetLstFromIDLst(WFCHs.GetLstWFID9ForRD(gCur.WFID3, xRDFrom, xRDTo).Select(p => p.xWFId9.Substring(0, 3)).Distinct().ToList());

                CellRange xCRTemp = xWSTemp.Range.FromLTRB(0, 0, 0, xLstF.Count + 2);
                for (int i = 0; i < xLstF.Count; i++)
                {
                    xCRTemp[i].Value = xLstF[i].xName;
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCRTemp), true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Resolves the work-front name to an ID through xGetID6FromName and lists the items of the
        /// first stretch in the range whose ID starts with it. An unknown name returns without an
        /// editor.
        /// </summary>
        public void xPopComboForItems(IWorkbook xWB, int xRowIndex, int xColIndex, string xWF3, double xRDFrom, double xRDTo)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string activeWorksheetName = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[activeWorksheetName];
                }
                Worksheet xWSTemp = xWB.Worksheets["SSLst"];
                xWSTemp.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                string xWFID3 = "";
                if (!WorkFronts.xGetID6FromName(xWF3, out xWFID3))
                {
                    return;
                }

                List<string> xLstT = WFItems.GetListByWFID9(WFCHs.GetLstWFID9ForRD(gCur.WFID3, xRDFrom, xRDTo).FindAll(p => p.xWFId9.Substring(0, 3) == xWFID3).First().xWFId9).Select(p => p.ItemId).Distinct().ToList();

                CellRange xCRTemp = xWSTemp.Range.FromLTRB(0, 0, 0, xLstT.Count + 2);
                for (int i = 0; i < xLstT.Count; i++)
                {
                    xCRTemp[i].Value = Resources.xGetNameFromID(xLstT[i]);
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCRTemp), true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Offers the sub-resources that Resources.xGetList12 returns for the item named in column
        /// 4.
        /// </summary>
        public void xPopComboForItemRFI(IWorkbook xWB, int xRowIndex, int xColIndex, string xItem)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string activeWorksheetName = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[activeWorksheetName];
                }
                Worksheet xWSTemp = xWB.Worksheets["SSLst"];
                xWSTemp.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                string xID = "";
                if (!Resources.xGetIDFromName(xItem, out xID))
                {
                    return;
                }
                List<Resource> xL = Resources.xGetList12(xID);
                if (xL.Count == 0)
                {
                    // With no sub-resources, the item's own name is written into the cell and no
                    // combo is attached.
                    xWS.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(xID);
                    return;
                }
                CellRange xCRTemp = xWSTemp.Range.FromLTRB(0, 0, 0, xL.Count + 2);
                for (int i = 0; i < xL.Count; i++)
                {
                    xCRTemp[i].Value = xL[i].xName;
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCRTemp), true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Picks the cached processor list whose column name matches the detail. An unmatched name
        /// leaves an empty list, which gives a combo of three blank entries.
        /// </summary>
        public void xPopComboForProc(IWorkbook xWB, int xRowIndex, int xColIndex, PhaseDetail xT)
        {
            try
            {
                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string activeWorksheetName = xWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[activeWorksheetName];
                }
                Worksheet xWSTemp = xWB.Worksheets["SSLst"];
                xWSTemp.GetUsedRange().Clear();
                CellRange xCell = xWS.Rows[xRowIndex][xColIndex];
                List<Processor> xLstT = new List<Processor>();
                if (xT.xColName == "V1")
                {
                    xLstT = mLstV1;
                }
                else if (xT.xColName == "V2")
                {
                    xLstT = mLstV2;
                }
                else if (xT.xColName == "V3")
                {
                    xLstT = mLstV3;
                }
                else if (xT.xColName == "V4")
                {
                    xLstT = mLstV4;
                }
                else if (xT.xColName == "V5")
                {
                    xLstT = mLstV5;
                }
                else if (xT.xColName == "V6")
                {
                    xLstT = mLstV6;
                }
                else if (xT.xColName == "V7")
                {
                    xLstT = mLstV7;
                }
                else if (xT.xColName == "V8")
                {
                    xLstT = mLstV8;
                }
                else if (xT.xColName == "V9")
                {
                    xLstT = mLstV9;
                }
                CellRange xCRTemp = xWSTemp.Range.FromLTRB(0, 0, 0, xLstT.Count + 2);
                for (int i = 0; i < xLstT.Count; i++)
                {
                    xCRTemp[i].Value = xLstT[i].xName;
                }
                xWS.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCRTemp), true);
            }
            catch 
            {
                return;
            }
        }
        
        /// <summary>
        /// Adds a "Save File" entry to the spreadsheet's context menu each time the menu is built.
        /// </summary>
        private void SpShRFI_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem item = new SpreadsheetMenuItem("Save File", new EventHandler(SpShRFI_ClickHandler));
                e.Menu.Items.Add(item);
            }
            catch
            {
            }
        }
        public void SpShRFI_ClickHandler(object? sender, EventArgs e)
        {
            try
            {
                // The file name is the data folder, the phase name, an underscore, the current
                // time as yyyyMMddHHmmss and ".xls". Saves made in different seconds therefore get
                // different names.
                string xRFF = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls"; ;
                SpShRFI.Document.SaveDocument(xRFF);
                // UseShellExecute lets the operating system open the saved file with its
                // associated application.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xRFF) { UseShellExecute = true });
            }
            catch
            {
            }

        }
        /// <summary>
        /// Imports a CSV file for the phase through Tasks_RFI_ReadWrite.xReadRFILin once the user
        /// confirms the warning that existing data will be deleted. The file must exist. The
        /// confirmation comes after the connection opens, and answering "No" still closes the
        /// connection in the finally block.
        /// </summary>
        private void btnRFIReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = " CSV Files (*.CSV) |*.csv";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string filePath = mOpenFile.FileName;
                var fn = Path.GetExtension(filePath);
                if (!File.Exists(filePath))
                {
                    MessageBox.Show(" File Not Found. .." + Environment.NewLine + filePath);
                    return;
                }
                DBConn.Open();

                Cursor = Cursors.WaitCursor;
                if (MessageBox.Show("All Existing Data Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) return;

                Tasks_RFI_ReadWrite.xReadRFILin(DBConn, gCur.PhID, filePath);

            }
            catch
            {
                DBConn.Close();
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Writes the phase's RFI data through Tasks_RFI_ReadWrite.WriteRFIFile, with an open
        /// connection and the flag true.
        /// </summary>
        private void btnRFIWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                Tasks_RFI_ReadWrite.WriteRFIFile(DBConn, gCur.PhID, true);
            }
            catch
            {

            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reloads gCur's item, shows the phase name as the title and sets mShowDateTo.
        /// </summary>
        private void xPopDefaultValForLoad()
        {
            try
            {
                gCur.ReLoadItem();
                lblTitle.Text = Phases.xGetNameFromID(gCur.PhID);
                List<PhaseDetail> xLstPhDtls = PhaseDetails.xGetList(gCur.PhID);
                mShowDateTo = true;
                xLstPhDtls.Find(p => p.xID == gCur.PhID && p.xColName == "DateTo");
            }
            catch
            {
                
            }
        }
        
        /// <summary>
        /// Stores gCur's work-front IDs under "CurWFID" and "CurWFSSID" through CurrPropertys and
        /// shows the work-front name on the label.
        /// </summary>
        private void popLblWF()
        {
            try
            {
                CurrPropertys.xSetPropertyValueByName("CurWFID", gCur.WFID9);
                CurrPropertys.xSetPropertyValueByName("CurWFSSID", gCur.WFSSID9);
                lblShowByWF.Text = WorkFronts.xGetNameFromID(gCur.WFID9);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Stores gCur's item IDs under "CurItemID" and "CurItemSSID" and shows the item name on
        /// the label.
        /// </summary>
        private void popLblItem()
        {
            try
            {
                CurrPropertys.xSetPropertyValueByName("CurItemID", gCur.ItemID9);
                CurrPropertys.xSetPropertyValueByName("CurItemSSID", gCur.ItemSSID);
                lblShowByItem.Text = Resources.xGetNameFromID(gCur.ItemID9);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Draws the status list on SpShRFI's active sheet, one row per task from
        /// xGetTaskListForPop. It keeps tasks whose item ID starts with "1" and whose first nine
        /// characters are in gCur.lstSSItems. With xStatus 0 every kept task is listed and tinted
        /// by its status record in this phase. Otherwise only tasks whose ID has a record with that
        /// status are kept, untinted. It returns the listed tasks, or an empty list when the phase
        /// is missing or an exception occurs.
        /// </summary>
        private List<Task> xPopWSRFIRoad(int xStatus = 0)
        {
            try
            {


                IWorkbook wb = SpShRFI.Document;
                wb.BeginUpdate();
                Worksheet xWSRoad = wb.Worksheets.ActiveWorksheet;
                xWSRoad.GetUsedRange().Clear();
                //Headers
                CellRange xCR = xWSRoad.Range.FromLTRB(0, 0, 8, 0);
                xCR[0].Value = "xID";
                xCR[1].Value = "Work Front";
                xCR[2].Value = "Item";
                xCR[3].Value = "Date";
                xCR[4].Value = "CH From";
                xCR[5].Value = "CH To";
                xCR[6].Value = "Quantity";
                xCR[7].Value = "Remark";
                xWSRoad.Columns[0].Visible = false;
                //Data Rows
                if (Phases.xGetByID(gCur.PhID) == null)
                {
                    // A missing phase leaves only the header row; the update lock is released
                    // before returning.
                    wb.EndUpdate();
                    return new List<Task>();
                }
                List<string> xItemSS = gCur.lstSSItems();
                List<Task> xLst = xGetTaskListForPop();
                xLst.RemoveAll(p => p.xItemID.Substring(0, 1) != "1");
                xLst.RemoveAll(p => !xItemSS.Contains(p.xItemID.Substring(0, 9)));

                //---RFI Status Filter
                List<RFIStatus> xLstRFIStatusIds = new List<RFIStatus>();
                if (xStatus == 0)
                {
                    xLstRFIStatusIds = RFIStatuss.xGetList().ToList();
                }
                else
                {
                    List<string> aRFIStatusIds = new List<string>();
                    aRFIStatusIds = RFIStatuss.xGetList(xStatus).Select(p => p.xID).ToList();
                    xLst.RemoveAll(p => !aRFIStatusIds.Contains(p.xID));
                }

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Each data row range spans columns 0 to 9; only 0 to 7 receive values, but
                    // the tint covers the full range.
                    xCR = xWSRoad.Range.FromLTRB(0, i + 1, 9, i + 1);
                    xCR[0].Value = xLst[i].xID;
                    xCR[1].Value = WorkFronts.xGetNameFromID(xLst[i].xWFID9);
                    xCR[2].Value = Resources.xGetNameFromID(xLst[i].xItemID);
                    xCR[3].Value = xLst[i].xDateFrom;
                    xCR[4].Value = xLst[i].xKMtrFrom;
                    xCR[5].Value = xLst[i].xKMtrTo;
                    xCR[6].Value = xLst[i].xQuantity;
                    xCR[7].Value = xLst[i].xRemark;
                    if (xStatus == 0)
                    {
                        // Status records are matched here by their xID against the task ID and by
                        // phase. The tint is 1 light green, 2 red, 3 yellow and 4 pink; no record,
                        // or another code, leaves the row plain.
                        RFIStatus r = xLstRFIStatusIds.Find(p => p.xID == xLst[i].xID && p.xPhaseId == gCur.PhID);
                        if (r != null)
                        {
                            if ((r.xStatus) == 1)
                            {
                                xCR.Fill.BackgroundColor = Color.LightGreen;
                            }
                            else if ((r.xStatus) == 2)
                            {
                                xCR.Fill.BackgroundColor = Color.Red;
                            }
                            else if ((r.xStatus) == 3)
                            {
                                xCR.Fill.BackgroundColor = Color.Yellow;
                            }
                            else if ((r.xStatus) == 4)
                            {
                                xCR.Fill.BackgroundColor = Color.Pink;
                            }
                        }
                    }
                }
                wb.EndUpdate();
                return xLst;
            }
            catch (Exception xE)
            {
                // The null-conditional calls release the update lock without throwing when the
                // control or its document is null; the error text is then shown to the user.
                SpShRFI?.Document?.EndUpdate();
                MessageBox.Show(xE.Message);

                return new List<Task>();
            }
        }
        /// <summary>
        /// Draws one row per status-4 record instead of one per task, so a task with three such
        /// records appears three times. Each row carries the record's own chainages, quantity and
        /// remark. Tasks whose item ID starts with "2" are dropped here. Records with no listed
        /// task leave no gap, since xRowNo counts only written rows.
        /// </summary>
        private List<Task> xPopDGVSplitRFI()
        {
            try
            {
                IWorkbook wb = SpShRFI.Document;
                wb.BeginUpdate();
                Worksheet xWSRoad = wb.Worksheets.ActiveWorksheet;
                xWSRoad.GetUsedRange().Clear();
                //Headers
                CellRange xCR = xWSRoad.Range.FromLTRB(0, 0, 8, 0);
                xCR[0].Value = "xID";
                xCR[1].Value = "Work Front";
                xCR[2].Value = "Item";
                xCR[3].Value = "Date";
                xCR[4].Value = "CH From";
                xCR[5].Value = "CH To";
                xCR[6].Value = "Quantity";
                xCR[7].Value = "Remark";
                xWSRoad.Columns[0].Visible = false;
                //Data Rows
                if (Phases.xGetByID(gCur.PhID) == null)
                {
                    wb.EndUpdate();
                    return new List<Task>();
                }

                List<string> xItemSS = gCur.lstSSItems();
                List<Task> xLstSaved = xGetTaskListForPop();
                xLstSaved.RemoveAll(p => p.xItemID.Substring(0, 1) == "2");
                xLstSaved.RemoveAll(p => !xItemSS.Contains(p.xItemID.Substring(0, 9)));

                List<RFIStatus> xLstRFIStatusIds = new List<RFIStatus>();
                xLstRFIStatusIds = RFIStatuss.xGetList(4);
                List<string> xLstDistIds = xLstRFIStatusIds.Select(p => p.xID).Distinct().ToList();

                int xRowNo = 0;
                for (int i = 0; i < xLstDistIds.Count; i++)
                {
                    // Tasks are looked up per distinct record ID, so the rows follow the order of
                    // the status records rather than the tasks.
                    Task xt = xLstSaved.Find(p => p.xID == xLstDistIds[i]);
                    if (xt != null)
                    {
                        List<RFIStatus> x = xLstRFIStatusIds.FindAll(p => p.xID == xLstDistIds[i]);
                        for (int j = 0; j < x.Count; j++)
                        {
                            xRowNo++;
                            xCR = xWSRoad.Range.FromLTRB(0, xRowNo, 8, xRowNo);
                            xCR[0].Value = xt.xID;
                            xCR[1].Value = WorkFronts.xGetNameFromID(xt.xWFID9);
                            xCR[2].Value = Resources.xGetNameFromID(xt.xItemID);
                            xCR[3].Value = xt.xDateFrom;
                            xCR[4].Value = x[j].xKMFrom;
                            xCR[5].Value = x[j].xKMTo;
                            xCR[6].Value = x[j].xQty;
                            xCR[7].Value = x[j].xRemark;
                        }
                    }
                }
                wb.EndUpdate();
                return xLstSaved;
            }
            catch (Exception xE)
            {
                SpShRFI?.Document?.EndUpdate();
                MessageBox.Show(xE.Message);
                return new List<Task>();
            }
        }

        /// <summary>
        /// Returns the tasks from Tasks.xGetListA that overlap gCur's RD range. With a range of
        /// 1000 to 2000, a task at 500 to 900 is dropped, 900 to 1100 is kept and 2100 to 2500 is
        /// dropped. On failure it returns whatever the list held at that point.
        /// </summary>
        private List<Task> xGetTaskListForPop()
        {
            List<Task> xLst = new List<Task>();
            try
            {
                string xDate = mDate.ToString("yyyyMMdd");
                xLst = Tasks.xGetListA();
                xLst.RemoveAll(p => p.xRDFrom < gCur.RDFrom && p.xRDTo < gCur.RDFrom);
                xLst.RemoveAll(p => p.xRDFrom > gCur.RDTo && p.xRDTo > gCur.RDTo);               
            }
            catch { }
            return xLst;
        }

        /// <summary>
        /// Walks the rows of the selected cells, reading each task ID from column 0, then calls
        /// RFIStatuss.UpLoad on an opened connection. The connection is closed after the try block.
        /// </summary>
        private void SetStatus(int xStatus)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                var aRanges = SpShRFI.ActiveWorksheet.GetSelectedRanges();
                foreach (CellRange range in aRanges.ToList())
                {
                    foreach (Cell cell in range)
                    {
                        int r = cell.RowIndex;

                        if (SpShRFI.ActiveWorksheet.Cells[r, 0].Value != null)
                        {
                            string xID = SpShRFI.ActiveWorksheet.Cells[r, 0].Value.ToString();
                        }
                    }
                }
                RFIStatuss.UpLoad(DBConn);
            }
            catch
            {

            }
            DBConn.Close();
        }
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // mDate is shared with the RFI tab, so switching tabs refreshes the report date
                // box.
                txtShowDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {

            }
        }
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // Delegates the drawing of tree nodes to BCFunctions.TVDrawNode.
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds the printable heading for the active row's task on the print tab. FromLTRB takes
        /// left column, top row, right column and bottom row, so (0, rNo, 12, rNo) merges columns A
        /// to M of one row. Two title rows, the request date and a chainage line come first, then a
        /// two-row table header.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                TC.SelectedTab = tabRFIPrint;
                SpShRFIPrint.BeginUpdate();
                int curR = SpShRFI.ActiveCell.RowIndex;
                string sID = SpShRFI.Document.Worksheets.ActiveWorksheet.Rows[curR][0].Value.ToString();
                Task xT = MultiTasks.DL_Single(null,gCur.PhID, sID);
                var wb = SpShRFIPrint.Document;
                Worksheet xWS = SpShRFIPrint.Document.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                int rNo = 0;

                CellRange xCR = xWS.Range.FromLTRB(0, rNo, 12, rNo);
                xCR.Merge();
                xCR.Value = "RFI ABSTRACT";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                rNo = rNo + 1;

                xCR = xWS.Range.FromLTRB(0, rNo, 12, rNo);
                xCR.Merge();
                xCR.Value = "AUTHORITY: SAMPLE ROADWAYS BOARD";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                rNo = rNo + 1;

                Row xRow = xWS.Rows[rNo];
                xRow[9].Value = "Request Date:";
                xRow[10].Value = xT.xDateFrom;
                xRow.Font.Bold = true;
                xWS.Columns[9].Width = 400;
                rNo = rNo + 1;

                // The chainage line spans columns A to J, leaving K to M beside it empty.
                xCR = xWS.Range.FromLTRB(0, rNo, 9, rNo);
                xCR.Merge();
                xCR.Value = "Km From. " + xT.xKMtrFrom + " To Km. " + xT.xKMtrTo;
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                rNo = rNo + 1;

                // Cells that span both header rows are merged vertically, e.g. (0, rNo, 0, rNo +
                // 1) for the serial number. Grouped headings such as Chainage cover two columns on
                // the first row, with their From and To sub-headings on the second.
                xCR = xWS.Range.FromLTRB(0, rNo, 0, rNo + 1);
                xCR.Merge();
                xCR.Value = "Sl.No.";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(1, rNo, 2, rNo + 1);
                xCR.Merge();
                xCR.Value = "RFI Number";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(3, rNo, 3, rNo + 1);
                xCR.Merge();
                xCR.Value = "Section";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(4, rNo, 5, rNo);
                xCR.Merge();
                xCR.Value = "Chainage";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(4, rNo + 1, 4, rNo + 1);
                xCR.Merge();
                xCR.Value = "From";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(5, rNo + 1, 5, rNo + 1);
                xCR.Merge();
                xCR.Value = "To";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(6, rNo, 6, rNo);
                xCR.Merge();
                xCR.Value = "Side";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(7, rNo, 7, rNo);
                xCR.Merge();
                xCR.Value = "Brief Description of Work";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;
                xWS.Columns[7].Width = 600;

                xCR = xWS.Range.FromLTRB(8, rNo, 9, rNo);
                xCR.Merge();
                xCR.Value = "Inspection";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(8, rNo + 1, 8, rNo + 1);
                xCR.Merge();
                xCR.Value = "Date ";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(9, rNo + 1, 9, rNo + 1);
                xCR.Merge();
                xCR.Value = "Time ";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(10, rNo, 10, rNo + 1);
                xCR.Merge();
                xCR.Value = "Name of the Engineer";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xWS.Columns[10].Width = 600;


                xCR = xWS.Range.FromLTRB(11, rNo, 11, rNo + 1);
                xCR.Merge();
                xCR.Value = "Status";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;

                xCR = xWS.Range.FromLTRB(12, rNo, 12, rNo + 1);
                xCR.Merge();
                xCR.Value = "Remarks";
                xCR.Font.Bold = true;
                xCR.Alignment.Horizontal = SpreadsheetHorizontalAlignment.Center;





            }
            catch
            {

            }
            finally
            {
                // Restores drawing even when the task lookup throws.
                SpShRFIPrint.EndUpdate();
            }

        }

        /// <summary>
        /// Disposes the designer's component container, which owns the tooltips and timer, before
        /// the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with three tabs for RFI entry, report and print, each holding a button
        /// panel above a spreadsheet. SpShRFI's MouseClick goes to SpShDPRWF_MouseClick, and its
        /// PopupMenuShowing adds the save entry. Both calendars start hidden, and the Load and
        /// KeyDown handlers are attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPTM_RFI_Linear));
            TT = new ToolTip(components);
            MyToolTip = new ToolTip(components);
            lblStatus = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            mSaveFile = new SaveFileDialog();
            mOpenFile = new OpenFileDialog();
            lblTitle = new Label();
            TC = new TabControl();
            tabRFI = new TabPage();
            splitContainer20 = new SplitContainer();
            btnPrint = new Button();
            btnRFIDelSel = new Button();
            btnExit = new Button();
            btnReSet = new Button();
            btnRFIProcess = new Button();
            btnRFIDelete = new Button();
            btnRFIWriteAll = new Button();
            btnRFIReadAll = new Button();
            btnRFIUpdate = new Button();
            txtRFIDate = new TextBox();
            btnRFISave = new Button();
            btnRFIDateNext = new Button();
            btnRFIDatePre = new Button();
            xRFICalender = new MonthCalendar();
            SpShRFI = new SpreadsheetControl();
            tabShow = new TabPage();
            splitContainer8 = new SplitContainer();
            btnReportPrint = new Button();
            label32 = new Label();
            label31 = new Label();
            label30 = new Label();
            lblShowByItem = new Label();
            btnShowNextDate = new Button();
            lblShowBySelDate = new Label();
            btnShowPreDate = new Button();
            txtShowDate = new TextBox();
            lblShowByWF = new Label();
            btnShowSelDate = new Button();
            xCalShow = new MonthCalendar();
            SPSCShowBy = new SpreadsheetControl();
            tabRFIPrint = new TabPage();
            SpShRFIPrint = new SpreadsheetControl();
            TC.SuspendLayout();
            tabRFI.SuspendLayout();
            ((ISupportInitialize)splitContainer20).BeginInit();
            splitContainer20.Panel1.SuspendLayout();
            splitContainer20.Panel2.SuspendLayout();
            splitContainer20.SuspendLayout();
            tabShow.SuspendLayout();
            ((ISupportInitialize)splitContainer8).BeginInit();
            splitContainer8.Panel1.SuspendLayout();
            splitContainer8.Panel2.SuspendLayout();
            splitContainer8.SuspendLayout();
            tabRFIPrint.SuspendLayout();
            SuspendLayout();
            // 
            // lblStatus
            // 
            lblStatus.BorderStyle = BorderStyle.FixedSingle;
            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.Location = new Point(0, 689);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(1028, 22);
            lblStatus.TabIndex = 199;
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // mOpenFile
            // 
            mOpenFile.FileName = "openFileDialog1";
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.FromArgb(224, 224, 224);
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.FromArgb(0, 0, 192);
            lblTitle.Location = new Point(0, 0);
            lblTitle.Margin = new Padding(3);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(1028, 27);
            lblTitle.TabIndex = 197;
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TC
            // 
            TC.Controls.Add(tabRFI);
            TC.Controls.Add(tabShow);
            TC.Controls.Add(tabRFIPrint);
            TC.Dock = DockStyle.Fill;
            TC.Location = new Point(0, 27);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(1028, 662);
            TC.TabIndex = 206;
            TC.SelectedIndexChanged += new EventHandler(TC_SelectedIndexChanged);
            // 
            // tabRFI
            // 
            tabRFI.Controls.Add(splitContainer20);
            tabRFI.Location = new Point(4, 22);
            tabRFI.Name = "tabRFI";
            tabRFI.Size = new Size(1020, 636);
            tabRFI.TabIndex = 6;
            tabRFI.Text = "RFI";
            tabRFI.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            splitContainer20.BorderStyle = BorderStyle.FixedSingle;
            splitContainer20.Dock = DockStyle.Fill;
            splitContainer20.FixedPanel = FixedPanel.Panel1;
            splitContainer20.Location = new Point(0, 0);
            splitContainer20.Name = "splitContainer20";
            splitContainer20.Orientation = Orientation.Horizontal;
            splitContainer20.Panel1.Controls.Add(btnPrint);
            splitContainer20.Panel1.Controls.Add(btnRFIDelSel);
            splitContainer20.Panel1.Controls.Add(btnExit);
            splitContainer20.Panel1.Controls.Add(btnReSet);
            splitContainer20.Panel1.Controls.Add(btnRFIProcess);
            splitContainer20.Panel1.Controls.Add(btnRFIDelete);
            splitContainer20.Panel1.Controls.Add(btnRFIWriteAll);
            splitContainer20.Panel1.Controls.Add(btnRFIReadAll);
            splitContainer20.Panel1.Controls.Add(btnRFIUpdate);
            splitContainer20.Panel1.Controls.Add(txtRFIDate);
            splitContainer20.Panel1.Controls.Add(btnRFISave);
            splitContainer20.Panel1.Controls.Add(btnRFIDateNext);
            splitContainer20.Panel1.Controls.Add(btnRFIDatePre);
            splitContainer20.Panel2.Controls.Add(xRFICalender);
            splitContainer20.Panel2.Controls.Add(SpShRFI);
            splitContainer20.Size = new Size(1020, 636);
            splitContainer20.SplitterDistance = 60;
            splitContainer20.TabIndex = 1;
            // 
            // btnPrint
            // 
            btnPrint.Location = new Point(1034, 21);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(94, 25);
            btnPrint.TabIndex = 228;
            btnPrint.Text = "Print";
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // btnRFIDelSel
            // 
            btnRFIDelSel.Location = new Point(522, 21);
            btnRFIDelSel.Name = "btnRFIDelSel";
            btnRFIDelSel.Size = new Size(100, 25);
            btnRFIDelSel.TabIndex = 227;
            btnRFIDelSel.Text = "Del Sel";
            btnRFIDelSel.UseVisualStyleBackColor = true;
            btnRFIDelSel.Click += new EventHandler(btnRFIDelSel_Click);
            // 
            // btnExit
            // 
            btnExit.BackColor = Color.FromArgb(224, 224, 224);
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExit.Location = new Point(1234, 21);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(30, 25);
            btnExit.TabIndex = 222;
            btnExit.Text = "X";
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += new EventHandler(btnRFIExit_Click);
            // 
            // btnReSet
            // 
            btnReSet.Location = new Point(1134, 21);
            btnReSet.Name = "btnReSet";
            btnReSet.Size = new Size(94, 25);
            btnReSet.TabIndex = 226;
            btnReSet.Text = "ReSet";
            btnReSet.UseVisualStyleBackColor = true;
            btnReSet.Click += new EventHandler(btnRFIReSet_Click);
            // 
            // btnRFIProcess
            // 
            btnRFIProcess.Location = new Point(840, 21);
            btnRFIProcess.Name = "btnRFIProcess";
            btnRFIProcess.Size = new Size(94, 25);
            btnRFIProcess.TabIndex = 221;
            btnRFIProcess.Text = "RFI Process";
            btnRFIProcess.UseVisualStyleBackColor = true;
            btnRFIProcess.Click += new EventHandler(btnRFIProcess_Click);
            // 
            // btnRFIDelete
            // 
            btnRFIDelete.Location = new Point(416, 21);
            btnRFIDelete.Name = "btnRFIDelete";
            btnRFIDelete.Size = new Size(100, 25);
            btnRFIDelete.TabIndex = 220;
            btnRFIDelete.Text = "Delete";
            btnRFIDelete.UseVisualStyleBackColor = true;
            btnRFIDelete.Click += new EventHandler(btnRFIDelete_Click);
            // 
            // btnRFIWriteAll
            // 
            btnRFIWriteAll.Location = new Point(734, 21);
            btnRFIWriteAll.Name = "btnRFIWriteAll";
            btnRFIWriteAll.Size = new Size(100, 25);
            btnRFIWriteAll.TabIndex = 219;
            btnRFIWriteAll.Text = "Write All";
            btnRFIWriteAll.UseVisualStyleBackColor = true;
            btnRFIWriteAll.Click += new EventHandler(btnRFIWriteAll_Click);
            // 
            // btnRFIReadAll
            // 
            btnRFIReadAll.Location = new Point(628, 22);
            btnRFIReadAll.Name = "btnRFIReadAll";
            btnRFIReadAll.Size = new Size(100, 25);
            btnRFIReadAll.TabIndex = 218;
            btnRFIReadAll.Text = "Read All";
            btnRFIReadAll.UseVisualStyleBackColor = true;
            btnRFIReadAll.Click += new EventHandler(btnRFIReadAll_Click);
            // 
            // btnRFIUpdate
            // 
            btnRFIUpdate.Location = new Point(310, 22);
            btnRFIUpdate.Name = "btnRFIUpdate";
            btnRFIUpdate.Size = new Size(100, 25);
            btnRFIUpdate.TabIndex = 217;
            btnRFIUpdate.Text = "Update";
            btnRFIUpdate.UseVisualStyleBackColor = true;
            btnRFIUpdate.Click += new EventHandler(btnRFIUpdate_Click);
            // 
            // txtRFIDate
            // 
            txtRFIDate.Location = new Point(63, 23);
            txtRFIDate.Name = "txtRFIDate";
            txtRFIDate.Size = new Size(92, 20);
            txtRFIDate.TabIndex = 215;
            txtRFIDate.Click += new EventHandler(txtRFIDate_Click);
            // 
            // btnRFISave
            // 
            btnRFISave.Location = new Point(204, 21);
            btnRFISave.Name = "btnRFISave";
            btnRFISave.Size = new Size(100, 25);
            btnRFISave.TabIndex = 214;
            btnRFISave.Text = "Save";
            btnRFISave.UseVisualStyleBackColor = true;
            btnRFISave.Click += new EventHandler(btnRFISave_Click);
            // 
            // btnRFIDateNext
            // 
            btnRFIDateNext.Location = new Point(161, 21);
            btnRFIDateNext.Name = "btnRFIDateNext";
            btnRFIDateNext.Size = new Size(37, 24);
            btnRFIDateNext.TabIndex = 211;
            btnRFIDateNext.Text = ">";
            btnRFIDateNext.UseVisualStyleBackColor = true;
            btnRFIDateNext.Click += new EventHandler(btnRFIDateNext_Click);
            // 
            // btnRFIDatePre
            // 
            btnRFIDatePre.Location = new Point(20, 21);
            btnRFIDatePre.Name = "btnRFIDatePre";
            btnRFIDatePre.Size = new Size(37, 24);
            btnRFIDatePre.TabIndex = 209;
            btnRFIDatePre.Text = "<";
            btnRFIDatePre.UseVisualStyleBackColor = true;
            btnRFIDatePre.Click += new EventHandler(btnRFIDatePre_Click);
            // 
            // xRFICalender
            // 
            xRFICalender.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xRFICalender.Location = new Point(32, 0);
            xRFICalender.Name = "xRFICalender";
            xRFICalender.TabIndex = 213;
            xRFICalender.Visible = false;
            xRFICalender.DateSelected += new DateRangeEventHandler(xRFICalender_DateSelected);
            // 
            // SpShRFI
            // 
            SpShRFI.Dock = DockStyle.Fill;
            SpShRFI.Location = new Point(0, 0);
            SpShRFI.Name = "SpShRFI";
            SpShRFI.Size = new Size(1018, 570);
            SpShRFI.TabIndex = 205;
            SpShRFI.Text = "spreadsheetControl1";
            SpShRFI.PopupMenuShowing += new PopupMenuShowingEventHandler(SpShRFI_PopupMenuShowing);
            SpShRFI.MouseClick += new MouseEventHandler(SpShDPRWF_MouseClick);
            // 
            // tabShow
            // 
            tabShow.BorderStyle = BorderStyle.FixedSingle;
            tabShow.Controls.Add(splitContainer8);
            tabShow.Location = new Point(4, 22);
            tabShow.Name = "tabShow";
            tabShow.Padding = new Padding(5);
            tabShow.Size = new Size(1020, 636);
            tabShow.TabIndex = 5;
            tabShow.Text = "Report RFI";
            tabShow.UseVisualStyleBackColor = true;
            // 
            // splitContainer8
            // 
            splitContainer8.BorderStyle = BorderStyle.FixedSingle;
            splitContainer8.Dock = DockStyle.Fill;
            splitContainer8.Location = new Point(5, 5);
            splitContainer8.Name = "splitContainer8";
            splitContainer8.Orientation = Orientation.Horizontal;
            splitContainer8.Panel1.Controls.Add(btnReportPrint);
            splitContainer8.Panel1.Controls.Add(label32);
            splitContainer8.Panel1.Controls.Add(label31);
            splitContainer8.Panel1.Controls.Add(label30);
            splitContainer8.Panel1.Controls.Add(lblShowByItem);
            splitContainer8.Panel1.Controls.Add(btnShowNextDate);
            splitContainer8.Panel1.Controls.Add(lblShowBySelDate);
            splitContainer8.Panel1.Controls.Add(btnShowPreDate);
            splitContainer8.Panel1.Controls.Add(txtShowDate);
            splitContainer8.Panel1.Controls.Add(lblShowByWF);
            splitContainer8.Panel1.Controls.Add(btnShowSelDate);
            splitContainer8.Panel2.Controls.Add(xCalShow);
            splitContainer8.Panel2.Controls.Add(SPSCShowBy);
            splitContainer8.Size = new Size(1008, 624);
            splitContainer8.SplitterDistance = 65;
            splitContainer8.TabIndex = 278;
            // 
            // btnReportPrint
            // 
            btnReportPrint.Location = new Point(1127, 24);
            btnReportPrint.Name = "btnReportPrint";
            btnReportPrint.Size = new Size(94, 25);
            btnReportPrint.TabIndex = 226;
            btnReportPrint.Text = "Print";
            btnReportPrint.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(389, 7);
            label32.Name = "label32";
            label32.Size = new Size(57, 13);
            label32.TabIndex = 225;
            label32.Text = "WorkFront";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new Point(198, 7);
            label31.Name = "label31";
            label31.Size = new Size(27, 13);
            label31.TabIndex = 224;
            label31.Text = "Item";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(580, 8);
            label30.Name = "label30";
            label30.Size = new Size(81, 13);
            label30.TabIndex = 223;
            label30.Text = "Available Dates";
            // 
            // lblShowByItem
            // 
            lblShowByItem.BorderStyle = BorderStyle.FixedSingle;
            lblShowByItem.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblShowByItem.Location = new Point(195, 22);
            lblShowByItem.Name = "lblShowByItem";
            lblShowByItem.Size = new Size(185, 25);
            lblShowByItem.TabIndex = 218;
            lblShowByItem.TextAlign = ContentAlignment.MiddleLeft;
            lblShowByItem.Click += new EventHandler(lblShowByItem_Click);
            // 
            // btnShowNextDate
            // 
            btnShowNextDate.Location = new Point(938, 23);
            btnShowNextDate.Name = "btnShowNextDate";
            btnShowNextDate.Size = new Size(49, 24);
            btnShowNextDate.TabIndex = 206;
            btnShowNextDate.Text = ">";
            btnShowNextDate.UseVisualStyleBackColor = true;
            btnShowNextDate.Click += new EventHandler(btnShowNextDate_Click);
            // 
            // lblShowBySelDate
            // 
            lblShowBySelDate.BorderStyle = BorderStyle.FixedSingle;
            lblShowBySelDate.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblShowBySelDate.Location = new Point(577, 23);
            lblShowBySelDate.Name = "lblShowBySelDate";
            lblShowBySelDate.Size = new Size(185, 25);
            lblShowBySelDate.TabIndex = 219;
            lblShowBySelDate.TextAlign = ContentAlignment.MiddleLeft;
            lblShowBySelDate.Click += new EventHandler(lblShowBySelDate_Click);
            // 
            // btnShowPreDate
            // 
            btnShowPreDate.Location = new Point(768, 24);
            btnShowPreDate.Name = "btnShowPreDate";
            btnShowPreDate.Size = new Size(49, 24);
            btnShowPreDate.TabIndex = 204;
            btnShowPreDate.Text = "<";
            btnShowPreDate.UseVisualStyleBackColor = true;
            btnShowPreDate.Click += new EventHandler(btnShowPreDate_Click);
            // 
            // txtShowDate
            // 
            txtShowDate.Enabled = false;
            txtShowDate.Location = new Point(823, 1);
            txtShowDate.Name = "txtShowDate";
            txtShowDate.Size = new Size(107, 20);
            txtShowDate.TabIndex = 207;
            // 
            // lblShowByWF
            // 
            lblShowByWF.BorderStyle = BorderStyle.FixedSingle;
            lblShowByWF.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblShowByWF.Location = new Point(386, 22);
            lblShowByWF.Name = "lblShowByWF";
            lblShowByWF.Size = new Size(185, 25);
            lblShowByWF.TabIndex = 217;
            lblShowByWF.TextAlign = ContentAlignment.MiddleLeft;
            lblShowByWF.Click += new EventHandler(lblShowByWF_Click);
            // 
            // btnShowSelDate
            // 
            btnShowSelDate.Location = new Point(823, 22);
            btnShowSelDate.Name = "btnShowSelDate";
            btnShowSelDate.Size = new Size(109, 25);
            btnShowSelDate.TabIndex = 205;
            btnShowSelDate.Text = "Select Date";
            btnShowSelDate.UseVisualStyleBackColor = true;
            btnShowSelDate.Click += new EventHandler(btnShowSelDate_Click);
            // 
            // xCalShow
            // 
            xCalShow.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xCalShow.Location = new Point(837, 9);
            xCalShow.Name = "xCalShow";
            xCalShow.TabIndex = 208;
            xCalShow.Visible = false;
            xCalShow.DateSelected += new DateRangeEventHandler(xCalShow_DateSelected);
            // 
            // SPSCShowBy
            // 
            SPSCShowBy.Dock = DockStyle.Fill;
            SPSCShowBy.Location = new Point(0, 0);
            SPSCShowBy.Name = "SPSCShowBy";
            SPSCShowBy.Size = new Size(1006, 553);
            SPSCShowBy.TabIndex = 277;
            SPSCShowBy.Text = "spreadsheetControl1";
            // 
            // tabRFIPrint
            // 
            tabRFIPrint.Controls.Add(SpShRFIPrint);
            tabRFIPrint.Location = new Point(4, 22);
            tabRFIPrint.Name = "tabRFIPrint";
            tabRFIPrint.Size = new Size(1020, 636);
            tabRFIPrint.TabIndex = 7;
            tabRFIPrint.Text = "RFI Print";
            tabRFIPrint.UseVisualStyleBackColor = true;
            // 
            // SpShRFIPrint
            // 
            SpShRFIPrint.Dock = DockStyle.Fill;
            SpShRFIPrint.Location = new Point(0, 0);
            SpShRFIPrint.Name = "SpShRFIPrint";
            SpShRFIPrint.Padding = new Padding(5);
            SpShRFIPrint.Size = new Size(1020, 636);
            SpShRFIPrint.TabIndex = 206;
            SpShRFIPrint.Text = "spreadsheetControl1";
            // 
            // frmPTM_RFI_Linear
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1028, 711);
            Controls.Add(TC);
            Controls.Add(lblStatus);
            Controls.Add(lblTitle);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPTMTaskA_RFILinear";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "RFI Linear";
            Load += new EventHandler(frmTaskAchRFILinear_Load);
            KeyDown += new KeyEventHandler(frmTaskAchRFILinear_KeyDown);
            TC.ResumeLayout(false);
            tabRFI.ResumeLayout(false);
            splitContainer20.Panel1.ResumeLayout(false);
            splitContainer20.Panel1.PerformLayout();
            splitContainer20.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer20).EndInit();
            splitContainer20.ResumeLayout(false);
            tabShow.ResumeLayout(false);
            splitContainer8.Panel1.ResumeLayout(false);
            splitContainer8.Panel1.PerformLayout();
            splitContainer8.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer8).EndInit();
            splitContainer8.ResumeLayout(false);
            tabRFIPrint.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
