/*
 * Holds the daily progress entry screen for one phase, where each spreadsheet row becomes a task
 * that is checked against work fronts, chainages, resources and phase-detail columns before it is
 * uploaded. The load handler must run first: it reads settings and lookup data from two SQL
 * databases and fills the phase-detail list and the thirty processor lists. The save handler scans
 * the daily grid, validates rows through xGetRow and uploads the valid ones for the selected date.
 * It then reloads the grid and appends the rows that failed, so they can be corrected. The
 * xPopCombo methods fill one cell or attach a dropdown, using a shared helper sheet named "SSLst"
 * for the list values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
namespace DaldaDex
{
    public partial class frmPTM_DPR_Linear : Form
    {
        #region <<<___FormVariables___>>>
        int mCalCaller = 0; /// 1: Copy on Date1, 2: Copy on Date2
        TextBox mTextBox;
        /// <summary>
        /// Style collection kept with the form for the daily progress workbook.
        /// </summary>
        StyleCollection mWBDPRStyle;
        /// <summary>
        /// Month text restored from the user's registry key "DPRMonth" during load; it stays empty
        /// when the key is absent.
        /// </summary>
        string mMonth = "";
        bool mPanning = false;
        #endregion
        #region <<<___FormControls___>>>___
        private System.ComponentModel.IContainer components;
        private OpenFileDialog mOpenFile;
        private SaveFileDialog mSaveFile;
        private System.Windows.Forms.Timer timer1;
        private Label lblStatus;
        private ToolTip MyToolTip;
        private ToolTip TT;
        private TabControl TC;
        private TabPage tabFilterRep;
        private MonthCalendar xCalRep;
        private TabPage tabReConciliation;
        private Button btnReConStripChartSISWF;
        private TreeView TVReConItems;
        private TabPage tabWorkComplete;
        private Button btnWCSave;
        private Button btnWCReadFile;
        private TreeView TVWCMonth;
        private TreeView TVReConMonths;
        private Button btnReConSIAllWF;
        private TabPage tabIVDPR;
        private Label lblInValidMonth;
        private SpreadsheetControl SpShIV;
        private Button btnWCDelSelItem;
        private Button btnWCDeleteMonth;
        private SpreadsheetControl SPSCRep;
        private SplitContainer splitContainer3;
        private SpreadsheetControl SPSCReCon;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer16;
        private SplitContainer splitContainer17;
        private SplitContainer splitContainer18;
        private Label label33;
        private Label label34;
        private SplitContainer splitContainer6;
        private TreeView TVWCItem;
        private Button btnWCStripChart;
        private Button btnInValDel;
        private Button btnShowInValid;
        private Label label18;
        private Label lblInValidDPR;
        private Button btnWCCopyPrevMonth;
        private Label label13;
        private Label lblWcItems;
        private Button btnWCShowAll;
        private Button btnWCWriteFile;
        private TabPage tabDailyEntry;
        private SplitContainer splitContainer19;
        private Button btnDPRDelSel;
        private Button btnDPRDelete;
        private Button btnDPRWriteAll;
        private Button btnDPRReadAll;
        private Button btnDPRUpdate;
        private TextBox txtDPRDate;
        private Button btnDPRSave;
        private Button btnDPRDateNext;
        private Button btnDPRDatePre;
        private MonthCalendar xDPRCalenderWF;
        private SpreadsheetControl SpShDPR;
        private TabPage tabUserData;
        private SplitContainer splitContainer21;
        private RadioButton rbtnUserDataAll;
        private RadioButton rbtnUserDataMonth;
        private RadioButton rbtnUserDataDay;
        private TextBox txtUserDataDate;
        private Button btnRepUserDateNext;
        private Button btnUserDataDatePre;
        private SplitContainer splitContainer22;
        private MonthCalendar xUserDataCalender;
        private TreeView TVUserData;
        private Label label4;
        private SpreadsheetControl SpShUserData;
        private Button btnUserDataShow;
        private SplitContainer splitContainer23;
        private SplitContainer splitContainer24;
        private TabPage tabImages;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer4;
        private Button btnImagesDatePre;
        private TextBox txtImagesDate;
        private Button btnImagesDateNext;
        private SplitContainer splitContainer15;
        private RadioButton rbtnImagesDay;
        private RadioButton rbtnImagesAll;
        private RadioButton rbtnImagesMonth;
        private Button btnImagesShow;
        private SplitContainer splitContainer25;
        private MonthCalendar xCalImages;
        private TreeView TVImagesSelection;
        private Label label2;
        private SplitContainer splitContainer26;
        private SpreadsheetControl SpShImages;
        private PictureBox PB;
        private ImageList imageList1;
        private CheckBox chkImagesSaveToLocal;
        private Button btnImagesOpen;
        private Button btnInValidWFItem;
        private TabPage tabApp12;
        private SplitContainer splitContainer20;
        private TextBox txtApp12Date;
        private Button btnApp12DateNext;
        private Button btnApp12DatePre;
        private MonthCalendar xCalApp12Date;
        private SpreadsheetControl SpShApp12;
        private Label label5;
        private TextBox txtAppSplit;
        private Button btnAppSplit;
        private Button btnAppOnHold2;
        private Button btnAppRejected2;
        private Button btnAppApproval2;
        private Button btnAppOnHold1;
        private Button btnAppRejected1;
        private Button btnAppApproval1;
        private Button btnApp12Exit;
        private Label label6;
        private TextBox txtAppRemark;
        private SplitContainer splitContainer27;
        private TreeView TVFilter;
        private Button btnDPRCopy;
        private TabPage tabApp3;
        private SplitContainer splitContainer1;
        private Button btnAppApproval3;
        private Label label7;
        private TextBox txtApp3Remark;
        private Button button5;
        private TextBox txtApp3Date1;
        private Button btnApp3Date1Next;
        private Button btnApp3Date1Pre;
        private MonthCalendar xCalApp3Date;
        private SpreadsheetControl SpShApp31;
        private Label label10;
        private SplitContainer splitContainer11;
        private SpreadsheetControl SpShApp32;
        private ComboBox cmbApp3NewPhase;
        private SplitContainer splitContainer12;
        private TextBox txtApp3Date2;
        private Button btnApp3Date2Next;
        private Button btnApp3Date2Pre;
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
        private TextBox txtApp3ChTo;
        private Label label11;
        private TextBox txtApp3ChFrom;
        private Label label8;
        private Button btnApp3Refresh;
        private Button btnApp3Delete;
        private SpreadsheetControl SPSCWC;
        private ComboBox cmbAln;
        private Button btnDEDayEntries;
        #endregion
        #region <<<___FormScreenVariables___>>>___
        CQBClasses.DPRFormat mSSCombo = new CQBClasses.DPRFormat();
        string mDateRange = "All";
        string mCHRange = "All";
        string mFilterField = "All";
        /// <summary>
        /// Working date of the daily entry tab. Save stamps both task dates with it as yyyyMMdd,
        /// and the previous-day button and the calendar double-click change it.
        /// </summary>
        DateTime mDate1 = DateTime.Now;
        DateTime mDate2 = DateTime.Now;
        DateTime mDateTemp = DateTime.Now;
        string mShowByType = "";
        string mShowByTime = "";
        double mZoomFactor = 1;
        #endregion
        #region <<<___AppVariables___>>>___
        /// <summary>
        /// One processor list per slot, indexed by the number after "V" in a phase-detail column
        /// name. The load fills all 31 slots, so slot 0 exists but no column name can reach it, and
        /// slots 1 to 30 map to columns V1 to V30.
        /// </summary>
        List<List<Processor>> mLstV130 = new List<List<Processor>>(31);
        /// <summary>
        /// Phase-detail definitions for the current phase. They supply the V-column processor
        /// lists, and xGetRow reads them for the extra columns from index 14 onward.
        /// </summary>
        List<PhaseDetail> mLstPhDtl = new List<PhaseDetail>();
        #endregion
        #region <<<___PTM-Variables___>>>___
        List<double> mLstHighliteRows = new List<double>();
        #endregion
        #region <<<___TaskAch-Variables___>>>___
        Point mStartingPoint = Point.Empty;
        Point mMovingPoint = Point.Empty;
        List<Task> mLst = new List<Task>();
        #endregion
        public frmPTM_DPR_Linear()
        {
            InitializeComponent();
        }
        //====================================================================================================
        private void frmTaskAchLinear_Load(object sender, EventArgs e)
        {
            // Both connections are created up front so the finally block can close them whatever
            // step fails; closing a connection that was never opened does nothing.
            SqlConnection DBConnCQ = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            SqlConnection DBConnMB = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //=================================================================
                DBConnCQ.Open();
                // Strip chart settings are downloaded first, because the rest of the load relies
                // on the project connection being open at this point.
                StripChartSettings.DownLoad(DBConnCQ);
                this.Text = Phases.xGetNameFromID(gCur.PhID1);
                //=================================================================
                mMonth = Application.UserAppDataRegistry.GetValue("DPRMonth", "").ToString();
                mShowByTime = "Day";
                //=================================================================
                if(gCur.ItemID9 == "" || gCur.ItemID9.Substring(0, 1) != "1")
                {
                    gCur.ItemID9 = Resources.xGetDefItem("1");
                }
                gCur.ReLoadItem();
                // The chainage range from and to is reset to the project's start and end for the
                // current work front.
                gCur.RDFrom = KMs.xGetPrjStartRD(gCur.WFID3);
                gCur.RDTo = KMs.xGetPrjEndRD(gCur.WFID3);
                mLstPhDtl = PhaseDetails.xGetList(gCur.PhID1);
                DPRFunctions.ReviseAutoGenPrefix(mLstPhDtl);
                xLoadPhDtlV1V2Etc();

                gCur.ReLoadItem();
                Tasks.Refresh_Phase(null, gCur.PhID1);
                CalenderDays.xPopMonthsTV(this.TVReConMonths);
                //================= MYBook ============================
                DBConnMB.Open();
                // MyBook users come from the second database, which is why a separate connection
                // is opened here.
                MyBookUsers.DownLoad(DBConnMB);
                //=================================================
                mDate1 = DateTime.Now;
                this.txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");

                popTVImages();

                WorkFronts.PopCmbAln(this.cmbAln);
                // KeyValuePair compares by key and value, so this selects the combo entry whose ID
                // and name both match the current work front.
                cmbAln.SelectedItem = new KeyValuePair<string, string>(gCur.WFID3,WorkFronts.xGetNameFromID(gCur.WFID3));
                //=================================================================
                this.chkImagesSaveToLocal.Checked = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue(
                     "RTImageSave", "false"));
                // The invalid-entries tab is taken out of the tab control at load, but its
                // controls still exist.
                TC.TabPages.Remove(this.tabIVDPR);
                LoadBarManager();
                WindowState = FormWindowState.Maximized;
            }
            catch
            { }
            finally
            {
                this.Cursor = Cursors.Default;
                DBConnCQ.Close();
                DBConnMB.Close();
            }
        }
        //====================================================================================================
        private void LoadBarManager()
        {
            try
            {
                // Each spreadsheet's status bar is attached to the tab that hosts it. The images
                // sheet is the exception: its bar goes to the left panel of its split container.
                SpShDPR.CreateStatusBarManager().Form = tabDailyEntry;
                SPSCWC.CreateStatusBarManager().Form = this.tabWorkComplete;
                SPSCReCon.CreateStatusBarManager().Form = this.tabReConciliation;
                SpShIV.CreateStatusBarManager().Form = this.tabIVDPR;
                SPSCRep.CreateStatusBarManager().Form = tabFilterRep;
                SpShUserData.CreateStatusBarManager().Form = tabUserData;
                SpShImages.CreateStatusBarManager().Form = this.splitContainer26.Panel1;
            }
            catch { ;}
        }
        //====================================================================================================
        private void frmTaskAchLinear_KeyDown(object sender, KeyEventArgs e)
        {

        }
        //====================================================================================================
        private void xLoadPhDtlV1V2Etc()
        {
            try
            {
                // Slots 0 to 30 are created empty first, so every index in that range is valid
                // even when no phase detail fills it.
                for (int i = 0; i <= 30; i++)
                {
                    mLstV130.Add(new List<Processor>());
                }
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    // Only "RPro SS" details whose column name is "V" followed by a number from 1
                    // to 30 fill a slot. For example, "V7" gives "7" and fills slot 7. "V31" is
                    // out of range, and "VX" fails to parse, so both are skipped.
                    if (mLstPhDtl[i].xType == "RPro SS")
                    {
                        PhaseDetail xPD = mLstPhDtl[i];
                        if (xPD.xColName.StartsWith("V"))
                        {
                            string s = xPD.xColName.Substring(1);
                            short nInt = 0;
                            if (short.TryParse(s, out nInt))
                            {
                                if (nInt >= 1 && nInt <= 30)
                                {
                                    // The detail's value is resolved to a list ID and then to its
                                    // processors; a later detail with the same column number
                                    // replaces the earlier list.
                                    mLstV130[nInt] = Processors.xGetByLstID(SSs.GetLst6PId(xPD.xValue));
                                }
                            }
                        }
                    }
                }
            }
            catch
            { ;}
        }
        //====================================================================================================
        private void btnDPRSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Commits any value still being typed in a cell, so the scan below reads what the
                // user sees.
                SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);

                int nLastRow = SpShDPR.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                List<CQBClasses.Task> xTaskToSave = new List<CQBClasses.Task>();
                List<CQBClasses.Task> xTaskSaveFailed = new List<CQBClasses.Task>();
                DBConn.Open();
                // Row 0 is skipped. A row qualifies only when column A is blank and column C, the
                // work front name, is filled, so rows that already have something in column A are
                // not saved again.
                for (int i = 1; i <= nLastRow; i++)
                {
                    Row xRow = SpShDPR.ActiveWorksheet.Rows[i];
                    if ((xRow[0].Value).ToString().Trim() == "" && (xRow[2].Value).ToString().Trim() != "")
                    {
                        CQBClasses.Task xTask = new CQBClasses.Task(gCur.PhID1, GVar.ConnString.UserID);
                        xTask.xDateFrom = mDate1.ToString("yyyyMMdd");
                        xTask.xDateTo = mDate1.ToString("yyyyMMdd");
                        // Rows that pass validation turn green and are queued for upload. Rows
                        // that fail keep whatever red markings xGetRow applied, and their partly
                        // filled tasks are kept for re-display.
                        if (xGetRow(DBConn, xRow, xTask) == true)
                        {
                            xTaskToSave.Add(xTask);
                            xRow.Font.Color = Color.Green;
                        }
                        else
                        {
                            xTaskSaveFailed.Add(xTask);

                        }
                    }
                } //for (int i = 1; i <= nLastRow; i++) ends

                // The valid tasks for the phase and date are uploaded in one call, which runs even
                // when the list is empty; a false result only shows a message.
                if (!MultiTasks.UL_Day_Phase(DBConn, gCur.PhID1, mDate1.ToString("yyyyMMdd"), xTaskToSave, false))
                {
                    MessageBox.Show("Entries could not be saved", "DPR Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reloads the grid from the database for the day, replacing what was typed.
                xPopSPSHDay(DBConn,SpShDPR.Document, "DPR");
                //--------------------------------------------------------------------------------------
                SpShDPR.BeginUpdate();
                Worksheet ws = SpShDPR.ActiveWorksheet;
                int lastRow = ws.GetUsedRange().BottomRowIndex;
                // Each failed task is written on a new row after the used range of the reloaded
                // sheet. For example, if the last used row is 20 and two tasks failed, they go to
                // rows 21 and 22.
                for (int i = 0; i < xTaskSaveFailed.Count; i++)
                {
                    lastRow = lastRow + 1;
                    Row xRow = ws.Rows[lastRow];
                    xPopRow(xRow, xTaskSaveFailed[i]);
                }

                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Entries could not be saved or failed rows could not be restored: " + ex.Message,
                    "DPR Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SpShDPR.EndUpdate();
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }

        }
        //====================================================================================================
        private bool xGetRow(SqlConnection DBConn, Row xRow, CQBClasses.Task xT)
        {
            try
            {
                bool allGood = true;
                WorkFront xWF = new WorkFront();
                if (WorkFronts.xGetByName((xRow[2].Value).ToString(), out xWF) == false)
                {
                    xRow[2].Font.Color = Color.Red;
                    allGood = false;
                }
                // The work front ID is assigned even when the name lookup failed, and its first
                // three characters decide which chainage scheme the KM values are checked against.
                xT.xWFID9 = xWF.xID;
                string xKMFrom = (xRow[3].Value).ToString();
                double xRDFrom = 0;
                // The KM text is passed by ref, so the normalised text is what gets stored in the
                // task, along with the derived RD value.
                if (KMs.xCheckKM(xT.xWFID9.Substring(0, 3), ref xKMFrom, out xRDFrom) == false)
                {
                    xRow[3].Font.Color = Color.Red;
                    allGood = false;
                }
                xT.xKMtrFrom = xKMFrom;
                xT.xRDFrom = xRDFrom;

                string xKMTo = (xRow[4].Value).ToString();
                double xRDTo = 0;
                if (KMs.xCheckKM(xT.xWFID9.Substring(0, 3), ref xKMTo, out xRDTo) == false)
                {
                    xRow[4].Font.Color = Color.Red;
                    allGood = false;
                }
                // From must be strictly below To. Equal values such as 12.5 and 12.5 mark the From
                // cell red.
                if (xRDFrom >= xRDTo)
                {
                    xRow[3].Font.Color = Color.Red;
                    allGood = false;
                }
                xT.xKMtrTo = xKMTo;
                xT.xRDTo = xRDTo;
                // The chainage span must fall on a stretch that belongs to this row's work front.
                // If none of the returned stretches has this work front ID, both KM cells are
                // marked and the row is rejected without further checks.
                List<WFCH> lstOverLap = WFCHs.GetLstWFID9ForRD_NoOverLap(gCur.WFID3, xRDFrom, xRDTo);
                List<WFCH> lstOverLapFiltered = lstOverLap.FindAll(p => p.xWFId9 == xWF.xID);
                if (lstOverLapFiltered.Count == 0)
                {
                    xRow[3].Font.Color = Color.Red;
                    xRow[4].Font.Color = Color.Red;
                    return false;
                }
                Resource xRes = new Resource();
                if (Resources.xGetByName((xRow[5].Value).ToString(), out xRes) == false)
                {
                    xRow[5].Font.Color = Color.Red;
                    allGood = false;
                }
                // The column F resource must also be registered as an item of this work front.
                if (WFItems.xExists(xWF.xID, xRes.xID) == false)
                {
                    xRow[5].Font.Color = Color.Red;
                    allGood = false;
                }
                // Column G takes priority for the task's item. When its name is not found, column
                // F's text is copied into column G and looked up again, so xItemID can end up as
                // the column F resource.
                if (Resources.xGetByName((xRow[6].Value).ToString(), out xRes) == false)
                {
                    xRow[6].Value = (xRow[5].Value).ToString();
                    if (Resources.xGetByName((xRow[6].Value).ToString(), out xRes) == false)
                    {
                        allGood = false;
                    }
                }
                xT.xItemID = xRes.xID;

                string xComp912 = (xRow[7].Value).ToString();
                // A composition is kept only when it is "Direct" or exists for the item. Any other
                // text, including an empty cell, silently becomes "Direct" without marking the
                // row.
                if ((xComp912 == "Direct") || ResCompositions.xCompExists(xT.xItemID, xComp912, true) == true)
                {
                    xT.xCompositionName = xComp912;
                }
                else
                {
                    xT.xCompositionName = "Direct";
                }

                double nDbl = 0;
                if (double.TryParse((xRow[8].Value).ToString(), out nDbl) == false)
                {
                    xRow[8].Font.Color = Color.Red;
                    allGood = false;
                }
                // Quantity must parse, and its sign is dropped, so -3 is saved as 3. L, W, D and
                // No below are optional: each is set only when it parses, also as an absolute
                // value.
                xT.xQuantity = Math.Abs(nDbl);

                if (double.TryParse((xRow[9].Value).ToString(), out nDbl) == true)
                {
                    xT.xL = Math.Abs(nDbl);
                }
                if (double.TryParse((xRow[10].Value).ToString(), out nDbl) == true)
                {
                    xT.xW = Math.Abs(nDbl);
                }
                if (double.TryParse((xRow[11].Value).ToString(), out nDbl) == true)
                {
                    xT.xD = Math.Abs(nDbl);
                }
                if (double.TryParse((xRow[12].Value).ToString(), out nDbl) == true)
                {
                    xT.xNo = Math.Abs(nDbl);
                }
                xT.xRemark = (xRow[13].Value).ToString();

                // The columns from index 14 onward follow the phase-detail layout and are read by
                // DPRFunctions; their failure rejects the row even when allGood is still true.
                if(DPRFunctions.xGetRowPhDtls(DBConn,mLstPhDtl,14,xRow,xT) == false){return false;}
                return allGood;
            }
            catch
            {
                return false;
            }
        }
        //========================================================================================
        public void xPopComboWF3ByItem(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xItemId)
        {
            try
            {
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                // The work front IDs are made distinct before lookup, so a work front linked to
                // the item more than once appears once in the list.
                List<WorkFront> xLst = WorkFronts.xGetLstFromIDLst(WFItems.xGetLstWFID9ByItemID(xItemId).Select(p => p).Distinct().ToList());
                if (xLst.Count == 0){return;}
                if (xLst.Count == 1)
                {
                    ws.Rows[xRowIndex][xColIndex].Value = xLst[0].xName;
                    return;
                }

                // The helper sheet is added only once per workbook, and the original sheet is then
                // made active again by name so that the user stays on the sheet being edited.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xName = ws.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }

                Worksheet wsLst = xWB.Worksheets["SSLst"];
                // Every dropdown method clears and refills column A of the same helper sheet, so
                // its cells hold only the most recent call's list.
                wsLst.GetUsedRange().Clear();

                CellRange cr = ws.Rows[xRowIndex][xColIndex];
                // Column A from row 0 to count+2 is taken, which is count+3 cells. For example,
                // four names give five to seven cells, and only the first four are filled.
                CellRange range = wsLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);
                for (int i = 0; i < xLst.Count; i++)
                {
                    range[i].Value = xLst[i].xName;
                }
                ws.CustomCellInplaceEditors.Add(cr, CustomCellInplaceEditorType.Dropdown,
                                    ValueObject.FromRange(range),
                                        true);


            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves an item name to its ID and lists that item's activities. The cell is first
        /// reset to the item's own name, which remains when the item has no activities; one
        /// activity is written directly, and several get a dropdown.
        /// </summary>
        public void xPopComboForActivity(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, 
            string xItem)
        {
            try
            {
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                string xItemID = Resources.xGetIDFromName(xItem);
                List<string> xLstActivity = Resources.xGetLstID12(xItemID);
                ws.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(xItemID);
                if (xLstActivity.Count == 0) { return; }
                if (xLstActivity.Count == 1)
                {
                    ws.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(xLstActivity[0]);
                    return;
                }

                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xName = ws.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }

                Worksheet wsLst = xWB.Worksheets["SSLst"];
                wsLst.GetUsedRange().Clear();

                CellRange cr = ws.Rows[xRowIndex][xColIndex];
                CellRange range = wsLst.Range.FromLTRB(0, 0, 0, xLstActivity.Count + 2);
                for (int i = 0; i < xLstActivity.Count; i++)
                {
                    range[i].Value = Resources.xGetNameFromID(xLstActivity[i]);
                }
                ws.CustomCellInplaceEditors.Add(cr, CustomCellInplaceEditorType.Dropdown,
                                    ValueObject.FromRange(range),
                                        true);


            }
            catch
            {
            }
        }
        //====================================================================================================
        public void xPopComboForItemComp(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, string xItem912)
        {
            try
            {
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                string xItemID = "";
                if (Resources.xGetIDFromName(xItem912, out xItemID) == false) { return; }
                List<string> xLstItemComp = ResCompositions.xGetListCompByItemID9Or12(xItemID);
                if (xLstItemComp.Count == 0) { return; }
                if (xLstItemComp.Count == 1)
                {
                    ws.Rows[xRowIndex][xColIndex].Value = xLstItemComp[0];
                    return;
                }

                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xName = ws.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }

                Worksheet wsLst = xWB.Worksheets["SSLst"];
                wsLst.GetUsedRange().Clear();

                CellRange cr = ws.Rows[xRowIndex][xColIndex];
                CellRange range = wsLst.Range.FromLTRB(0, 0, 0, xLstItemComp.Count + 2);
                for (int i = 0; i < xLstItemComp.Count; i++)
                {
                    range[i].Value = xLstItemComp[i];
                }
                ws.CustomCellInplaceEditors.Add(cr, CustomCellInplaceEditorType.Dropdown,
                                    ValueObject.FromRange(range),
                                        true);


            }
            catch
            {
            }
        }

        //====================================================================================================
        public void xPopComboForProc(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex, PhaseDetail PD)
        {
            try
            {
                Worksheet ws = xWB.Worksheets.ActiveWorksheet;

                if (PD.xColName.StartsWith("V") == false) { return; }
                string s = PD.xColName.Substring(1);
                short nInt = 0;
                if (short.TryParse(s, out nInt) == false) { return; }
                if (nInt < 1 || nInt > 30) { return; }

                List<Processor> Lst = mLstV130[nInt];

                if (Lst.Count == 0) { return; }
                if (Lst.Count == 1)
                {
                    ws.Rows[xRowIndex][xColIndex].Value = Lst[0].xName;
                    return;
                }

                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xName = ws.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xName];
                }

                Worksheet wsLst = xWB.Worksheets["SSLst"];
                wsLst.GetUsedRange().Clear();

                CellRange cr = ws.Rows[xRowIndex][xColIndex];
                CellRange range = wsLst.Range.FromLTRB(0, 0, 0, Lst.Count + 2);
                for (int i = 0; i < Lst.Count; i++)
                {
                    range[i].Value = Lst[i].xName;
                }
                ws.CustomCellInplaceEditors.Add(cr, CustomCellInplaceEditorType.Dropdown,
                                    ValueObject.FromRange(range),
                                        true);


            }
            catch
            {
            }
        }

        //============================================
        private void btnDPRDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps the working date back one day, so the first of a month becomes the last
                // day of the previous month. Only the date text is updated here; the grid is not
                // reloaded.
                mDate1 = mDate1.AddDays(-1);
                this.txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch { ;}
        }

        private void txtDPRDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Marks the calendar as serving the first date, so a later date pick knows which
                // field to update.
                mCalCaller = 1;
                // The working date is reset to the calendar's current selection when the calendar
                // opens, which discards earlier previous-day steps until a new date is picked.
                mDate1 = this.xDPRCalenderWF.SelectionStart;
                this.xDPRCalenderWF.Visible = true;
            }
            catch { ;}
        }

    }
}
