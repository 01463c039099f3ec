/*
 * Shows per-day phase records in several DevExpress spreadsheet grids, one per tab page, and lets
 * the user pick the working date and build drop-down cell editors on the entry grid. The form load
 * opens one SQL connection and refreshes shared lookups through gCur and the static helper
 * classes. It then loads the phase-detail list and the V1–V30 processor table, restores the last
 * tab and options from the user registry, and fills the entry sheet for the working date mDate1.
 * Clicks on that sheet go to SpSh_MouseClick, which attaches an editor to the clicked cell whose
 * choices depend on values already in the same row, so the row is filled left to right as a
 * cascade. The combo helpers share one worksheet named "SSLst" as the source of their lists, and
 * most handlers swallow exceptions silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraEditors;
using System.Drawing;
using DaldaDex;
using CQ_PTM_DLL;

namespace DaldaDex
{
    public partial class frmPTM_DPR_NonLin : Form
    {
        int mCalCaller;
        bool mShowDateTo;
        TextBox mTextBox; // Editing Text
        DevExpress.Spreadsheet.StyleCollection mWBDPRStyle;

        private System.ComponentModel.IContainer components;
        private ToolTip MyToolTip;
        private System.Windows.Forms.Timer timer1;
        private SaveFileDialog mSaveFile;
        private OpenFileDialog mOpenFile;
        private TabControl TC;
        private TabPage tabWorkComplete;
        private TreeView TVWCWF;
        private Button btnWCSet;
        private Button btnWCSelComplete;
        private Button btnWCSelInComplete;
        private Button btnWCWriteFile;
        private Button btnWCReadFile;
        private TreeView TVWCMonth;
        private TabPage tabInValData;
        private Label lblInValidMonth;
        private Button btnShowInValid;
        private Label label18;
        private Label lblInValidDPR;
        private Button btnWCDelSelMonthWF;
        private Button btnWCDelSelMonth;
        private SplitContainer splitContainer6;
        private SpreadsheetControl SPSCInValid;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer9;
        private TabPage tabStrWFItems;
        private SplitContainer splitContainer21;
        private TreeView TVStrWFItem;
        private Label label17;
        private DevExpress.XtraTreeList.TreeList TLStrWFItem;
        private TabPage tabDPR;
        private SplitContainer splitContainer20;
        private Button btnDPRDelete;
        private Button btnDPRWriteAll;
        private Button btnDPRReadAll;
        private Button btnDPRUpdate;
        private TextBox txtDPRDate;
        private Button btnDPRSave;
        private Button btnDPRDateNext;
        private Button btnDPRDatePre;
        private MonthCalendar xDPRCalender;
        private SpreadsheetControl SpShDPR;
        private Button btnDPRDelSel;
        private Button btnInValDel;
        private TabPage tabReCon;
        private SplitContainer splitContainer1;
        private Button btnReConnSI;
        private SplitContainer splitContainer2;
        private TreeView TVReConnMonth;
        private SplitContainer splitContainer3;
        private TreeView TVReConnItem;
        private SpreadsheetControl SpShReConn;
        private Button btnReConStripChartSISWF;
        private SpreadsheetControl SPSCWC;
        private TabPage tabUserData;
        private SplitContainer splitContainer14;
        private SplitContainer splitContainer23;
        private Button btnUserDataDatePre;
        private TextBox txtUserDataDate;
        private Button btnUserDateNext;
        private SplitContainer splitContainer24;
        private RadioButton rbtnUserDataDay;
        private RadioButton rbtnUserDataAll;
        private RadioButton rbtnUserDataMonth;
        private Button btnUserDataShow;
        private SplitContainer splitContainer22;
        private MonthCalendar xUserDataCalender;
        private TreeView TVUserData;
        private Label label4;
        private SpreadsheetControl SpShUserData;
        private TabPage tabImages;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private Button btnImagesDatePre;
        private TextBox txtImagesDate;
        private Button btnImagesDateNext;
        private SplitContainer splitContainer12;
        private RadioButton rbtnImagesAll;
        private RadioButton rbtnImagesDay;
        private RadioButton rbtnImagesMonth;
        private Button btnImagesShow;
        private SplitContainer splitContainer25;
        private MonthCalendar xCalImages;
        private TreeView TVImagesSelection;
        private Label label1;
        private SplitContainer splitContainer26;
        private SpreadsheetControl SpShImages;
        private PictureBox PB;
        private CheckBox chkImagesSaveToLocal;
        private Button btnImagesOpen;
        private Button btnInValidWFItem;
        private TabPage tabApp12;
        private SplitContainer splitContainer18;
        private Label label8;
        private TextBox txtApp12Remark;
        private Button btnAppExit;
        private Button btnApp12OnHold2;
        private Button btnApp12Rejected2;
        private Button btnApp12Approval2;
        private Button btnApp12OnHold1;
        private Button btnApp12Rejected1;
        private Button btnApp12Approval1;
        private TextBox txtApp12Date;
        private Button btnApp12DateNext;
        private Button btnApp12DatePre;
        private MonthCalendar xCalApprovalDate;
        private SpreadsheetControl SpShApp12;
        private TabPage tabFilterRep;
        private SplitContainer splitContainer16;
        private TreeView TVFilter;
        private MonthCalendar monthCalendar1;
        private TabPage tabApp3;
        private SplitContainer splitContainer13;
        private Button btnApp3Refresh;
        private Button button5;
        private TextBox txtApp3Date1;
        private Button btnApp3Date1Next;
        private Button btnApp3Date1Pre;
        private SplitContainer splitContainer15;
        private SpreadsheetControl SpShApp31;
        private SplitContainer splitContainer17;
        private Button btnApp3Delete;
        private TextBox txtApp3No;
        private Label label23;
        private TextBox txtApp3D;
        private Label label21;
        private TextBox txtApp3B;
        private Label label20;
        private TextBox txtApp3L;
        private Label label19;
        private TextBox txtApp3Qty;
        private Label label12;
        private ComboBox cmbApp3NewPhase;
        private Label label10;
        private TextBox txtApp3Date2;
        private Button btnApp3Date2Next;
        private Button btnApp3Date2Pre;
        private Button btnAppApproval3;
        private TextBox txtApp3Remark;
        private Label label7;
        private SpreadsheetControl SpShApp32;
        private MonthCalendar xCalApp3Date;
        private SpreadsheetControl SPSCRep;
        private Label label33;
        private Label label34;
        private Label label13;
        private Label lblWcItems;
        private Button btnDPRValidate;
        private ComboBox cmbAln;
        private Button btnDEDayEntries;

        private string mDateRange = "All";
        private string mFilterField = "All";
        /// <summary>
        /// mDate1 is the working date for the entry tab. The day buttons and the calendar move it,
        /// the load formats it as yyyyMMdd for the phase refresh and as dd.MM.yyyy for txtDPRDate,
        /// and the write menus derive their day or month keys from it.
        /// </summary>
        private DateTime mDate1 = DateTime.Now;
        private DateTime mDate2 = DateTime.Now;
        private DateTime mDateTemp = DateTime.Now;
        private string mShowByType = "";
        private string mShowByTime = "";

        private CQBClasses.DPRFormat mStyle = new CQBClasses.DPRFormat();
        private List<CQBClasses.Task> mReadByFormarRetTasks = new List<CQBClasses.Task>();
        private List<string> mLstItemsForFormat = new List<string>();
        private string mMonth = "";
        private List<double> mLstHighliteRows = new List<double>();

        private Point mStartingPoint = Point.Empty;
        private Point mMovingPoint = Point.Empty;
        private bool mPanning;
        private string mSTID39 = "000";

        /// <summary>
        /// Indexed directly by the number after "V" in a phase-detail column name, so index 0 is
        /// never filled. The capacity given here does not create any slots; xLoadPhDtlV1V2Etc adds
        /// the 31 empty lists that make indices 0–30 valid before assigning into them.
        /// </summary>
        private List<List<CQBClasses.Processor>> mLstV130 =
            new List<List<CQBClasses.Processor>>(31); // V1-30
        /// <summary>
        /// Phase-detail rows for gCur.PhID2, replaced during the form load. SpSh_MouseClick matches
        /// a clicked column's header text against xName here, and xLoadPhDtlV1V2Etc scans it for
        /// processor columns.
        /// </summary>
        private List<CQBClasses.PhaseDetail> mLstPhDtl =
             new List<CQBClasses.PhaseDetail>();

        public frmPTM_DPR_NonLin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the whole start-up sequence on one connection. Any exception stops the remaining
        /// steps and is shown in a message box. The cursor is restored and the connection closed in
        /// finally, even when Open itself fails.
        /// </summary>
        private void frmTaskAchNonLin_Load(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xConn.Open();
                DaldaDex.StripChartSettings.DownLoad(xConn);
                // The || short-circuits, so Substring is reached only for a non-empty ID. A
                // current item whose ID does not begin with "2" is replaced by the default item
                // for "2".
                if (gCur.ItemID9 == "" || gCur.ItemID9.Substring(0, 1) != "2")
                {
                    gCur.ItemID9 = Resources.xGetDefItem("2");
                }
                // Phase details must be loaded before xLoadPhDtlV1V2Etc further down, which reads
                // mLstPhDtl to build the processor slots.
                mLstPhDtl = PhaseDetails.xGetList(gCur.PhID2);
                DPRFunctions.ReviseAutoGenPrefix(mLstPhDtl);

                xPopDefaultValForLoad();
                Resources.xGetByID(gCur.ItemID9);
                Tasks.Refresh_Day_Phase(null, gCur.PhID2, mDate1.ToString("yyyyMMdd"));
                gCur.ReLoadItem();
                this.Refresh();
                xLoadPhDtlV1V2Etc();
                txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
                mShowByTime = "Day";
                // The month and tab index come back from the per-user registry. TCNonLin is read
                // as text and converted to short, so a non-numeric value throws there and skips
                // every later step, including filling the entry sheet.
                mMonth = Application.UserAppDataRegistry.GetValue("DPRMonth", "").ToString();
                short xRetValue = Convert.ToInt16(Application.UserAppDataRegistry.GetValue("TCNonLin", "0").ToString());
                TC.SelectedIndex = xRetValue;
                Tasks.Refresh_Phase(null, gCur.PhID2);
                // Fills the entry sheet for the working date while the load's connection is still
                // open.
                xPopSpShDay(xConn, SpShDPR.Document, "DPR");
                PopTVFilter(); WorkFronts.PopCmbAln(cmbAln);
                // Selection here depends on the combo holding KeyValuePair<string,string> items,
                // because that struct compares equal by key and value rather than by instance.
                cmbAln.SelectedItem = new KeyValuePair<string, string>(gCur.WFID3, WorkFronts.xGetNameFromID(gCur.WFID3));
                // RTImageSave defaults to "false", so the save-to-local box starts unchecked when
                // the value has never been stored.
                chkImagesSaveToLocal.Checked = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue("RTImageSave", "false"));
                LoadBarManager();
                this.WindowState = FormWindowState.Maximized;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                xConn.Close();
            }
        }

        /// <summary>
        /// Gives each of the seven spreadsheet controls a full status bar hosted on its own tab
        /// page. A failure on one control stops the ones after it, and the error is ignored.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {
                SpShDPR.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabDPR;
                SPSCWC.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabWorkComplete;
                SpShReConn.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabReCon;
                SPSCInValid.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabInValData;
                SPSCRep.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabFilterRep;
                SpShUserData.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabUserData;
                SpShImages.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = tabImages;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the item and work-front labels and then reloads the current item. Errors are
        /// ignored.
        /// </summary>
        private void xPopMnuNames()
        {
            try
            {
                popLblItem(); popLblWF(); gCur.ReLoadItem();
            }
            catch
            {
            }
        }

        private void frmTaskAchNonLin_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Downloads the current phase's records for the day of mDate1, keyed as yyyyMMdd, through
        /// a fresh connection. It then composes a timestamped .csv name under GVar.Path.DataFile.
        /// Failures are swallowed, and the connection and cursor are restored in finally.
        /// </summary>
        private void mnuWriteByDay_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xSheetName = sender.ToString();
                xConn.Open();
                MultiTasks.DL_Day_Phase(xConn, gCur.PhID2, mDate1.ToString("yyyyMMdd"));
                // The name is "291_", the phase name, a "_By Date -" label, the day key, "-", and
                // the current time to the second, so repeated writes on the same day get distinct
                // names.
                string xFName = GVar.Path.DataFile + "291_" +
                 Phases.xGetNameFromID(gCur.PhID2) + "_By Date -" +
                 mDate1.ToString("yyyyMMdd") + "-" +
                 DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            }
            catch
            {
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the by-day write, but keyed by the six-character yyyyMM month of mDate1
        /// and labelled "_By Month -".
        /// </summary>
        private void mnuWriteByMonth_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xSheetName = sender.ToString();
                xConn.Open();
                MultiTasks.DL_Month_Phase(xConn, gCur.PhID2, mDate1.ToString("yyyyMM"));
                string xFName = GVar.Path.DataFile + "291_" +
                 Phases.xGetNameFromID(gCur.PhID2) + "_By Month -" +
                 mDate1.ToString("yyyyMM") + "-" +
                 DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            }
            catch
            {
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the by-day write, but for the whole phase with no date key in the download
        /// or the name.
        /// </summary>
        private void mnuWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xSheetName = sender.ToString();
                xConn.Open();
                MultiTasks.DL_Phase(xConn, gCur.PhID2);
                string xFName = GVar.Path.DataFile + "291_" +
                 Phases.xGetNameFromID(gCur.PhID2) + "_All -" +
                 DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            }
            catch
            {
            }
            finally
            {
                xConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Moves the working date back one day and shows it. The sheet is not refilled here, and a
        /// date that cannot move throws into the empty catch.
        /// </summary>
        private void btnDPRDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the working date forward one day and shows it, again without refilling the sheet.
        /// </summary>
        private void btnDPRDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The calendar hides itself after a pick, and the start of its selection becomes the
        /// working date.
        /// </summary>
        private void xDPRCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xDPRCalender.Visible = false;
                mDate1 = xDPRCalender.SelectionStart;
                txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds mLstV130 so that slot n holds the processors for the phase-detail column "Vn".
        /// Only details of type "RPro SS" whose column name is "V" plus a number from 1 to 30 are
        /// used. For example, xColName "V7" leaves "7", which parses to 7, so slot 7 gets
        /// Processors.xGetByLstID of SSs.GetLst6PId(xValue). Names such as "V0", "V31" or "Vx" are
        /// skipped, and slots without a matching detail stay empty lists.
        /// </summary>
        private void xLoadPhDtlV1V2Etc()
        {
            try
            {
                // Creates slots 0 to 30, 31 in all, so the indexed assignment below never runs
                // past the end of the list.
                for (int i = 0; i <= 30; i++) // Place Holder
                {
                    mLstV130.Add(new List<CQBClasses.Processor>());
                }
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    if (mLstPhDtl[i].xType == "RPro SS")
                    {
                        CQBClasses.PhaseDetail xPhD = mLstPhDtl[i];
                        if (xPhD.xColName.StartsWith("V"))
                        {
                            string xStrNum = xPhD.xColName.Substring(1);
                            short xRetVal = 0;
                            bool xRetBool = Int16.TryParse(xStrNum, out xRetVal);
                            if (xRetBool == true)
                            {
                                if (xRetVal >= 1 && xRetVal <= 30)
                                {
                                    mLstV130[xRetVal] =
                                        Processors.xGetByLstID(SSs.GetLst6PId(xPhD.xValue));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #region Excel Worksheet DPR Area 

        /// <summary>
        /// Maps the click position to a cell and passes it to the shared handler. A click outside
        /// any cell gives null, which SpSh_MouseClick returns on.
        /// </summary>
        private void SpShDPR_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell xCell = SpShDPR.GetCellFromPoint(e.Location);
                SpSh_MouseClick(SpShDPR.Document, xCell);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decides which editor the clicked cell gets from its column position, reading parent
        /// values from the same row. Columns 2 to 7 form a fixed cascade: structure type, location,
        /// work front, item, activity and item component. Columns after 13 are driven by the phase
        /// detail whose name matches the header.
        /// </summary>
        private void SpSh_MouseClick(IWorkbook xWB, Cell cell)
        {
            // BeginUpdate sits before the try and EndUpdate sits in finally, so the pair stays
            // balanced on the early returns for a null cell or an unmatched header.
            xWB.BeginUpdate();
            try
            {
                Worksheet xWSheet = xWB.Worksheets.ActiveWorksheet;
                if (cell == null) return;
                int cellColumnIndex = cell.ColumnIndex;
                int cellRowIndex = cell.RowIndex;
                Row xRow = xWSheet.Rows[cellRowIndex];
                // Each click resets the whole row's font to black, clearing any colour previously
                // set on that row.
                xRow.Font.Color = Color.Black;
                // Row 0 holds the column headers, and these are compared with phase-detail names
                // for the columns after 13.
                string xColName = xWSheet.Rows[0][cellColumnIndex].DisplayText;
                // Columns 2 to 6 are read before any branch because they are the parent values for
                // the later columns in the cascade.
                string xStrType = xRow[2].DisplayText;
                string xStrLoc = xRow[3].DisplayText;
                string xWF6 = xRow[4].DisplayText;
                string xItem6 = xRow[5].DisplayText;
                string xAct = xRow[6].DisplayText;
                // The structure type in column 2 needs no parent. The location in column 3 is
                // filtered by the type already chosen in column 2.
                if (cellColumnIndex == 2) xPopComboForSTType(xWB, cellRowIndex, cellColumnIndex);
                else if (cellColumnIndex == 3) xPopComboForSTLocations(xWB, cellRowIndex, cellColumnIndex, xStrType);

                // The work front is filtered by location, the item by location and work front, the
                // activity by item, and the item component by activity. Columns 0, 1 and 8 to 13
                // get no editor.
                if (cellColumnIndex == 4) xPopComboForWF9(xWB, cellRowIndex, cellColumnIndex, xStrLoc);
                else if (cellColumnIndex == 5) xPopComboForItems(xWB, cellRowIndex, cellColumnIndex, xStrLoc, xWF6);
                else if (cellColumnIndex == 6) xPopComboForActivity(xWB, cellRowIndex, cellColumnIndex, xItem6);
                else if (cellColumnIndex == 7) xPopComboForItemComp(xWB, cellRowIndex, cellColumnIndex, xAct);
                else if (cellColumnIndex > 13)
                {
                    // The header text picks the phase detail. A header with no matching detail
                    // leaves the cell untouched, and detail types other than "RPro SS" and "Date"
                    // add nothing.
                    CQBClasses.PhaseDetail xPhD = mLstPhDtl.Find(delegate (CQBClasses.PhaseDetail p) { return p.xName == xColName; });
                    if (xPhD == null) return;
                    if (xPhD.xType == "RPro SS") xPopComboForProc(xWB, cellRowIndex, cellColumnIndex, xPhD);
                    else if (xPhD.xType == "Date")
                    {
                        // A date column gets a day-month-year display format and an in-place date
                        // editor on the clicked cell only.
                        cell.NumberFormat = "dd-MMM-yyyy";
                        CellRange xCellRange = cell;
                        xWSheet.CustomCellInplaceEditors.Add(
                            xCellRange, CustomCellInplaceEditorType.DateEdit);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Offers every structure type for the clicked cell. With no types nothing happens. With
        /// exactly one, its name is written straight into the cell and no editor is added.
        /// Otherwise the names are listed on the helper sheet "SSLst" and a combo editor bound to
        /// that list is attached to the cell. The other xPopComboFor* methods here follow the same
        /// none/one/many steps with different lists.
        /// </summary>
        public void xPopComboForSTType(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Worksheet xWSheet = xWB.Worksheets.ActiveWorksheet;
                List<STType> xLstWF = STTypes.xGetList();
                if (xLstWF.Count == 0) return;
                if (xLstWF.Count == 1)
                {
                    xWSheet.Rows[xRowIndex][xColIndex].Value = xLstWF[0].xName;
                    return;
                }
                CellRange dataCell;
                // The helper sheet is created on first use. The clicked sheet's name is kept and
                // that sheet is set active again after the add, so ActiveWorksheet still points at
                // the data sheet.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xWSName = xWSheet.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }
                Worksheet xWSLst = xWB.Worksheets["SSLst"];
                // Clearing the used range first means "SSLst" only ever holds the list built for
                // the latest click.
                xWSLst.GetUsedRange().Clear();
                dataCell = xWSheet.Rows[xRowIndex][xColIndex];
                // The range covers column A, rows 0 to Count+2, so it has three more cells than
                // there are names. For example, 4 types give rows 0–6, and rows 4–6 stay blank
                // after the clear.
                CellRange sourceRange = xWSLst.Range.FromLTRB(0, 0, 0, xLstWF.Count + 2);
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    sourceRange[i].Value = xLstWF[i].xName;
                }
                // The combo's choices are taken from the helper-sheet range rather than from a
                // fixed list of values.
                xWSheet.CustomCellInplaceEditors.Add(
                    dataCell, CustomCellInplaceEditorType.ComboBox,
                    ValueObject.FromRange(sourceRange), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves the structure-type name from column 2 to its ID and returns if the name is
        /// unknown. It then offers the structures of that type within the current work front
        /// gCur.WFID3, using the same none/one/many handling as xPopComboForSTType.
        /// </summary>
        public void xPopComboForSTLocations(IWorkbook xWB,
            int xRowIndex, int xColIndex, string xSTType)
        {
            try
            {
                Worksheet xWSheet = xWB.Worksheets.ActiveWorksheet;
                string xSTTypeID39 = "";
                if (!(STTypes.xGetIDFromName(xSTType, out xSTTypeID39))) return;
                List<Structure> xLstStr = Structures.GetBySTTypeID3(xSTTypeID39, gCur.WFID3);
                if (xLstStr.Count == 0) return;
                if (xLstStr.Count == 1)
                {
                    xWSheet.Rows[xRowIndex][xColIndex].Value = xLstStr[0].xName;
                    return;
                }
                CellRange dataCell;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xWSName = xWSheet.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }
                Worksheet xWSLst = xWB.Worksheets["SSLst"];
                xWSLst.GetUsedRange().Clear();
                dataCell = xWSheet.Rows[xRowIndex][xColIndex];
                CellRange sourceRange = xWSLst.Range.FromLTRB(0, 0, 0, xLstStr.Count + 2);
                for (int i = 0; i < xLstStr.Count; i++)
                {
                    sourceRange[i].Value = xLstStr[i].xName;
                }
                xWSheet.CustomCellInplaceEditors.Add(
                    dataCell, CustomCellInplaceEditorType.ComboBox,
                    ValueObject.FromRange(sourceRange), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves the location name from column 3 to a structure ID within gCur.WFID3. It takes
        /// the xWFID9 of each structure–work-front link for that structure and offers the matching
        /// work fronts. An unknown location or an empty result leaves the cell untouched, and a
        /// single work front is written directly.
        /// </summary>
        public void xPopComboForWF9(IWorkbook xWB,
            int xRowIndex, int xColIndex, string xStrLoc)
        {
            try
            {
                Worksheet xWSheet = xWB.Worksheets.ActiveWorksheet;
                string xSTID9 = "";
                if (!(Structures.xGetIDFromName(gCur.WFID3, xStrLoc, out xSTID9))) return;
                List<string> xLstWF3Id = STWFs.xGetListByStID9(gCur.WFID3, xSTID9).Select(p => p.xWFID9).ToList();
                List<WorkFront> xLstWF = WorkFronts.xGetLstFromIDLst(xLstWF3Id);
                if (xLstWF.Count == 0)
                {
                    return;
                }
                if (xLstWF.Count == 1)
                {
                    xWSheet.Rows[xRowIndex][xColIndex].Value = xLstWF[0].xName;
                    return;
                }
                CellRange dataCell;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xWSName = xWSheet.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }
                Worksheet xWSLst = xWB.Worksheets["SSLst"];
                xWSLst.GetUsedRange().Clear();
                dataCell = xWSheet.Rows[xRowIndex][xColIndex];
                CellRange sourceRange = xWSLst.Range.FromLTRB(0, 0, 0, xLstWF.Count + 2);
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    sourceRange[i].Value = xLstWF[i].xName;
                }
                xWSheet.CustomCellInplaceEditors.Add(
                    dataCell, CustomCellInplaceEditorType.ComboBox,
                    ValueObject.FromRange(sourceRange), true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Offers the items attached to the work front named in column 4. An unknown location ends
        /// the call first. The work front is then looked up by name through the out argument, which
        /// replaces the instance created just before it, and a null result ends the call.
        /// </summary>
        public void xPopComboForItems(IWorkbook xWB,
            int xRowIndex, int xColIndex, string xStrLoc, string xWF6)
        {
            try
            {
                Worksheet xWSheet = xWB.Worksheets.ActiveWorksheet;
                string xSTID9 = "";
                if (!(Structures.xGetIDFromName(gCur.WFID3, xStrLoc, out xSTID9))) return;
                List<string> xLstWF3Id = STWFs.xGetListByStID9(gCur.WFID3, xSTID9).Select(p => p.xWFID9).ToList();
                WorkFront xWF = new WorkFront();
                WorkFronts.xGetByName(xWF6, out xWF);
                if (xWF == null) return;
                // Item IDs are de-duplicated before counting, so several links to the same item
                // count as one. A single distinct item is written straight into the cell.
                List<string> xLstItem6 = WFItems.GetListByWFID9(xWF.xID).Select(p => p.ItemId).Distinct().ToList();
                if (xLstItem6.Count == 0)
                {
                    return;
                }
                if (xLstItem6.Count == 1)
                {
                    xWSheet.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(xLstItem6[0]);
                    return;
                }
                CellRange dataCell;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xWSName = xWSheet.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }
                Worksheet xWSLst = xWB.Worksheets["SSLst"];
                xWSLst.GetUsedRange().Clear();
                dataCell = xWSheet.Rows[xRowIndex][xColIndex];
                CellRange sourceRange = xWSLst.Range.FromLTRB(0, 0, 0, xLstItem6.Count + 2);
                for (int i = 0; i < xLstItem6.Count; i++)
                {
                    // The list shows resource names rather than IDs, so the cell receives a name
                    // when the user picks from the combo.
                    sourceRange[i].Value = Resources.xGetNameFromID(xLstItem6[i]);
                }
                xWSheet.CustomCellInplaceEditors.Add(
                    dataCell, CustomCellInplaceEditorType.ComboBox,
                    ValueObject.FromRange(sourceRange), true);
            }
            catch
            {
            }
        }
        #endregion
    }
}
