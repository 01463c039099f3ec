/*
 * This code runs the daily progress report (DPR) tab of the main form. The date in mDate and the
 * phase in mDPRPhase decide which tasks xPopDPR loads into SpShDPR. Selecting a row there takes
 * its ID from column 0, and xPopWSDPR then loads that DPR's resource-transfer rows for the chosen
 * style and date into SpShDPRRT. The save, update and delete handlers work the same way: they
 * validate the SpShDPRRT sheet through RTSpSh, stamp each record with fields from the selected
 * task and a chainage base, write to the database, and reload through xPopWSDPR. Other handlers
 * export sheets to files or replace a whole style's data from a file. Exceptions are caught and
 * dropped, so a failure leaves the screen unchanged with no message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CQBClasses;
using DALDADEX;
using CQPTMBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.API.Native;

namespace DaldaDex
{
    public partial class frmRT_Main : Form
    {
        #region DPR Handlers

        /// <summary>
        /// Fills one SpShDPR row from a Task. Columns 0–12 hold fixed task fields. The phase-detail
        /// values start at column 13, and the two approver names come right after them.
        /// </summary>
        private void xPopDPRRow(Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = xT.xKMtrFrom;
                xRow[2].Value = xT.xKMtrTo;
                xRow[3].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                // A 9-character item ID names the resource itself, so columns 4 and 5 get the same
                // name. Any other length except 12 leaves both columns untouched.
                if (xT.xItemID.Length == 9)
                {
                    xRow[4].Value = Resources.xGetNameFromID(xT.xItemID);
                    xRow[5].Value = xRow[4].Value.ToString();
                }
                if (xT.xItemID.Length == 12)
                {
                    // For a 12-character ID, the first 9 characters name the parent resource in
                    // column 4, and the full ID names the sub-item in column 5.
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
                // Offsetting by mLstPhDtl.Count places the approvers after the phase-detail block.
                // For example, 3 phase details put Approval1 in column 16 and Approval2 in column
                // 17.
                int xCnt = mLstPhDtl.Count;
                xRow[13 + xCnt].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                xRow[14 + xCnt].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves the report date back one day. mDate is the value every load and save uses, while
        /// the text box only shows it as dd.MM.yyyy.
        /// </summary>
        private void btnDPRDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Moves the report date forward one day. Queries and saves still format mDate as yyyyMMdd.
        /// </summary>
        private void btnDPRDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the calendar on the current mDate. It is hidden again once a date is picked.
        /// </summary>
        private void txtDPRDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                xDPRCalender.SelectionStart = mDate;
                xDPRCalender.Visible = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Takes the picked date into mDate, shows it in the text box and hides the calendar.
        /// </summary>
        private void xDPRCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                mDate = xDPRCalender.SelectionStart;
                txtDPRDate.Text = mDate.ToString("dd.MM.yyyy");
                xDPRCalender.Visible = false;

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds SpShDPRRT for the DPR whose ID sits in column 0 of the active SpShDPR row. It
        /// downloads the records for the selected style, the current date and that DPR.
        /// </summary>
        private void xPopDPRWS()
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                // Returns before the connection is opened when no style is selected.
                if (cmbDPRStyle.SelectedItem == null) return;
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                myConnection.Open();
                // The columns are created before the header list is read, so mLstHeaderText
                // matches the columns that SpShDPRRT_CustomDrawColumnHeader paints.
                RTSpSh.xCreateCols(mForm36, SpShDPRRT.Document, false, false, true);
                mLstHeaderText = RTSpSh.GetHeaderList();
                int xRowIndex = SpShDPR.ActiveCell.RowIndex;
                string DPRID = SpShDPR.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                List<ResTransfer> myLstData = ResTransfers.DL_Day_DPR(myConnection, xStyleID, mDate.ToString("yyyyMMdd"), DPRID);
                RTSpSh.PopRows(mForm36, myLstData, false, false, false);
            }
            catch (Exception) { }
            myConnection.Close();
        }

        /// <summary>
        /// Looks up the chosen style definition into mStyleGen, which the write-all and read-all
        /// handlers use. It then reloads the RT sheet.
        /// </summary>
        private void cmbDPRStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbDPRStyle.SelectedItem == null) return;
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                mStyleGen = RTFormDef912s.xGetByID(xStyleID);
                // An unknown style ID stops here, so neither the sheet nor the registry value
                // changes.
                if (mStyleGen == null) return;
                xPopDPRWS();
                // The style name is remembered under the user registry value "RTDPRStyle" only
                // after the sheet has reloaded.
                Application.UserAppDataRegistry.SetValue("RTDPRStyle", mStyleGen.xStyleName);
            }
            catch (Exception) { return; }
            finally { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Paints the header of each column covered by mLstHeaderText with that entry's xName, in
        /// bold, centred and cut with an ellipsis.
        /// </summary>
        private void SpShDPRRT_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                // Columns past the end of mLstHeaderText return before Handled is set, so they
                // keep the control's default header.
                if (e.ColumnIndex >= mLstHeaderText.Count) { return; }
                e.Handled = true;
                Color xBrush = Color.Black;
                Rectangle textBounds = e.Bounds;
                Font mFont = new Font(e.Font, FontStyle.Bold);
                StringFormat mDrawFormat = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
                e.Graphics.DrawString(mLstHeaderText[e.ColumnIndex].xName, mFont, e.Cache.GetSolidBrush(xBrush), textBounds, mDrawFormat);
            }
            catch (Exception) { return; }
        }

        /// <summary>
        /// Passes a click on the RT sheet, together with the cell under the mouse, to
        /// xWBMouseClickForDPR. This happens only when the active SpShDPR row maps to a task in
        /// mLstDPRDay.
        /// </summary>
        private void SpShDPRRT_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int xRowIndex = SpShDPR.ActiveCell.RowIndex;
                string DPRID = SpShDPR.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                Task xTask = mLstDPRDay.Find(p => p.xID == DPRID);
                if (xTask == null) return;
                Cell xCell = SpShDPRRT.GetCellFromPoint(e.Location);
                xWBMouseClickForDPR(SpShDPRRT.Document, xCell, xTask);
            }
            catch (Exception) { }
        }

        private void SpShDPR_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inserts new RT rows for the selected DPR task, after validating the whole SpShDPRRT
        /// sheet.
        /// </summary>
        private void btnDPRRTSave_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                // Commits any value still being typed, so it is part of the data read below.
                SpShDPRRT.CloseCellEditor(CellEditorEnterValueMode.Default);
                int xRowIndex = SpShDPR.ActiveCell.RowIndex;
                string DPRID = SpShDPR.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                Task xSelTask = mLstDPRDay.Find(p => p.xID == DPRID);
                if (xSelTask == null) return;
                BaseCH xBase = new BaseCH();
                // The chainage base depends on the phase type. Type "1" takes the midpoint between
                // the task's from and to km. Type "2" looks up the from-km string. Any other type
                // uses "-" as the km and leaves the other base fields at their defaults. A failed
                // lookup aborts the save.
                if (mDPRPhase.xType == "1")
                {
                    if (!BaseCHS.xGetMidKM(gCur.WFID3, xSelTask.xKMtrFrom, xSelTask.xKMtrTo, out xBase)) return;
                }
                else if (mDPRPhase.xType == "2")
                {
                    if (!BaseCHS.xGetByKMStr(gCur.WFID3, xSelTask.xKMtrFrom, out xBase)) return;
                }
                else
                {
                    xBase.xKMtr = "-";
                }
                string myUserID = GVar.ConnString.UserID;
                string myDate = mDate.ToString("yyyyMMdd");
                string myTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                List<ResTransfer> myLstData = new List<ResTransfer>();
                StringBuilder myMsg = new StringBuilder();
                if (RTSpSh.GetValidData(myDate, mForm36, myUserID, myTimeStamp, false, out myLstData, out myMsg))
                {
                    // Keeps only records whose xID is blank after trimming, so rows that already
                    // carry an ID are not inserted a second time.
                    myLstData.RemoveAll(p => p.xID.Trim() != "");
                    foreach (ResTransfer xItem in myLstData)
                    {
                        xItem.xStyleID = xStyleID;
                        xItem.xDate = myDate;
                        // The lead distance is multiplied by the number, and man-hours by the
                        // quantity. For example, a lead of 2.5 with xNo 4 gives 10, and with
                        // xQuantity 3 gives 30. This is skipped when xProc3 is not alive, so both
                        // fields stay unset.
                        if (mForm36.xProc3.xIsAlive)
                        {
                            xItem.xxxLeadDist = RTCalc.GetLeadDist(xItem) * xItem.xNo;
                            xItem.xxxMH = xItem.xxxLeadDist * xItem.xQuantity;
                        }
                        // Every saved record inherits its sub-task, chainage, item, composition,
                        // work front and DPR ID from the selected task, not from the sheet.
                        xItem.xSTID = xSelTask.xSTId;
                        xItem.xKmStr = xBase.xKMtr;
                        xItem.xRD = xBase.xRD;
                        xItem.xItemID = xSelTask.xItemID;
                        xItem.xItemComp = xSelTask.xCompositionName;
                        xItem.xWFID9 = xSelTask.xWFID9;
                        xItem.xDPRID = xSelTask.xID;

                    }
                    myConnection.Open();
                    // If the upload returns false, the sheet is not reloaded and keeps the unsaved
                    // rows.
                    if (!ResTransfers.UL_LstNew(myConnection, myLstData)) return;
                    xPopWSDPR(DPRID);
                }
                else
                {
                    MessageBox.Show(myMsg.ToString());
                }
            }
            catch (Exception) { }
            finally { myConnection.Close(); }
        }

        /// <summary>
        /// Same reload as xPopDPRWS, but with the DPR ID passed in. The write handlers call it to
        /// refresh SpShDPRRT after a change.
        /// </summary>
        private void xPopWSDPR(string DPRID)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (cmbDPRStyle.SelectedItem == null) return;
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                myConnection.Open();
                RTSpSh.xCreateCols(mForm36, SpShDPRRT.Document, false, false, true);
                mLstHeaderText = RTSpSh.GetHeaderList();
                List<ResTransfer> myLstData = ResTransfers.DL_Day_DPR(myConnection, xStyleID, mDate.ToString("yyyyMMdd"), DPRID);
                RTSpSh.PopRows(mForm36, myLstData, false, false, false);
            }
            catch (Exception) { }
            myConnection.Close();
        }

        /// <summary>
        /// Loads the RT rows of the DPR under the active SpShDPR cell. Rows whose ID matches no
        /// task in mLstDPRDay are ignored.
        /// </summary>
        private void SpShDPR_MouseClick(object sender, MouseEventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                int xRowIndex = SpShDPR.ActiveCell.RowIndex;
                string DPRID = SpShDPR.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                Task xTask = mLstDPRDay.Find(p => p.xID == DPRID);
                if (xTask == null) return;
                xPopWSDPR(DPRID);
            }
            catch (Exception) { }
            myConnection.Close();
        }

        /// <summary>
        /// Deletes from the database every RT row inside the sheet's selected ranges, once the user
        /// confirms.
        /// </summary>
        private void btnDPRRTDelete_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                int xRowIndex = SpShDPR.ActiveCell.RowIndex;
                string DPRID = SpShDPR.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                Task xTask = mLstDPRDay.Find(p => p.xID == DPRID);
                if (xTask == null) { return; }
                List<CellRange> xSel = SpShDPRRT.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> lstIDs = new List<string>();
                for (int i = 0; i < xSel.Count; i++)
                {
                    CellRange xItem = xSel[i];
                    // Walks every row of every selected range and reads column 0. Overlapping
                    // ranges add the same ID more than once.
                    for (int j = xItem.TopRowIndex; j <= xItem.BottomRowIndex; j++)
                    {
                        Row xRowNew = SpShDPRRT.ActiveWorksheet.Rows[j];
                        int xID = 0;
                        // Cells that do not parse as an integer, such as blanks or text, are
                        // skipped. Parsing also drops leading zeros, so "007" becomes "7".
                        if (int.TryParse(xRowNew[0].Value.ToString(), out xID))
                        {
                            lstIDs.Add(xID.ToString());
                        }
                    }
                }
                string xMsg = "Selected Rows Will Be Deleted";
                string xResult = "DeleteSelected";
                frmPTMSel_Confirmation xfrm = new frmPTMSel_Confirmation(xMsg, out xResult);
                xfrm.ShowDialog();
                xfrm.Dispose();
                // Continues only when the dialog's result equals GVar.PTM.Sel.Confirmation.
                // Otherwise nothing is deleted.
                if (xResult != GVar.PTM.Sel.Confirmation) { return; }
                myConnection.Open();
                ResTransfers.xDelByListID(myConnection, lstIDs);
                xPopWSDPR(DPRID);
            }
            catch (Exception) { return; }
            finally
            {
                myConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rewrites the single RT row under the active cell, matched by the ID in its column 0.
        /// </summary>
        private void btnDPRRTUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                SpShDPRRT.CloseCellEditor(CellEditorEnterValueMode.Default);
                int xIndex = SpShDPR.ActiveCell.RowIndex;
                string DPRID = SpShDPR.ActiveWorksheet.Rows[xIndex][0].Value.ToString();
                Task xTask = mLstDPRDay.Find(p => p.xID == DPRID);
                if (xTask == null) return;
                string myUserID = GVar.ConnString.UserID;
                string myTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                ResTransfer xSelNewData = new ResTransfer();
                int xRowIndex = SpShDPRRT.ActiveCell.RowIndex;
                // A row with no ID has no database record yet, so it is left for the save
                // handlers.
                if (SpShDPRRT.ActiveWorksheet.Rows[xRowIndex][0].Value == null || SpShDPRRT.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString() == "") return;

                // The item, work-front and chainage combination of the row is checked before its
                // data is read.
                if (!RTSpSh.xValidateItemWFChCombinationRow(mForm36, xRowIndex)) return;
                if (!RTSpSh.GetRowDataById(SpShDPRRT.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString(), mForm36, myUserID, myTimeStamp, out xSelNewData)) return;
                xSelNewData.xStyleID = xStyleID;

                BaseCH xBase = new BaseCH();
                // Unlike the phase-dependent Save, update always takes the midpoint km of the
                // task.
                if (!BaseCHS.xGetMidKM(gCur.WFID3, xTask.xKMtrFrom, xTask.xKMtrTo, out xBase)) return;
                xSelNewData.xSTID = xTask.xSTId;
                xSelNewData.xKmStr = xBase.xKMtr;
                xSelNewData.xRD = xBase.xRD;
                xSelNewData.xItemID = xTask.xItemID;
                xSelNewData.xItemComp = xTask.xCompositionName;
                xSelNewData.xWFID9 = xTask.xWFID9;
                xSelNewData.xDPRID = xTask.xID;
                myConnection.Open();

                // The sheet is reloaded only when the update reports success.
                if (ResTransfers.UpdateDBEntry(myConnection, xSelNewData, "-"))
                {
                    xPopWSDPR(DPRID);
                }
            }
            catch (Exception) { return; }
            finally
            {
                myConnection.Close();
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
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShDPR_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Saves SpShDPR as a CSV under GVar.Path.DataFile. The file name is the phase name plus
        /// "_DPR_Daily_" and a yyyyMMddHHmmss timestamp. The file is then opened with its
        /// shell-associated program.
        /// </summary>
        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile +
                    Phases.xGetNameFromID(gCur.PhID) + "_DPR_Daily_" +
                    DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShDPR.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds a "Save File" entry to the SpShDPRRT context menu.
        /// </summary>
        private void SpShDPRRT_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShDPRRT_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Like the SpShDPR export, but the file name starts with mForm36.xName.
        /// </summary>
        public void SpShDPRRT_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile +
                       mForm36.xName + "_DPR_Daily_" +
                    DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                SpShDPRRT.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Exports every record of the current style (mStyleGen) to a timestamped CSV in the data
        /// folder, after backing up earlier files with the same prefix.
        /// </summary>
        private void btnGenWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                // If mStyleGen is null, this line throws and the catch ends the handler without
                // writing anything.
                string xFileName = GVar.Path.DataFile + "RT_" + mForm36.xName + "_" + mStyleGen.xStyleName + "_" +
                    DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                BCFunctions.BackUpFiles("RT_" + mForm36.xName + "_" + mStyleGen.xStyleName);
                myConnection.Open();
                List<ResTransfer> myLstData = ResTransfers.DL_By_StyleID9(myConnection, mStyleGen.xID);
                // The columns are built on SpShTemp first, so the file gets the same column layout
                // that RTSpSh uses.
                RTSpSh.xCreateCols(mForm36, SpShTemp.Document, false, true, true);
                RTSpSh.xWriteToFile(mForm36, myLstData, xFileName);
            }
            catch (Exception) { return; }
            finally
            {
                myConnection.Close();
                Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Replaces the stored data of the current style with the rows of a file the user picks.
        /// </summary>
        private void btnGenReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);
            // This local SpreadsheetControl hides any field of the same name, so the imported file
            // lives only for this call.
            SpreadsheetControl SpShTemp = new SpreadsheetControl();
            Cursor = Cursors.WaitCursor;

            try
            {
                string myTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string myDate = mDate.ToString("yyyyMMdd");

                string xMsg = "All Data For This Style Will Be Deleted , Do You Wish To Continue.";
                string xResult = "Delete";
                frmPTMSel_Confirmation xfrm = new frmPTMSel_Confirmation(xMsg, out xResult);
                xfrm.ShowDialog();
                xfrm.Dispose();
                // The user must confirm the deletion warning, and then pick a file. Cancelling
                // either one leaves the database unchanged.
                if (xResult != GVar.PTM.Sel.Confirmation) { return; }
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }
                string xFilePath = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;
                SpShTemp.BeginUpdate();
                PTMFunctions.OpenFile(xFilePath, SpShTemp);
                RTSpSh.xCreateCols(mForm36, SpShTemp.Document, false, true, false);
                mLstHeaderText = RTSpSh.GetHeaderList();
                List<ResTransfer> xLstData = new List<ResTransfer>();
                SpShGen.EndUpdate();
                StringBuilder xSB = new StringBuilder();
                // Reads and validates the imported rows. Any validation message aborts the whole
                // import, so no partial upload happens.
                if (!RTSpSh.GetValidData(myDate, mForm36, GVar.ConnString.UserID, myTimeStamp, true, out xLstData, out xSB))
                {
                    MessageBox.Show("Error\n" + xSB.ToString());
                    return;
                }
                // Every imported row is assigned to the current style before being uploaded by
                // style ID.
                foreach (ResTransfer xItem in xLstData)
                {
                    xItem.xStyleID = mStyleGen.xID;
                }
                myConnection.Open();
                ResTransfers.UL_StyleID9(myConnection, mStyleGen.xID, xLstData);
                // After the upload, the sheet is refreshed through PopShDE.
                PopShDE();
            }
            catch (Exception) { return; }
            finally
            {
                myConnection.Close();
                Cursor = Cursors.Default;
                SpShGen.EndUpdate();
            }
        }

        /// <summary>
        /// Like Save, but it keeps every validated row, including those that already have IDs. It
        /// always uses the midpoint km and uploads through UL_LstNew_ByDPRID keyed by the selected
        /// task's ID.
        /// </summary>
        private void btnDPRRTSaveAllByDPRID_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                SpShDPRRT.CloseCellEditor(CellEditorEnterValueMode.Default);
                int xRowIndex = SpShDPR.ActiveCell.RowIndex;
                string DPRID = SpShDPR.ActiveWorksheet.Rows[xRowIndex][0].Value.ToString();
                Task xSelTask = mLstDPRDay.Find(p => p.xID == DPRID);
                if (xSelTask == null) return;
                BaseCH xBase = new BaseCH();
                if (!BaseCHS.xGetMidKM(gCur.WFID3, xSelTask.xKMtrFrom, xSelTask.xKMtrTo, out xBase)) return;
                string myUserID = GVar.ConnString.UserID;
                string myDate = mDate.ToString("yyyyMMdd");
                string myTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                List<ResTransfer> myLstData = new List<ResTransfer>();
                StringBuilder myMsg = new StringBuilder();
                if (RTSpSh.GetValidData(myDate, mForm36, myUserID, myTimeStamp, false, out myLstData, out myMsg))
                {
                    foreach (ResTransfer xItem in myLstData)
                    {
                        xItem.xStyleID = xStyleID;
                        xItem.xDate = myDate;
                        if (mForm36.xProc3.xIsAlive)
                        {
                            // Lead distance times xNo, then times xQuantity for man-hours. For
                            // example, 2.5 × 4 = 10, and 10 × 3 = 30.
                            xItem.xxxLeadDist = RTCalc.GetLeadDist(xItem) * xItem.xNo;
                            xItem.xxxMH = xItem.xxxLeadDist * xItem.xQuantity;
                        }

                        xItem.xSTID = xSelTask.xSTId;
                        xItem.xKmStr = xBase.xKMtr;
                        xItem.xRD = xBase.xRD;
                        xItem.xItemID = xSelTask.xItemID;
                        xItem.xItemComp = xSelTask.xCompositionName;
                        xItem.xWFID9 = xSelTask.xWFID9;
                        xItem.xDPRID = xSelTask.xID;

                    }
                    myConnection.Open();
                    // If the upload fails, the sheet is not reloaded.
                    if (!ResTransfers.UL_LstNew_ByDPRID(myConnection, myLstData, xSelTask.xID)) return;
                    xPopWSDPR(DPRID);
                }
                else
                {
                    MessageBox.Show("Error\n" + myMsg.ToString());
                }

            }
            catch (Exception) { }
            finally { myConnection.Close(); }
        }

        /// <summary>
        /// Opens the DPR file-reading dialog for the selected style. Style keys whose length is not
        /// 9 are ignored.
        /// </summary>
        private void btnDPRReadFile_Click(object sender, EventArgs e)
        {
            try
            {
                string xStyleID = ((KeyValuePair<string, string>)cmbDPRStyle.SelectedItem).Key;
                if (xStyleID.Length != 9) return;
                frmRTDPRReadFile xfrm = new frmRTDPRReadFile(xStyleID);
                xfrm.ShowDialog();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stores the chosen phase in mDPRPhase, which Save reads to pick its chainage rule. It
        /// also sets gCur.PhSelID.
        /// </summary>
        private void cmbDPRPhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbDPRPhases.SelectedItem == null) return;
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbDPRPhases.SelectedItem).Key, out mDPRPhase)) return;
                gCur.PhSelID = mDPRPhase.xID;
                // Calls the date handler directly so the DPR list reloads for the new phase
                // without a date change.
                txtDPRDate_TextChanged(sender, e);
            }
            catch (Exception) { return; }
            finally { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Opens a connection and rebuilds the DPR list through xPopDPR for the current mDate.
        /// </summary>
        private void txtDPRDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                myConnection.Open();
                xPopDPR(myConnection);
            }
            catch (Exception) { return; }
            finally
            {
                myConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void SpShGen_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds a "Save File" entry to the SpShGen context menu.
        /// </summary>
        private void SpShGen_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShGen_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Saves SpShGen as yyyyMMdd_RT_Gen.xls, named from mDate, and opens it. Older copies are
        /// backed up first.
        /// </summary>
        public void SpShGen_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles(mDate.ToString("yyyyMMdd") + "_RT_Gen.xls");
                // The name has no folder, so the file is written relative to the process's current
                // directory rather than GVar.Path.DataFile.
                string xFileName = mDate.ToString("yyyyMMdd") + "_RT_Gen.xls";
                SpShGen.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Adds a "Save File" entry to the SpShApproval1 context menu.
        /// </summary>
        private void SpShApproval1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xItem1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShApproval1_ClickHandler));
                e.Menu.Items.Add(xItem1);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Saves SpShApproval1 as yyyyMMdd_RT_App1.xls in the current directory, after a backup,
        /// and opens it.
        /// </summary>
        public void SpShApproval1_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles(mDate.ToString("yyyyMMdd") + "_RT_App1.xls");
                string xFileName = mDate.ToString("yyyyMMdd") + "_RT_App1.xls";
                SpShApproval1.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch (Exception) { }
        }

        #endregion DPR Handlers
    }
}
