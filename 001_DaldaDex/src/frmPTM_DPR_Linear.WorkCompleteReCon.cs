/*
 * Event handlers for three spreadsheet views on one form. The first view is an approval grid pair,
 * where picking a row in SpShApp31 loads that task's details into text boxes and into SpShApp32.
 * The second is a work-complete sheet, SPSCWC, filled by WorkCompletes helpers from the month
 * picked in TVWCMonth and the work front or item picked in TVWCItem. The third is a reconciliation
 * sheet, SPSCReCon, driven by TVReConMonths and TVReConItems. The handlers share mMonth, which
 * each tree-selection handler sets from the chosen node's Name before calling the fill helpers.
 * Handlers that touch the database open a new connection from GVar.ConnString.CQPrj and close it
 * in finally, and most of them catch exceptions locally.
 */
using System.Windows.Forms;
using System;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CQBClasses;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using System.Diagnostics;
using DevExpress.Utils;
namespace DaldaDex
{
    public partial class frmPTM_DPR_Linear : Form
    {
        /// <summary>
        /// Lays out the header of the approval detail sheet, with labels in row 0 at columns 1 to
        /// 14 and column 0 hidden. Its column indexes must match the ones xPopDPRRowApp32 writes,
        /// because the two methods together define one row layout. Columns 3 to 6 and column 14 get
        /// a light grey fill with thin borders, and columns 10 to 13 are narrowed to 200.
        /// </summary>
        private void xPopDPRColsApp32(Worksheet xWS)
        {
            try
            {
                // Clearing the used range first stops rows from an earlier fill from staying under
                // the new header.
                RangeExtensions.Clear(xWS.GetUsedRange());
                var xRow = xWS.Rows[0];
                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);
                xRow[1].Value = "Date";
                xRow[2].Value = "Phase";
                xRow[3].Value = "WorkFront";
                xRow[4].Value = "Item";
                xRow[5].Value = "Activity";
                xRow[6].Value = "Item Composition";
                xWS.Columns[3].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[3].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[4].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[4].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[5].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[5].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[6].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[6].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xRow[7].Value = "CH From";
                xRow[8].Value = "CH To";
                xRow[9].Value = "Quantity";
                xRow[10].Value = "Length";
                xRow[11].Value = "Width";
                xRow[12].Value = "Depth";
                xRow[13].Value = "No";
                xRow[14].Value = "Remark";
                xWS.Columns[14].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[14].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.DefaultColumnWidth = 500;
                // The later assignment is the one in effect, so columns not set explicitly end up
                // 300 wide.
                xWS.DefaultColumnWidth = 300;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                xWS.Columns[12].Width = 200;
                xWS.Columns[13].Width = 200;
                // Column 0 holds the task ID written by xPopDPRRowApp32. btnApp3Delete_Click still
                // reads it through DisplayText while it is hidden.
                xWS.Columns[0].Visible = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes one Task into a row using the column layout from xPopDPRColsApp32. The length of
        /// xItemID decides how the Item and Activity columns are filled. A 9-character ID gives the
        /// Item name, and the Activity cell repeats the phase name. A 12-character ID is split: its
        /// first 9 characters look up the Item and the full 12 look up the Activity. IDs of any
        /// other length leave both cells untouched.
        /// </summary>
        private void xPopDPRRowApp32(Row xRow, Task xT)
        {
            try
            {
                xRow[0].Value = xT.xID;
                xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
                xRow[2].Value = Phases.xGetNameFromID(xT.xPhaseID);
                xRow[3].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
                if (xT.xItemID.Length == 9)
                {
                    xRow[4].Value = Resources.xGetNameFromID(xT.xItemID);
                    // This reads column 2, so the phase name must be written before this line.
                    xRow[5].Value = xRow[2].Value.ToString();
                }

                if (xT.xItemID.Length == 12)
                {
                    // Substring(0, 9) takes the item part of a 12-character ID, so both cells come
                    // from one ID.
                    xRow[4].Value = Resources.xGetNameFromID(xT.xItemID.Substring(0, 9));
                    xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);
                }


                xRow[6].Value = xT.xCompositionName;
                xRow[7].Value = xT.xKMtrFrom;
                xRow[8].Value = xT.xKMtrTo;
                xRow[9].Value = xT.xQuantity;
                xRow[10].Value = xT.xL;
                xRow[11].Value = xT.xW;
                xRow[12].Value = xT.xD;
                xRow[13].Value = xT.xNo;
                xRow[14].Value = xT.xAppRemark3;
            }
            catch
            {
            }
        }


