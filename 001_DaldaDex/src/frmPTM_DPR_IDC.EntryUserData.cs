/*
 * Handles the DPR and user-data tabs of the form: deleting task rows from the DPR sheet, exporting
 * every task of the current phase to a timestamped CSV, reading such a CSV back to replace the
 * phase's tasks, and listing tasks per user in a tree and a spreadsheet. Each button or event
 * handler opens its own SqlConnection, shows a wait cursor, calls the data layer (MultiTasks,
 * DPRFunctions, DL_A_Tasks), refreshes a sheet through xPopSPSHDay or xPopSPSH, and closes the
 * connection in finally. The form fields mDate1 and mLstPhDtl are shared state: mDate1 is the date
 * each tab shows and queries, and mLstPhDtl sets the CSV columns after the five fixed ones. Export
 * and import agree only while mLstPhDtl holds the same entries in the same order. Many handlers
 * swallow exceptions in an empty catch, so a failure leaves the screen unchanged with no message.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CQBClasses;
using System.Xml.XPath;

namespace DaldaDex
{
    public partial class frmPTM_DPR_IDC : Form
    {
        #region DPR

        /// <summary>
        /// Deletes the task whose ID is in column 0 of the active cell's row after a Yes/No prompt,
        /// then reloads the DPR sheet. An empty ID cell, such as a blank row, returns before the
        /// prompt. That return still runs finally, and Close on a connection that was never opened
        /// does nothing.
        /// </summary>
        private void btnDPRDelete_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                int xRowNo = SpShDPR.ActiveCell.RowIndex;
                // Column 0 of the DPR sheet holds the task ID, the same column btnDPRDelSel_Click
                // and DPRUpdateCH read.
                string xTaskNoStr = SpShDPR.ActiveWorksheet.Rows[xRowNo][0].Value.ToString();
                if (xTaskNoStr == "") { return; }
                if (MessageBox.Show("Current Row Will Be Deleted. Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.No) { return; }
                DBConn.Open();
                MultiTasks.Del_Single(DBConn, gCur.PhID9, xTaskNoStr);
                // The reload reuses the open connection and redraws the sheet, so the deleted row
                // disappears from view.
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
        /// <summary>
        /// Exports every task of the current phase and opens the file by calling WritetoFile with
        /// xOpen true. WritetoFile shows its own error message and returns false, so its result is
        /// not checked here.
        /// </summary>
        private void btnDPRWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                WritetoFile(DBConn, true);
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
        /// Builds the whole CSV in memory and writes it in one step, returning true on success or
        /// false after showing the exception text. The header has the five fixed columns and then
        /// one column per mLstPhDtl entry, named by xName. Each task row follows the same order, so
        /// a phase with two details gives seven columns. With xOpen set, the shell opens the
        /// finished file in the program associated with .csv.
        /// </summary>
        public bool WritetoFile(SqlConnection DBConn, bool xOpen)
        {
            // The name is the phase name, "-All-" and the current time to the second, placed under
            // GVar.Path.DataFile. Only two exports within the same second share a name.
            string xFileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID9) + "-All-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
            try
            {
                // Removes any earlier file with the same name, so the new export starts from an
                // empty file.
                if (File.Exists(xFileName))
                {
                    File.Delete(xFileName);
                }
                StringBuilder sb = new();
                string xLine = "Date,Workfront,Item,Quantity,Remark";
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    xLine += "," + mLstPhDtl[i].xName;
                }
                sb.AppendLine(xLine);
                // Downloads the phase's tasks with the "9" argument, the same argument the import
                // later passes to UL_LinOrNonLin.
                List<Task> xLst = MultiTasks.DL_LinOrNonLin(DBConn, gCur.PhID9, "9");
                for (int j = 0; j < xLst.Count; j++)
                {
                    Task xT = xLst[j];
                    // Work front and item are written by name rather than ID, and xReadLine looks
                    // them up by name again on import. The date is written as stored, which the
                    // import checks with CalenderDays.xDateExists.
                    xLine = xT.xDateFrom + "," + WorkFronts.xGetNameFromID(xT.xWFID9) + "," + Resources.xGetNameFromID(xT.xItemID) + "," + xT.xQuantity.ToString() + "," + xT.xRemark;
                    for (int k = 0; k < mLstPhDtl.Count; k++)
                    {
                        // Each detail column is filled by xGetPhDtlValues, which gives "-" when
                        // the detail names no V column or its lookup throws.
                        xLine += "," + xGetPhDtlValues(mLstPhDtl[k], xT);
                    }
                    sb.AppendLine(xLine);
                }
                // StreamWriter with only a path writes UTF-8 without a byte-order mark.
                StreamWriter xWrt = new(xFileName);
                xWrt.Write(sb.ToString());
                xWrt.Close();
                if (xOpen)
                {
                    Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the task's V field named by the detail's xColName. It starts from "-", so a column
        /// name outside V1 to V9 yields "-". For type "RPro SS" the stored value is an ID and is
        /// returned as the processor name; xReadPhDtlValues turns that name back into an ID on
        /// import. Any exception also gives "-".
        /// </summary>
        private string xGetPhDtlValues(PhaseDetail xPhDtl, Task xT)
        {
            try
            {
                string xStr = "-";
                if (xPhDtl.xColName == "V1") { xStr = xT.V1; } else if (xPhDtl.xColName == "V2") { xStr = xT.V2; } else if (xPhDtl.xColName == "V3") { xStr = xT.V3; } else if (xPhDtl.xColName == "V4") { xStr = xT.V4; } else if (xPhDtl.xColName == "V5") { xStr = xT.V5; } else if (xPhDtl.xColName == "V6") { xStr = xT.V6; } else if (xPhDtl.xColName == "V7") { xStr = xT.V7; } else if (xPhDtl.xColName == "V8") { xStr = xT.V8; } else if (xPhDtl.xColName == "V9") { xStr = xT.V9; }
                if (xPhDtl.xType == "RPro SS") { return xStr = Processors.xGetNameFromID(xStr); }
                return xStr;
            }
            catch { return "-"; }
        }
        /// <summary>
        /// Replaces the phase's tasks with those in a CSV the user picks. The steps run in a fixed
        /// order: pick and check the file, confirm, then parse and upload. Cancelling the dialog or
        /// declining the confirmation returns before anything is written.
        /// </summary>
        private void btnDPRReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = " CSV Files (*.CSV) |*.csv";
                // Cancelling returns before the connection opens; finally still closes it and
                // resets the cursor.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string xFileName = mOpenFile.FileName;
                string xFileExt = Path.GetExtension(xFileName);
                if (File.Exists(xFileName) == false)
                {
                    MessageBox.Show(" File Not Found. .." + Environment.NewLine + xFileName); return;
                }                
                DBConn.Open();
                Cursor = Cursors.WaitCursor;

                string type = "DPR All";
                string xConfirmation = "DeleteDPRAll";
                // The confirmation form assigns xConfirmation through its out parameter inside the
                // constructor. An out argument's prior value cannot be read, so the "DeleteDPRAll"
                // initial value never reaches the form. The value the form sets is then compared
                // with GVar.PTM.Sel.Confirmation.
                frmPTMSel_Confirmation xConfir = new frmPTMSel_Confirmation(type, out xConfirmation);
                xConfir.ShowDialog();
                xConfir.Dispose();
                // This message only informs and has no Cancel button, so the confirmation form is
                // the last point at which the user can stop.
                if (xConfirmation == GVar.PTM.Sel.Confirmation) { MessageBox.Show("All Existing Data Will Be Deleted"); }
                else { return; }
                        
                // An unreadable file throws before the upload. Rejected rows are dropped after their
                // count is shown, so only valid rows reach the upload.
                List<Task> xLst = xReadFile(xFileName);
                // Receives only rows that xReadLine accepted. If every row was rejected, an empty
                // list is still uploaded.
                MultiTasks.UL_LinOrNonLin(DBConn, gCur.PhID9, "9", xLst);
            }
            catch (Exception ex)
            {
                // Close on an already closed SqlConnection does nothing, so the second Close in
                // finally does no harm.
                DBConn.Close();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }  
        /// <summary>
        /// Parses a CSV in the layout WritetoFile produces. The first line is taken as the header
        /// and not checked, and each following line goes through xReadLine. Accepted tasks are
        /// returned. Rejected ones are kept only to count them, and the valid and invalid counts
        /// are shown when at least one row was rejected. I/O errors are rethrown to
        /// btnDPRReadAll_Click, which shows the message.
        /// </summary>
        private List<Task> xReadFile(string xFileName)
        {
            StringBuilder sb = new();
            try
            {
                List<Task> xLstT = new();
                FileStream xFile = new(xFileName, FileMode.Open, FileAccess.Read);
                StreamReader xRdr = new(xFile);
                // The header is discarded, so column meaning comes from mLstPhDtl and not from the
                // file. An empty file makes ReadLine return null, and Trim then throws.
                string xFirstLine = xRdr.ReadLine().Trim();
                List<Task> xLstM = new();
                while (!xRdr.EndOfStream)
                {
                    Task xT = new();
                    // Trim removes spaces only at the ends of the line, so only the first and last
                    // fields lose them.
                    string xLine = xRdr.ReadLine().Trim();
                    // xReadLine always assigns its out parameter, even when it rejects the row, so
                    // the Task created above is replaced either way.
                    if (xReadLine(xLine, out xT)) { xLstT.Add(xT); } else { xLstM.Add(xT); }
                }
                if (xLstM.Count > 0)
                {
                    MessageBox.Show("Valid Rows : " + xLstT.Count + " ; InValid Rows : " + xLstM.Count);
                }
                return xLstT;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Turns one CSV line into a task and returns false at the first failed check. The line
        /// needs at least 5 + mLstPhDtl.Count fields, for example eight fields with three details;
        /// extra trailing fields are ignored. The checks run in this order: the date exists in
        /// CalenderDays, the work front and item are known by name, the item is linked to that work
        /// front, the quantity parses, and then every detail value. Any exception also gives false.
        /// </summary>
        private bool xReadLine(string xLine, out Task xT)
        {
            // The phase and the connection's user ID are set before validation, so even a rejected
            // task carries them.
            xT = new Task(gCur.PhID9, GVar.ConnString.UserID);
            try
            {
                List<string> xLst = xLine.Split(',').ToList();
                if (xLst.Count < 5 + mLstPhDtl.Count) { return false; }
                double xDD = 0;
                string xDateStr = xLst[0].ToString(); if (CalenderDays.xDateExists(xDateStr) == false) { return false; }
                // Both ends take the same date, so each imported row covers a single day.
                xT.xDateFrom = xDateStr; xT.xDateTo = xDateStr;
                WorkFront xWF = new(); if (WorkFronts.xGetByName(xLst[1].ToString(), out xWF) == false) return false; else xT.xWFID9 = xWF.xID;
                Resource xR = new(); if (Resources.xGetByName(xLst[2].ToString(), out xR) == false) return false;
                // A known item name is not enough; the item must also be linked to the chosen work
                // front in WFItems.
                if (WFItems.xExists(xWF.xID, xR.xID)) { } else return false;
                xT.xItemID = xR.xID;
                if (double.TryParse(xLst[3].ToString(), out xDD) == false) { return false; }
                // Stores the absolute value, so -2.5 in the file becomes 2.5.
                xT.xQuantity = Math.Abs(xDD);
                xT.xRemark = xLst[4].ToString();

                if (xReadPhDtlValues(xLst, ref xT) == false) { return false; }

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Validates and stores the detail columns, reading field 5 + i for detail i. For "RPro SS"
        /// the processor name is swapped for its ID. "Number" must parse as a double and "Date"
        /// must exist in CalenderDays, but both keep the original text; other types are stored
        /// unchecked. A column name outside V1 to V9 drops the value without failing. Only xT's
        /// fields change, even though it is passed by ref.
        /// </summary>
        private bool xReadPhDtlValues(List<string> xLst, ref Task xT)
        {
            try
            {
                for (int i = 0; i < mLstPhDtl.Count; i++)
                {
                    PhaseDetail xPhDtl = mLstPhDtl[i];
                    string xStr = xLst[5 + i].ToString();
                    if (xPhDtl.xType == "RPro SS") { Processor xP = new(); if (Processors.xGetByName(xStr, out xP) == false) { return false; } else { xStr = xP.xID; } }
                    else if (xPhDtl.xType == "Number") { double xDD = 0; if (double.TryParse(xStr, out xDD) == false) { return false; } }
                    else if (xPhDtl.xType == "Date") { if (CalenderDays.xDateExists(xStr) == false) { return false; } }
                    if (xPhDtl.xColName == "V1") { xT.V1 = xStr; } else if (xPhDtl.xColName == "V2") { xT.V2 = xStr; } else if (xPhDtl.xColName == "V3") { xT.V3 = xStr; } else if (xPhDtl.xColName == "V4") { xT.V4 = xStr; } else if (xPhDtl.xColName == "V5") { xT.V5 = xStr; } else if (xPhDtl.xColName == "V6") { xT.V6 = xStr; } else if (xPhDtl.xColName == "V7") { xT.V7 = xStr; } else if (xPhDtl.xColName == "V8") { xT.V8 = xStr; } else if (xPhDtl.xColName == "V9") { xT.V9 = xStr; }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void txtDPRDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the calendar on the shared date mDate1.
            try {xDPRCalender.SetDate(mDate1); xDPRCalender.Visible = true;} catch { } 
        }
        /// <summary>
        /// Collects task IDs from column 0 of each row in every selected range, skipping cells that
        /// are not integers, such as headers or blanks. It then asks for confirmation and deletes
        /// all of them in one call. A row inside two overlapping ranges is listed twice. Declining
        /// returns before the connection opens.
        /// </summary>
        private void btnDPRDelSel_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                List<DevExpress.Spreadsheet.CellRange> xLst = SpShDPR.ActiveWorksheet.GetSelectedRanges().ToList();
                List<string> xLstD = new();
                for (int i = 0; i < xLst.Count; i++)
                {
                    DevExpress.Spreadsheet.CellRange xR = xLst[i];
                    for (int j = xR.TopRowIndex; j <= xR.BottomRowIndex; j++)
                    {
                        DevExpress.Spreadsheet.Row xRow = SpShDPR.ActiveWorksheet.Rows[j];
                        int xInt = 0;
                        // Parsing and reformatting change the ID text: "0042" is sent as "42", and
                        // a value outside the int range is skipped.
                        if (int.TryParse(xRow[0].Value.ToString(), out xInt))
                        {
                            xLstD.Add(xInt.ToString());
                        }
                    }
                }              
                string type = "Selected DPR Rows";
                string xConfirmation = "DeleteDPRSelected";
                // Uses the same out-parameter confirmation pattern as the CSV import, with its own
                // type label.
                frmPTMSel_Confirmation xConfir = new frmPTMSel_Confirmation(type, out xConfirmation);
                xConfir.ShowDialog();
                xConfir.Dispose();
                if (xConfirmation == GVar.PTM.Sel.Confirmation) { MessageBox.Show("Selected Rows Will Be Deleted"); }
                else { return; }                
                DBConn.Open();
                // If no selected row held an ID, Del_LstID still receives an empty list after
                // confirmation.
                MultiTasks.Del_LstID(DBConn, gCur.PhID9, xLstD);               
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
        /// <summary>
        /// Adds a "Save File" item to the DPR sheet's context menu each time the menu opens. The
        /// handler is attached only to that new item.
        /// </summary>
        private void SpShDPR_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xMnu = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShDPR_ClickHandler));
                e.Menu.Items.Add(xMnu);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves the DPR sheet under DataFile with a timestamp down to hundredths of a second, so
        /// repeated saves get separate files. The shell then opens the saved file.
        /// </summary>
        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "DPR-IDC" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpShDPR.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Each change to the date text reloads the DPR sheet through a fresh connection.
        /// </summary>
        private void txtDPRDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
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
        /// <summary>
        /// Saves one edited DPR row. The date comes from mDate1 in yyyyMMdd form, and the other
        /// fields come from xGetRow, which can stop the save by returning false. A false result
        /// from DPRFunctions.DPRUpdate shows a message, and an exception shows its text.
        /// </summary>
        private void DPRUpdateCH(DevExpress.Spreadsheet.Row xRow, string xApproval12)
        {            
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string xTaskID = xRow[0].Value.ToString();
                if (xTaskID == "") { return; }
                Task xT = new();
                xT.xDateFrom = mDate1.ToString("yyyyMMdd");
                xT.xDateTo = mDate1.ToString("yyyyMMdd");
                DBConn.Open();
                if (xGetRow(DBConn, xRow, xT) == false) { return; }
                // The ID is set after xGetRow, so DPRUpdate always receives the column-0 value
                // whatever xGetRow assigns.
                xT.xID = xTaskID;
                if (!DPRFunctions.DPRUpdate(DBConn, xT))
                {
                    MessageBox.Show("The row was not saved.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Works like the DPR sheet's menu, but for the report sheet SPSCRep.
        /// </summary>
        private void SpSCRep_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xMnu = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpSCRep_ClickHandler));
                e.Menu.Items.Add(xMnu);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves SPSCRep with a "Report DPR-IDC" prefix and the same timestamp format, then opens
        /// the file.
        /// </summary>
        public void SpSCRep_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.DataFile + "Report DPR-IDC" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SPSCRep.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Calls gCur.ReLoadItem and then gCur.lstSSItems, ignoring any exception.
        /// </summary>
        private void xPopMnuNames()
        {
            try
            {
                gCur.ReLoadItem();
                gCur.lstSSItems();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Calls gCur.ReLoadItem and then PhaseDetails.xGetList for the current phase, ignoring any
        /// exception.
        /// </summary>
        private void xPopDefaultValForLoad() 
        {
            try
            {
                gCur.ReLoadItem();
                PhaseDetails.xGetList(gCur.PhID9);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the tab that became active and writes mDate1 into that tab's date box as
        /// dd.MM.yyyy. The DPR and App12 tabs open the connection and fill their sheets. App3 fills
        /// its phase combo and restores the stored new phase and second date from the user's
        /// registry values. UserData rebuilds the user tree. finally closes the connection whether
        /// or not it was opened.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TC.SelectedTab == tabDPR)
                {
                    // When the text actually changes, txtDPRDate_TextChanged also loads the sheet
                    // through its own connection, so the sheet can be loaded twice.
                    txtDPRDate.Text = mDate1.ToString("dd.MM.yyyy");
                    DBConn.Open();
                    xPopSPSHDay(DBConn, SpShDPR.Document, "DPR");
                }                
                else if (TC.SelectedTab == tabApp12)
                {
                    txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
                    DBConn.Open();
                    xPopSPSHDay(DBConn, SpShApp12.Document, "App12");
                }
                else if (TC.SelectedTab == tabApp3)
                {
                    txtApp3Date1.Text = mDate1.ToString("dd.MM.yyyy");
                    Phases.PopCmb(cmbApp3NewPhase, "102", "9");

                    // The stored phase ID defaults to an empty string. When xGetByID finds no
                    // phase, the combo keeps its current selection.
                    string xPhID = Application.UserAppDataRegistry.GetValue("DPRAPP3NewPhase", "").ToString();
                    Phase xPh = new();
                    if (Phases.xGetByID(xPhID, out xPh))
                    {
                        // A new KeyValuePair matches an existing combo entry because the struct
                        // compares by key and value. This assumes PopCmb fills the combo with
                        // KeyValuePair<string, string> items.
                        cmbApp3NewPhase.SelectedItem = new KeyValuePair<string, string>(xPh.xID, xPh.xName);
                    }

                    // Falls back to today's date when nothing is stored. If the stored text is not
                    // in yyyyMMdd form, TryParseExact sets mDate2 to DateTime.MinValue.
                    DateTime.TryParseExact(Application.UserAppDataRegistry.GetValue("DPRAPP3Date2", DateTime.Now.ToString("yyyyMMdd")).ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out mDate2);
                    txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
                }
                else if (TC.SelectedTab == tabUserData)
                {
                    txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");
                    PopUser1(TVUserData);
                }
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
        /// Hands owner-drawing of tree nodes to BCFunctions.TVDrawNode and swallows any exception.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }       
        /// <summary>
        /// Fills the user-data sheet with the selected user's tasks, for the day, the month or all
        /// dates depending on the radio buttons. Only a level-2 node counts as a user. The sheet is
        /// redrawn once, when EndUpdate runs in finally.
        /// </summary>
        private void PopDPRUserData(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                if (TVUserData.SelectedNode == null || TVUserData.SelectedNode.Level != 2) { MessageBox.Show("Select User"); return; }
             
                string xUserID = "";            
                SpShUserData.BeginUpdate();
                gCur.Date = mDate1.ToString("yyyyMMdd");
                string xDD = "";
                // The month key is the first six characters of the yyyyMMdd date, that is yyyyMM.
                if (rbtnUserDataDay.Checked) { xDD = gCur.Date; } else if (rbtnUserDataMonth.Checked) { xDD = gCur.Date.Substring(0, 6); }

                List<Task> xLstTasks = new();
               
                if (TVUserData.SelectedNode.Level == 2)
                {
                    xUserID = TV.SelectedNode.Name;                                         
                    // A node name starting with "999" loses those three characters, so "999123456"
                    // becomes "123456".
                    if (xUserID.StartsWith("999")) xUserID = xUserID.Substring(3);
                }

                if (rbtnUserDataDay.Checked) { xLstTasks = DL_A_Tasks.AI_AWF_Date_CHAll_User(DBConn, gCur.PhID9, xUserID, xDD); }
                if (rbtnUserDataMonth.Checked) { xLstTasks = DL_A_Tasks.AI_AWF_Month_CHAll_User(DBConn, gCur.PhID9, xUserID, xDD); }
                // Only the all-dates result is filtered again by xUserId; the day and month
                // results are used as returned. With no radio button checked, the list stays
                // empty.
                if (rbtnUserDataAll.Checked) { xLstTasks = DL_A_Tasks.AI_AWF_DateAll_CHAll_User(DBConn, gCur.PhID9, xUserID).FindAll(p => p.xUserId == xUserID); }

                DevExpress.Spreadsheet.Worksheet xSh = SpShUserData.ActiveWorksheet;
                // Passes the tasks to xPopSPSH with the "UserData" key.
                xPopSPSH(SpShUserData.Document, xLstTasks, "UserData");
            }
            catch
            {
            }
            finally
            {
                SpShUserData.EndUpdate();
            }
        }
        /// <summary>
        /// Moves mDate1 back one day and clears the sheet, so no rows from another date remain
        /// until Show is pressed again.
        /// </summary>
        private void btnUserDataDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(-1);
                txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Moves mDate1 forward one day and clears the sheet, like the previous-day button.
        /// </summary>
        private void btnUserDataDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate1 = mDate1.AddDays(1);
                txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }
        private void txtUserDataDate_DoubleClick(object sender, EventArgs e)
        {
            try { xUserDataCalender.SetDate(mDate1); xUserDataCalender.Visible = true; } catch { }
        }
        /// <summary>
        /// Hides the calendar, takes its selection start as mDate1, and clears the sheet like the
        /// day buttons do.
        /// </summary>
        private void xUserDataCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xUserDataCalender.Visible = false;
                mDate1 = xUserDataCalender.SelectionStart;
                txtUserDataDate.Text = mDate1.ToString("dd.MM.yyyy");
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the connection for PopDPRUserData, which reads from it; this handler closes it.
        /// </summary>
        private void btnUserDataShow_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                PopDPRUserData(DBConn, TVUserData);               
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
        /// Selecting another node clears the sheet, so rows from the previous selection are not
        /// left on screen.
        /// </summary>
        private void TVUserData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }      
        private void SpShUserData_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem xMnu = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShUserData_ClickHandler));
            e.Menu.Items.Add(xMnu);
        }
        /// <summary>
        /// Saves the user-data sheet as &lt;phase&gt;_&lt;node text&gt;_ShowBy.xls and opens it.
        /// BCFunctions.BackUpFiles is called with that name first, and a repeated save for the same
        /// node uses the same name. No selection or a root node stops with a message; deeper nodes
        /// pass.
        /// </summary>
        public void SpShUserData_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                if (TVUserData.SelectedNode == null || TVUserData.SelectedNode.Level == 0) { MessageBox.Show("Select User"); return; }
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID9) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls");
                string xFileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID9) + "_" + TVUserData.SelectedNode.Text + "_ShowBy.xls";
                SpShUserData.Document.SaveDocument(xFileName);
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Changing the period choice clears the sheet; the month and all buttons below do the
        /// same.
        /// </summary>
        private void rbtnUserDataDay_Click(object sender, EventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }
        private void rbtnUserDataMonth_Click(object sender, EventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }
        private void rbtnUserDataAll_Click(object sender, EventArgs e)
        {
            try
            {
                SpShUserData.ActiveWorksheet.GetUsedRange().Clear();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds the user tree from the distinct xUserID values in PTM_PrjTask1 for the current
        /// phase. Nine-character IDs go to Processors.xPopTVbyLst9, and six-character IDs go to
        /// PTMFunctions.PopMBUsersToEmp. IDs of any other length are not shown.
        /// </summary>
        private void PopUser1(TreeView TV)
        {
            SqlConnection PTMConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                TV.Nodes.Clear();
                
                PTMConn.Open();
                List<string> xLstUser = CQSQL.ExeGetDistList(PTMConn, "PTM_PrjTask1", "xPhaseID", gCur.PhID9, "xUserID");
                List<string> xLstUser9 = xLstUser.FindAll(p => p.Length == 9);
                Processors.xPopTVbyLst9(TV, xLstUser9);

                List<string> xLstUser6 = xLstUser.FindAll(p => p.Length == 6);
                PTMFunctions.PopMBUsersToEmp(TV, xLstUser6);
            }
            catch
            {
            }
            finally
            {
                PTMConn.Close();
            }
        }
        
        
        /// <summary>
        /// Builds a three-level tree from all tasks of the phase. The top level groups by the first
        /// three characters of the user ID, and below it is each user. Each user has "By WF" and
        /// "By Item" children that list the distinct work fronts and items of that user's tasks by
        /// name. Node keys are the IDs. A user ID shorter than three characters makes Substring
        /// throw, and the tree stays as far as it got.
        /// </summary>
        private void PopUser(TreeView TV)
        {
            SqlConnection MBConn = new SqlConnection(GVar.ConnString.MB);

            try
            {
                TV.Nodes.Clear();
                MBConn.Open();
                List<Task> xLstT = MultiTasks.DL_Phase(null, gCur.PhID9);

                List<string> xLstUser=xLstT.Select(p => p.xUserId).Distinct().ToList();
                // For example, users 101001 and 101002 share the group 101, and that group appears
                // once.
                List<string> xLstUser3 = xLstUser.Select(p => p.Substring(0,3)).Distinct().ToList();
                for (int i = 0; i < xLstUser3.Count; i++)
                {
                    TreeNode x3 = TV.Nodes.Add(xLstUser3[i], MyBookUsers.xGetNameFromID(xLstUser3[i]));
                    List<string> xLstUser6 = xLstUser.FindAll(p => p.Substring(0, 3) == xLstUser3[i]);
                    for (int j = 0; j < xLstUser6.Count; j++)
                    {
                        TreeNode x6 = x3.Nodes.Add(xLstUser6[j], MyBookUsers.xGetNameFromID(xLstUser6[j]));
                        TreeNode x6W = x6.Nodes.Add("By WF");
                        TreeNode x6I = x6.Nodes.Add("By Item");
                        List<string> xLstWFID = xLstT.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xWFID9).Distinct().ToList();
                        for (int k = 0; k < xLstWFID.Count; k++)
                        {
                            x6W.Nodes.Add(xLstWFID[k], WorkFronts.xGetNameFromID(xLstWFID[k]));
                        }
                        List<string> xLstItemID = xLstT.FindAll(p => p.xUserId == xLstUser6[j]).Select(p => p.xItemID).Distinct().ToList();
                        for (int k = 0; k < xLstItemID.Count; k++)
                        {
                            x6I.Nodes.Add(xLstItemID[k], Resources.xGetNameFromID(xLstItemID[k]));
                        }
                    }
                }

            }
            catch
            {
            }
            finally
            {
                MBConn.Close();
            }
        }
        
        /// <summary>
        /// Opens the App12 calendar on mDate1.
        /// </summary>
        private void txtApprovalDate_DoubleClick(object sender, EventArgs e)
        {
            try { xCalApp12Date.SetDate(mDate1); xCalApp12Date.Visible = true; } catch { }
        }
        /// <summary>
        /// Takes the chosen date as mDate1 and shows it in the App12 date box. Unlike the user-data
        /// calendar, it does not clear or reload the sheet.
        /// </summary>
        private void xCalApprovalDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalApp12Date.Visible = false;
                mDate1 = xCalApp12Date.SelectionStart;
                txtApp12Date.Text = mDate1.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }       
    }
}
