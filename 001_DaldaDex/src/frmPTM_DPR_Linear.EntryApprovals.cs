/*
 * Drives a spreadsheet-based daily entry screen and two approval stages for project task rows.
 * Date buttons and calendars move the shared mDate1 (mDate2 for the stage-3 copy date) and write
 * it into date text boxes, whose TextChanged handlers open a connection and refill a sheet through
 * xPopSPSHDay in "DataEntry", "App12" or "App3" mode. Edit, delete, import and export handlers
 * find task IDs in column 0 of the active sheet, call data-layer helpers, then reload the sheet.
 * Clicks on the entry sheet check the row and attach combo or date in-place editors, whose lists
 * are staged on a sheet named "SSLst". Approval handlers change the xApproval flag in
 * PTM_PrjTask1, split a task at a chainage, or copy it into another phase. Each database handler
 * opens its own SqlConnection, closes it in finally and discards exceptions.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;

using System.Windows.Forms;
using System.Drawing;


namespace DaldaDex
{
	public partial class frmPTM_DPR_Linear : Form
	{
 #region Generic_Functions

        /// <summary>
        /// Steps one day forward from mDate1, which the approval date controls also write, so it
        /// continues from whichever date was set last.
        /// </summary>
        private void btnDPRDateNext_Click(System.Object sender, EventArgs e)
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
		/// Hides the calendar once a date is picked and keeps its first selected day as the working
		/// date.
		/// </summary>
		private void xDPRCalender_DateSelected(System.Object sender, DateRangeEventArgs e)
		{
			try
			{
				xDPRCalenderWF.Visible = false;
				mDate1 = xDPRCalenderWF.SelectionStart;
				txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
			}
			catch
			{
			}
		}

#endregion Generic_Functions

        /// <summary>
        /// Saves the active row of the entry sheet back to its task, then reloads the sheet in
        /// "DPR" mode.
        /// </summary>
        private void btnDPRUpdate_Click(System.Object sender, EventArgs e)
		{
			SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
			{
                // Commits any open cell editor first, so a value still being typed is in the cell
                // when the row is read.
                this.SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);

				int r = this.SpShDPR.ActiveCell.RowIndex;
                string ID = this.SpShDPR.ActiveWorksheet.Rows[r][0].Value.ToString();         // Active Row ID

                // A row without an ID in column 0 is not saved; returning here still runs finally,
                // which closes the unopened connection and restores the cursor.
                if (ID == "")
				{
					return;
				}
				DBConn.Open();
                var xrow = this.SpShDPR.ActiveWorksheet.Rows[r];

                // Both date fields take the single working date as yyyyMMdd, e.g. 5 March 2024
                // gives "20240305".
                Task tsk = new Task(gCur.PhID1, CQBClasses.GVar.ConnString.UserID);
				tsk.xDateFrom = mDate1.ToString("yyyyMMdd");
				tsk.xDateTo = mDate1.ToString("yyyyMMdd");

				// xGetRow fills the task from the sheet row; a false result stops the update
				// without a message.
				if (! xGetRow(DBConn, xrow, tsk)) {
					return;
				}
				// Set after xGetRow, so the column 0 ID is the key DPRUpdate receives whatever
				// xGetRow wrote.
				tsk.xID = ID;

                DPRFunctions.DPRUpdate(DBConn, tsk);

				xPopSPSHDay(DBConn, this.SpShDPR.Document, "DPR");

			}

			catch
			{
				return;
			}
			finally
			{
				DBConn.Close();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Deletes the task behind the active row after a Yes/No prompt, then reloads the sheet;
		/// unlike the update handler it does not close the cell editor first.
		/// </summary>
		private void btnDPRDelete_Click(System.Object sender, EventArgs e)
		{
			SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
			{
				int r = this.SpShDPR.ActiveCell.RowIndex;
                string ID = this.SpShDPR.ActiveWorksheet.Rows[r][0].Value.ToString();         // Active Row ID

                if (ID == "")
				{
					return;
				}

				// Only an explicit No cancels; the connection is opened after the prompt, so
				// cancelling never touches the database.
				if (MessageBox.Show("Current Row Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
				DBConn.Open();

				MultiTasks.Del_Single(DBConn, gCur.PhID1, ID);

				xPopSPSHDay(DBConn, this.SpShDPR.Document, "DPR");

			}

			catch
			{
				return;
			}
			finally
			{
				DBConn.Close();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Deletes every task whose row falls inside any selected range, after a confirmation
		/// dialog.
		/// </summary>
		private void btnDPRDelSel_Click(System.Object sender, EventArgs e)
		{
			SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;
			try
			{
				List<CellRange> R = this.SpShDPR.ActiveWorksheet.GetSelectedRanges().ToList();

                List<string> lstID = new List<string>();

				for (int i = 0; i <= R.Count - 1; i++)
				{
					CellRange xCR = R[i];
					// Ranges are walked row by row from top to bottom index, so a row lying in two
					// overlapping ranges adds its ID twice.
					for (int r = xCR.TopRowIndex; r <= xCR.BottomRowIndex; r++)
					{
                        Row xrow = this.SpShDPR.ActiveWorksheet.Rows[r];

                        int TaskID = 0;
                        // Only rows whose column 0 parses as an int are kept, so header and blank
                        // rows drop out; the ID is stored back as text.
                        if (int.TryParse(xrow[0].Value.ToString(), out TaskID))
						{
							lstID.Add(TaskID.ToString());
						}
					}
				}

                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation("Selected DPR Data Will Be Deleted , Do You Wish To Delete", out string Response);
                frm.ShowDialog();
                frm.Dispose();

                // Deletion goes ahead only when Response equals GVar.PTM.Sel.Confirmation.
                if (Response != GVar.PTM.Sel.Confirmation) { return; }


                DBConn.Open();

                MultiTasks.Del_LstID(DBConn, gCur.PhID1, lstID);

				xPopSPSHDay(DBConn, this.SpShDPR.Document, "DPR");

			}

			catch
			{
				return;
			}
			finally
			{
				DBConn.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Imports task rows from a chosen CSV file and shows the sheet reloaded, followed by the
		/// rows the reader returned in lst.
		/// </summary>
		private void btnDPRReadAll_Click(System.Object sender, EventArgs e)
		{
			SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
			try
			{
				mOpenFile.InitialDirectory = GVar.Path.DataFile;
				mOpenFile.Filter = " CSV Files (*.CSV) |*.csv";

				// Cancelling the file dialog ends the handler before any connection is opened.
				if (mOpenFile.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
                string xFilePath = mOpenFile.FileName;
				Path.GetExtension(xFilePath);

				if (! File.Exists(xFilePath))
				{
					MessageBox.Show(" File Not Found. .." + Environment.NewLine + xFilePath);
					return;
				}

               

                // The connection is opened before the confirmation, so declining still passes
                // through finally to close it.
                DBConn.Open();
                this.Cursor = Cursors.WaitCursor;


                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation("All DPR Data Will Be Deleted , Do You Wish To Delete", out string Response);
                frm.ShowDialog();
                frm.Dispose();

                if (Response != GVar.PTM.Sel.Confirmation) { return; }

				List<Task> lst = new List<Task>();
				// The reader gets the phase, the file path and true, and hands back a task list
				// that xPopSPSHInValid then writes onto the same sheet.
				Tasks_DPR_ReadWrite.xReadDPRLinByWF(DBConn, gCur.PhID1, xFilePath, true, out lst);

				xPopSPSHDay(DBConn, this.SpShDPR.Document, "DPR");
				xPopSPSHInValid(this.SpShDPR.Document, lst, "DPR");
			}
			catch
			{
				DBConn.Close();
			}
			finally
			{
				DBConn.Close();
				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// Writes the phase's task data out to file by work front, after backing up files.
		/// </summary>
		private void btnDPRWriteAll_Click(System.Object sender, EventArgs e)
		{
			SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
			this.Cursor = Cursors.WaitCursor;
			try
			{
				DBConn.Open();

				// The backup runs first, under a name made of "291_" and the phase name, so it is
				// taken before the new file is written.
				BCFunctions.BackUpFiles("291_" + Phases.xGetNameFromID(gCur.PhID1));

				Tasks_DPR_ReadWrite.WriteDPRLinFileByWF(DBConn, gCur.PhID1, true);

			}
			catch
			{
				return;
			}
			finally
			{
				DBConn.Close();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Maps the mouse position to a cell; a click outside any cell gives null and is ignored.
		/// </summary>
		private void SpShDPR_MouseClick(System.Object sender, MouseEventArgs e)
		{
			try
            {
                Cell cell = this.SpShDPR.GetCellFromPoint(e.Location);
                if (cell == null)
				{
					return;
				}
                SpShBy_MouseClick(this.SpShDPR.Document, cell);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Checks the clicked row and attaches the right in-place editor to the clicked cell, all
		/// inside one BeginUpdate/EndUpdate pair closed in finally.
		/// </summary>
		private void SpShBy_MouseClick(IWorkbook xWB, Cell cell)
		{
			xWB.BeginUpdate();
			try
			{
                Worksheet WS = xWB.Worksheets.ActiveWorksheet;

                if (cell == null)
				{
					return;
				}

				int xColIndex = cell.ColumnIndex;
				int xRowIndex = cell.RowIndex;

				Row xRow = WS.Rows[xRowIndex];

				// The whole row goes back to black on every click, clearing red marks from an
				// earlier check before this one runs.
				xRow.Font.Color = Color.Black;

				// The header text in row 0 is used later to match phase-detail columns by name.
				string xColName = WS.Rows[0][xColIndex].DisplayText;

				// Column 2 holds the work front; it gets its combo before any validation, since
				// the later checks depend on its value.
				if (xColIndex == 2)
				{
					xPopComboForWF9(xWB, xRowIndex, xColIndex);

					return;
				}

				WorkFront xWF9;
				// Every other column needs column 2 to name a known work front; otherwise nothing
				// is attached.
				if (!WorkFronts.xGetByName(xRow[2].DisplayText, out xWF9))
				{
					return;
				}


				string km1 = xRow[3].DisplayText;
				string km2 = xRow[4].DisplayText;
                double xRDFrom = 0;
                double xRDTo = 0;

				// Chainages are checked with the first three characters of the work-front ID;
				// xCheckKM can rewrite the text through ref, and a failure marks the cell red and
				// stops.
				if (!KMs.xCheckKM(xWF9.xID.Substring(0, 3), ref km1, out xRDFrom))
				{
					xRow[3].Font.Color = Color.Red;
					return;
				}

                // Writes back the normalised chainage only when it differs, so an unchanged cell
                // is not rewritten.
                if (xRow[3].DisplayText != km1)
                {
                    xRow[3].Value = km1;
				}

				if (!KMs.xCheckKM(xWF9.xID.Substring(0, 3), ref km2, out xRDTo))
				{
					xRow[4].Font.Color = Color.Red;
					return;
				}

                if (xRow[4].DisplayText != km2)
                {
                    xRow[4].Value = km2;
				}

				// The range must belong to this work front: among the work fronts under gCur.WFID3
				// returned for xRDFrom..xRDTo, one must have xWFId9 equal to xWF9.xID, or both
				// chainage cells turn red.
				if (WFCHs.GetLstWFID9ForRD_NoOverLap(gCur.WFID3, xRDFrom, xRDTo).FindAll(p => p.xWFId9 == xWF9.xID).Count == 0)
				{
					xRow[3].Font.Color = Color.Red;
					xRow[4].Font.Color = Color.Red;
					return;
				}

				string xItemID = xRow[5].DisplayText;
				string xCompNo = xRow[6].DisplayText;

				
				// Columns 5, 6 and 7 each get a combo filtered by the column to their left: items
				// by work front, activity by the column 5 text, item component by the column 6
				// text.
				if (xColIndex == 5)
				{
					xPopComboForItems(xWB, xRowIndex, xColIndex, xWF9, xRDFrom, xRDTo);
				}

				else if (xColIndex == 6)
				{
					xPopComboForActivity(xWB, xRowIndex, xColIndex, xItemID);

				}
				else if (xColIndex == 7)
				{
					xPopComboForItemComp(xWB, xRowIndex, xColIndex, xCompNo);

				}
                else if (xColIndex > 13) {

					PhaseDetail xPhDtl = mLstPhDtl.Find(p => p.xName == xColName);
					if ((xPhDtl == null))
					{
						return;
					}

                    // "RPro SS" fields get a process combo and "Date" fields a day-month-year
                    // format with a date picker; other types get nothing.
                    if (xPhDtl.xType == "RPro SS") {

                        xPopComboForProc(xWB, xRowIndex, xColIndex, xPhDtl);

                    } else if (xPhDtl.xType == "Date") {

                        cell.NumberFormat = "dd-MMM-yyyy";

                        var xCR = cell;
                        WS.CustomCellInplaceEditors.Add(xCR, CustomCellInplaceEditorType.DateEdit);

                    }

                }


                return;
            }

            catch
			{
				return;
			}

			finally
			{
				xWB.EndUpdate();
			}
		}

		/// <summary>
		/// Attaches a combo to one cell listing the type-1 work fronts under gCur.WFID3 in xSeqNo
		/// order.
		/// </summary>
		public void xPopComboForWF9(IWorkbook xWB, int xRowIndex, int xColIndex)
		{
			try
			{

                Worksheet WS = xWB.Worksheets.ActiveWorksheet;

                // "SSLst" holds the combo's source list; when it has to be created, the original
                // sheet is reselected by name so the user stays on it.
                if (!xWB.Worksheets.Contains("SSLst"))
				{
					string xWSName = WS.Name;

					xWB.Worksheets.Add("SSLst");
					xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }
                Worksheet xLstWS = xWB.Worksheets["SSLst"];

                // Clear the Effect of previous run
                xLstWS.GetUsedRange().Clear();


                // The target cell is taken from the active sheet read before "SSLst" was added.
                var xCRWS1 = WS.Rows[xRowIndex][xColIndex];

                var xLst = WorkFronts.xGetList9By3(gCur.WFID3).FindAll(p => p.xType == 1).OrderBy(p => p.xSeqNo).ToList();

                // The range covers rows 0 to Count+2 of column A, three more cells than names;
                // with 4 work fronts it is A1:A7 and A5 to A7 stay blank.
                var xCRLst1 = xLstWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xCRLst1[i].Value = xLst[i].xName;

                }

                // The combo is bound to the "SSLst" cells, so their content must stay in place
                // while the editor is used.
                WS.CustomCellInplaceEditors.Add(xCRWS1, CustomCellInplaceEditorType.ComboBox, DevExpress.Spreadsheet.ValueObject.FromRange(xCRLst1), true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Attaches a combo of item names for the given work front, staged on "SSLst" the same way
		/// as the work-front list.
		/// </summary>
		public void xPopComboForItems(IWorkbook xWB, int xRowIndex, int xColIndex, WorkFront xWF, double xRDFrom, double xRDTo)
		{
            try
            {


                Worksheet WS = xWB.Worksheets.ActiveWorksheet;

                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string xWSName = WS.Name;

                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xWSName];
                }

                Worksheet xLstWS = xWB.Worksheets["SSLst"];

                // Clear the Effect of previous run
                xLstWS.GetUsedRange().Clear();


                var xCRWS1 = WS.Rows[xRowIndex][xColIndex];

                var xLst = new List<string>();
                // Items are read only for a nine-character work-front ID; any other ID leaves the
                // list empty and the combo shows only three blank cells.
                if (xWF.xID.Length == 9)
                {
                    // IDs are made distinct before lookup, then each is shown by the name
                    // Resources.xGetNameFromID returns.
                    xLst = WFItems.GetListByWFID9(xWF.xID).Select(p => p.ItemId).Distinct().ToList();
                }

                var xCRLst1 = xLstWS.Range.FromLTRB(0, 0, 0, xLst.Count + 2);

                for (int i = 0; i < xLst.Count; i++)
                {
                    xCRLst1[i].Value = Resources.xGetNameFromID(xLst[i]);

                }

                WS.CustomCellInplaceEditors.Add(xCRWS1, CustomCellInplaceEditorType.ComboBox, DevExpress.Spreadsheet.ValueObject.FromRange(xCRLst1), true);
            }
            catch
            {
            }
		}

        /// <summary>
        /// Reloads the entry sheet whenever its date text changes, here in "DataEntry" mode rather
        /// than the "DPR" mode the buttons use.
        /// </summary>
        private void txtDPRDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xPopSPSHDay(DBConn, this.SpShDPR.Document, "DataEntry");
            }
            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Opens the copy form modally; the sheet is not reloaded afterwards.
        /// </summary>
        private void btnDPRCopy_Click(object sender, EventArgs e)
        {
            try
            {
                frmPTM_DPR_Copy frm = new frmPTM_DPR_Copy();
                frm.ShowDialog();
            }
            catch
            {
            }

        }


        #region Approval_12

        /// <summary>
        /// Records that approval-date code opened the calendar (mCalCaller 1) and starts mDate1
        /// from the calendar's current selection.
        /// </summary>
        private void txtApprovalDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {

                mCalCaller = 1;

                mDate1 = xCalApp12Date.SelectionStart;

                xCalApp12Date.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the approval calendar and shows the picked date, which sets off the approval
        /// sheet reload on text change.
        /// </summary>
        private void xCalApprovalDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                this.xCalApp12Date.Visible = false;

                mDate1 = this.xCalApp12Date.SelectionStart;

                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the approval date one day on through the shared mDate1.
        /// </summary>
        private void btnApprovalDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the approval date one day back through the shared mDate1.
        /// </summary>
        private void btnApprovalDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stage-1 approval sets xApproval to "2".
        /// </summary>
        private void btnAppApproval1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("2", "1");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills the stage 1/2 approval sheet in "App12" mode whenever its date text changes.
        /// </summary>
        private void txtApprovalDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xPopSPSHDay(DBConn, this.SpShApp12.Document, "App12");
            }
            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets xApproval to AppFlag for every selected row with a numeric ID; the buttons use 2, 1
        /// and -1 for stage-1 approve, hold and reject, and 4, 3 and -2 for stage 2.
        /// </summary>
        private void SetApproval12(string AppFlag, string Flag12)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                List<CellRange> R = this.SpShApp12.ActiveWorksheet.GetSelectedRanges().ToList();

                var lstID = new List<long>();

                for (int i = 0; i <= R.Count - 1; i++)
                {
                    CellRange xCR = R[i];
                    for (int r = xCR.TopRowIndex; r <= xCR.BottomRowIndex; r++)
                    {
                        long TaskID = 0;
                        // Only rows whose column 0 parses as a long are counted; if none do, the
                        // method returns before opening the connection.
                        if (long.TryParse(this.SpShApp12.ActiveWorksheet.Rows[r][0].Value.ToString(), out TaskID))
                        {
                            lstID.Add(TaskID);
                        }
                    }
                }

                if (lstID.Count == 0)
                {
                    return;
                }

                DBConn.Open();

                string xStr = string.Empty;

                // Each ID gets a leading comma and the first is cut off below, so IDs 15 and 22
                // give "15,22".
                for (int i = 0; i < lstID.Count; i++)
                {
                    xStr += "," + lstID[i].ToString();
                }

                string xRemark = PTMFunctions.xRemoveUnwantedChar(txtAppRemark.Text);
                string xUPStr = string.Empty;

                // Flag12 picks which stage's remark and approver columns also get written; any
                // other value changes only xApproval.
                if (Flag12 == "1")
                {
                    xUPStr = ", xAppRemark1 = @Remark, xApproval1 = @UserID";
                }
                else if (Flag12 == "2")
                {
                    xUPStr = ", xAppRemark2 = @Remark, xApproval2 = @UserID";
                }

                // The ID list is built from parsed long values, while the flag, remark and user go
                // in as parameters.
                string xSQLUpdate = ("UPDATE dbo.PTM_PrjTask1 " + " SET xApproval = @AppFlag" + xUPStr +
                    " WHERE xID IN (" + xStr.Substring(1) + ")");

                using (SqlCommand cmd = new SqlCommand(xSQLUpdate, DBConn))
                {
                    cmd.Parameters.AddWithValue("@AppFlag", AppFlag);
                    cmd.Parameters.AddWithValue("@Remark", (object)xRemark ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@UserID", (object)GVar.ConnString.UserID ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }

                // Reloads the approval sheet so rows show their new state.
                xPopSPSHDay(DBConn, this.SpShApp12.Document, "App12");
            }
            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Stage-1 rejection sets xApproval to "-1".
        /// </summary>
        private void btnAppRejected1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("-1", "1");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stage-1 hold sets xApproval to "1".
        /// </summary>
        private void btnAppOnHold1_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("1", "1");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stage-2 rejection sets xApproval to "-2".
        /// </summary>
        private void btnAppRejected2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("-2", "2");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stage-2 approval sets xApproval to "4".
        /// </summary>
        private void btnAppApproval2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("4", "2");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stage-2 hold sets xApproval to "3".
        /// </summary>
        private void btnAppOnHold2_Click(object sender, EventArgs e)
        {
            try
            {
                SetApproval12("3", "2");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits the active task in two at the chainage typed in txtAppSplit, sharing quantity and
        /// length in proportion to distance.
        /// </summary>
        private void btnAppSplit_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string xKMtrClose = txtAppSplit.Text;
                double xRDClose = 0;

                int r = this.SpShApp12.ActiveCell.RowIndex;
                string xID = this.SpShApp12.ActiveWorksheet.Rows[r][0].Value.ToString();         // Active Row ID

                // The task comes from mLst by the row's ID, not from the database.
                Task xSTask = mLst.Find(p => p.xID == xID);


                if ((xSTask == null))
                {
                    MessageBox.Show("InValid Row Selected");
                    return;
                }


                if (!KMs.xCheckKM(xSTask.xWFID9.Substring(0, 3), ref xKMtrClose, out xRDClose))
                {
                    MessageBox.Show("InValid Split Location");
                    return;
                }

                // The split point must lie strictly inside the task's range; a point equal to
                // either end is refused.
                if (xRDClose <= xSTask.xRDFrom || xSTask.xRDTo <= xRDClose)
                {
                    MessageBox.Show("Split Loction should Be Within Range ");
                    return;
                }

                double xQty = Convert.ToDouble(xSTask.xQuantity);
                double xL = xSTask.xL;

                // For a range of 1000 to 2000 split at 1250, rPercentage is 0.25, so a quantity of
                // 40 gives 10 and 30 and a length of 1000 gives 250 and 750.
                double rPercentage = (xRDClose - Convert.ToDouble(xSTask.xRDFrom)) / (Convert.ToDouble(xSTask.xRDTo) - Convert.ToDouble(xSTask.xRDFrom));

                double xQty1 = Math.Round(xQty * rPercentage, 4);
                // The second part is the remainder of the rounded first part, so the two always
                // add up to the original amount.
                double xQty2 = xQty - xQty1;

                double xL1 = Math.Round(xL * rPercentage, 4);
                double xL2 = xL - xL1;

                // The original row is shortened to end at the split and its xApproval goes back to
                // 0.
                string sql1 = "UPDATE PTM_PrjTask1 SET xKMtrTo = @KMtrTo ,xRDTo = @RDTo";
                sql1 = sql1 + ", xQuantity = @Quantity ,xL = @L";
                sql1 = sql1 + ", xApproval = 0  WHERE xID = @ID";

                DBConn.Open();

                using (SqlCommand cmd = new SqlCommand(sql1, DBConn))
                {
                    cmd.Parameters.AddWithValue("@KMtrTo", (object)xKMtrClose ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@RDTo", xRDClose);
                    cmd.Parameters.AddWithValue("@Quantity", xQty1);
                    cmd.Parameters.AddWithValue("@L", xL1);
                    cmd.Parameters.AddWithValue("@ID", (object)xID ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }


                // The new task copies the original, clears xID and covers the split point to the
                // original end with the remaining amounts.
                Task xTask = new Task(xSTask);

                xTask.xID = "";
                xTask.xKMtrFrom = xKMtrClose;
                xTask.xKMtrTo = xSTask.xKMtrTo;
                xTask.xRDFrom = xRDClose;
                xTask.xRDTo = xSTask.xRDTo;
                xTask.xQuantity = xQty2;
                xTask.xL = xL2;

                // do a Update and insert together
                MultiTasks.UL_Single(DBConn, gCur.PhID1, xTask);


                xPopSPSHDay(DBConn, this.SpShApp12.Document, "App12");

            }
            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Closes the whole form, not just the approval area.
        /// </summary>
        private void btnApp12Exit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        #endregion Approval_12

        #region Approval_3

        /// <summary>
        /// Copies the selected stage-3 task into a different phase with new dates, chainages and
        /// sizes, then marks the source task with xApproval 6.
        /// </summary>
        private void btnAppApproval3_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.SpShApp31.CloseCellEditor(CellEditorEnterValueMode.Default);

                int r = this.SpShApp31.ActiveCell.RowIndex;
                // Reads the row ID from DisplayText rather than Value; an empty one shows a
                // message and stops.
                string xOldID = this.SpShApp31.ActiveWorksheet.Rows[r][0].DisplayText;         // Active Row ID OLD-ID

                if (xOldID == "")
                {
                    MessageBox.Show("Invalid DPR Selected for approval");
                    return;
                }


                DBConn.Open();


                Task xTask = DL_A_Tasks.DL_By_ID(DBConn, xOldID);

                if (xTask == null)
                {
                    return;
                }


                // Replace with the new values and Add a New Row 
                xTask.xID = "-1";

                xTask.xDateFrom = mDate2.ToString("yyyyMMdd");
                xTask.xDateTo = mDate2.ToString("yyyyMMdd");

                string xNewPhID = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;

                // The chosen phase must differ from the task's current phase and must exist.
                if (xTask.xPhaseID == xNewPhID || !Phases.IDExists(xNewPhID))
                {
                    MessageBox.Show("Invalid Phase Selection.");
                    return;
                }

                xTask.xPhaseID = xNewPhID;
                xTask.xRefDPRId = xOldID;


                xTask.xAppRemark3 = txtApp3Remark.Text;

                string xKM1 = txtApp3ChFrom.Text;
                double xRD1 = 0;

                // Both chainages are checked against the work front's first three characters, and
                // From must be strictly below To; any failure stops before anything is saved.
                if (!KMs.xCheckKM(xTask.xWFID9.Substring(0, 3), ref xKM1, out xRD1))
                {
                    MessageBox.Show("Invalid KM From");
                    return;
                }

                xTask.xKMtrFrom = xKM1;
                xTask.xRDFrom = xRD1;

                string xKM2 = txtApp3ChTo.Text;
                double xRD2 = 0;

                if (!KMs.xCheckKM(xTask.xWFID9.Substring(0, 3), ref xKM2, out xRD2))
                {
                    MessageBox.Show("Invalid KM To");
                    return;
                }

                if (xRD1 >= xRD2)
                {
                    MessageBox.Show("Invalid KM From : KM To ");
                    return;
                }

                xTask.xKMtrTo = xKM2;
                xTask.xRDTo = xRD2;


                // A box that does not parse leaves its field at 0, since double.TryParse sets the
                // result to 0 on failure.
                double.TryParse(txtApp3L.Text, out xTask.xL);
                double.TryParse(txtApp3B.Text, out xTask.xW);
                double.TryParse(txtApp3D.Text, out xTask.xD);
                double.TryParse(txtApp3No.Text, out xTask.xNo);
                double.TryParse(txtApp3Qty.Text, out xTask.xQuantity);

                xTask.xUserId = GVar.ConnString.UserID;

                // do a Update and insert together
                if (!MultiTasks.UL_Single(DBConn, gCur.PhID1, xTask))
                {
                    MessageBox.Show("Save failed");
                    return;
                }

                string SqlUpdate = ("UPDATE dbo.PTM_PrjTask1  SET xApproval = '6' " + "WHERE xID = @OldID");


                using (SqlCommand cmd = new SqlCommand(SqlUpdate, DBConn))
                {
                    cmd.Parameters.AddWithValue("@OldID", xOldID);
                    cmd.ExecuteNonQuery();
                }

                // Shows the tasks that now refer to the source ID in the lower stage-3 sheet.
                xPopDPRApp32(DBConn, xOldID);
            }

            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Refills the stage-3 source sheet in "App3" mode whenever its date text changes.
        /// </summary>
        private void txtApp3Date1_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xPopSPSHDay(DBConn, this.SpShApp31.Document, "App3");
            }
            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Moves the stage-3 date one day on through the shared mDate1.
        /// </summary>
        private void btnApp3DateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }

        }

        /// <summary>
        /// Moves the stage-3 date one day back through the shared mDate1.
        /// </summary>
        private void btnApp3DatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the active sheet of the lower stage-3 workbook and lists every task whose
        /// reference ID is xRefDPRID.
        /// </summary>
        private void xPopDPRApp32(SqlConnection DBConn, string xRefDPRID)
        {
            var xWB = this.SpShApp32.Document;
            try
            {
                xWB.BeginUpdate();

                List<Task> lst = DL_A_Tasks.ByLstRefID(DBConn, xRefDPRID);

                int index = 0;

                var xWS = xWB.Worksheets.ActiveWorksheet;

                xWS.GetUsedRange().Clear();

                // Column headers are written first, and tasks start at row 1, so three tasks fill
                // rows 1 to 3.
                xPopDPRColsApp32(xWS);


                Row xRow = xWS.Rows[0];

                for (var i = 0; i < lst.Count; i++)
                {
                    index += 1;

                    xRow = xWS.Rows[index];
                    xPopDPRRowApp32(xRow, lst[i]);
                }
            }

            catch
            {
                return;
            }
            finally
            {
                // Ends the update in finally so the sheet repaints even when loading fails.
                xWB.EndUpdate();
            }
        }

        #endregion Approval_3

    }
}
