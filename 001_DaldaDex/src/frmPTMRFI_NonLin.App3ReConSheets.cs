/*
 * Runs a third-stage approval workflow for task rows shown in spreadsheet controls, and supplies
 * shared helpers that lay out and fill task worksheets. Approving takes the active row of
 * SpShApp31, loads that task, and saves a copy under a new phase with values from the App3 text
 * boxes. It then sets the source row's approval code to '6' and refreshes the second grid through
 * xPopDPRApp32. Clicking SpShApp31 reloads the text boxes and SpShApp32, and deleting from
 * SpShApp32 first asks for a confirmation key. The sheet fillers write a header with xPopDPRCols
 * and then one row per task with xPopDPRRow. Both use one column layout: 13 fixed columns, one per
 * mLstPhDtl entry, then nine approval and audit columns.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.XtraSpreadsheet;

using CQBClasses;
using System.Data;
using System.Diagnostics;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class frmPTMRFI_NonLin : Form
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and they are released only on the
            // explicit Dispose path (disposing true), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Approval3
        /// <summary>
        /// Each handler opens its own connection, and the finally block closes it and restores the
        /// cursor, including on the early returns.
        /// </summary>
        private void btnAppApproval3_Click(object sender, EventArgs e)
        {
            SqlConnection mDBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                // Ends any open cell edit before the active row is read, so the ID comes from the
                // settled cell value.
                SpShApp31.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);

                int xRowNo = SpShApp31.ActiveCell.RowIndex;
                // Column 0 holds the task ID; xPopDPRCols labels it "xID" and hides it.
                string xID = SpShApp31.ActiveWorksheet.Rows[xRowNo][0].DisplayText;

                if (xID == "")
                {
                    MessageBox.Show("Invalid DPR Selected for approval");
                    return;
                }

                mDBConn.Open();

                Task xT = DL_A_Tasks.DL_By_ID(mDBConn, xID);
                if (xT == null)
                {
                    return;
                }

                // The loaded task serves as the template for the new record: its ID becomes "-1"
                // and both dates become mDate2 in yyyyMMdd form.
                xT.xID = "-1";
                xT.xDateFrom = mDate2.ToString("yyyyMMdd");
                xT.xDateTo = mDate2.ToString("yyyyMMdd");

                // The cast expects KeyValuePair<string,string> items; if nothing is selected it
                // throws, and the catch below shows the message.
                string xPhID3 = ((KeyValuePair<String, String>)cmbApp3NewPhase.SelectedItem).Key;
                // Rejects a target phase equal to the source task's phase, or one that Phases does
                // not know.
                if (xT.xPhaseID == xPhID3 || !Phases.IDExists(xPhID3))
                {
                    MessageBox.Show("Invalid Phase Selection.");
                    return;
                }

                xT.xPhaseID = xPhID3;
                // xRefDPRId links the new record back to the row it was approved from.
                xT.xRefDPRId = xID;
                xT.xAppRemark3 = txtApp3Remark.Text;
                // On a failed parse TryParse writes 0 into the field, so a blank box or text such
                // as "abc" stores 0 rather than keeping the loaded value.
                double.TryParse(txtApp3L.Text, out xT.xL);
                double.TryParse(txtApp3B.Text, out xT.xW);
                double.TryParse(txtApp3D.Text, out xT.xD);
                double.TryParse(txtApp3No.Text, out xT.xNo);
                double.TryParse(txtApp3Qty.Text, out xT.xQuantity);


                xT.xUserId = GVar.ConnString.UserID;

                MultiTasks.UL_Single(mDBConn, gCur.PhID2, xT);

                // The source row is marked only after UL_Single returns; if the upload throws,
                // control jumps to the catch and the source row stays unchanged.
                String xSSql = "UPDATE dbo.PTM_PrjTask1  SET xApproval = '6' WHERE xID = @xID";

                using (SqlCommand xCmd = new SqlCommand(xSSql, mDBConn))
                {
                    xCmd.Parameters.AddWithValue("@xID", xID);
                    xCmd.ExecuteNonQuery();
                }

                xPopDPRApp32(mDBConn,xID);

            }
            catch (Exception xE)
            {
                MessageBox.Show(xE.Message);
            }
            finally
            {
                mDBConn.Close();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// The handler swallows every exception silently, so a failed delete leaves the grid as it
        /// was with no message.
        /// </summary>
        private void btnApp3Delete_Click(object sender, EventArgs e)
        {
            SqlConnection mDBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                String xSMsg = "Delete Record ?";
                string xMsg = "";
                frmPTMSel_Confirmation xFrm = new frmPTMSel_Confirmation(xSMsg, out xMsg);
                xFrm.ShowDialog();
                xFrm.Dispose();

                // Deletion goes ahead only when the key from the confirmation form equals
                // GVar.PTM.Sel.Confirmation.
                if (xMsg != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }

                // The ID is read from the active row of SpShApp32, not from SpShApp31.
                int xRowNo = SpShApp32.ActiveCell.RowIndex;
                string xID = SpShApp32.ActiveWorksheet.Rows[xRowNo][0].DisplayText;

                if (xID == "")
                {
                    return;
                }

                mDBConn.Open();

                Tasks.DeleteByID(mDBConn, xID);
                // The refresh afterwards is driven by the row selected in SpShApp31, so the
                // remaining rows shown are those related to that source task.
                PopSpShApp32();
            }
            catch
            {
            }
            finally
            {
                mDBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the active SpShApp31 row and loads its task. It puts the task's length, width,
        /// depth, quantity and count into the App3 text boxes as defaults for the next approval,
        /// then refills SpShApp32 for that ID.
        /// </summary>
        private void PopSpShApp32()
        {
            SqlConnection mDBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                int xRowNo = SpShApp31.ActiveCell.RowIndex;
                string xID = SpShApp31.ActiveWorksheet.Rows[xRowNo][0].DisplayText;

                if (xID == "")
                {
                    return;
                }

                mDBConn.Open();

                Task xT = DL_A_Tasks.DL_By_ID(mDBConn, xID);
                if (xT == null)
                {
                    return;
                }

                txtApp3L.Text = xT.xL.ToString();
                txtApp3B.Text = xT.xW.ToString();
                txtApp3D.Text = xT.xD.ToString();
                txtApp3Qty.Text = xT.xQuantity.ToString();
                txtApp3No.Text = xT.xNo.ToString();

                xPopDPRApp32(mDBConn, xID);

            }
            catch
            {
            }
            finally
            {
                mDBConn.Close();
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Any click on the first grid re-runs the load for whatever cell is then active.
        /// </summary>
        private void SpShApp31_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                PopSpShApp32();
            }
            catch { }
        }

        #endregion


        #region "Methods"
        /// <summary>
        /// Loads all tasks for phase gCur.PhID2 on mDate1, with an empty last filter argument, and
        /// writes them into the workbook's active sheet.
        /// </summary>
        private void xPopSpShDay(SqlConnection DBConn, DevExpress.Spreadsheet.IWorkbook xWB, string xFlag)
        {
            try
            {
                List<Task> xLT = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID2, mDate1.ToString("yyyyMMdd"), "");

                xPopSpSh(xWB, xLT, xFlag);
            }
            catch
            {
            }
        }

        /// <summary>
        /// BeginUpdate is paired with EndUpdate in the finally block, so the workbook leaves update
        /// mode even if filling a row throws.
        /// </summary>
        private void xPopSpSh(IWorkbook xWB, List<Task> xLst, string xFlag)
        {
            try
            {
                xWB.BeginUpdate();
                // jj is the target row index; row 0 holds the header, so task ii lands on row
                // ii+1.
                int jj = 0;

                Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
                RangeExtensions.Clear(xWS.GetUsedRange());
                xPopDPRCols(xWS, xFlag);

                Row xRow = xWS.Rows[0];

                for (int ii = 0; ii < xLst.Count; ii++)
                {
                    jj += 1;

                    xRow = xWS.Rows[jj];
                    xPopDPRRow(xRow, xLst[ii], xFlag);
                    xRow.Font.Color = Color.Green;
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
        /// Uses the same layout as xPopSpSh but writes to a sheet named "ErrorList", which it
        /// creates when missing, and colours the rows red instead of green.
        /// </summary>
        private void xPopSPSHInValid(IWorkbook xWB, List<Task> xLst, string HideColFlag)
        {
            try
            {
                xWB.BeginUpdate();

                string xWSN = "ErrorList";
                if (!xWB.Worksheets.Contains(xWSN))
                {
                    xWB.Worksheets.Add(xWSN);
                }

                Worksheet xWS = xWB.Worksheets[xWSN];
                RangeExtensions.Clear(xWS.GetUsedRange());
                int jj = 0;

                RangeExtensions.Clear(xWS.GetUsedRange());
                xPopDPRCols(xWS, HideColFlag);
                Row xRow = xWS.Rows[0];

                for (int ii = 0; ii < xLst.Count; ii++)
                {
                    jj += 1;

                    xRow = xWS.Rows[jj];
                    xPopDPRRow(xRow, xLst[ii], HideColFlag);
                    xRow.Font.Color = Color.Red;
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
        /// Writes the header row and sets widths and visibility. The dynamic part sits between the
        /// fixed columns 0 to 12 and the nine trailing approval and audit columns.
        /// </summary>
        private void xPopDPRCols(Worksheet xWS, string HideColFlag)
        {
            try
            {
                RangeExtensions.Clear(xWS.GetUsedRange());
                Row xR = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;

                xWS.FreezeRows(0);

                xR[0].Value = "xID";
                xR[1].Value = "Date";
                xR[2].Value = "ST Type";
                xR[3].Value = "Locations";
                xR[4].Value = "WorkFront";
                xR[5].Value = "Item";
                xR[6].Value = "RFI Remark";
                xR[7].Value = "Quantity";
                xR[8].Value = "Length";
                xR[9].Value = "Width";
                xR[10].Value = "Depth";
                xR[11].Value = "No";
                xR[12].Value = "Remark";

                // The field itself is replaced with the sorted list, so xPopDPRRow, which reads
                // mLstPhDtl afterwards, writes detail values in the same order as these headers.
                mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
                // With 4 detail entries, for example, their headers fill columns 13 to 16,
                // "Approval 1" lands on 17 and "LatLong" on 25.
                int bi = mLstPhDtl.Count;
                for (int ai = 0; ai < bi; ai++)
                {
                    xR[13 + ai].Value = mLstPhDtl[ai].xName;
                }

                xR[13 + bi].Value = "Approval 1";
                xR[14 + bi].Value = "Approval 2";
                xR[15 + bi].Value = "Approval";
                xR[16 + bi].Value = "AppRemark 1";
                xR[17 + bi].Value = "AppRemark 2";
                xR[18 + bi].Value = "AppRemark-3";
                xR[19 + bi].Value = "Time Stamp";
                xR[20 + bi].Value = "Data Entered By";
                xR[21 + bi].Value = "LatLong";

                xWS.Columns[0].Visible = false;

                // The default width applies to every column not given an explicit width below.
                xWS.DefaultColumnWidth = 500F;
                xWS.Columns[1].Width = 300;
                xWS.Columns[2].Width = 300;
                xWS.Columns[3].Width = 300;
                xWS.Columns[8].Width = 300;
                xWS.Columns[9].Width = 200;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                xWS.Columns[12].Width = 200;
                

                // For "DataEntry" the date column and the nine trailing columns 13+bi through
                // 21+bi are hidden. This check stands apart from the else-if chain below, whose
                // branches do not match "DataEntry".
                if (HideColFlag == "DataEntry")
                {
                    xWS.Columns[1].Visible = false;
                    for (int ai = 0; ai < 9; ai++)
                    {
                        xWS.Columns[13 + bi + ai].Visible = false;
                    }
                }
                if (HideColFlag == "DPR")
                {
                    xWS.Columns[1].Visible = false;
                }
                else if (HideColFlag == "App12")
                {
                    // Columns from Approval 1 to AppRemark 2 are made visible explicitly, since an
                    // earlier call on the same sheet may have hidden them.
                    xWS.Columns[13 + bi].Visible = true;
                    xWS.Columns[14 + bi].Visible = true;
                    xWS.Columns[15 + bi].Visible = true;
                    xWS.Columns[16 + bi].Visible = true;
                    xWS.Columns[17 + bi].Visible = true;
                }
                else if (HideColFlag == "App3")
                {
                    xWS.Columns[13 + bi].Visible = true;
                    xWS.Columns[14 + bi].Visible = true;
                    xWS.Columns[15 + bi].Visible = true;
                    xWS.Columns[16 + bi].Visible = true;
                    xWS.Columns[17 + bi].Visible = true;
                    // App3 also hides the AppRemark-3 column.
                    xWS.Columns[18 + bi].Visible = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills one row in the layout built by xPopDPRCols. Any exception stops filling the rest
        /// of the row, leaving the cells written so far.
        /// </summary>
        private void xPopDPRRow(Row xRow, Task xT, string Flag)
        {
            try
            {

                xRow[0].Value = xT.xID;
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);

                STType xST = new STType();
                // The ST type is looked up by the first three characters of xSTId, and only when
                // the ID is longer than three characters; otherwise column 2 stays empty.
                if (xT.xSTId.Length > 3 && STTypes.xGetByID(xT.xSTId.Substring(0, 3), out xST))
                {
                    xRow[2].Value = xST.xName;
                }

                Structure xSt = new Structure();
                if (Structures.GetByID(xT.xSTId, out xSt))
                {
                    xRow[3].Value = xSt.xName;
                }

                xRow[4].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                xRow[6].Value = xT.xRFIRemark;
                xRow[7].Value = xT.xQuantity;
                xRow[8].Value = xT.xL;
                xRow[9].Value = xT.xW;
                xRow[10].Value = xT.xD;
                xRow[11].Value = xT.xNo;
                xRow[12].Value = xT.xRemark;
                // Phase detail values start at column 13, matching the header order after the sort
                // in xPopDPRCols.
                DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 13);

                int ai = mLstPhDtl.Count;

                // Approver IDs of length 9 are resolved through Processors and length 6 through
                // MyBookUsers; any other length leaves the cell empty.
                if(xT.xApproval1.Length == 9)
                {
                    xRow[13 + ai].Value = Processors.xGetNameFromID(xT.xApproval1);
                } else if(xT.xApproval1.Length == 6)
                {
                    xRow[13 + ai].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
                }
                
                if (xT.xApproval2.Length == 9)
                {
                    xRow[14 + ai].Value = Processors.xGetNameFromID(xT.xApproval2);
                } else if (xT.xApproval2.Length == 6)
                {
                    xRow[14 + ai].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
                }

                xRow[15 + ai].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
                xRow[16 + ai].Value = xT.xAppRemark1;
                xRow[17 + ai].Value = xT.xAppRemark2;
                xRow[18 + ai].Value = xT.xAppRemark3;
                xRow[19 + ai].Value = xT.xTimeStamp;

                if(xT.xUserId.Length == 9)
                {
                    xRow[20 + ai].Value = Processors.xGetNameFromID(xT.xUserId);
                } else if(xT.xUserId.Length == 6)
                {
                    xRow[20 + ai].Value = MyBookUsers.xGetNameFromID(xT.xUserId);
                }
                
                xRow[21 + ai].Value = xT.xLatLong;

                // When the text splits into at least two comma-separated parts, the first two are
                // parsed as latitude and longitude. An unparseable part becomes 0. The nearest CH
                // is then written to column 22+bi, right after LatLong.
                List<string> xLst = xT.xLatLong.Split(',').ToList();
                if (xLst.Count > 1)
                {
                    double xLat = 0;
                    double xLong = 0;

                    double.TryParse(xLst[0], out xLat);
                    double.TryParse(xLst[1], out xLong);

                    xRow[22 + ai].Value = ChNEs.GetNearestCH(xLat, xLong).CH.ToString();
                }
            }
            catch { }

        }
        #endregion

        /// <summary>
        /// A "Save File" item is added each time the context menu opens.
        /// </summary>
        private void SPSCRep_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem menuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new System.EventHandler(SPSCRep_ClickHandler));

                e.Menu.Items.Add(menuItem);
            }
            catch { }   
        }

        /// <summary>
        /// Backs up the previous file, then saves the sheet to the data folder under the phase name
        /// followed by "ShowBy.xls". It then opens the file with the shell's default program for
        /// that extension.
        /// </summary>
        public void SPSCRep_ClickHandler(object sender, System.EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID2) + "ShowBy.xls");

                String xPFilePath = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID2) + "ShowBy.xls";

                SPSCRep.Document.SaveDocument(xPFilePath);
                Process.Start(new ProcessStartInfo(xPFilePath) { UseShellExecute = true });
            }

            catch { }
        }

        private void SPSCWC_PopupMenuShowing_1(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem menuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new System.EventHandler(SPSCWC_ClickHandler));

                e.Menu.Items.Add(menuItem);
            }
            catch { }
        }

        /// <summary>
        /// Same save-and-open flow as SPSCRep_ClickHandler, but with the fixed file name
        /// "STRWC.xls".
        /// </summary>
        public void SPSCWC_ClickHandler(object sender, System.EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("STRWC.xls");

                String xPFilePath = GVar.Path.DataFile + "STRWC.xls";

                SPSCWC.Document.SaveDocument(xPFilePath);
                Process.Start(new ProcessStartInfo(xPFilePath) { UseShellExecute = true });
            }

            catch { }
        }

        /// <summary>
        /// Maps the selected tree node to a sheet name and activates it. No selection or a root
        /// node gives "Sheet1", a level-1 node gives its own text, and a level-2 node gives its
        /// parent's text. Deeper levels leave the name empty.
        /// </summary>
        private void TVReConnItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                String xSheetName = "";

                if (TVReConnItem.SelectedNode == null || TVReConnItem.SelectedNode.Level == 0)
                {
                    xSheetName = "Sheet1";
                }
                else if (TVReConnItem.SelectedNode.Level == 1)
                {
                    xSheetName = TVReConnItem.SelectedNode.Text;
                }
                else if (TVReConnItem.SelectedNode.Level == 2)
                {
                    xSheetName = TVReConnItem.SelectedNode.Parent.Text;
                }

                // The name is cleaned and then cut to 30 characters, so a 45-character node text
                // keeps only its first 30.
                xSheetName = PTMFunctions.xRemoveUnwantedChar(xSheetName);
                if (xSheetName.Length > 30)
                {
                    xSheetName = xSheetName.Substring(0, 30);
                }

                // Called before the sheet is looked up by name on the next line.
                DevExp.CheckWSExists(SpShReConn.Document, xSheetName);
                SpShReConn.Document.Worksheets.ActiveWorksheet = SpShReConn.Document.Worksheets[xSheetName];
            }
            catch { }
        }

        /// <summary>
        /// Lets the user pick a file, opens it into SpShDPR, and passes the document, the phase
        /// gCur.PhID2 and mLstPhDtl to xReadNonLinLineInValid.
        /// </summary>
        private void btnDPRValidate_Click(object sender, EventArgs e)
        {
            try
            {

                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                string xPath = mOpenFile.FileName;

                Cursor = Cursors.WaitCursor;

                Task xST = new Task();

               
                    SpShDPR.BeginUpdate();

                    PTMFunctions.OpenFile(xPath, SpShDPR);
                    Tasks_RFI_ReadWrite.xReadNonLinLineInValid(SpShDPR.Document, gCur.PhID2, mLstPhDtl, out xST);

                
            }
            catch
            {
            }
            finally
            {
                SpShDPR.EndUpdate();
            }
        }

        /// <summary>
        /// Stores the chosen key as gCur.WFID3 and persists it under "WFID3" in the per-user
        /// application registry. With no selection, the current gCur.WFID3 value is written
        /// unchanged.
        /// </summary>
        private void cmbAln_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbAln.SelectedItem != null)
                {
                    gCur.WFID3 = ((KeyValuePair<String, String>)cmbAln.SelectedItem).Key;
                }

                Application.UserAppDataRegistry.SetValue("WFID3", gCur.WFID3);
            }
            catch { }
        }

        private void splitContainer20_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Resolves the row's Item name from column 5 to an ID, opens frmListTV in "RFIRemark" mode
        /// for that item, and writes the chosen entry's name into the double-clicked cell.
        /// </summary>
        private void SpShDPR_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DevExpress.Spreadsheet.Cell xCLoc = SpShDPR.ActiveCell;
                if (xCLoc == null)
                {
                    return;
                }

                int xCol = xCLoc.ColumnIndex;
                int xRowNo = xCLoc.RowIndex;

                DevExpress.Spreadsheet.Row xR = SpShDPR.ActiveWorksheet.Rows[xRowNo];
                string xItemID = "";

                // An unknown item only shows a message; the picker still opens with whatever
                // xItemID holds.
                if (!Resources.xGetIDFromName(xR[5].DisplayText, out xItemID))
                {
                    MessageBox.Show("Invalid Item");
                }

                frmListTV xFrm = new frmListTV("RFIRemark", xItemID);
                xFrm.ShowDialog();
                xFrm.Dispose();
                // GVar.Misc.Cancel set by the picker means the user backed out, so the cell is
                // left untouched.
                if (GVar.Misc.Cancel) { return; }

                xCLoc.Value = RFIItems.xGetNameFromID(GVar.PTM.Sel.Item);
                return;
            }
            catch (Exception xE)
            {
            }
        }

        private void btnDEDayEntries_Click(object sender, EventArgs e)
        {

        }
    }
}
