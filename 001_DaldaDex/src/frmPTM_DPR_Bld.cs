/*
 * A Windows Forms screen for browsing and editing daily progress report rows per building, floor
 * and work front in spreadsheet sheets. On load it downloads the building, floor, work-front and
 * strip-chart reference data, and resolves the current item and phase details. It then fills the
 * day sheet and restores tab and checkbox settings saved in the registry. Clicking a report cell
 * looks at the column and attaches a drop-down editor whose choices depend on the row's other
 * cells: floors by building, work fronts by floor, items by work front. The choices are written to
 * a helper sheet named "SSLst". The selected date lives in mDate1 and is shared by the date
 * buttons, the calendar, the load step and the CSV export handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using CQBClasses;
using Microsoft.Data.SqlClient;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using System.Data.Common;

namespace DaldaDex
{
    public partial class frmPTM_DPR_Bld : Form
    {
        /// <summary>
        /// Filter state for the report views; both start at "All".
        /// </summary>
        private string mDateRange = "All", mFilterField = "All";
        private int mCalCaller;
        /// <summary>
        /// mDate1 is the working day for the day sheet, the phase refresh and the exports; the date
        /// buttons and calendar move it, and it starts at the current date and time.
        /// </summary>
        private DateTime mDate1 = DateTime.Now, mDate2 = DateTime.Now, mDateTemp = DateTime.Now;
        /// <summary>
        /// mShowByTime is set to "Day" during load.
        /// </summary>
        private string mShowByType = "", mShowByTime = "";
        private bool mShowDateTo;
        private System.Windows.Forms.TextBox mTextBox;
        private DevExpress.Spreadsheet.StyleCollection mWBDPRStyle;
        private DPRFormat mStyle = new DPRFormat();
        private List<CQBClasses.Task> mReadByFormarRetTasks = new List<CQBClasses.Task>();
        private List<string> mLstItemsForFormat = new List<string>();
        /// <summary>
        /// Holds the last report month read from the registry value "DPRMonth" on load, or an empty
        /// string if none is stored.
        /// </summary>
        private string mMonth = "";
        private bool mPanning = false;
        private List<double> mLstHighliteRows = new List<double>();
        private Point mStartingPoint = Point.Empty;
        private Point mMovingPoint = Point.Empty;
        private string mFloorID9 = "000";
        /// <summary>
        /// The capacity of 31 fits slots 0 to 30; xLoadPhDtlV1V2Etc fills slot numbers 1 to 30 from
        /// "V" columns, and slot 0 is never targeted.
        /// </summary>
        private List<List<Processor>> mLstV130 = new List<List<Processor>>(31);
        /// <summary>
        /// Phase details for the current phase, loaded once on form load. SpSh_MouseClick looks a
        /// column's header up here by name to decide which editor to attach.
        /// </summary>
        private List<PhaseDetail> mLstPhDtl = new List<PhaseDetail>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip MyToolTip;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog mSaveFile;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabWorkComplete;
        private System.Windows.Forms.TreeView TVWCWF;
        private System.Windows.Forms.Button btnWCSet;
        private System.Windows.Forms.Button btnWCSelComplete;
        private System.Windows.Forms.Button btnWCSelInComplete;
        private System.Windows.Forms.Button btnWCWriteFile;
        private System.Windows.Forms.Button btnWCReadFile;
        private System.Windows.Forms.TreeView TVWCMonth;
        private System.Windows.Forms.TabPage tabInValData;
        private System.Windows.Forms.Label lblInValidMonth;
        private System.Windows.Forms.Button btnShowInValid;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblInValidDPR;
        private System.Windows.Forms.Button btnWCDelSelMonthWF;
        private System.Windows.Forms.Button btnWCDelSelMonth;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCInValid;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.TabPage tabStrWFItems;
        private System.Windows.Forms.SplitContainer splitContainer21;
        private System.Windows.Forms.TreeView TVStrWFItem;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraTreeList.TreeList TLStrWFItem;
        private System.Windows.Forms.TabPage tabDPR;
        private System.Windows.Forms.SplitContainer splitContainer20;
        private System.Windows.Forms.Button btnDPRDelete;
        private System.Windows.Forms.Button btnDPRWriteAll;
        private System.Windows.Forms.Button btnDPRReadAll;
        private System.Windows.Forms.Button btnDPRUpdate;
        private System.Windows.Forms.TextBox txtDPRDate;
        private System.Windows.Forms.Button btnDPRSave;
        private System.Windows.Forms.Button btnDPRDateNext;
        private System.Windows.Forms.Button btnDPRDatePre;
        private System.Windows.Forms.MonthCalendar xDPRCalender;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;
        private System.Windows.Forms.Button btnDPRDelSel;
        private System.Windows.Forms.Button btnInValDel;
        private System.Windows.Forms.TabPage tabReCon;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnReConnSI;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView TVReConnMonth;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView TVReConnItem;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShReConn;
        private System.Windows.Forms.Button btnReConStripChartSISWF;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCWC;
        private System.Windows.Forms.TabPage tabUserData;
        private System.Windows.Forms.SplitContainer splitContainer14;
        private System.Windows.Forms.SplitContainer splitContainer23;
        private System.Windows.Forms.Button btnUserDataDatePre;
        private System.Windows.Forms.TextBox txtUserDataDate;
        private System.Windows.Forms.Button btnUserDateNext;
        private System.Windows.Forms.SplitContainer splitContainer24;
        private System.Windows.Forms.RadioButton rbtnUserDataDay;
        private System.Windows.Forms.RadioButton rbtnUserDataAll;
        private System.Windows.Forms.RadioButton rbtnUserDataMonth;
        private System.Windows.Forms.Button btnUserDataShow;
        private System.Windows.Forms.SplitContainer splitContainer22;
        private System.Windows.Forms.MonthCalendar xUserDataCalender;
        private System.Windows.Forms.TreeView TVUserData;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShUserData;
        private System.Windows.Forms.TabPage tabImages;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Button btnImagesDatePre;
        private System.Windows.Forms.TextBox txtImagesDate;
        private System.Windows.Forms.Button btnImagesDateNext;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.RadioButton rbtnImagesAll;
        private System.Windows.Forms.RadioButton rbtnImagesDay;
        private System.Windows.Forms.RadioButton rbtnImagesMonth;
        private System.Windows.Forms.Button btnImagesShow;
        private System.Windows.Forms.SplitContainer splitContainer25;
        private System.Windows.Forms.MonthCalendar xCalImages;
        private System.Windows.Forms.TreeView TVImagesSelection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer26;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShImages;
        private System.Windows.Forms.PictureBox PB;
        private System.Windows.Forms.CheckBox chkImagesSaveToLocal;
        private System.Windows.Forms.Button btnImagesOpen;
        private System.Windows.Forms.Button btnInValidWFItem;
        private System.Windows.Forms.TabPage tabApp12;
        private System.Windows.Forms.SplitContainer splitContainer18;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtApp12Remark;
        private System.Windows.Forms.Button btnAppExit;
        private System.Windows.Forms.Button btnApp12OnHold2;
        private System.Windows.Forms.Button btnApp12Rejected2;
        private System.Windows.Forms.Button btnApp12Approval2;
        private System.Windows.Forms.Button btnApp12OnHold1;
        private System.Windows.Forms.Button btnApp12Rejected1;
        private System.Windows.Forms.Button btnApp12Approval1;
        private System.Windows.Forms.TextBox txtApp12Date;
        private System.Windows.Forms.Button btnApp12DateNext;
        private System.Windows.Forms.Button btnApp12DatePre;
        private System.Windows.Forms.MonthCalendar xCalApprovalDate;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShApp12;
        private System.Windows.Forms.TabPage tabFilterRep;
        private System.Windows.Forms.SplitContainer splitContainer16;
        private System.Windows.Forms.TreeView TVFilter;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.TabPage tabApp3;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private System.Windows.Forms.Button btnApp3Refresh;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox txtApp3Date1;
        private System.Windows.Forms.Button btnApp3Date1Next;
        private System.Windows.Forms.Button btnApp3Date1Pre;
        private System.Windows.Forms.SplitContainer splitContainer15;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShApp31;
        private System.Windows.Forms.SplitContainer splitContainer17;
        private System.Windows.Forms.Button btnApp3Delete;
        private System.Windows.Forms.TextBox txtApp3No;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtApp3D;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtApp3B;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtApp3L;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtApp3Qty;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbApp3NewPhase;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtApp3Date2;
        private System.Windows.Forms.Button btnApp3Date2Next;
        private System.Windows.Forms.Button btnApp3Date2Pre;
        private System.Windows.Forms.Button btnAppApproval3;
        private System.Windows.Forms.TextBox txtApp3Remark;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShApp32;
        private System.Windows.Forms.MonthCalendar xCalApp3Date;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCRep;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblWcItems;
        private System.Windows.Forms.Button btnDPRValidate;
        private System.Windows.Forms.ComboBox cmbBld;
    
        /// <summary>
        /// The designer sets up all controls; data is loaded later in the Load handler, not here.
        /// </summary>
        public frmPTM_DPR_Bld()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the reference lists must be downloaded before the item, phase-detail
        /// and building lookups that read them. The connection is opened once and passed to the
        /// steps that need it, then closed in finally even if a step throws. Any exception shows
        /// its message and skips the steps after it.
        /// </summary>
        private void frmTaskAchNonLin_Load(object sender, System.EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                conn.Open();
                DaldaDex.Buildings.DownLoadAll(conn);
                DaldaDex.Floors.DownLoadAll(conn);
                DaldaDex.FloorWFs.DownLoadAll(conn);
                DaldaDex.BldLBDs.DownLoadAll(conn);
                StripChartSettings.DownLoad(conn);
                // An empty current item, or one whose ID does not start with "2", is replaced by
                // the default item for prefix "2". The empty check comes first so Substring is
                // never called on an empty string.
                if ((gCur.ItemID9) == "" || gCur.ItemID9.Substring(0, 1) != "2")
                {
                    gCur.ItemID9 = DaldaDex.Resources.xGetDefItem("2");
                }
                // Phase details must be read before ReviseAutoGenPrefix and xLoadPhDtlV1V2Etc,
                // which both work on this list.
                mLstPhDtl = DaldaDex.PhaseDetails.xGetList(gCur.PhID3);
                xPopDefaultValForLoad();
                DaldaDex.Resources.xGetByID(gCur.ItemID9);
                
                // Refreshes the tasks for the current phase on the working day, formatted as
                // yyyyMMdd.
                Tasks.Refresh_Day_Phase(null, gCur.PhID3, mDate1.ToString("yyyyMMdd"));
                gCur.ReLoadItem();
                this.Refresh();
                // Runs before the V-slot load so the processor lists are built from the revised
                // phase details.
                DaldaDex.DPRFunctions.ReviseAutoGenPrefix(mLstPhDtl);
                xLoadPhDtlV1V2Etc();
                
                txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
                mShowByTime = "Day";
                // GetValue returns the default "" when the key is missing, so ToString gets a
                // non-null value in that case.
                mMonth = Application.UserAppDataRegistry.GetValue("DPRMonth", "").ToString();
                
                // The saved tab index is parsed as a short. A non-numeric registry value throws
                // here, and the catch then shows the error and skips every remaining load step,
                // including filling the report sheet.
                short rIndex = System.Convert.ToInt16(Application.UserAppDataRegistry.GetValue("TCNonLin", "0").ToString());
                TC.SelectedIndex = rIndex;                
                Tasks.Refresh_Phase(null, gCur.PhID3);
                
                // Fills the DPR sheet with the day's rows using the still-open connection; it
                // needs the phase details and V-slot lists loaded above.
                xPopSpShDay(conn, SpShDPR.Document, "DPR");
                PopTVFilter();
                DaldaDex.Buildings.PopCmbAln(cmbBld);
                // KeyValuePair compares by value, so this new pair selects the combo entry whose
                // key and name match the current building. If there is no such entry, the
                // selection does not change to it.
                cmbBld.SelectedItem = new KeyValuePair<string, string>(gCur.BldID3, DaldaDex.WorkFronts.xGetNameFromID(gCur.BldID3));

                // The stored "RTImageSave" string must parse as a boolean. Otherwise the exception
                // jumps to the catch, and the status bars are not attached and the window is not
                // maximized.
                chkImagesSaveToLocal.Checked = System.Convert.ToBoolean(Application.UserAppDataRegistry.GetValue("RTImageSave", "false"));                
                LoadBarManager();
                WindowState = FormWindowState.Maximized;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                conn.Close();
            }
        }
        /// <summary>
        /// Attaches a full status bar to each spreadsheet, hosted on that sheet's own tab page. If
        /// one call throws, the bars after it are not attached, and the error is swallowed without
        /// a message.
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
        private void frmTaskAchNonLin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        #region Output:Files and Graph

        /// <summary>
        /// Downloads the current phase's rows for the working day. It then composes a timestamped
        /// CSV name in the data-file folder from the phase name and the yyyyMMdd date. Any
        /// exception is swallowed, and the cursor and connection are reset in finally.
        /// </summary>
        private void mnuWriteByDay_Click(object sender, System.EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string mSel = sender.ToString();
                conn.Open();
                // Downloads the rows for the current phase on the working day.
                DaldaDex.MultiTasks.DL_Day_Phase(conn, gCur.PhID3, mDate1.ToString("yyyyMMdd"));
                string mPhName = DaldaDex.Phases.xGetNameFromID(gCur.PhID3);
                // The name joins the phase name, the report day and the current time to the
                // second, so each run gets a different name.
                string FilePath = CQBClasses.GVar.Path.DataFile + "291_" + mPhName + "_By Date -" + mDate1.ToString("yyyyMMdd")
                    + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            }
            catch (System.Exception ex)
            {

            }
            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow as the by-day export, but it downloads the whole month of mDate1 (yyyyMM) and
        /// puts the month in the file name.
        /// </summary>
        private void mnuWriteByMonth_Click(object sender, System.EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string mSel = sender.ToString();
                conn.Open();
                DaldaDex.MultiTasks.DL_Month_Phase(conn, gCur.PhID3, mDate1.ToString("yyyyMM"));
                string mPhName = DaldaDex.Phases.xGetNameFromID(gCur.PhID3);
                string FilePath = CQBClasses.GVar.Path.DataFile + "291_" + mPhName + "_By Month -" + mDate1.ToString("yyyyMM")
                    + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            }
            catch (System.Exception ex)
            {

            }
            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow again, for every row of the current phase, with no date filter; only the
        /// current time goes into the file name.
        /// </summary>
        private void mnuWriteAll_Click(object sender, System.EventArgs e)
        {
            SqlConnection conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string mSel = sender.ToString();
                conn.Open();
                DaldaDex.MultiTasks.DL_Phase(conn, gCur.PhID3);
                string mPhName = DaldaDex.Phases.xGetNameFromID(gCur.PhID3);
                string FilePath = CQBClasses.GVar.Path.DataFile + "291_" + mPhName + "_All -"
                    + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            }
            catch (System.Exception ex)
            {

            }
            finally
            {
                conn.Close();
                Cursor = Cursors.Default;
            }
        }

        #region Calendar

        /// <summary>
        /// Moves the working day back by one and shows it as dd.MM.yyyy. The sheet is not reloaded
        /// here, so the shown rows stay as they are until another action refreshes them.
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
        /// Moves the working day forward by one and shows it the same way as the previous-day
        /// button.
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
        /// Takes the first day of the calendar selection as the working day and hides the calendar
        /// once a date is picked.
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



        #endregion


        #endregion


        /// <summary>
        /// Builds the processor lists for phase-detail columns of type "RPro SS" whose column name
        /// is "V" followed by a number. First it adds 31 empty lists, one for each index 0 to 30.
        /// Names such as "VX" that do not parse, or numbers outside 1 to 30, are skipped. Any
        /// exception is swallowed.
        /// </summary>
        private void xLoadPhDtlV1V2Etc()
        {
            try
            {
                // The loop bound is inclusive, so it adds 31 empty lists. Each later Insert then
                // has an existing index to go to.
                for (int i = 0; i <= 30; i++)
                {
                    mLstV130.Add(new List<Processor>());
                }
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    if (mLstPhDtl[i].xType == "RPro SS")
                    {
                        PhaseDetail xPhDtl = mLstPhDtl[i];
                        if (xPhDtl.xColName.StartsWith("V"))
                        {
                            // For a column named "V7", xSubString is "7" and xNo becomes 7.
                            string xSubString = xPhDtl.xColName.Substring(1);
                            short xNo = 0;
                            if (short.TryParse(xSubString, out xNo))
                            {
                                if (xNo >= 1 && xNo <= 30)
                                {
                                    // The column's value is turned into a processor-ID list, and
                                    // the matching processors are inserted at position xNo.
                                    // List.Insert moves the entry at that index and everything
                                    // after it one place along.
                                    mLstV130.Insert(xNo, Processors.xGetByLstID(SSs.GetLst6PId(xPhDtl.xValue)));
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

        #region Implementation of Double-click for all Spreadsheets

        /// <summary>
        /// Finds the cell under the mouse and passes it to the shared handler. If the click is
        /// outside any cell, the cell is null and the handler returns at once.
        /// </summary>
        private void SpShDPR_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                Cell cell = SpShDPR.GetCellFromPoint(e.Location);
                SpSh_MouseClick(SpShDPR.Document, cell);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Looks up the clicked cell's column and attaches the matching drop-down or date editor to
        /// that cell. Updates are batched between BeginUpdate and EndUpdate, and finally ends the
        /// batch on every path, including the early returns and swallowed errors.
        /// </summary>
        private void SpSh_MouseClick(IWorkbook xWB, Cell cell)
        {
            xWB.BeginUpdate();
            try
            {
                Worksheet xWks = xWB.Worksheets.ActiveWorksheet;
                if (cell == null)
                {
                    return;
                }

                // Both indexes are zero-based, and row 0 holds the column headers read below.
                int xColIndex = cell.ColumnIndex, xRowIndex = cell.RowIndex;

                Row xRow = xWks.Rows[xRowIndex];
                // Resets the clicked row's font to black.
                xRow.Font.Color = System.Drawing.Color.Black;
                string xColName = xWks.Rows[0][xColIndex].DisplayText;
                // Reads the building name from the building combo. If nothing is selected, the
                // cast throws and the catch ends the click without an editor.
                string xBld8 = ((KeyValuePair<string, string>)cmbBld.SelectedItem).Value;
                // Floor, work front, item and activity are read from their fixed enum-indexed
                // columns on the same row. They are the parent values that narrow each column's
                // choices.
                string xFloor6 = xRow[(int)enmPhDtl.Floor9].DisplayText;
                string xWF6 = xRow[(int)enmPhDtl.WF9].DisplayText;
                string xIem8 = xRow[(int)enmPhDtl.Item8].DisplayText;
                string xAct8 = xRow[(int)enmPhDtl.Act8].DisplayText;

                // This is a separate if, not part of the else-if chain, so a floor-column click
                // also goes through the checks below.
                if (xColIndex == (int)enmPhDtl.Floor9)
                {
                    xPopComboForFloors(xWB, xRowIndex, xColIndex, xBld8);
                }
                if (xColIndex == (int)enmPhDtl.WF9)
                {
                    xPopComboForWF9(xWB, xRowIndex, xColIndex, xFloor6);
                }
                else if (xColIndex == (int)enmPhDtl.Item8)
                {
                    xPopComboForItems(xWB, xRowIndex, xColIndex, xFloor6, xWF6);
                }
                else if (xColIndex == (int)enmPhDtl.Act8)
                {
                    xPopComboForActivity(xWB, xRowIndex, xColIndex, xIem8);
                }
                else if (xColIndex == (int)enmPhDtl.ItemComp6)
                {
                    xPopComboForItemComp(xWB, xRowIndex, xColIndex, xAct8);
                }
                else if (xColIndex > 12)
                {
                    PhaseDetail xPhDtl = mLstPhDtl.Find(p => p.xName == xColName);
                    if (xPhDtl == null)
                    {
                        return;
                    }
                    if (xPhDtl.xType == "RPro SS")
                    {
                        xPopComboForProc(xWB, xRowIndex, xColIndex, xPhDtl);
                    }
                    else if (xPhDtl.xType == "Date")
                    {
                        // Date columns get a day-month-year format and a date-picker editor for
                        // this one cell.
                        cell.NumberFormat = "dd-MMM-yyyy";
                        CellRange xCell = cell;
                        xWks.CustomCellInplaceEditors.Add(xCell, CustomCellInplaceEditorType.DateEdit);                         
                    }
                }
                return;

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
        /// Lists every building as choices for one cell. With no buildings nothing changes. With
        /// exactly one building its name is written straight into the cell and no editor is added.
        /// With more, the names go into column A of the "SSLst" sheet, which backs a combo editor
        /// on the cell.
        /// </summary>
        public void xPopComboForBuildings(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet xWks = xWB.Worksheets.ActiveWorksheet;
                List<CQBClasses.Building> xLst = DaldaDex.Buildings.xGetList();
                if (xLst.Count == 0)
                {
                    return;
                }
                else if (xLst.Count == 1)
                {
                    xWks.Rows[xRowIndex][xColIndex].Value = xLst[0].xName;
                    return;
                }
                CellRange xInpRng, xRng;
                // The helper sheet is created on first use. The current sheet is then activated
                // again by name, so the user stays on the sheet that was clicked.
                if (!(xWB.Worksheets.Contains("SSLst")))
                {
                    string xWksName = xWks.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWksName];
                }
                Worksheet xSSLst = xWB.Worksheets["SSLst"];
                // Clears the used range first, so a longer list from an earlier click leaves
                // nothing behind under the new names.
                xSSLst.GetUsedRange().Clear();
                xInpRng = xWks.Rows[xRowIndex][xColIndex];
                // The source range runs from row 0 to row Count+2 in column A. With 4 names it
                // spans A1:A7: the names fill A1:A4 and A5:A7 stay empty after the clear.
                xRng = xSSLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRng[i].Value = (DevExpress.Spreadsheet.CellValue)xLst[i].xName;
                }
                xWks.CustomCellInplaceEditors.Add(xInpRng, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xRng), true);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Offers the floors of the named building. It returns without change if the name does not
        /// resolve to an ID. Otherwise it follows the same zero, one and many rule as the building
        /// list.
        /// </summary>
        public void xPopComboForFloors(IWorkbook xWB, int xRowIndex, int xColIndex, string BdName)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet xWks = xWB.Worksheets.ActiveWorksheet;
                string BdID = "";
                if (!Buildings.xGetIDFromName(BdName, out BdID))
                {
                    return;
                }
                // Only floors whose building ID matches the resolved ID are listed.
                List<CQBClasses.Floor> xLst = DaldaDex.Floors.GetByBuildingID3(BdID);
                if (xLst.Count == 0)
                {
                    return;
                }
                else if (xLst.Count == 1)
                {
                    // A lone floor is filled in at once, with no combo to pick from.
                    xWks.Rows[xRowIndex][xColIndex].Value = xLst[0].xName;
                    return;
                }
                CellRange xInpRng, xRng;
                if (!(xWB.Worksheets.Contains("SSLst")))
                {
                    string xWksName = xWks.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWksName];
                }
                Worksheet xSSLst = xWB.Worksheets["SSLst"];
                xSSLst.GetUsedRange().Clear();
                xInpRng = xWks.Rows[xRowIndex][xColIndex];
                xRng = xSSLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRng[i].Value = (DevExpress.Spreadsheet.CellValue)xLst[i].xName;
                }
                xWks.CustomCellInplaceEditors.Add(xInpRng, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xRng), true);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Offers the work fronts linked to the named floor. The floor name is resolved to its ID,
        /// the floor's links are mapped to work-front IDs, and those are mapped to work-front
        /// records. An unknown floor name changes nothing.
        /// </summary>
        public void xPopComboForWF9(IWorkbook xWB, int xRowIndex, int xColIndex, string xFloorName)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet xWks = xWB.Worksheets.ActiveWorksheet;
                string xFloorID = "";
                if (!Floors.xGetIDFromName(xFloorName, out xFloorID))
                {
                    return;
                }
                // The order and count of the choices follow what xGetLstFromIDLst returns for the
                // linked IDs.
                List<WorkFront> xLst = DaldaDex.WorkFronts.xGetLstFromIDLst(FloorWFs.xGetListByFloorID9(xFloorID).Select(p => p.xWFID9).ToList());
                if (xLst.Count == 0)
                {
                    return;
                }
                else if (xLst.Count == 1)
                {
                    // A lone work front is written straight into the cell, with no combo.
                    xWks.Rows[xRowIndex][xColIndex].Value = xLst[0].xName;
                    return;
                }
                CellRange xInpRng, xRng;
                if (!(xWB.Worksheets.Contains("SSLst")))
                {
                    string xWksName = xWks.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWksName];
                }
                Worksheet xSSLst = xWB.Worksheets["SSLst"];
                xSSLst.GetUsedRange().Clear();
                xInpRng = xWks.Rows[xRowIndex][xColIndex];
                xRng = xSSLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xRng[i].Value = xLst[i].xName;
                }
                xWks.CustomCellInplaceEditors.Add(xInpRng, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xRng), true);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Offers the items assigned to the row's work front. The floor name must resolve, but only
        /// the work front narrows the list. Item IDs are de-duplicated and then shown by resource
        /// name, so the cell ends up holding a name, not an ID.
        /// </summary>
        public void xPopComboForItems(IWorkbook xWB, int xRowIndex, int xColIndex, string xFloorName, string xWF6)
        {
            try
            {
                DevExpress.Spreadsheet.Worksheet xWks = xWB.Worksheets.ActiveWorksheet;
                string xFloorID = "";
                if (!Floors.xGetIDFromName(xFloorName, out xFloorID))
                {
                    return;
                }
                // xGetByName sets xWF through its out parameter, so the record made here is
                // overwritten. The null check below catches a name that was not found.
                WorkFront xWF = new WorkFront();
                DaldaDex.WorkFronts.xGetByName(xWF6, out xWF);
                if (xWF == null)
                {
                    return;
                }

                // Distinct keeps the first place of each item ID. An item linked to the work front
                // several times appears once in the choices.
                List<string> xLst = DaldaDex.WFItems.GetListByWFID9(xWF.xID).Select(p => p.ItemId).Distinct().ToList();
                if (xLst.Count == 0)
                {
                    return;
                }
                else if (xLst.Count == 1)
                {
                    // With a single item, its name is written straight into the cell, with no
                    // combo.
                    xWks.Rows[xRowIndex][xColIndex].Value = DaldaDex.Resources.xGetNameFromID(xLst[0]);
                    return;
                }
                CellRange xInpRng, xRng;
                if (!(xWB.Worksheets.Contains("SSLst")))
                {
                    string xWksName = xWks.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWksName];
                }
                Worksheet xSSLst = xWB.Worksheets["SSLst"];
                xSSLst.GetUsedRange().Clear();
                xInpRng = xWks.Rows[xRowIndex][xColIndex];
                xRng = xSSLst.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

                for (int i = 0; i < xLst.Count; i++)
                {
                    // Each choice is the resource name for the item ID, in the same order as the
                    // de-duplicated ID list.
                    xRng[i].Value = DaldaDex.Resources.xGetNameFromID(xLst[i]);
                }
                xWks.CustomCellInplaceEditors.Add(xInpRng, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xRng), true);
            }
            catch
            {
            }
        }
        #endregion

    }
}