        /// <summary>
        /// Reruns the first date's text-change handler, so a refresh goes through the same path as
        /// editing that date.
        /// </summary>
        private void btnApp3Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                txtApp3Date1_TextChanged(sender, e);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes the task in the active row of SpShApp32 after a key check, then rebuilds the
        /// detail from the row selected in SpShApp31. The key being checked is the value
        /// frmPTMSel_Confirmation hands back through its out parameter. If it differs from
        /// GVar.PTM.Sel.Confirmation, nothing is deleted.
        /// </summary>
        private void btnApp3Delete_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string xS1 = "Delete Record ?";
                string xS2 = "";
                var xF = new frmPTMSel_Confirmation(xS1, out xS2);
                xF.ShowDialog();
                xF.Dispose();
                if (xS2 != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }
                int xRow = 0;
                xRow = SpShApp32.ActiveCell.RowIndex;
                // Column 0 is the hidden ID column. An empty ID means the row holds no task, so
                // the method returns before opening the connection.
                string xID = SpShApp32.ActiveWorksheet.Rows[xRow][0].DisplayText;
                if (xID == "")
                {
                    return;
                }
                DBConn.Open();
                Tasks.DeleteByID(DBConn, xID);
                // PopSpShApp32 reads the selection in SpShApp31, so the lower grid is refilled for
                // the same upper row it showed before.
                PopSpShApp32();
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
        /// Saves the chosen phase key under "DPRAPP3NewPhase" in the user's application registry. A
        /// SelectedIndex of -1 (no selection) returns before anything is written. Each item must be
        /// a KeyValuePair&lt;string,string&gt;; any other item makes the cast throw, and the
        /// exception is caught.
        /// </summary>
        private void cmbApp3NewPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbApp3NewPhase.SelectedIndex == -1)
                {
                    return;
                }
                DBConn.Open();
                string xPhID = ((KeyValuePair<string, string>)cmbApp3NewPhase.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("DPRAPP3NewPhase", xPhID);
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
        /// Moves mDate2 one day forward and shows it as dd.MM.yyyy. A changed Text raises
        /// txtApp3Date2_TextChanged, which stores the new date.
        /// </summary>
        private void btnApp3Date2Next_Click(object sender, EventArgs e)
        {
            try
            {
                mDate2 = mDate2.AddDays(1d);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves mDate2 one day back. The text update stores the date the same way the next-day
        /// button does.
        /// </summary>
        private void btnApp3Date2Pre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate2 = mDate2.AddDays(-1d);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Stores mDate2 as yyyyMMdd (8 digits) rather than parsing the box text, so this handler
        /// never reads the typed text.
        /// </summary>
        private void txtApp3Date2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("DPRAPP3Date2", mDate2.ToString("yyyyMMdd").ToString());
            }
            catch
            {
            }
        }
        private void SpShApp31_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                PopSpShApp32();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads one task into the detail controls. It reads the ID in column 0 of SpShApp31's
        /// active row and fetches the task through DL_A_Tasks.DL_By_ID. It then fills the chainage,
        /// size, quantity and count boxes and calls xPopDPRApp32 on the same open connection. An
        /// empty ID or a null task stops the method before any control changes.
        /// </summary>
        private void PopSpShApp32()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                int xRow = 0;
                xRow = SpShApp31.ActiveCell.RowIndex;
                string xID = SpShApp31.ActiveWorksheet.Rows[xRow][0].DisplayText;
                if (xID == "")
                {
                    return;
                }
                DBConn.Open();
                Task xT = DL_A_Tasks.DL_By_ID(DBConn, xID);
                if (xT == null)
                {
                    return;
                }
                txtApp3ChFrom.Text = xT.xKMtrFrom;
                txtApp3ChTo.Text = xT.xKMtrTo;
                txtApp3L.Text = xT.xL.ToString();
                txtApp3B.Text = xT.xW.ToString();
                txtApp3D.Text = xT.xD.ToString();
                txtApp3Qty.Text = xT.xQuantity.ToString();
                txtApp3No.Text = xT.xNo.ToString();
                // This needs DBConn still open, so it comes before the finally block closes the
                // connection.
                xPopDPRApp32(DBConn, xID);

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
        /// Saves the work-complete sheet through WorkCompletes.xSaveByWF9Item9, passing both trees
        /// so the helper can read the current month and item. Any error is shown in a message box.
        /// </summary>
        private void btnWCSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Closing the cell editor first commits the value still being typed, so it is in
                // the document that gets saved.
                SPSCWC.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                DBConn.Open();
                WorkCompletes.xSaveByWF9Item9(DBConn, TVWCMonth, TVWCItem, SPSCWC.Document);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Replaces a month's work-complete data with data read from a CSV or Excel file, then
        /// redraws the whole month. A month node must be selected, and its Name is copied to mMonth
        /// before the file dialog opens. Cancelling the dialog, picking a missing file or failing
        /// the confirmation key each return early, and finally still closes the connection and
        /// resets the cursor.
        /// </summary>
        private void btnWCReadFile_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                mMonth = TVWCMonth.SelectedNode.Name;
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = " CSV Files (*.CSV) |*.csv| xls Files (*.xls) |*.xls;*.xlsx";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string xFile = mOpenFile.FileName;
                string xExt = Path.GetExtension(xFile);
                if (!File.Exists(xFile))
                {
                    MessageBox.Show(" File Not Found. .." + Environment.NewLine + xFile);
                    return;
                }
                DBConn.Open();
                this.Cursor = Cursors.WaitCursor;
                string xS1 = "All Work Complete Will Be Deleted , Do You Wish To Delete";
                string xS2 = "";
                var xF = new frmPTMSel_Confirmation(xS1, out xS2);
                xF.ShowDialog();
                xF.Dispose();
                if (xS2 != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                // ToLower makes ".CSV" match too. Every other extension, including .xls and .xlsx,
                // goes to ReadXlsFile.
                if (xExt.ToLower() == ".csv")
                {
                    WorkCompletes.ReadCsvFile(DBConn, xFile, mMonth, true);
                }
                else
                {
                    WorkCompletes.ReadXlsFile(DBConn, xFile, mMonth);
                }
                // Redraws the full month so the imported rows show at once.
                WorkCompletes.xPopWCLinAll(SPSCWC.Document, mMonth);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DBConn.Close();
                return;
            }

            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Deletes all work-complete data for the selected month node's Name, then redraws and
        /// rehighlights. The redraw uses mMonth, which TVWCMonth_AfterSelect sets from the same
        /// node's Name.
        /// </summary>
        private void btnWCDeleteMonth_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                string xMonth = TVWCMonth.SelectedNode.Name;
                string xS1 = "All Work Complete For Selected Month Will Be Deleted , Do You Wish To Delete";
                // The out parameter of the confirmation form overwrites this starting value before
                // the comparison.
                string xS2 = "DeleteMonthWC";
                var xF = new frmPTMSel_Confirmation(xS1, out xS2);
                xF.ShowDialog();
                xF.Dispose();
                if (xS2 != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                DBConn.Open();
                WorkCompletes.xDeleteByMonth(DBConn, xMonth, "1");
                WorkCompletes.xPopWCLinAll(SPSCWC.Document, mMonth);
                WorkCompletes.xHighliteTV(TVWCMonth, "1");
            }
            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
            }
        }
        /// <summary>
        /// Deletes one item's data for the selected month. It works only when a level-2 item node
        /// is selected, and that node's parent Name gives the work-front ID used for the redraw.
        /// Answering No in the Yes/No box leaves the data untouched.
        /// </summary>
        private void btnWCDelSelItem_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                mMonth = TVWCMonth.SelectedNode.Name;
                if (TVWCItem.SelectedNode == null || TVWCItem.SelectedNode.Level != 2)
                {
                    return;
                }
                string xItemID = TVWCItem.SelectedNode.Name;
                string xWFID = TVWCItem.SelectedNode.Parent.Name;
                if (MessageBox.Show("All Work Complete Data of Selected Month And Selected Resource Will Be Deleted, Do You Want To Delete ?", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                DBConn.Open();
                WorkCompletes.xDeleteByMonthAndItem(DBConn, mMonth, xItemID);
                WorkCompletes.xPopWCByItem9(SPSCWC.Document, xWFID, xItemID, mMonth);

            }
            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Runs when a month is selected. It sets mMonth, marks the item tree for that month,
        /// clears the sheet, then shows every row of the month through btnWCShowAll_Click.
        /// </summary>
        private void TVWCMonth_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                mMonth = TVWCMonth.SelectedNode.Name;

                WorkCompletes.xHighliteItemsTV(TVWCItem, mMonth);
                RangeExtensions.Clear(SPSCWC.ActiveWorksheet.GetUsedRange());

                btnWCShowAll_Click(sender, e);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only updates mMonth. The cursor is reset after the try block, so it goes back to default
        /// even when the method returns early.
        /// </summary>
        private void TVWCMonth_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                mMonth = TVWCMonth.SelectedNode.Name;
            }
            catch
            {
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Adds a "Save File" entry, linked to SPSCWC_ClickHandler, to the sheet's context menu
        /// each time the menu is shown.
        /// </summary>
        private void SPSCWC_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xM = new SpreadsheetMenuItem("Save File", new EventHandler(SPSCWC_ClickHandler));
                e.Menu.Items.Add(xM);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Exports the sheet to an .xls file under GVar.Path.DataFile and opens it through the
        /// shell. The name is month, item node text, "-WorkComplete" and a 12-digit yyyyMMddHHmm
        /// stamp. Files with the same prefix are backed up first. With no item node selected,
        /// reading its Text throws and nothing is saved.
        /// </summary>
        public void SPSCWC_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xItemComp = TVWCItem.SelectedNode.Text;
                BCFunctions.BackUpFiles(mMonth + "-" + xItemComp + "-WorkComplete");
                string xFile = GVar.Path.DataFile + mMonth + "-" + xItemComp + "-WorkComplete" + DateTime.Now.ToString("yyyyMMddHHmm") + ".xls";
                SPSCWC.BeginUpdate();
                // Deleting column 0 shifts the other columns left, so Columns[0] on the next line
                // is the former column 1. The change also shows in the on-screen sheet, not just
                // in the file.
                SPSCWC.ActiveWorksheet.Columns[0].Delete();
                SPSCWC.ActiveWorksheet.Columns[0].Visible = true;
                SPSCWC.EndUpdate();
                SPSCWC.Document.SaveDocument(xFile);
                Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clicking a cell fills it from the trees, provided a month and a level-2 item are
        /// selected. The clicked row's font is reset to black first. A blank cell in column 0 gets
        /// the item node's Text. A cell in column 1 gets the parent work-front node's Text, even if
        /// it already holds a value. A non-blank column 0 cell is left unchanged.
        /// </summary>
        private void SPSCWC_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                if (TVWCItem.SelectedNode == null || TVWCItem.SelectedNode.Level != 2)
                {
                    return;
                }
                Cell xCell = SPSCWC.GetCellFromPoint(e.Location);
                if (xCell == null)
                {
                    return;
                }
                int xCol = xCell.ColumnIndex;
                int xRow = xCell.RowIndex;
                var xR = SPSCWC.ActiveWorksheet.Rows[xRow];
                xR.Font.Color = Color.Black;
                if (xCol == 0 && xR[0].DisplayText.Trim() == "")
                {

                    xR[0].Value = TVWCItem.SelectedNode.Text;
                    return;
                }
                if (xCol == 1)
                {
                    xR[1].Value = TVWCItem.SelectedNode.Parent.Text;
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the sheet for the node picked in the item tree. A level-1 node is a work front,
        /// shown with xPopWCByWF6. A level-2 node is an item, shown with xPopWCByItem9 together
        /// with its parent's Name. A level-0 node or no selection changes nothing.
        /// </summary>
        private void TVWCItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                mMonth = TVWCMonth.SelectedNode.Name;
                if (TVWCItem.SelectedNode == null || TVWCItem.SelectedNode.Level == 0)
                {
                    return;
                }
                if (TVWCItem.SelectedNode.Level == 1)
                {
                    string xWFID = TVWCItem.SelectedNode.Name;
                    WorkCompletes.xPopWCByWF6(SPSCWC.Document, xWFID, mMonth);
                }
                else if (TVWCItem.SelectedNode.Level == 2)
                {
                    string xItem9ID = TVWCItem.SelectedNode.Name;
                    string xWF6ID = TVWCItem.SelectedNode.Parent.Name;
                    WorkCompletes.xPopWCByItem9(SPSCWC.Document, xWF6ID, xItem9ID, mMonth);
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens a strip-chart window for the selected item and month. It needs a level-2 item node
        /// and a month node, and shows a message otherwise. The chart definition uses the fixed ID
        /// "401" and "All" work fronts. The item ID and gCur.PhID1 are each prefixed with "SI".
        /// </summary>
        private void btnWCStripChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVWCItem.SelectedNode == null || TVWCItem.SelectedNode.Level != 2 || TVWCMonth.SelectedNode == null)
                {
                    MessageBox.Show("Please Select Resource And Month.");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                mMonth = TVWCMonth.SelectedNode.Name;
                string xItemID = TVWCItem.SelectedNode.Name;

                string xID = "401";

                StripChartDef xSC = new StripChartDef() { xID = xID, xWF = "All", xItem = "SI" + xItemID, xPhase = "SI" + gCur.PhID1 };
                var xF = new frmStripChartGen(xSC, mMonth, xItemID );
                xF.ShowDialog();
                xF.Dispose();
            }
            catch
            {
            }
            // This sits outside the try block, so the cursor is reset whether or not the dialog
            // threw.
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Copies work-complete data into the selected month from the month before. It converts the
        /// node's Text, not its Name, through CalenderDays.DashToDBMonth to a number. A failed
        /// conversion, or xSaveFromPrevMonth returning false, stops before the trees are refreshed.
        /// Convert.ToInt32 throws on non-numeric text, and the catch block ends the method.
        /// </summary>
        private void btnWCCopyPrevMonth_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                string xS;
                if (!CalenderDays.DashToDBMonth(TVWCMonth.SelectedNode.Text, out xS))
                {
                    return;
                }
                int xMonth = Convert.ToInt32(xS);
                DBConn.Open();
                if (!WorkCompletes.xSaveFromPrevMonth(DBConn, gCur.WFID3, "1", xMonth))
                {
                    return;
                }
                WorkCompletes.xHighliteTV(TVWCMonth, "1");
                // A new TreeViewEventArgs for the same node makes the month handler refill the
                // item highlights and the sheet.
                TVWCMonth_AfterSelect(sender, new TreeViewEventArgs( TVWCMonth.SelectedNode));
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
        /// Shows every work-complete row of the selected month. It first clears the item tree's
        /// selection so the sheet does not look filtered to one item.
        /// </summary>
        private void btnWCShowAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                TVWCItem.SelectedNode = null;
                mMonth = TVWCMonth.SelectedNode.Name;
                WorkCompletes.xPopWCLinAll(SPSCWC.Document, mMonth);
            }
            catch
            {
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Refreshes to the whole month, then saves the sheet as mMonth-WorkComplete plus a
        /// yyyyMMddHHmm stamp and a .csv extension, and opens the file. With no month selected, the
        /// refresh returns early and the current sheet is saved under the last mMonth.
        /// </summary>
        private void btnWCWriteAll_Click(object sender, EventArgs e)
        {
            try
            {
                btnWCShowAll_Click(sender, e);
                string xFile = GVar.Path.DataFile + mMonth + "-WorkComplete" + DateTime.Now.ToString("yyyyMMddHHmm") + ".csv";
                SPSCWC.SaveDocument(xFile);
                Process.Start(new ProcessStartInfo(xFile) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        /// <summary>
        /// Backs up files with the "293_" month "_WorkComplete-Road-" prefix, then has
        /// WorkCompletes.WritetoFileLin write the selected month's data. It uses the node's Name
        /// directly rather than mMonth.
        /// </summary>
        private void btnWCWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                string xMonth = TVWCMonth.SelectedNode.Name;
                BCFunctions.BackUpFiles("293_"+ xMonth + "_WorkComplete-Road-");
                WorkCompletes.WritetoFileLin( xMonth, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// For a level-2 item node only: inside one BeginUpdate and EndUpdate batch, it makes sure
        /// the "BOLD" style exists through DevExp.CheckWBStyle and hides column 0 of the active
        /// sheet.
        /// </summary>
        private void PopWC_SI()
        {
            try
            {
                if (TVWCItem.SelectedNode.Level != 2)
                {
                    return;
                }
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                mMonth = TVWCMonth.SelectedNode.Name;
                string xID = TVWCItem.SelectedNode.Name;
                string xPhID = TVWCItem.SelectedNode.Parent.Name;
                SPSCWC.Document.BeginUpdate();
                Worksheet xWS = SPSCWC.ActiveWorksheet;
                DevExp.CheckWBStyle(SPSCWC.Document, "BOLD");
                xWS.Columns[0].Visible = false;
            }
            catch
            {
            }
            finally
            {
                SPSCWC.Document.EndUpdate();
            }
        }
        /// <summary>
        /// For a level-1 work-front node only: it fills the active sheet with PopWSRoadByWF6 for
        /// the selected month. It then sets a default width of 300, widens columns 1 and 2 to 500
        /// and hides column 0, all inside one update batch.
        /// </summary>
        private void PopWC_WF()
        {
            try
            {
                if (TVWCItem.SelectedNode.Level != 1)
                {
                    return;
                }
                if (TVWCMonth.SelectedNode == null)
                {
                    return;
                }
                mMonth = TVWCMonth.SelectedNode.Name;
                string xWFID = TVWCItem.SelectedNode.Name;
                SPSCWC.Document.BeginUpdate();
                Worksheet xWS = SPSCWC.ActiveWorksheet;
                DevExp.CheckWBStyle(SPSCWC.Document, "BOLD");
                // The "BOLD" style check runs first, so that style is in the Styles collection
                // passed to the fill.
                WorkCompletes.PopWSRoadByWF6(xWS, SPSCWC.Document.Styles, xWFID, mMonth);
                xWS.DefaultColumnWidth = 300;
                xWS.Columns[1].Width = 500;
                xWS.Columns[2].Width = 500;
                xWS.Columns[0].Visible = false;
            }
            catch
            {
            }
            finally
            {
                SPSCWC.Document.EndUpdate();
            }
        }


        private void lblReConDateRange_Click(object sender, EventArgs e)
        {
            try
            {
                SelectDate();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs reconciliation for one item in one month and returns whether it got as far as
        /// running. It loads the phase gCur.PhID1; a failed lookup returns false with no message.
        /// It needs a month node and a level-2 item node, whose parent's Name is the work-front ID.
        /// Any exception is shown and gives false. The caller must pass a connection that is
        /// already open.
        /// </summary>
        private bool xCallReCon(SqlConnection DBConn)
        {
            try
            {
                Phase xPh = new Phase();
                if (!Phases.xGetByID(gCur.PhID1, out xPh))
                {
                    return false;
                }
                if (TVReConMonths.SelectedNode == null)
                {
                    MessageBox.Show("InValid Month");
                    return false;
                }

                string xMonth = TVReConMonths.SelectedNode.Name;
                if (TVReConItems.SelectedNode == null || TVReConItems.SelectedNode.Level != 2)
                {
                    MessageBox.Show("InValid Item");
                    return false;
                }
                string xItemID = TVReConItems.SelectedNode.Name;
                string xWFID = TVReConItems.SelectedNode.Parent.Name;
                ReConciliation.xProcessDPR_SI_SWF_Lin(DBConn, SPSCReCon.Document, xPh, xWFID, xItemID, xMonth);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
          }
        /// <summary>
        /// Wraps the reconciliation in BeginUpdate and EndUpdate so the sheet redraws once at the
        /// end. EndUpdate sits in finally, so it runs even on failure.
        /// </summary>
        private void btnReConSIAllWF_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            SPSCReCon.BeginUpdate();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                xCallReCon(DBConn);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                DBConn.Close();
                SPSCReCon.EndUpdate();
            }
        }





        /// <summary>
        /// Sets mMonth from the chosen reconciliation month, clears the active sheet and marks
        /// which items have tasks in that month. With no node selected, reading Name throws and
        /// nothing changes.
        /// </summary>
        private void TVReConMonths_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                mMonth = TVReConMonths.SelectedNode.Name;
                RangeExtensions.Clear(SPSCReCon.ActiveWorksheet.GetUsedRange());

                HighLiteReConTasks(TVReConItems, mMonth);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Makes the reconciliation sheet for the selected node the active one. Nodes below level 2
        /// use "Sheet1". Item nodes use "parent : item", with unwanted characters removed and the
        /// result cut to its first 30 characters. For example, a 42-character name keeps only its
        /// first 30 characters, which stays within the spreadsheet limit of 31.
        /// DevExp.CheckWSExists runs before the sheet is looked up by that name.
        /// </summary>
        private void TVItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                string xN = "";
                if (TVReConItems.SelectedNode == null || TVReConItems.SelectedNode.Level < 2)
                {
                    xN = "Sheet1";
                }
                else
                {
                    xN = TVReConItems.SelectedNode.Parent.Text + " : " + TVReConItems.SelectedNode.Text;
                    xN = PTMFunctions.xRemoveUnwantedChar(xN);
                    if (xN.Length > 30)
                    {
                        xN = xN.Substring(0, 30);
                    }
                }
                DevExp.CheckWSExists(SPSCReCon.Document, xN);
                SPSCReCon.Document.Worksheets.ActiveWorksheet = SPSCReCon.Document.Worksheets[xN];
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds a "Save File" entry, linked to SPSCReCon_ClickHandler, to the reconciliation
        /// sheet's context menu.
        /// </summary>
        private void SPSCReCon_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xM = new SpreadsheetMenuItem("Save File", new EventHandler(SPSCReCon_ClickHandler));
                e.Menu.Items.Add(xM);
            }
            catch
            {
            }
        }

    }

}
