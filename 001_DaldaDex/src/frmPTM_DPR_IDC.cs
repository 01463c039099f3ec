/*
 * Runs a form for entering and correcting one phase's daily work entries in a spreadsheet grid. On
 * load it resolves the current item, loads the phase's detail columns (mLstPhDtl), fills the day
 * sheet and builds the per-V-column processor lists (mLstV130). Clicking a cell attaches an
 * in-place combo or date editor whose choices are written to a "SSLst" worksheet. Saving reads
 * each new row into a Task, uploads the rows that pass checks for the day in mDate1, reloads the
 * sheet and appends the failed rows below it for correction. mLstPhDtl must be loaded before
 * mLstV130 is built, and both before any cell is clicked.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmPTM_DPR_IDC : Form
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private ToolTip TT;
        private Label lblStatus;
        private ToolTip MyToolTip;
        private System.Windows.Forms.Timer timer1;
        private SaveFileDialog mSaveFile;
        private OpenFileDialog mOpenFile;
        private TabControl TC;
        private TabPage tabFilterReport;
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
        private TabPage tabUserData;
        private SplitContainer splitContainer21;
        private SplitContainer splitContainer23;
        private Button btnUserDataDatePre;
        private TextBox txtUserDataDate;
        private Button btnRepUserDateNext;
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
        private TabPage tabApp12;
        private SplitContainer splitContainer1;
        private Label label6;
        private TextBox txtApp12Remark;
        private Button btnApp12Exit;
        private Button btnApp12OnHold2;
        private Button btnApp12Rejected2;
        private Button btnApp12Approval2;
        private Button btnApp12OnHold1;
        private Button btnApp12Rejected1;
        private Button btnApp12Approval1;
        private TextBox txtApp12Date;
        private Button btnApp12DateNext;
        private Button btnApp12DatePre;
        private MonthCalendar xCalApp12Date;
        private SpreadsheetControl SpShApp12;
        private SplitContainer splitContainer27;
        private TreeView TVFilter;
        private MonthCalendar xCalRep;
        private SpreadsheetControl SPSCRep;
        private TabPage tabApp3;
        private SplitContainer splitContainer2;
        private Button btnApp3Refresh;
        private Button btnApp3Exit;
        private TextBox txtApp3Date1;
        private Button btnApp3Date1Next;
        private Button btnApp3Date1Pre;
        private SplitContainer splitContainer11;
        private SpreadsheetControl SpShApp31;
        private SplitContainer splitContainer12;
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
        private ComboBox cmbAln;
        private Button btnDEDayEntries;

        #endregion

        #region Forms Specific Variables/Controls

        private String mDateRange = "All";
        private String mFilterField = "All";
        private DateTime mDate1 = DateTime.Now;                     //Day for which data is to be shown
        private DateTime mDate2 = DateTime.Now;                     //Not used for anything
        /// <summary>
        /// Starts empty despite the capacity of 31; xLoadPhDtlV1V2Etc adds the 31 slots so that
        /// index n matches column Vn.
        /// </summary>
        private List<List<Processor>> mLstV130 = new(31);           // List of Processor List (V1) for all V Columns (V1..V30)
        private List<PhaseDetail> mLstPhDtl = new();                //List of Phase Details for V1 , V2 etc
        #endregion

        public frmPTM_DPR_IDC()
        {
            InitializeComponent();
        }

        #region Other Form Events
        /// <summary>
        /// Each load step runs in order inside one try block, so an exception skips every later
        /// step without any message. The connection is closed and the cursor reset in finally
        /// either way.
        /// </summary>
        private void frmTaskAchOH_Load(object sender, EventArgs e)
        {
            SqlConnection DBConn = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The || short-circuits, so the [..1] slice is never taken on an empty ID. Any ID
                // not starting with "9" is replaced by the default item of type "9".
                if (gCur.ItemID9 == "" || gCur.ItemID9[..1] != "9") gCur.ItemID9 = Resources.xGetDefItem("9");

                // The phase detail list has to exist before the prefix revision, the sheet fill
                // and the processor lists below, because all three read mLstPhDtl.
                mLstPhDtl = PhaseDetails.xGetList(gCur.PhID9);

                xPopDefaultValForLoad();
                xPopMnuNames();

                // Opened only here, so the steps above run before the connection exists and the
                // sheet fill below uses the open connection.
                DBConn.Open();

                //In case the Page Number entries is not in sequence, revise to put it in sequence
                DPRFunctions.ReviseAutoGenPrefix(mLstPhDtl);

                // The sheet is filled before the V-column lists are built. Clicking a processor
                // cell needs both.
                xPopSPSHDay(DBConn, SpShDPR.Document, "DPR"); 
                xLoadPhDtlV1V2Etc();
                // The box shows the day as dd.MM.yyyy. Calls that reach the database pass the same
                // day as yyyyMMdd.
                txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
                Tasks.Refresh_Day_Phase(null, gCur.PhID9, mDate1.ToString("yyyyMMdd"));

                PopTVFilter();

                WorkFronts.PopCmbAln(cmbAln);
                // Selection is matched by KeyValuePair value equality, so it takes effect only if
                // the combo holds an item with exactly this ID and name pair.
                cmbAln.SelectedItem = new KeyValuePair<string, string>(gCur.WFID3, WorkFronts.xGetNameFromID(gCur.WFID3));

                // The single-row update button is hidden at load, so its click handler is
                // reachable only once the button is made visible.
                btnDPRUpdate.Visible = false;
                LoadBarManager();
                WindowState = FormWindowState.Maximized;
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
        /// Attaches a full spreadsheet status bar to the report sheet and the user-data sheet, each
        /// hosted on its own tab page. Any failure leaves the tabs without a status bar and is
        /// swallowed.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {
                DevExpress.XtraBars.BarManager bm;
                bm = SPSCRep.CreateStatusBarManager(SpreadsheetStatusBarItems.All);
                bm.Form = tabFilterReport;
                bm = SpShUserData.CreateStatusBarManager(SpreadsheetStatusBarItems.All);
                bm.Form = tabUserData;
            }
            catch
            {

            }
        }
        private void frmTaskAchOH_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion
        #region Worksheet Editing Events

        /// <summary>
        /// Writes each phase detail of a task into the row, detail i going to column xFixColNo + i.
        /// For example, with xFixColNo 12 the third detail lands in column 14. Only details named
        /// V1 to V9 are read from the task. A detail with another column name, or one whose value
        /// cannot be converted, leaves its cell unchanged.
        /// </summary>
        private void xPopPhDtlsValues(DevExpress.Spreadsheet.Row xRow, Task xT, int xFixColNo)
        {
            try
            {
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    String xVal = "-";
                    if (mLstPhDtl[i].xColName == "V1")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V1, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V2")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V2, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V3")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V3, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V4")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V4, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V5")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V5, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V6")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V6, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V7")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V7, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V8")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V8, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                    else if (mLstPhDtl[i].xColName == "V9")
                    {
                        if (xGetPhDtlsValues(mLstPhDtl[i], xT.V9, out xVal))
                        {
                            xRow[xFixColNo + i].Value = xVal;
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Converts a stored value into display text by detail type: Text and Number pass through
        /// unchanged, "RPro SS" looks up the processor by ID and returns its name, and "Date"
        /// converts the stored date to dash form. Any other type, a processor that is not found, or
        /// an exception returns false with the output left as "-".
        /// </summary>
        private bool xGetPhDtlsValues(PhaseDetail xPhDtl, String xValue, out String xRetValue)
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
                    Processor P = new();
                    if (!Processors.xGetByID(xValue, out P)) return false;
                    xRetValue = P.xName;
                    return true;
                }
                else if (xPhDtl.xType == "Date")
                {
                    xRetValue = CalenderDays.DBToDashDate(xValue);
                    return true;
                }
                else return false;

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Moves the working day back by one. Only mDate1 and the text box change here. The new day
        /// is used by later calls that read mDate1, such as the save.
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
        /// Same as the previous-day button, one day forward.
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
        /// Hides the calendar once a day is picked and makes that day the working date. Only
        /// SelectionStart is used, so a range selection keeps just its first day.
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
        /// Adds 31 empty lists so that index 0 stays unused and index n belongs to column Vn. It
        /// then fills only the slots of "RPro SS" details whose column name is V followed by a
        /// number from 1 to 30. For example, "V7" gives "7", which parses to 7 and fills slot 7.
        /// Names like "V31" or "VX" are skipped, leaving their slot empty. Each call adds another
        /// 31 lists to the end, and the slots read by index are the first 31.
        /// </summary>
        private void xLoadPhDtlV1V2Etc()
        {
            try
            {
                for (int i = 0; i <= 30; i++)       //Create empty List for V0 to V30
                {
                    mLstV130.Add(new List<Processor>());
                }

                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    if (mLstPhDtl[i].xType == "RPro SS")
                    {
                        PhaseDetail xPhD = mLstPhDtl[i];
                        if (xPhD.xColName.StartsWith("V"))
                        {
                            String xNum = xPhD.xColName[1..];
                            short xi = 0;
                            if (short.TryParse(xNum, out xi))
                            {
                                if (xi >= 1 && xi <= 30)
                                {
                                    // The detail's xValue is resolved through SSs to a list of
                                    // processor IDs, and those IDs are loaded as Processor
                                    // objects.
                                    mLstV130[xi] = Processors.xGetByLstID(SSs.GetLst6PId(xPhD.xValue));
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
        /// <summary>
        /// Turns the mouse position into a sheet cell. A click outside the cells gives null and is
        /// ignored.
        /// </summary>
        private void SpShDPR_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                System.Drawing.PointF clickPoint = e.Location;
                Cell cell = SpShDPR.GetCellFromPoint(clickPoint);
                if (cell == null)
                {
                    return;
                }
                SpShDPR_MouseClick(SpShDPR.Document, cell);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Resets the whole clicked row to black, clearing the red marks xGetRow left on failed
        /// fields. It then picks an editor by column. Columns 2 to 5 form a chain in which each
        /// list depends on the cell to its left: work front, then its items, then the item's
        /// activities, then the activity's compositions. Column 6 gets no editor. Columns past 6
        /// are matched to a phase detail by the header text in row 0.
        /// </summary>
        private void SpShDPR_MouseClick(IWorkbook xWB, Cell cell)
        {
            try
            {
                int colIndex = cell.ColumnIndex;
                int rowIndex = cell.RowIndex;
                DevExpress.Spreadsheet.Row mxRow = xWB.Worksheets.ActiveWorksheet.Rows[rowIndex];
                mxRow.Font.Color = System.Drawing.Color.Black;
                // The header text must equal a detail's xName for the Find below to work. A column
                // whose header matches no detail returns without an editor.
                String xColName = xWB.Worksheets.ActiveWorksheet.Rows[0][colIndex].DisplayText;
                String xWFName = mxRow[2].DisplayText;
                String xItemName = mxRow[3].DisplayText;
                String xResName = mxRow[4].DisplayText;
                if (colIndex == 2)       //Wfid9
                {
                    xPopComboForWF3(xWB, rowIndex, colIndex);
                }
                else if (colIndex == 3)  //ItemID
                {
                    xPopComboForItems(xWB, rowIndex, colIndex, xWFName);
                }
                else if (colIndex == 4)  //ResName
                {
                    xPopComboForActivity(xWB, rowIndex, colIndex, xItemName);
                }
                else if (colIndex == 5)  //CompName
                {
                    xPopComboForItemComp(xWB, rowIndex, colIndex, xResName);
                }
                else if (colIndex > 6)
                {
                    PhaseDetail? mPD1 = mLstPhDtl.Find(p => p.xName == xColName);
                    if (mPD1 == null) return;
                    if (mPD1.xType == "RPro SS")
                    {
                        xPopComboForProc(xWB, rowIndex, colIndex, mPD1);
                    }
                    else if (mPD1.xType == "Date")
                    {
                        // Date detail cells get a day-month-year format and a date picker as their
                        // editor.
                        cell.NumberFormat = "dd-MMM-yyyy";
                        CellRange xCellRange = cell;
                        xWB.Worksheets.ActiveWorksheet.CustomCellInplaceEditors.Add(xCellRange, CustomCellInplaceEditorType.DateEdit);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Lists the names of every work front of type "9" as the combo choices for the clicked
        /// cell.
        /// </summary>
        public void xPopComboForWF3(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Worksheet xWSCur = xWB.Worksheets.ActiveWorksheet;
                // The choice list lives in column A of a "SSLst" worksheet, created on first use.
                // The previously active sheet is then re-selected by name so that editing stays on
                // the entry sheet.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    String xName = xWSCur.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                // Cleared first so names from the previous click cannot remain in the list.
                xWS.GetUsedRange().Clear();

                CellRange xCellRange = xWSCur.Rows[xRowIndex][xColIndex];
                List<WorkFront> xLst = WorkFronts.xGetList9ByType("9");
                // Spans column A rows 0 to count + 2, which is count + 3 cells. For example, 4
                // work fronts give A1:A7, with the last three cells left blank by the clear above.
                CellRange xCRForlist = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xCRForlist[i].Value = xLst[i].xName;
                }
                ValueObject xVOList = ValueObject.FromRange(xCRForlist);
                xWSCur.CustomCellInplaceEditors.Add(xCellRange, DevExpress.Spreadsheet.CustomCellInplaceEditorType.ComboBox, xVOList, true);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Offers the items linked to the row's work front. If the name in column 2 does not
        /// resolve to an ID, it returns after the list sheet was cleared and no editor is added.
        /// </summary>
        public void xPopComboForItems(IWorkbook xWB, int xRowIndex, int xColIndex, String xWFName)
        {
            try
            {
                Worksheet xWSCur = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    String xName = xWSCur.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCellRange = xWSCur.Rows[xRowIndex][xColIndex];

                String xWFID9 = "";
                if (!WorkFronts.xGetID9FromName(xWFName, out xWFID9)) return;

                List<WFItem> xLst = WFItems.GetListByWFID9(xWFID9);
                CellRange xCRForlist = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    // The links store item IDs, so each one is turned back into a resource name
                    // for display.
                    xCRForlist[i].Value = Resources.xGetNameFromID(xLst[i].ItemId);
                }
                ValueObject xVOList = ValueObject.FromRange(xCRForlist);
                xWSCur.CustomCellInplaceEditors.Add(xCellRange, DevExpress.Spreadsheet.CustomCellInplaceEditorType.ComboBox, xVOList, true);
            }
            catch
            {

            }

        }
        /// <summary>
        /// Resolves the item name from column 3 and writes the item's own name into the clicked
        /// cell first. With no activities that name stays. With exactly one activity it is replaced
        /// by that activity's name without showing a list. With two or more, a combo of activity
        /// names is attached.
        /// </summary>
        public void xPopComboForActivity(IWorkbook xWB, int xRowIndex, int xColIndex, String xItem)
        {
            try
            {
                Worksheet xWSCur = xWB.Worksheets.ActiveWorksheet;
                String xItemID = "";
                if (!Resources.xGetIDFromName(xItem, out xItemID)) return;
                List<Resource> xLst = Resources.xGetList12(xItemID);
                xWSCur.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(xItemID);
                if (xLst.Count == 0) return;
                if (xLst.Count == 1)
                {
                    xWSCur.Rows[xRowIndex][xColIndex].Value = xLst[0].xName;
                    return;
                }
                // The list sheet is touched only when there are at least two choices, unlike the
                // work-front and item combos.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    String xName = xWSCur.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCellRange = xWSCur.Rows[xRowIndex][xColIndex];
                CellRange xCRForlist = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xCRForlist[i].Value = xLst[i].xName;
                }
                ValueObject xVOList = ValueObject.FromRange(xCRForlist);
                xWSCur.CustomCellInplaceEditors.Add(xCellRange, DevExpress.Spreadsheet.CustomCellInplaceEditorType.ComboBox, xVOList, true);
            }
            catch
            {

            }

        }
        /// <summary>
        /// The name passed in is the activity from column 4, and its ID selects the compositions.
        /// None means no editor, one is written straight into the cell, and two or more become
        /// combo choices.
        /// </summary>
        public void xPopComboForItemComp(IWorkbook xWB, int xRowIndex, int xColIndex, String xItem)
        {
            try
            {
                Worksheet xWSCur = xWB.Worksheets.ActiveWorksheet;
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    String xName = xWSCur.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCellRange = xWSCur.Rows[xRowIndex][xColIndex];

                String xItemID = "";
                if (!Resources.xGetIDFromName(xItem, out xItemID)) return;
                List<String> xLst = ResCompositions.xGetListCompByItemID9Or12(xItemID);
                if (xLst.Count == 0) return;
                if (xLst.Count == 1)
                {
                    xWSCur.Rows[xRowIndex][xColIndex].Value = xLst[0];
                    return;
                }

                CellRange xCRForlist = xWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    xCRForlist[i].Value = xLst[i];
                }
                ValueObject xVOList = ValueObject.FromRange(xCRForlist);
                xWSCur.CustomCellInplaceEditors.Add(xCellRange, DevExpress.Spreadsheet.CustomCellInplaceEditorType.ComboBox, xVOList, true);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads the processor list built at load for this detail's column. For example, a detail
        /// in column "V12" uses mLstV130[12]. Names that are not V followed by 1 to 30 return at
        /// once. An empty list does nothing and a single processor is written straight into the
        /// cell.
        /// </summary>
        public void xPopComboForProc(IWorkbook xWB, int xRowIndex, int xColIndex, PhaseDetail PD)
        {
            try
            {
                Worksheet xWSCur = xWB.Worksheets.ActiveWorksheet;

                if (!PD.xColName.StartsWith("V")) return;
                String xNum = PD.xColName[1..];
                short xi = 0;
                if (!short.TryParse(xNum, out xi)) return;
                if (xi < 1 || xi > 30) return;

                List<Processor> xLstProcs = mLstV130[xi];
                if (xLstProcs.Count == 0) return;
                if (xLstProcs.Count == 1)
                {
                    xWSCur.Rows[xRowIndex][xColIndex].Value = xLstProcs[0].xName;
                    return;
                }

                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    String xName = xWSCur.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }
                Worksheet xWS = xWB.Worksheets["SSLst"];
                xWS.GetUsedRange().Clear();

                CellRange xCellRange = xWSCur.Rows[xRowIndex][xColIndex];

                CellRange xCRForlist = xWS.Range.FromLTRB(0, 0, 0, xLstProcs.Count + 2);
                for (int i = 0; i < xLstProcs.Count; i++)
                {
                    xCRForlist[i].Value = xLstProcs[i].xName;
                }
                ValueObject xVOList = ValueObject.FromRange(xCRForlist);
                xWSCur.CustomCellInplaceEditors.Add(xCellRange, DevExpress.Spreadsheet.CustomCellInplaceEditorType.ComboBox, xVOList, true);
            }
            catch
            {

            }
        }
        #endregion
        #region DPR Tab
        /// <summary>
        /// Only rows with an empty column 0 (serial number) and a non-empty work front are read,
        /// starting below the header row. Rows that pass every check are uploaded together for the
        /// day. The sheet is then reloaded, and the rows that failed are written back below it so
        /// that their entries are not lost.
        /// </summary>
        private void btnDPRSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Commits a value still being typed, otherwise the last edit would not be read.
                SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);
                DevExpress.Spreadsheet.Worksheet wsheet = SpShDPR.ActiveWorksheet;
                int xMaxRowNo = wsheet.GetUsedRange().BottomRowIndex;
                List<Task> xLstQ = new List<Task>();
                List<Task> xLstA = new List<Task>();
                DBConn.Open();
                for (int i = 1; i <= xMaxRowNo; i++)
                {
                    DevExpress.Spreadsheet.Row xRow = SpShDPR.ActiveWorksheet.Rows[i];
                    //sNo
                    if (xRow[0].Value.ToString().Trim() != "") continue;
                    if (xRow[2].Value.ToString().Trim() == "")   //If WF Name is blank
                    {
                        continue;
                    }
                    // Each task covers just the working day, From and To both set to mDate1 as
                    // yyyyMMdd.
                    Task xT = new(gCur.PhID9, GVar.ConnString.UserID);
                    xT.xDateFrom = mDate1.ToString("yyyyMMdd");
                    xT.xDateTo = mDate1.ToString("yyyyMMdd");
                    // xGetRow fills the task even when a check fails, so a rejected task still
                    // carries what the user typed and can be shown again below.
                    if (xGetRow(DBConn, xRow, xT)) xLstQ.Add(xT);
                    else xLstA.Add(xT);
                }
                // Only the tasks that passed are sent. A false return shows a message but the
                // sheet is still reloaded below.
                if (!MultiTasks.UL_Day_Phase(DBConn, gCur.PhID9, mDate1.ToString("yyyyMMdd"), xLstQ, false))
                {
                    MessageBox.Show("Saving the day's entries failed.");
                }
                xPopSPSHDay(DBConn, SpShDPR.Document, "DPR");
                
                SpShDPR.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet xWSCur = SpShDPR.ActiveWorksheet;
                // Rejected rows go right after the last used row. For example, if the reloaded
                // sheet ends at row 10 and two rows failed, they land in rows 11 and 12.
                int mWSRIndex = xWSCur.GetUsedRange().BottomRowIndex;
                for (int i = 0; i < xLstA.Count; i++)
                {
                    mWSRIndex++;
                    DevExpress.Spreadsheet.Row xRow = xWSCur.Rows[mWSRIndex];
                    xPopRow(xRow, xLstA[i]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Saving the day's entries failed: " + ex.Message);
            }
            finally
            {
                SpShDPR.EndUpdate();
                DBConn.Close();
                Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Copies one sheet row into the task and marks each failing cell red. It keeps checking
        /// after a failure so that every bad cell is marked. It returns false if the work front,
        /// item, work front–item link, activity or quantity check fails, or if the phase detail
        /// step fails or anything throws.
        /// </summary>
        private bool xGetRow(SqlConnection DBConn, DevExpress.Spreadsheet.Row xRow, Task xT)
        {
            try
            {
                Boolean xRetVal = true;
                WorkFront xWF = new WorkFront();
                if (!WorkFronts.xGetByName(xRow[2].Value.ToString(), out xWF))
                {
                    xRow[2].Font.Color = System.Drawing.Color.Red;
                    xRetVal = false;
                }
                xT.xWFID9 = xWF.xID;
                Resource xRes = new Resource();
                if (!Resources.xGetByName(xRow[3].Value.ToString(), out xRes))
                {
                    xRow[3].Font.Color = System.Drawing.Color.Red;
                    xRetVal = false;
                }
                // The item must be linked to the row's work front, not just exist on its own.
                if (!WFItems.xExists(xWF.xID, xRes.xID))
                {
                    xRow[3].Font.Color = System.Drawing.Color.Red;
                    xRetVal = false;
                }
                // xRes is reused: from here it holds the activity in column 4, and that ID, not
                // the item's, becomes the task's xItemID.
                if (!Resources.xGetByName(xRow[4].Value.ToString(), out xRes))
                {
                    xRow[4].Font.Color = System.Drawing.Color.Red;
                    xRetVal = false;
                }
                xT.xItemID = xRes.xID;
                String xCompName = xRow[5].DisplayText;
                // A composition unknown for this activity falls back to "Direct" instead of
                // failing the row.
                if (xCompName == "Direct" || ResCompositions.xCompExists(xT.xItemID, xCompName, true))
                {
                    xT.xCompositionName = xCompName;
                }
                else
                {
                    xT.xCompositionName = "Direct";
                }
                double xQty = 0;
                if (!double.TryParse(xRow[6].Value.ToString(), out xQty))
                {
                    xRow[6].Font.Color = System.Drawing.Color.Red;
                    xRetVal = false;
                }
                xT.xQuantity = xQty;

                // Length, width, depth and number in columns 7 to 10 are optional and stored as
                // absolute values, so -2.5 becomes 2.5. Text that does not parse leaves the task's
                // value unchanged.
                if (double.TryParse(xRow[7].Value.ToString(), out xQty)) xT.xL = Math.Abs(xQty);
                if (double.TryParse(xRow[8].Value.ToString(), out xQty)) xT.xW = Math.Abs(xQty);
                if (double.TryParse(xRow[9].Value.ToString(), out xQty)) xT.xD = Math.Abs(xQty);
                if (double.TryParse(xRow[10].Value.ToString(), out xQty)) xT.xNo = Math.Abs(xQty);
                xT.xRemark = xRow[11].Value.ToString();
                // Phase detail columns start at column 12, right after the remark. A false here
                // ends the row check without marking any cell red.
                if (!DPRFunctions.xGetRowPhDtls(DBConn, mLstPhDtl, 12, xRow, xT))
                {
                    return false;
                }
                return xRetVal;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Commits the open edit and passes the active cell's row to DPRUpdateCH with "-". It then
        /// opens the connection and reloads the day sheet from the database.
        /// </summary>
        private void btnDPRUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);
                int xRowIndex = SpShDPR.ActiveCell.RowIndex;
                DevExpress.Spreadsheet.Row xRow = SpShDPR.ActiveWorksheet.Rows[xRowIndex];
                DPRUpdateCH(xRow, "-");
                DBConn.Open();
                xPopSPSHDay(DBConn, SpShDPR.Document, "DPR");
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
        #endregion

    }
}
