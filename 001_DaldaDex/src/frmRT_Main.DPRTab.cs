/*
 * Drives the DPR tab of frmRT_Main. mDate, set by the arrow buttons or the calendar, and the phase
 * chosen in cmbDPRPhases feed xPopDPR, which fills SpShDPR with the day's tasks (mLstDPRDay).
 * Clicking a SpShDPR row loads that DPR ID's ResTransfer rows for the cmbDPRStyle style into
 * SpShDPRRT through RTSpSh. The save, update and delete handlers re-read the DPR ID from column 0
 * of the active SpShDPR row and find its task in mLstDPRDay. They copy the task's fields and a
 * BaseCHS result onto the records, write through ResTransfers, then reload with xPopWSDPR.
 * mForm36, mStyleGen, mDPRPhase and mLstHeaderText are shared with the rest of the form.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        /// <summary>
        /// Fills one SpShDPR row from a Task. Columns 0 to 12 are fixed, the phase detail values
        /// start at column 13, and the two approval names follow them. Any exception ends the fill
        /// silently, so the row can be left partly written.
        /// </summary>
        private void xPopDPRRow(Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = xT.xKMtrFrom;
                xRow[2].Value = xT.xKMtrTo;
                xRow[3].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                // A 9-character item ID puts the same name in columns 4 and 5. A 12-character ID
                // puts the name of its first 9 characters in column 4 and the full ID's name in
                // column 5. Any other length leaves both columns as they were.
                if (xT.xItemID.Length == 9)
                {
                    xRow[4].Value = Resources.xGetNameFromID(xT.xItemID);
                    xRow[5].Value = xRow[4].Value.ToString();
                }
                if (xT.xItemID.Length == 12)
                {
                    xRow[4].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                }
                xRow[6].Value = xT.xCompositionName;
                xRow[7].Value = xT.xQuantity;
                xRow[8].Value = xT.xL;
                xRow[9].Value = xT.xW;
                xRow[10].Value = xT.xD;
                xRow[11].Value = xT.xNo;
                xRow[12].Value = xT.xRemark;
                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 13);
                // The approvals sit after however many phase detail columns xPopPhDtlsValues
                // wrote. With 3 entries in mLstPhDtl they land in columns 16 and 17.
                int k = mLstPhDtl.Count;
                xRow[13 + k].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                xRow[14 + k].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
            }
            catch
            {
            }
        }

        /// <summary>
        /// mDate is the value every loader formats for queries; txtDPRDate only shows it as
        /// dd.MM.yyyy.
        /// </summary>
        private void btnDPRDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        private void btnDPRDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the calendar already positioned on the current mDate.
        /// </summary>
        private void txtDPRDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                xDPRCalender.SelectionStart = mDate;
                xDPRCalender.Visible = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the picked day back into mDate, shows it in the text box and hides the calendar
        /// again.
        /// </summary>
        private void xDPRCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                mDate = xDPRCalender.SelectionStart;
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
                xDPRCalender.Visible = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds SpShDPRRT for the DPR ID in column 0 of the active SpShDPR row. It does the
        /// same as xPopWSDPR but reads the ID itself. Without a selected style it returns before
        /// the connection is opened.
        /// </summary>
        private void xPopDPRWS()
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbDPRStyle.SelectedItem == null) return;
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                xSqlC_Prj.Open();

                // Columns are rebuilt from mForm36 before the rows are written. mLstHeaderText is
                // refreshed right after, and SpShDPRRT_CustomDrawColumnHeader indexes it by
                // column.
                RTSpSh.xCreateCols(mForm36, SpShDPRRT.Document, false, false, true);
                mLstHeaderText = RTSpSh.GetHeaderList();

                int curRow = SpShDPR.ActiveCell.RowIndex;
                string mDPRID = SpShDPR.ActiveWorksheet.Rows[curRow][0].Value.ToString();

                // Rows are fetched by style key, mDate as yyyyMMdd and DPR ID, so changing any of
                // the three changes what the lower sheet shows.
                List<ResTransfer> xLstRT = ResTransfers.DL_Day_DPR(xSqlC_Prj, xStyleID, mDate.ToString("yyyyMMdd"), mDPRID);

                RTSpSh.PopRows(mForm36, xLstRT,false,false,false);
            }
            catch { }
            xSqlC_Prj.Close();
        }


        /// <summary>
        /// Resolves the chosen style into mStyleGen, reloads the lower sheet and remembers the
        /// style name under "RTDPRStyle" in the user's application registry. If the lookup returns
        /// null, nothing is reloaded or stored. The finally block restores the cursor on every
        /// exit, early returns included.
        /// </summary>
        private void cmbDPRStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbDPRStyle.SelectedItem == null) return;
                string xStyleId = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                mStyleGen = RTFormDef912s.xGetByID(xStyleId);
                if (mStyleGen == null) return;
                xPopDPRWS();
                Application.UserAppDataRegistry.SetValue("RTDPRStyle", mStyleGen.xStyleName);
            }
            catch { }
            finally { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Draws bold, centred header captions from mLstHeaderText, trimmed with an ellipsis.
        /// Setting Handled stops the default header text being drawn. Columns at or past the list's
        /// count keep the control's own headers; with 20 names, column 20 onward is left alone.
        /// </summary>
        private void SpShDPRRT_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= mLstHeaderText.Count) return;

                e.Handled = true;
                Color aColor = Color.Black;
                Rectangle rt = e.Bounds; Font f = new Font(e.Font, FontStyle.Bold);
                StringFormat aStringFormat = new StringFormat();
                aStringFormat.LineAlignment = StringAlignment.Center;
                aStringFormat.Alignment = StringAlignment.Center;
                aStringFormat.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, f, e.Cache.GetSolidBrush(aColor), rt, aStringFormat);
            }
            catch
            { }
        }

        /// <summary>
        /// Looks up the task for the active SpShDPR row and the SpShDPRRT cell under the mouse,
        /// then hands both to xWBMouseClickForDPR. If the row's ID is not in mLstDPRDay, the click
        /// does nothing.
        /// </summary>
        private void SpShDPRRT_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int curRow = SpShDPR.ActiveCell.RowIndex;
                string mDPRID = SpShDPR.ActiveWorksheet.Rows[curRow][0].Value.ToString();

                var xT = mLstDPRDay.Find(p => p.xID == mDPRID);
                if (xT == null) return;

                Cell xC = SpShDPRRT.GetCellFromPoint(e.Location);
                xWBMouseClickForDPR(SpShDPRRT.Document, xC, xT);

            }
            catch
            { }
        }

        private void SpShDPR_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Inserts new rows from the lower sheet for the task in the active SpShDPR row, then
        /// reloads that task's rows.
        /// </summary>
        private void btnDPRRTSave_Click(object sender, EventArgs e)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // Commits any cell still being edited so its value is included when the sheet is
                // read.
                SpShDPRRT.CloseCellEditor(CellEditorEnterValueMode.Default);

                int curRow = SpShDPR.ActiveCell.RowIndex;
                string xDPRID = SpShDPR.ActiveWorksheet.Rows[curRow][0].Value.ToString();
                var xDPRTask = mLstDPRDay.Find(p => p.xID == xDPRID);
                if (xDPRTask == null) return;

                BaseCH xBaseCH = new BaseCH();
                // The BaseCH source depends on the phase type. Type "1" uses the mid point of the
                // task's from/to values, and type "2" uses the from value alone, both keyed by the
                // first 3 characters of xWFID9. Any other type gets "-" as xKMtr and leaves xRD at
                // its default. A failed lookup cancels the save.
                if (mDPRPhase.xType == "1")
                {
                    if (!BaseCHS.xGetMidKM(xDPRTask.xWFID9.Substring(0, 3), xDPRTask.xKMtrFrom, xDPRTask.xKMtrTo, out xBaseCH)) return;
                }
                else if (mDPRPhase.xType == "2")
                {
                    if (!BaseCHS.xGetByKMStr(xDPRTask.xWFID9.Substring(0, 3), xDPRTask.xKMtrFrom, out xBaseCH)) return;
                }
                else
                {
                    xBaseCH.xKMtr = "-";
                }

                // Timestamp formatted yyyyMMddHHmmss (14 digits), passed to GetValidData with the
                // user ID for the records it builds.
                string mUpdateID = System.DateTime.Now.ToString("yyyyMMddHHmmss");


                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;

                List<ResTransfer> xLstRTIns = new List<ResTransfer>();
                StringBuilder builder = new StringBuilder();
                if (RTSpSh.GetValidData(mDate.ToString("yyyyMMdd"), mForm36,
                    CQBClasses.GVar.ConnString.UserID, mUpdateID, false, out xLstRTIns, out builder))
                {
                    // Keeps only rows whose xID is blank after trimming, so rows that already
                    // carry an ID are not sent to UL_LstNew.
                    xLstRTIns.RemoveAll(p => p.xID.Trim() != "");

                    foreach (var xRT in xLstRTIns)
                    {
                        xRT.xStyleID = xStyleID;
                        xRT.xDate = mDate.ToString("yyyyMMdd");
                        // When mForm36.xProc3.xIsAlive is set, the lead distance is scaled by xNo
                        // and the MH by quantity. For example, a lead of 2.5 with xNo 4 gives 10,
                        // and quantity 3 then gives 30. Otherwise these fields keep what
                        // GetValidData set.
                        if (mForm36.xProc3.xIsAlive)
                        {
                            xRT.xxxLeadDist = RTCalc.GetLeadDist(xRT) * xRT.xNo;
                            xRT.xxxMH = xRT.xxxLeadDist * xRT.xQuantity;
                        }
                        // Every record is stamped with the task's ST, item, composition, WF and
                        // DPR IDs and the BaseCH values, which ties it to that task.
                        xRT.xSTID = xDPRTask.xSTId;
                        xRT.xKmStr = xBaseCH.xKMtr;
                        xRT.xRD = xBaseCH.xRD;
                        xRT.xItemID = xDPRTask.xItemID;
                        xRT.xItemComp = xDPRTask.xCompositionName;
                        xRT.xWFID9 = xDPRTask.xWFID9;
                        xRT.xDPRID = xDPRTask.xID;
                    }
                    xSqlC_Prj.Open();
                    // A failed upload returns without reloading, so the sheet still shows the
                    // unsaved rows.
                    if (!ResTransfers.UL_LstNew(xSqlC_Prj, xLstRTIns)) return;
                    xPopWSDPR(xDPRID);
                }
                else
                {
                    // GetValidData's collected messages are shown and nothing is written.
                    MessageBox.Show(builder.ToString());
                }

            }
            catch { }
            finally
            {
                xSqlC_Prj.Close();
            }
        }

        /// <summary>
        /// Reloads SpShDPRRT for a given DPR ID. Save, update, delete and row clicks call it
        /// afterwards so the sheet shows the stored state.
        /// </summary>
        private void xPopWSDPR(string DPRID)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (cmbDPRStyle.SelectedItem == null) return;
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                xSqlC_Prj.Open();

                RTSpSh.xCreateCols(mForm36, SpShDPRRT.Document, false, false, true);
                mLstHeaderText = RTSpSh.GetHeaderList();
                List<ResTransfer> xLstRT = ResTransfers.DL_Day_DPR(xSqlC_Prj, xStyleID, mDate.ToString("yyyyMMdd"), DPRID);

                RTSpSh.PopRows(mForm36, xLstRT, false, false, false);
            }
            catch { }
            xSqlC_Prj.Close();
        }

        /// <summary>
        /// Clicking a SpShDPR row loads its ResTransfer rows into SpShDPRRT, but only if the ID in
        /// column 0 belongs to a task in mLstDPRDay.
        /// </summary>
        private void SpShDPR_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                int curRow = SpShDPR.ActiveCell.RowIndex;
                string mDPRID = SpShDPR.ActiveWorksheet.Rows[curRow][0].Value.ToString();

                var xT = mLstDPRDay.Find(p => p.xID == mDPRID);
                if (xT == null) return;

                xPopWSDPR(mDPRID);
            }
            catch { }
            xSqlC_Prj.Close();
        }

        /// <summary>
        /// Deletes the stored records behind the selected SpShDPRRT rows after a confirmation
        /// dialog, then reloads the task's rows.
        /// </summary>
        private void btnDPRRTDelete_Click(object sender, EventArgs e)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int curRow = SpShDPR.ActiveCell.RowIndex;
                string xDPRID = SpShDPR.ActiveWorksheet.Rows[curRow][0].Value.ToString();

                var xT = mLstDPRDay.Find(p => p.xID == xDPRID);
                if (xT == null) return;

                List<CellRange> xSelRange = SpShDPRRT.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> xListID = new List<string>();
                foreach (CellRange xRnge in xSelRange)
                {
                    // Collects column 0 of every row in every selected range. Only values that
                    // parse as integers are kept, so blank rows and text are skipped, and "007"
                    // becomes "7". Rows 3 to 5 holding "12", "" and "15" yield "12" and "15". A
                    // row covered by two overlapping ranges is added twice.
                    for (int i = xRnge.TopRowIndex; i <= xRnge.BottomRowIndex; i++)
                    {
                        Row xR = SpShDPRRT.ActiveWorksheet.Rows[i];
                        int xI = 0;
                        if (int.TryParse(xR[0].Value.ToString(), out xI))
                        {
                            xListID.Add(xI.ToString());
                        }
                    }
                }
                string xMessage = "Selected Rows Will Be Deleted";
                string xOperation = "DeleteSelected";
                frmPTMSel_Confirmation xform = new frmPTMSel_Confirmation(xMessage, out xOperation);
                xform.ShowDialog();
                xform.Dispose();

                // Deletion goes ahead only when xOperation equals GVar.PTM.Sel.Confirmation.
                if (xOperation != GVar.PTM.Sel.Confirmation) return;
                xSqlC_Prj.Open();

                ResTransfers.xDelByListID(xSqlC_Prj, xListID);

                xPopWSDPR(xDPRID);
            }
            catch { }
            finally
            {
                xSqlC_Prj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rewrites the record behind the active SpShDPRRT row, restamps it with the active task's
        /// fields and reloads on success.
        /// </summary>
        private void btnDPRRTUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                SpShDPRRT.CloseCellEditor(CellEditorEnterValueMode.Default);

                int curRow = SpShDPR.ActiveCell.RowIndex;
                string xDPRID = SpShDPR.ActiveWorksheet.Rows[curRow][0].Value.ToString();


                var xDPRTask = mLstDPRDay.Find(p => p.xID == xDPRID);
                if (xDPRTask == null) return;

                string mUpdateID = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;

                ResTransfer xRT = new ResTransfer();
                int curRow1 = SpShDPRRT.ActiveCell.RowIndex;
                

                // A blank ID in column 0 means the row has no stored record, so there is nothing
                // to update.
                if (SpShDPRRT.ActiveWorksheet.Rows[curRow1][0].Value == null || SpShDPRRT.ActiveWorksheet.Rows[curRow1][0].Value.ToString() == "") return;

                // The row must pass the item/WF/Ch combination check before its data is read back
                // by ID.
                if (!RTSpSh.xValidateItemWFChCombinationRow(mForm36, curRow1)) return;

                if (!RTSpSh.GetRowDataById(SpShDPRRT.ActiveWorksheet.Rows[curRow1][0].Value.ToString(),
                    mForm36, CQBClasses.GVar.ConnString.UserID, mUpdateID, out xRT)) return;
                xRT.xStyleID = xStyleID;

                BaseCH xBaseCH = new BaseCH();
                // Unlike the insert handler, this always uses the from/to mid point, whatever the
                // phase type.
                if (!BaseCHS.xGetMidKM(xDPRTask.xWFID9.Substring(0, 3), xDPRTask.xKMtrFrom, xDPRTask.xKMtrTo, out xBaseCH)) return;
                xRT.xSTID = xDPRTask.xSTId;
                xRT.xKmStr = xBaseCH.xKMtr;
                xRT.xRD = xBaseCH.xRD;
                xRT.xItemID = xDPRTask.xItemID;
                xRT.xItemComp = xDPRTask.xCompositionName;
                xRT.xWFID9 = xDPRTask.xWFID9;
                xRT.xDPRID = xDPRTask.xID;
                xSqlC_Prj.Open();
                // The reload happens only when UpdateDBEntry returns true.
                if (ResTransfers.UpdateDBEntry(xSqlC_Prj, xRT, "-")) xPopWSDPR(xDPRID);
               
            }
            catch { }
            finally
            {
                xSqlC_Prj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a "Save File" entry to the SpShDPR context menu.
        /// </summary>
        private void SpShDPR_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xItem1 = new SpreadsheetMenuItem("Save File", new EventHandler(SpShDPR_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch { }
        }

        /// <summary>
        /// Saves SpShDPR as a .csv in GVar.Path.DataFile, named by the current phase name and a
        /// yyyyMMddHHmmss stamp, then opens it. UseShellExecute is set so the file opens in
        /// whatever application the system associates with it.
        /// </summary>
        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string mFileName = CQBClasses.GVar.Path.DataFile +
                    Phases.xGetNameFromID(gCur.PhID) + "_DPR_Daily_" +
                    System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShDPR.Document.SaveDocument(mFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFileName) { UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Adds a "Save File" entry to the SpShDPRRT context menu.
        /// </summary>
        private void SpShDPRRT_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xItem1 = new SpreadsheetMenuItem("Save File", new EventHandler(SpShDPRRT_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch { }
        }

        /// <summary>
        /// Same as SpShDPR_ClickHandler, but saves the lower sheet and names the file after
        /// mForm36.xName.
        /// </summary>
        public void SpShDPRRT_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string mFileName = CQBClasses.GVar.Path.DataFile + mForm36.xName + "_DPR_Daily_" +
                    System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShDPRRT.Document.SaveDocument(mFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFileName) { UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Exports every ResTransfer of mStyleGen to a timestamped .csv in GVar.Path.DataFile.
        /// BackUpFiles is called with the file's name prefix before the new file is written.
        /// Columns are built on SpShTemp before xWriteToFile writes the rows.
        /// </summary>
        private void btnGenWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string mFileName = CQBClasses.GVar.Path.DataFile + "RT_" +
                   mForm36.xName + "_" + mStyleGen.xStyleName + "_" +
                   System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                BCFunctions.BackUpFiles("RT_" + mForm36.xName + "_" + mStyleGen.xStyleName);
                xSqlC_Prj.Open();

                List<ResTransfer> xLstRT = ResTransfers.DL_By_StyleID9(xSqlC_Prj, mStyleGen.xID);

                RTSpSh.xCreateCols(mForm36, SpShTemp.Document, false, true, true);
                RTSpSh.xWriteToFile(mForm36, xLstRT, mFileName);
            }
            catch { }
            xSqlC_Prj.Close();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Imports a chosen file as the complete ResTransfer set for mStyleGen. It asks for
        /// confirmation first, with a message saying all data for the style will be deleted, then
        /// opens a file dialog. Cancelling either step returns with nothing changed.
        /// </summary>
        private void btnGenReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            // This local control and the local mDate string below hide the form's fields of the
            // same names for the rest of the method.
            SpreadsheetControl SpShTemp = new SpreadsheetControl();
            Cursor = Cursors.WaitCursor;
            try
            {
                string mUpdateID = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                string mDate = this.mDate.ToString("yyyyMMdd");

                string xMessage = "All Data For This Style Will Be Deleted , Do You Wish To Continue.";
                string xOperation = "Delete";
                frmPTMSel_Confirmation xform = new frmPTMSel_Confirmation(xMessage, out xOperation);
                xform.ShowDialog();
                xform.Dispose();

                if (xOperation != GVar.PTM.Sel.Confirmation) return;


                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string mFullFileName = mOpenFile.FileName;

                Cursor = Cursors.WaitCursor;
                SpShTemp.BeginUpdate();
                // The file is loaded into the off-screen control and columns are built on its
                // document before GetValidData runs with its fourth flag true.
                PTMFunctions.OpenFile(mFullFileName, SpShTemp);

                RTSpSh.xCreateCols(mForm36, SpShTemp.Document, false, true, false);
                mLstHeaderText = RTSpSh.GetHeaderList();


                List<ResTransfer> xLstRT = new List<ResTransfer>();
                SpShGen.EndUpdate();
                StringBuilder builder = new StringBuilder();

                // A validation failure shows the messages and stops before any database write.
                if (!RTSpSh.GetValidData(mDate, mForm36, CQBClasses.GVar.ConnString.UserID, mUpdateID, true, out xLstRT, out builder))
                {
                    MessageBox.Show("Error\n" + builder.ToString());
                    return;
                }
                // Every imported record gets mStyleGen.xID, whatever style the file was exported
                // from.
                foreach (ResTransfer item in xLstRT)
                {
                    item.xStyleID = mStyleGen.xID;
                }

                xSqlC_Prj.Open();

                // The whole list goes to UL_StyleID9 with the style ID, and PopShDE then refreshes
                // the display.
                ResTransfers.UL_StyleID9(xSqlC_Prj, mStyleGen.xID, xLstRT);

                PopShDE();
            }
            catch { }
            finally
            {
                xSqlC_Prj.Close();
                Cursor = Cursors.Default;
                SpShGen.EndUpdate();
            }
        }

        /// <summary>
        /// Like btnDPRRTSave_Click, but sends every valid row, including those that already have an
        /// ID, to UL_LstNew_ByDPRID for the active task. BaseCH always comes from the from/to mid
        /// point here.
        /// </summary>
        private void btnDPRRTSaveAllByDPRID_Click(object sender, EventArgs e)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SpShDPRRT.CloseCellEditor(CellEditorEnterValueMode.Default);

                int curRow = SpShDPR.ActiveCell.RowIndex;
                string xDPRID = SpShDPR.ActiveWorksheet.Rows[curRow][0].Value.ToString();
                var xDPRTask = mLstDPRDay.Find(p => p.xID == xDPRID);
                if (xDPRTask == null) return;


                BaseCH xBaseCH = new BaseCH();
                if (!BaseCHS.xGetMidKM(xDPRTask.xWFID9.Substring(0, 3), xDPRTask.xKMtrFrom, xDPRTask.xKMtrTo, out xBaseCH)) return;


                string mUpdateID = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;

                List<ResTransfer> xLstRTIns = new List<ResTransfer>();
                StringBuilder builder = new StringBuilder();

                if (RTSpSh.GetValidData(mDate.ToString("yyyyMMdd"), mForm36,
                    CQBClasses.GVar.ConnString.UserID, mUpdateID, false, out xLstRTIns, out builder))
                {
                    // Each record gets the same style, date, lead and MH values and task stamping
                    // as in the single save.
                    foreach (var xRT in xLstRTIns)
                    {
                        xRT.xStyleID = xStyleID;
                        xRT.xDate = mDate.ToString("yyyyMMdd");
                        if (mForm36.xProc3.xIsAlive)
                        {
                            xRT.xxxLeadDist = RTCalc.GetLeadDist(xRT) * xRT.xNo;
                            xRT.xxxMH = xRT.xxxLeadDist * xRT.xQuantity;
                        }
                        xRT.xSTID = xDPRTask.xSTId;
                        xRT.xKmStr = xBaseCH.xKMtr;
                        xRT.xRD = xBaseCH.xRD;
                        xRT.xItemID = xDPRTask.xItemID;
                        xRT.xItemComp = xDPRTask.xCompositionName;
                        xRT.xWFID9 = xDPRTask.xWFID9;
                        xRT.xDPRID = xDPRTask.xID;
                    }
                    xSqlC_Prj.Open();
                    if (!ResTransfers.UL_LstNew_ByDPRID(xSqlC_Prj, xLstRTIns, xDPRTask.xID)) return;
                    xPopWSDPR(xDPRID);
                }
                else
                {
                    // Validation messages are shown and nothing is uploaded.
                    MessageBox.Show("Error\n" + builder.ToString());
                }

            }
            catch { }
            finally
            {
                xSqlC_Prj.Close();
            }
        }

        /// <summary>
        /// Opens frmRTDPRReadFile for the chosen style, but only when its key is exactly 9
        /// characters long.
        /// </summary>
        private void btnDPRReadFile_Click(object sender, EventArgs e)
        {
            try
            {
                string xStyleId = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                if (xStyleId.Length != 9) return;
                frmRTDPRReadFile xFr = new frmRTDPRReadFile(xStyleId);
                xFr.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Loads the chosen phase into mDPRPhase, whose xType decides how BaseCH is found on save.
        /// It records the phase ID in gCur.PhSelID, then calls the date handler directly so SpShDPR
        /// is reloaded for the new phase.
        /// </summary>
        private void cmbDPRPhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbDPRPhases.SelectedItem == null) return;
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbDPRPhases.SelectedItem).Key, out mDPRPhase)) return;
                gCur.PhSelID = mDPRPhase.xID;
                txtDPRDate_TextChanged(sender, e);
            }
            catch { }
            finally { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Opens a connection and refills SpShDPR through xPopDPR. The finally block closes the
        /// connection and restores the cursor even if the load throws.
        /// </summary>
        private void txtDPRDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection xSqlC_Prj = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                xSqlC_Prj.Open();

                xPopDPR(xSqlC_Prj);
            }
            catch { }
            finally
            {
                xSqlC_Prj.Close();
                Cursor = Cursors.Default;
            }
        }

        private  void SpShGen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds a "Save File" entry to the SpShGen context menu.
        /// </summary>
        private void SpShGen_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xItem1 = new SpreadsheetMenuItem("Save File", new EventHandler(SpShGen_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch { }
        }

        /// <summary>
        /// Backs up, then saves SpShGen as yyyyMMdd_RT_Gen.xls from mDate and opens it. The name
        /// has no folder, so it resolves against the process's current directory.
        /// </summary>
        public void SpShGen_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles(mDate.ToString("yyyyMMdd") + "_RT_Gen.xls");
                string mFileName = mDate.ToString("yyyyMMdd") + "_RT_Gen.xls";
                SpShGen.Document.SaveDocument(mFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFileName) { UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Adds a "Save File" entry to the SpShApproval1 context menu.
        /// </summary>
        private void SpShApproval1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xItem1 = new SpreadsheetMenuItem("Save File", new EventHandler(SpShApproval1_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the SpShGen handler, writing yyyyMMdd_RT_App1.xls from SpShApproval1.
        /// </summary>
        public void SpShApproval1_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles(mDate.ToString("yyyyMMdd") + "_RT_App1.xls");
                string mFileName = mDate.ToString("yyyyMMdd") + "_RT_App1.xls";
                SpShApproval1.Document.SaveDocument(mFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFileName) { UseShellExecute = true });
            }
            catch { }
        }

        /// <summary>
        /// Adds a "Save File" entry to the SpShApproval2 context menu that calls
        /// SpShApproval2_ClickHandler.
        /// </summary>
        private  void SpShApproval2_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xItem1 = new SpreadsheetMenuItem("Save File", new EventHandler(SpShApproval2_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch { }
        }
    }
}
