/*
 * Records RFI outcomes (approved, rejected, on hold, or partly approved) against a single task and
 * shows that task's status history. The constructor takes the task and a linear/non-linear flag;
 * on load the left sheet is filled with the task's details, the editing boxes with its chainage,
 * quantity and today's date, the status combo with options for that flag, and the right sheet with
 * the task's saved statuses. Save and Delete write through RFIStatuss and MultiTasks on their own
 * connections, then redraw the status sheet. A partial status splits the task into an approved
 * piece and up to two remainder pieces, each given its own status record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

using CQBClasses;

namespace DaldaDex
{
    public partial class frmPTMTaskA_RFIProcess : Form
    {
        /// <summary>
        /// The task whose RFI is being processed. Its chainage, quantity and item fill both sheets,
        /// and its ID keys every status record written or listed here.
        /// </summary>
        private Task mTask = new Task();
        /// <summary>
        /// The value "1" adds the two partial-approval options to the combo; any other value leaves
        /// only the three whole-task statuses.
        /// </summary>
        private string mLinORNonLin = "";
        /// <summary>
        /// Date shown in txtDate. Starts as the moment the form is built and changes only when a
        /// calendar date is picked.
        /// </summary>
        private DateTime mDate = DateTime.Now;
        private List<Processor> mLstV1 = new List<Processor>();
        private List<Processor> mLstV2 = new List<Processor>();
        private List<Processor> mLstV3 = new List<Processor>();
        private List<Processor> mLstV4 = new List<Processor>();
        private List<Processor> mLstV5 = new List<Processor>();
        private List<Processor> mLstV6 = new List<Processor>();
        private List<Processor> mLstV7 = new List<Processor>();
        private List<Processor> mLstV8 = new List<Processor>();
        private List<Processor> mLstV9 = new List<Processor>();
        private List<PhaseDetail> mLstPhDtl = new List<PhaseDetail>();

        #region Initialization
        public frmPTMTaskA_RFIProcess(Task xTask, string xLinORNonLin)
        {
            InitializeComponent();
            mTask = xTask;
            mLinORNonLin = xLinORNonLin;
        }
        #endregion

        private void frmPTMTaskA_RFIProcess_Load(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // gCur.PhID is read here and by every status read and write, so the current phase
                // must be set before the form opens.
                mLstPhDtl = PhaseDetails.xGetList(gCur.PhID);

                xPopRFICols(SpShRFI.Document);
                txtChFrom.Text = mTask.xKMtrFrom;
                txtCHTo.Text = mTask.xKMtrTo;
                txtQty.Text = mTask.xQuantity.ToString();
                // txtDate's text, not mDate, is what SaveStatus passes on, so its dd.MM.yyyy
                // format is the one every status record receives.
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
                xPopCmb(cmbRFI);

                // The connection is opened only now because only the status sheet reads through
                // it; the calls above fetch their own data.
                DBConn.Open();
                xPopWSRFIRoad(DBConn);
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        #region App Table
        /// <summary>
        /// Builds a two-column caption/value list of the task's fields in the given workbook.
        /// BeginUpdate and EndUpdate bracket the edits so the control redraws once, and the finally
        /// block ensures EndUpdate runs even when a lookup throws partway through.
        /// </summary>
        private void xPopRFICols(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet wSheet = xWB.Worksheets.ActiveWorksheet;
                wSheet.GetUsedRange().Clear();

                var colCaption = wSheet.Columns[0];
                var colValue = wSheet.Columns[1];

                wSheet.Columns[0].Font.Bold = true;
                colCaption[0].Value = "xID";
                colValue[0].Value = mTask.xID;
                colCaption[1].Value = "CH From";
                colValue[1].Value = mTask.xKMtrFrom;
                colCaption[2].Value = "CH To";
                colValue[2].Value = mTask.xKMtrTo;
                colCaption[3].Value = "WorkFront";
                colValue[3].Value = WorkFronts.xGetNameFromID(mTask.xWFID9);
                colCaption[4].Value = "Item";
                // The item's parent name is looked up from the first nine characters of xItemID.
                // An ID shorter than nine characters throws here, leaving the rows from here down
                // empty.
                colValue[4].Value = Resources.xGetNameFromID(mTask.xItemID.Substring(0,9));
                colCaption[5].Value = "RFI Description";
                colValue[5].Value = Resources.xGetNameFromID(mTask.xItemID);
                colCaption[6].Value = "Quantity";
                colValue[6].Value = mTask.xQuantity;
                colCaption[7].Value = "Length";
                colValue[7].Value = mTask.xL;
                colCaption[8].Value = "Width";
                colValue[8].Value = mTask.xW;
                colCaption[9].Value = "Depth";
                colValue[9].Value = mTask.xD;
                colCaption[10].Value = "No";
                colValue[10].Value = mTask.xNo;
                colCaption[11].Value = "Remark";
                colValue[11].Value = mTask.xRemark;

                // Row 0 holds the task ID, which stays in the sheet but is not shown.
                wSheet.Rows[0].Visible = false;

                wSheet.Columns[0].Width = 400;
                wSheet.Columns[1].Width = 400;
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }
        #endregion



        #region Buttons
        private void btnSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                bool tSaved = true;
                // The combo text picks the status code: 1 Approved, 2 Rejected, 3 On Hold, 4 Part
                // App Bal Rej, 5 Part App Bal On Hold. These match the codes xPopWSRFIRoad turns
                // back into text. Any other text, including empty, saves nothing, leaves tSaved
                // true and still redraws the sheet.
                if (cmbRFI.Text == "Approved")
                {
                    tSaved = SaveStatus(1);
                }
                else if (cmbRFI.Text == "Rejected")
                {
                    tSaved = SaveStatus(2);
                }
                else if (cmbRFI.Text == "On Hold")
                {
                    tSaved = SaveStatus(3);
                }
                else if (cmbRFI.Text == "Part App Bal Rej")
                {
                    tSaved = SaveStatus(4);
                }
                else if (cmbRFI.Text == "Part App Bal On Hold")
                {
                    tSaved = SaveStatus(5);
                }

                if (!tSaved)
                {
                    MessageBox.Show("The status was not saved.");
                }

                DBConn.Open();

                xPopWSRFIRoad(DBConn);
            }
            catch { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the chosen status and returns whether it succeeded. Codes 1 to 3 add one record
        /// covering the task's full chainage. Codes 4 and 5 split the task at the chainage typed by
        /// the user and record each piece separately. Any exception returns false.
        /// </summary>
        private bool SaveStatus(int xStatus)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                DBConn.Open();

                string tInd = "";
                string tOld = "";
                // For whole-task statuses the chainage comes from the task itself, not from the
                // text boxes, so edits to those boxes are ignored.
                if (xStatus < 4)
                {
                    tInd = mTask.xKMtrFrom;
                    tOld = mTask.xKMtrTo;

                    if (RFIStatuss.xAddRoad(gCur.PhID, mTask.xID, txtDate.Text, xStatus, txtRemark.Text, "-", tInd, tOld, txtQty.Text))
                    {
                        RFIStatuss.UpLoad_TaskID(DBConn, mTask.xID, gCur.PhID);
                        return true;
                    }

                    return false;
                }
                else
                {
                    // Turns the partial code into the status given to the remainder pieces: 4
                    // becomes 2 (Rejected) and 5 becomes 3 (On Hold). The approved piece always
                    // receives 1.
                    xStatus = xStatus - 2;
                    DateTime xDT = DateTime.Now;
                    // The stamp is set one minute before now and taken before any task is
                    // uploaded. DL_TimeStamp receives it further down, and its result is searched
                    // for the pieces written below.
                    xDT = xDT.Subtract(new TimeSpan(0, 0, 1, 0));
                    string tTStamp = xDT.ToString("yyyyMMddHHmm");

                    tInd = txtChFrom.Text;
                    tOld = txtCHTo.Text;
                    double xRDFrom = 0;
                    double xRDTo = 0;

                    // Each typed chainage is checked against work front gCur.WFID3 and converted
                    // to a numeric RD value. Either check failing returns false before anything is
                    // written.
                    if (!KMs.xCheckKM(gCur.WFID3, ref tInd, out xRDFrom))
                    {
                        return false;
                    }
                    if (!KMs.xCheckKM(gCur.WFID3, ref tOld, out xRDTo))
                    {
                        return false;
                    }

                    // The approved piece copies the task, clears its ID and takes the typed range;
                    // its chainage text is rebuilt from the RD values so it matches what the
                    // lookup below searches for.
                    Task xTApp = new Task(mTask);
                    xTApp.xID = "";
                    xTApp.xRDFrom = xRDFrom;
                    xTApp.xRDTo = xRDTo;
                    xTApp.xKMtrFrom = KMs.xGetKMtrFromRD(gCur.WFID3, xRDFrom);
                    xTApp.xKMtrTo = KMs.xGetKMtrFromRD(gCur.WFID3, xRDTo);

                    // The approved piece and any remainder pieces each take the whole quantity
                    // parsed from txtQty, not a share of it.
                    if (!double.TryParse(txtQty.Text, out xTApp.xQuantity))
                    {
                        return false;
                    }

                    // The whole task's chainage gets the partial status before it is split. This
                    // record is written only after the chainage and quantity checks pass; xStatus
                    // was lowered by two above, so the partial code is restored here.
                    if (RFIStatuss.xAddRoad(gCur.PhID, mTask.xID, txtDate.Text, xStatus + 2, txtRemark.Text, "-", mTask.xKMtrFrom, mTask.xKMtrTo, txtQty.Text))
                    {
                        RFIStatuss.UpLoad_TaskID(DBConn, mTask.xID, gCur.PhID);
                    }

                    MultiTasks.UL_Single(DBConn, gCur.PhID, xTApp);

                    // A left remainder exists only when the typed start lies past the task's
                    // start. For example, a task from RD 0 to 1000 with 200 to 600 typed gives a
                    // left piece from 0 to 200, an approved piece from 200 to 600 and a right
                    // piece from 600 to 1000.
                    Task xTLHS = new Task(mTask);
                    xTLHS.xID = "";
                    if (mTask.xRDFrom < xRDFrom)
                    {
                        xTLHS.xRDFrom = mTask.xRDFrom;
                        xTLHS.xRDTo = xTApp.xRDFrom;
                        xTLHS.xKMtrFrom = mTask.xKMtrFrom;
                        xTLHS.xKMtrTo = xTApp.xKMtrFrom;
                        if (!double.TryParse(txtQty.Text, out xTLHS.xQuantity))
                        {
                            return false;
                        }

                        MultiTasks.UL_Single(DBConn, gCur.PhID, xTLHS);
                    }

                    // A right remainder exists only when the typed end falls short of the task's
                    // end; it runs from the approved piece's end to the task's end.
                    Task xTRHS = new Task(mTask);
                    xTRHS.xID = "";
                    if (xRDTo < mTask.xRDTo)
                    {
                        xTRHS.xRDFrom = xTApp.xRDTo;
                        xTRHS.xRDTo = mTask.xRDTo;
                        xTRHS.xKMtrFrom = xTApp.xKMtrTo;
                        xTRHS.xKMtrTo = mTask.xKMtrTo;
                        if (!double.TryParse(txtQty.Text, out xTRHS.xQuantity))
                        {
                            return false;
                        }

                        MultiTasks.UL_Single(DBConn, gCur.PhID, xTRHS);
                    }

                    List<Task> mTasksNew = MultiTasks.DL_TimeStamp(DBConn, gCur.PhID, tTStamp);

                    // New tasks are matched to pieces by start chainage: the approved piece starts
                    // at the typed start, the left piece at the task's start, the right piece at
                    // the approved end. If no match is found, Find returns null, the xID access
                    // throws, and the catch returns false.
                    Task _TaskA = mTasksNew.Find(delegate (Task p) { return p.xKMtrFrom == xTApp.xKMtrFrom; }); // App
                    if (RFIStatuss.xAddRoad(gCur.PhID, _TaskA.xID, txtDate.Text, 1, txtRemark.Text, "-", _TaskA.xKMtrFrom, _TaskA.xKMtrTo, txtQty.Text))
                    {
                        RFIStatuss.UpLoad_TaskID(DBConn, _TaskA.xID, gCur.PhID);
                    }
                    // The remainder pieces are recorded with the lowered code: Rejected after code
                    // 4, On Hold after code 5.
                    if (mTask.xRDFrom < xRDFrom)
                    {
                        Task _TaskL = mTasksNew.Find(delegate (Task p) { return p.xKMtrFrom == xTLHS.xKMtrFrom; }); // LHS
                        if (RFIStatuss.xAddRoad(gCur.PhID, _TaskL.xID, txtDate.Text, xStatus, txtRemark.Text, "-",
                                xTLHS.xKMtrFrom, xTLHS.xKMtrTo, txtQty.Text))
                        {
                            RFIStatuss.UpLoad_TaskID(DBConn, _TaskL.xID, gCur.PhID);
                        }
                    }
                    if (xRDTo < mTask.xRDTo)
                    {
                        Task R = mTasksNew.Find(delegate (Task p) { return p.xKMtrFrom == xTRHS.xKMtrFrom; }); // RHS
                        if (RFIStatuss.xAddRoad(gCur.PhID, R.xID, txtDate.Text, xStatus, txtRemark.Text, "-",
                                xTRHS.xKMtrFrom, xTRHS.xKMtrTo, txtQty.Text))
                        {
                            RFIStatuss.UpLoad_TaskID(DBConn, R.xID, gCur.PhID);
                        }
                    }

                    return true;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Redraws the status sheet from the records stored under this task's ID. Row 0 holds
        /// captions and record c goes to row c + 1. Column 0 keeps the record ID hidden, and
        /// btnDelete reads it from there.
        /// </summary>
        private void xPopWSRFIRoad(SqlConnection DBConn)
        {
            DevExpress.Spreadsheet.IWorkbook xWB = SpshRFIStatus.Document;
            xWB.BeginUpdate();

            try
            {
                Worksheet wSheet = xWB.Worksheets.ActiveWorksheet;
                wSheet.GetUsedRange().Clear();              // Clear Old Data

                Row hRow = wSheet.Rows[0];                 // Header Row
                wSheet.Rows[0].Font.Bold = true;            // Bold Cap
                hRow[0].Value = "xID";
                hRow[1].Value = "Status";
                hRow[2].Value = "Work Front";
                hRow[3].Value = "Item";
                hRow[4].Value = "RFI Item";
                hRow[5].Value = "Date";
                hRow[6].Value = "CH From";
                hRow[7].Value = "CH To";
                hRow[8].Value = "Quantity";
                hRow[9].Value = "Remark";
                // The ID column is hidden but must stay in column 0, because btnDelete reads
                // column 0 of the selected row.
                wSheet.Columns[0].Visible = false;
                wSheet.Columns[1].Width = 350;
                wSheet.Columns[2].Width = 200;

                List<RFIStatus> lst = new List<RFIStatus>();
                lst = RFIStatuss.DL_Lst_TaskID(DBConn, new List<string> { mTask.xID });

                for (int c = 0; c < lst.Count; c++)
                {
                    Row row = wSheet.Rows[c + 1];
                    row[0].Value = lst[c].xID;

                    // Each status code gets its own text and font colour; codes 4 and 5 share a
                    // colour. A code outside 1 to 5 leaves the status cell empty and keeps the
                    // default colour.
                    if (lst[c].xStatus == 1)
                    {
                        row[1].Value = "Approved";
                        row.Font.Color = Color.FromArgb(0, 192, 0);
                    }
                    if (lst[c].xStatus == 2)
                    {
                        row[1].Value = "Rejected";
                        row.Font.Color = Color.FromArgb(192, 0, 0);
                    }
                    if (lst[c].xStatus == 3)
                    {
                        row[1].Value = "On Hold";
                        row.Font.Color = Color.FromArgb(0, 0, 192);
                    }

                    if (lst[c].xStatus == 4)
                    {
                        row[1].Value = "Part App Bal Rej";
                        row.Font.Color = Color.FromArgb(192, 192, 0);
                    }
                    if (lst[c].xStatus == 5)
                    {
                        row[1].Value = "Part App Bal On Hold";
                        row.Font.Color = Color.FromArgb(192, 192, 0);
                    }

                    // Work front and item names come from the form's task, not from the record, so
                    // every row shows the same values.
                    row[2].Value = WorkFronts.xGetNameFromID(mTask.xWFID9);
                    row[3].Value = Resources.xGetNameFromID(mTask.xItemID.Substring(0, 9));
                    row[4].Value = Resources.xGetNameFromID(mTask.xItemID);
                    row[5].Value = lst[c].xDate;
                    row[6].Value = lst[c].xKMFrom;
                    row[7].Value = lst[c].xKMTo;
                    row[8].Value = lst[c].xQty;
                    row[9].Value = lst[c].xRemark;
                }
            }
            catch { }
            finally
            {
                xWB.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the status choices. Their texts must match exactly the strings btnSave_Click and
        /// cmbRFI_SelectedIndexChanged compare against.
        /// </summary>
        private void xPopCmb(ComboBox xCmb)
        {
            try
            {
                xCmb.Items.Clear();
                xCmb.Items.Add("Approved");
                xCmb.Items.Add("Rejected");
                xCmb.Items.Add("On Hold");
                if (mLinORNonLin == "1") // Linear
                {
                    xCmb.Items.Add("Part App Bal Rej");
                    xCmb.Items.Add("Part App Bal On Hold");
                }
            }
            catch { }
        }

        private void cmbRFI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cmbRFI.SelectedItem = cmbRFI.Text;
                // Only the partial statuses take a typed chainage, so only they enable the
                // chainage boxes.
                if (cmbRFI.Text == "Part App Bal Rej" || cmbRFI.Text == "Part App Bal On Hold")
                {
                    txtChFrom.Enabled = true;
                    txtCHTo.Enabled = true;
                    lblChFrom.Enabled = true;
                    lblChTo.Enabled = true;
                }
                else
                {
                    txtChFrom.Enabled = false;
                    txtCHTo.Enabled = false;
                    lblChFrom.Enabled = false;
                    lblChTo.Enabled = false;
                    // Switching away from a partial status puts the task's own chainage back, so
                    // boxes edited earlier show the task's full range again.
                    txtChFrom.Text = mTask.xKMtrFrom;
                    txtCHTo.Text = mTask.xKMtrTo;
                }
            }
            catch { }
        }
        /// <summary>
        /// Takes the first selected day, hides the calendar and writes the date into txtDate in the
        /// same format used on load. The sheet redraw does not depend on the date, since records
        /// are listed by task ID only.
        /// </summary>
        private void xCal_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                xCal.Visible = false;

                mDate = xCal.SelectionStart;
                txtDate.Text = mDate.ToString("dd.MM.yyyy");

                DBConn.Open();

                xPopWSRFIRoad(DBConn);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clicking the date box only shows the calendar; the date changes once a day is picked in
        /// xCal_DateSelected.
        /// </summary>
        private void txtDate_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = xCal.SelectionStart;
                xCal.Visible = true;
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Deletes the status record on the row of the active cell in the status sheet, taking its
        /// ID from the hidden column 0, then redraws the sheet from the database.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                
                int gRowIndex = SpshRFIStatus.ActiveCell.RowIndex;
                string xID = SpshRFIStatus.ActiveWorksheet.Rows[gRowIndex][0].Value.ToString();

                DBConn.Open();

                RFIStatuss.Delete_ID(DBConn, xID, gCur.PhID);

                xPopWSRFIRoad(DBConn);
            }
            catch
            { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
