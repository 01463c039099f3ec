/*
 * Edits one project's settings, spread over a tab control: title, description, cost, major and
 * minor values, start and end dates, weekly offs, holiday ranges, shifts, a work-days spreadsheet
 * and a CHNE spreadsheet. The values come from and go back to global state in
 * CQBClasses.GVar.PTM.Prj and static helper classes such as ProjectPropertys, CalenderDays,
 * Holidays, Shifts and ChNEs. Each database action opens its own SqlConnection on
 * GVar.ConnString.CQPrj and shows the wait cursor. It hands the controls or their text to a
 * helper, then closes the connection and restores the cursor in finally. Most handlers set
 * GVar.Misc.IsDirty before they work and catch every exception silently; only the file read and
 * the date save show the exception message. The shift tree and both spreadsheets are filled only
 * when their tab is selected.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using System.Diagnostics;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet;
using DevExpress.Utils.Menu;

namespace DaldaDex
{
    public partial class frmProjectProperty : Form
    {
        double mKMNo = 0;

        /// <summary>
        /// Fills the property fields and the weekly-off and holiday controls from the global
        /// project, then removes three tab pages. The removed pages keep their populated controls,
        /// so adding them back to TC.TabPages would show them already filled.
        /// </summary>
        private void FrmprjProperty_Load(object? sender, EventArgs e)
        {
            try
            {
                xSetControls();
                //-----
                txtPrjPropertyCode.Text = CQBClasses.GVar.PTM.Prj.xCode;
                // xPopData fills five boxes; the code box above and the two date boxes below are
                // filled here straight from GVar.PTM.Prj.
                ProjectPropertys.xPopData(txtPrjPropertyTitle, txtPrjPropertyDesc, txtPrjPropertyMajInt, txtPrjPropertyMinInt, txtPrjPropertyCost);
                // Dates are kept in database form and shown in dotted form; CalenderDays converts
                // in both directions, and the save handlers convert back with DotToDBDate.
                txtPrjPropertyStartDate.Text = CalenderDays.DBToDotDate(CQBClasses.GVar.PTM.Prj.StartDate);
                txtPrjPropertyEndDate.Text = CalenderDays.DBToDotDate(CQBClasses.GVar.PTM.Prj.EndDate);
                //------
                Holidays.PopDGV(DGVHoliday);
                PopWeeklyOff(TVWeeklyOff);
                //-----
                string XDate = CQBClasses.GVar.PTM.Prj.StartDate;
                lblHolidaysPrjStartDate.Text = CalenderDays.DBToDotDate(XDate);
                XDate = CQBClasses.GVar.PTM.Prj.EndDate;
                lblHolidaysPrjEndDate.Text = CalenderDays.DBToDotDate(XDate);
                this.Text = "Project Properties ( " + CQBClasses.GVar.PTM.Prj.Name + " )";
                //------
                if (TC.TabPages.Contains(tabWeekLyOff))
                {
                    // After these removals the remaining pages are Property at index 0, Work Days
                    // at 1 and CHNE at 2, and TC.SelectedIndex uses those numbers.
                    TC.TabPages.Remove(tabWeekLyOff);
                }
                if (TC.TabPages.Contains(tabHoliday))
                {
                    TC.TabPages.Remove(tabHoliday);
                }
                //----
                if (TC.TabPages.Contains(tabShifts))
                {
                    TC.TabPages.Remove(tabShifts);
                }



                //-------
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the PLANNER role is checked. It looks up whether this planner's login is still
        /// alive and names the login that ended it; e.Cancel is never set, so the form closes in
        /// every case.
        /// </summary>
        private void frmProjectProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (CQBClasses.GVar.ConnString.UserRole != "PLANNER")
                {
                    return;
                }

                SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
                xCon.Open();

                string XLoginID = "-";
                // LogInIsAlive returns the other login ID through the out argument, and that ID is
                // shown in the message.
                if (!CheckPlannerLogIns.LogInIsAlive(xCon, out XLoginID))
                {
                    MessageBox.Show("Your Current Session Was Closed By : " + XLoginID);
                    xCon.Close();
                    return;
                }
                xCon.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the major and minor values. It then re-runs xInitialiseGlobalVariable for
        /// gCur.WFID3, as the title and date saves also do, so the global project values follow
        /// what was just written.
        /// </summary>
        private void btnPrjPropertySaveCH_RD_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCon.Open();
                CQBClasses.GVar.Misc.IsDirty = true;
                //-----
                ProjectPropertys.xSaveClick(xCon, txtPrjPropertyMajInt, txtPrjPropertyMinInt);
                ProjectPropertys.xInitialiseGlobalVariable(gCur.WFID3);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared by the Property tab's Exit button and the CHNE tab's Exit button. Closing raises
        /// FormClosing, which runs the planner session check.
        /// </summary>
        private void btnPrjPropertyExit_Click(object? sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Backs up under the prefix 200_ before writing. The CH and CHNE write paths use 204_ and
        /// 205_, so each data set has its own prefix.
        /// </summary>
        private void btnPrjPropertyWriteFile_Click(object? sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("200_");
                ProjectPropertys.xWriteToFile(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the project properties from a chosen CSV. Cancelling the dialog, a missing file
        /// or a refused confirmation ends the handler before any database work, though IsDirty is
        /// already set by then.
        /// </summary>
        private void btnPrjPropertyReadFile_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                CQBClasses.GVar.Misc.IsDirty = true;
                //---------
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string XFileName = mOpenFile.FileName;
                if (!File.Exists(XFileName))
                {
                    MessageBox.Show("File Not Found : " + XFileName);
                    return;
                }

                string xMsg = "Project Properties Will Be Deleted , Do You Wish To Delete";
                string xTag = "DeleteProjectProperties";
                // xTag is an out argument, so the constructor fixes its value and the string
                // assigned just above is overwritten. The check below compares that tag with
                // GVar.PTM.Sel.Confirmation as it stands after the dialog closes.
                frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(xMsg, out xTag);
                f.ShowDialog();
                f.Dispose();

                if (xTag != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }

                // The connection is opened only after confirmation, so any earlier exit touches no
                // data; finally still calls Close on the unopened connection.
                xCon.Open();

                ProjectPropertys.xReadFile(xCon, XFileName);

                ProjectPropertys.xPopData(txtPrjPropertyTitle, txtPrjPropertyDesc, txtPrjPropertyMajInt, txtPrjPropertyMinInt, txtPrjPropertyCost);
                txtPrjPropertyStartDate.Text = CalenderDays.DBToDotDate(CQBClasses.GVar.PTM.Prj.StartDate);
                txtPrjPropertyEndDate.Text = CalenderDays.DBToDotDate(CQBClasses.GVar.PTM.Prj.EndDate);
                // Lets the refreshed text boxes repaint before the slower upload below runs.
                Application.DoEvents();

                // Only planners upload the calendar days and holidays. Other roles end with the
                // file read and the fields refreshed.
                if (CQBClasses.GVar.ConnString.UserRole == "PLANNER")
                {
                    string XLoginID = "-";
                    if (!CheckPlannerLogIns.LogInIsAlive(xCon, out XLoginID))
                    {
                        MessageBox.Show("Your Current Session Was Closed By : " + XLoginID);
                        // Leaving here skips both uploads while the file data has already been
                        // read.
                        return;
                    }

                    CalenderDays.UpLoad(xCon);
                    Holidays.UpLoad(xCon);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// If the box holds a valid dd.MM.yyyy date, it is stored in GVar.PTM.Sel.DBDate so the
        /// calendar form can start from it; otherwise the previous selection stays. The form
        /// reports back through GVar.Misc.Cancel and Sel.DBDate.
        /// </summary>
        private void txtPrjPropertyStartDate_DoubleClick(object? sender, EventArgs e)
        {
            try
            {
                string? XDate = txtPrjPropertyStartDate.Text;
                if (PTMFunctions.xIsddMMyyyyDotDate(XDate))
                {
                    CQBClasses.GVar.PTM.Sel.DBDate = CalenderDays.DotToDBDate(XDate);
                }
                frmCalender f = new frmCalender();
                f.ShowDialog();
                if (CQBClasses.GVar.Misc.Cancel)
                {
                    return;
                }
                txtPrjPropertyStartDate.Text = CalenderDays.DBToDotDate(CQBClasses.GVar.PTM.Sel.DBDate);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works the same way as the start-date double click, but for the end date box.
        /// </summary>
        private void txtPrjPropertyEndDate_DoubleClick(object? sender, EventArgs e)
        {
            try
            {
                string? XDate = txtPrjPropertyEndDate.Text;
                if (PTMFunctions.xIsddMMyyyyDotDate(XDate))
                {
                    CQBClasses.GVar.PTM.Sel.DBDate = CalenderDays.DotToDBDate(XDate);
                }
                frmCalender f = new frmCalender();
                f.ShowDialog();
                if (CQBClasses.GVar.Misc.Cancel)
                {
                    return;
                }
                txtPrjPropertyEndDate.Text = CalenderDays.DBToDotDate(CQBClasses.GVar.PTM.Sel.DBDate);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the checked weekdays as a comma list of node indices and then reapplies holidays
        /// to the calendar days. The loop relies on PopWeeklyOff having built exactly seven nodes,
        /// Sunday first.
        /// </summary>
        private void btnWeeklyOffSave_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCon.Open();

                CQBClasses.GVar.Misc.IsDirty = true;

                string xWHolidays = "";
                int xCount = 0;
                for (int i = 0; i < 7; i++)
                {
                    if (TVWeeklyOff.Nodes[i].Checked)
                    {
                        // Each match adds a leading comma. With Sunday and Saturday checked the
                        // string grows to ",0,6" and becomes "0,6" after the Substring below.
                        xWHolidays = xWHolidays + "," + i.ToString();
                        xCount = xCount + 1;
                    }
                }
                // If all seven days are checked, nothing is saved. The rebuild below then restores
                // the stored ticks, so the user's change is undone.
                if (xCount < 7)
                {
                    if (xWHolidays.Length > 0)
                    {
                        xWHolidays = xWHolidays.Substring(1);
                    }
                    // When no day is checked, xWHolidays is still empty and an empty value is
                    // saved.
                    ProjectPropertys.xUpDateByName(xCon, "WHoliday", xWHolidays);
                    CalenderDays.ApplyHolidays(xCon);
                }
                // Rebuilds the tree from the stored value, so the ticks shown always match what
                // was saved.
                PopWeeklyOff(TVWeeklyOff);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the seven day nodes and ticks the ones listed in the WHoliday property, with
        /// "0" passed as the second argument of the lookup.
        /// </summary>
        private void PopWeeklyOff(TreeView TV)
        {
            try
            {
                string XV = ProjectPropertys.xGetPropertyValueByName("WHoliday", "0");
                TV.Nodes.Clear();
                // Each node's key is its day index as text, so Nodes["3"] below finds Wednesday.
                TV.Nodes.Add("0", "Sunday");
                TV.Nodes.Add("1", "Monday");
                TV.Nodes.Add("2", "Tuesday");
                TV.Nodes.Add("3", "Wednesday");
                TV.Nodes.Add("4", "Thursday");
                TV.Nodes.Add("5", "Friday");
                TV.Nodes.Add("6", "Saturday");
                // An empty stored value leaves every day unticked.
                if (XV == "")
                {
                    return;
                }
                string[] XVS;
                int XW;
                XVS = XV.Split(',');
                for (int i = 0; i < XVS.Length; i++)
                {
                    int XD = 0;
                    // Parts that are not numbers are skipped. A number outside 0 to 6 finds no
                    // node, and the resulting exception stops the loop in the catch, so later
                    // entries stay unticked.
                    if (int.TryParse(XVS[i], out XD)) //Successfully Parsed
                    {
                        XW = XD;
                        TV.Nodes[XW.ToString()].Checked = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the holiday range typed in the From, To and Description boxes. It then rebuilds the
        /// calendar days over the project's start and end dates and applies holidays; deleting a
        /// range uses the same order.
        /// </summary>
        private void btnHolidaysAddRange_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string XWN = CalHolidays.SelectionStart.DayOfWeek.ToString();
                CQBClasses.GVar.Misc.IsDirty = true;
                xCon.Open();
                Holidays.xAddRangeClick(xCon, DGVHoliday, txtHolidaysDesc, txtHolidaysFromDate, txtHolidaysToDate);
                CalenderDays.CalCalenderDays(xCon, CQBClasses.GVar.PTM.Prj.StartDate, CQBClasses.GVar.PTM.Prj.EndDate);
                CalenderDays.ApplyHolidays(xCon);
                // Only the dates are cleared; the description stays, ready for another range.
                txtHolidaysFromDate.Text = "";
                txtHolidaysToDate.Text = "";
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A grid row holds one date in column 0 and its description in column 1. Both date boxes
        /// get that date, so a Delete that follows targets just that day.
        /// </summary>
        private void DGVHoliday_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int rowIndex;
                if (!PTMFunctions.gIsDGVSelected(DGVHoliday, out rowIndex))
                {
                    return;
                }
                txtHolidaysFromDate.Text = DGVHoliday.Rows[rowIndex].Cells[0].Value.ToString();
                txtHolidaysToDate.Text = DGVHoliday.Rows[rowIndex].Cells[0].Value.ToString();
                txtHolidaysDesc.Text = DGVHoliday.Rows[rowIndex].Cells[1].Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Confirmation comes before the connection is opened; IsDirty is set even when the user
        /// answers No.
        /// </summary>
        private void btnHolidaysDeleteRange_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                CQBClasses.GVar.Misc.IsDirty = true;
                if (MessageBox.Show("Do You Want To Delete ? ", "", buttons: MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                xCon.Open();
                Holidays.xDeleteRangeClick(xCon, DGVHoliday, txtHolidaysFromDate, txtHolidaysToDate);
                CalenderDays.CalCalenderDays(xCon, CQBClasses.GVar.PTM.Prj.StartDate, CQBClasses.GVar.PTM.Prj.EndDate);
                CalenderDays.ApplyHolidays(xCon);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// With the From box last entered, one click fills both boxes, giving a one-day range. With
        /// the To box last entered, only the end moves. Both use dd.MM.yyyy, for example day 5 of
        /// month 3 becomes "05.03." followed by the four-digit year.
        /// </summary>
        private void CalHolidays_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                DateTime? XD = CalHolidays.SelectionStart;
                if (mStartDateForHoliday)
                {
                    txtHolidaysFromDate.Text = XD.Value.ToString("dd.MM.yyyy");
                    txtHolidaysToDate.Text = XD.Value.ToString("dd.MM.yyyy");
                }
                else
                {
                    txtHolidaysToDate.Text = XD.Value.ToString("dd.MM.yyyy");
                }
            }
            catch
            {
            }
        }

        private void txtHolidaysFromDate_Enter(object sender, EventArgs e)
        {
            try
            {
                // Makes the next calendar click set the start of the range.
                mStartDateForHoliday = true;
            }
            catch
            {
            }
        }

        private void txtHolidaysToDate_Enter(object sender, EventArgs e)
        {
            try
            {
                // Makes the next calendar click set only the end of the range.
                mStartDateForHoliday = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts true, so calendar clicks fill both boxes until the To box is entered.
        /// </summary>
        bool mStartDateForHoliday = true;

        /// <summary>
        /// The box text is passed as typed and no checks run here; any checking is left to
        /// Shifts.xAdd, which also receives the tree.
        /// </summary>
        private void btnShiftSave_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCon.Open();
                //--------
                Shifts.xAdd(xCon, txtShiftName.Text, txtShiftFromTime.Text, txtShiftToTime.Text, txtShiftQty.Text, txtShiftRemark.Text, TVShift);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void TVShift_AfterSelect(object? sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Shifts.xDelete receives only the tree, so the shift to delete is taken from TVShift and
        /// not from the text boxes.
        /// </summary>
        private void btnShiftDelete_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (MessageBox.Show("Do You Want To Delete ? ", "", buttons: MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                xCon.Open();
                //--------
                Shifts.xDelete(xCon, TVShift);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Passes both the tree and the edited text to xUpdateClick. The text boxes are normally
        /// filled first by double-clicking a tree node.
        /// </summary>
        private void btnShiftUpDate_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCon.Open();
                Shifts.xUpdateClick(xCon, TVShift, txtShiftName.Text, txtShiftFromTime.Text, txtShiftToTime.Text, txtShiftQty.Text, txtShiftRemark.Text);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnShiftExit_Click(object? sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends a "Save File" item to the work-days spreadsheet's context menu each time the
        /// menu opens.
        /// </summary>
        private void SPSCWD_PopupMenuShowing(object? sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem si1 = new SpreadsheetMenuItem("Save File", SPSCWD_ClickHandler);
                e.Menu.Items.Add(si1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the sheet to the data folder under a timestamped name, such as WorkDays- plus
        /// yyyyMMddHHmmss plus ".xls", so saves in different seconds never collide. It then opens
        /// the file through the shell.
        /// </summary>
        public void SPSCWD_ClickHandler(object? sender, EventArgs e)
        {
            try
            {
                string XFile = CQBClasses.GVar.Path.DataFile + "WorkDays-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSCWD.Document.SaveDocument(XFile);
                // UseShellExecute set to true is required so that a document path opens in its
                // associated program rather than being run as an executable.
                Process.Start(new ProcessStartInfo(XFile) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        public string? xDate { get; set; }= null;

        /// <summary>
        /// InitializeComponent wires every handler in this class, including Load and FormClosing.
        /// </summary>
        public frmProjectProperty()
        {
            InitializeComponent();
        }

        //--------- Private Subroutines-----
        private void xSetControls()
        {
            try
            {
            }
            catch
            {
            }
        }

       

        /// <summary>
        /// Shared by both owner-drawn trees. Their DrawMode is OwnerDrawText, so without this
        /// handler their node text would not be drawn.
        /// </summary>
        private void TV_DrawNode(object? sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                //Do NOt Change
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the selected index under the registry value "PrjPro" on every change, then
        /// refreshes the newly shown tab. The work-days and CHNE sheets are rebuilt on each visit,
        /// so unsaved edits in them are replaced.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            //tabProperty,tabHoliday,tabShifts,tabWD
            try
            {
                Application.UserAppDataRegistry.SetValue("PrjPro", TC.SelectedIndex.ToString());
                TabPage? xT = TC.SelectedTab;
                if (TC.SelectedTab == tabHoliday)
                {
                    string XDate = CQBClasses.GVar.PTM.Prj.StartDate;
                    lblHolidaysPrjStartDate.Text = CalenderDays.DBToDotDate(XDate);
                    XDate = CQBClasses.GVar.PTM.Prj.EndDate;
                    lblHolidaysPrjEndDate.Text = CalenderDays.DBToDotDate(XDate);
                }
                else if (TC.SelectedTab == tabShifts)
                {
                    Shifts.xPopTV(TVShift);
                }
                else if (TC.SelectedTab == tabWD)
                {
                    CalenderDays.xPopWB(SPSCWD.Document);
                }
                //---------
                else if (TC.SelectedTab == tabCHNE)
                {
                    ChNEs.xPopWS(SpShCHNE.Document);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces all base CH data from a chosen CSV, guarded by the same file and out-tag
        /// confirmation steps as the property read. It then recomputes the project's start and end
        /// RD from KMs for gCur.WFID3.
        /// </summary>
        private void btnCHReadAll_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                CQBClasses.GVar.Misc.IsDirty = true;
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string XFileName = mOpenFile.FileName;
                if (!File.Exists(XFileName))
                {
                    MessageBox.Show("File Not Found : " + XFileName);
                    return;
                }

                string xMsg = "All Base CH Will Be Deleted , Do You Wish To Delete";
                string xTag = "DeleteAllBaseCH";
                frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(xMsg, out xTag);
                f.ShowDialog();
                f.Dispose();

                if (xTag != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                xCon.Open();
                BaseCHS.xReadAllFromFile(xCon, XFileName);
                CQBClasses.GVar.PTM.Prj.StartRD = KMs.xGetPrjStartRD(gCur.WFID3);
                CQBClasses.GVar.PTM.Prj.EndRD = KMs.xGetPrjEndRD(gCur.WFID3);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Only takes a backup under the 204_ prefix.
        /// </summary>
        private void btnCHWriteAll_Click(object? sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("204_");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Before saving, the cost must parse as a double in the current culture. "12500.5" passes
        /// where "." is the decimal separator; text such as "12x" shows the message and saves
        /// nothing.
        /// </summary>
        private void btnProSaveTitle_Click(object? sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCon.Open();
                //--------
                CQBClasses.GVar.Misc.IsDirty = true;
                double XCost=0;
                if(!double.TryParse(txtPrjPropertyCost.Text,out XCost))
                {
                    MessageBox.Show("InValid Project Cost");
                    return;
                }
                // The helper reads the cost text box itself; the parsed XCost serves only as the
                // check above.
                ProjectPropertys.xSavePrj_Title_Desc(xCon, txtPrjPropertyTitle, txtPrjPropertyDesc, txtPrjPropertyCost);
                ProjectPropertys.xInitialiseGlobalVariable(gCur.WFID3);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Both boxes must hold valid dd.MM.yyyy dates. The calendar days are rebuilt over the new
        /// span, then holidays are applied, the full date range is added and the globals are
        /// reloaded, in that order.
        /// </summary>
        private void btnPrjPropertySaveDates_Click(object sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCon.Open();

                CQBClasses.GVar.Misc.IsDirty = true;
                if (!PTMFunctions.xIsddMMyyyyDotDate(txtPrjPropertyStartDate.Text))
                {
                    MessageBox.Show("Invalid Start Date", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!PTMFunctions.xIsddMMyyyyDotDate(txtPrjPropertyEndDate.Text))
                {
                    MessageBox.Show("Invalid End Date", CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CalenderDays.CalCalenderDays(xCon, CalenderDays.DotToDBDate(txtPrjPropertyStartDate.Text), CalenderDays.DotToDBDate(txtPrjPropertyEndDate.Text));
                CalenderDays.ApplyHolidays(xCon);
                //----
                DateRanges.xAddFullRange(xCon);
                //---
                ProjectPropertys.xInitialiseGlobalVariable(gCur.WFID3);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fetches all CHNE data from the database first, then backs up under 205_, then writes the
        /// file from what was fetched.
        /// </summary>
        private void btnCHNEWrite_Click(object sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCon.Open();
                //---
                ChNEs.DownLoadAll(xCon);
                CQBClasses.BCFunctions.BackUpFiles("205_");
                ChNEs.xWriteToFile(true);
                //---
                
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike the other read handlers, this one opens the connection before the file dialog, so
        /// cancelling still opens and closes it. After reading, the CHNE sheet is rebuilt to show
        /// the new data.
        /// </summary>
        private void btnCHNERead_Click(object sender, EventArgs e)
        {
            SqlConnection xCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCon.Open();
                //---------
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string XFileName = mOpenFile.FileName;
                if (!File.Exists(XFileName))
                {
                    MessageBox.Show("File Not Found : " + XFileName);
                    return;
                }

                string xMsg = "All Data Will Be Deleted , Do You Wish To Delete";
                string xTag = "DeleteAllBaseCH";
                // As with the other confirmations, the out argument replaces the "DeleteAllBaseCH"
                // tag set just above.
                frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(xMsg, out xTag);
                f.ShowDialog();
                f.Dispose();

                if (xTag != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }


                ChNEs.xReadFile(xCon, XFileName);
                ChNEs.xPopWS(SpShCHNE.Document);
            }
            catch
            {
            }
            finally
            {
                xCon.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the shift behind the double-clicked node into the five edit boxes, ready for
        /// Update.
        /// </summary>
        private void TVShift_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Shifts.xPopInRev(TVShift, txtShiftName, txtShiftFromTime, txtShiftToTime, txtShiftQty, txtShiftRemark);
            }
            catch
            {
            }
        }
    }
}
