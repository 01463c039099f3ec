/*
 * Handlers behind three areas of the form: an App3 DPR task view, a work complete view and a
 * reconciliation view. In the App3 view, clicking a row of SpShApp31 loads that task's
 * measurements into text boxes and fills SpShApp32, and the chosen phase and second date are saved
 * to the user's application registry. In the work complete view, the month tree (TVWCMonth) and
 * the item tree (TVWCItem) decide what the SPSCWC spreadsheet shows. The same view imports,
 * deletes, copies and exports monthly work complete data. In the reconciliation view, the month
 * and item trees pick a worksheet in SPSCReCon and run the reconciliation or the strip chart into
 * it. Handlers that use the database create their own connection from GVar.ConnString.CQPrj and
 * close it in finally, most handlers swallow exceptions silently, and the mMonth field is reset
 * from the selected month node before most work complete calls.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using CQBClasses;
using System.Diagnostics;

namespace DaldaDex
{
    public partial class frmPTMRFI_Linear : Form
    {

        /// <summary>
        /// In the work complete and reconciliation trees, level 2 nodes are items whose parent
        /// nodes are work fronts, and node Name carries the ID passed to the data calls while node
        /// Text carries the display name.
        /// </summary>
        private TreeView TVReConItems;
        private TreeView TVWCMonth;
        private TreeView TVReConMonths;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCReCon;
        private TreeView TVWCItem;
        private TextBox txtApp3Date2;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCWC;

        /// <summary>
        /// Builds the header row of the App3 task sheet so that each column matches what
        /// xPopDPRRowApp32 writes. Column 0 is hidden because it holds the task ID that the delete
        /// handler reads back. The grey fill and borders mark the text columns (work front, item,
        /// activity, composition, remark), and the later DefaultColumnWidth assignment of 300 is
        /// the one that remains.
        /// </summary>
        private void xPopDPRColsApp32(Worksheet xWS)
        {
            try
            {
                // Clearing the used range first means a shorter task list does not leave old rows
                // below the new ones.
                xWS.GetUsedRange().Clear();

                Row currRow = xWS.Rows[0];

                xWS.Rows[0].Font.Bold = true;
                xWS.FreezeRows(0);

                currRow[1].Value = "Date";
                currRow[2].Value = "Phase";
                currRow[3].Value = "WorkFront";
                currRow[4].Value = "Item";
                currRow[5].Value = "Activity";
                currRow[6].Value = "Item Composition";
                xWS.Columns[3].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[3].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[4].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[4].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[5].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[5].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);
                xWS.Columns[6].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[6].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                currRow[7].Value = "CH From";
                currRow[8].Value = "CH To";
                currRow[9].Value = "Quantity";
                currRow[10].Value = "Length";
                currRow[11].Value = "Width";
                currRow[12].Value = "Depth";
                currRow[13].Value = "No";
                currRow[14].Value = "Remark";
                xWS.Columns[14].FillColor = Color.FromArgb(240, 240, 240);
                xWS.Columns[14].Borders.SetAllBorders(Color.LightGray, BorderLineStyle.Thin);

                xWS.DefaultColumnWidth = 500.0f;
                xWS.DefaultColumnWidth = 300.0f;
                xWS.Columns[10].Width = 200;
                xWS.Columns[11].Width = 200;
                xWS.Columns[12].Width = 200;
                xWS.Columns[13].Width = 200;
                xWS.Columns[0].Visible = false;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes one task into one row using the layout from xPopDPRColsApp32, looking up names
        /// through the Phases, WorkFronts and Resources lists. The length of the item ID decides
        /// the item and activity columns. A 9-character ID is a bare resource, so its phase name is
        /// repeated as the activity. For a 12-character ID, the first 9 characters give the item
        /// and the full ID gives the activity. IDs of any other length leave columns 4 and 5 empty,
        /// and an exception stops the row part way because it is swallowed.
        /// </summary>
        private void xPopDPRRowApp32(Row xRow, CQBClasses.Task xT)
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
                    xRow[5].Value = xRow[2].Value.ToString();
                }
                if (xT.xItemID.Length == 12)
                {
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
        /// Refreshes by running the first date box's TextChanged handler directly, so the list
        /// reloads without the date changing.
        /// </summary>
        private void btnApp3Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                txtApp3Date1_TextChanged( sender,e);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes the task on the active row of SpShApp32 after the confirmation form returns the
        /// right key through its constructor's out parameter. The list is then reloaded through
        /// PopSpShApp32. That method reads the selected row of SpShApp31, not this sheet.
        /// </summary>
        private void btnApp3Delete_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                string siMsg = "Delete Record ?";
                String siKey = "";
                frmPTMSel_Confirmation frSel = new DaldaDex.frmPTMSel_Confirmation(siMsg, out siKey);
                frSel.ShowDialog(); frSel.Dispose();
                if (siKey != GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("InValid Key.");
                    return;
                }


                // The ID is taken from column 0, the hidden column, of whatever row holds the
                // active cell. A header or empty row gives an empty string and stops before the
                // database is opened.
                int xx = 0;
                xx = SpShApp32.ActiveCell.RowIndex;
                var xDocID = SpShApp32.ActiveWorksheet.Rows[xx][0].DisplayText;

                if (xDocID == "") { return; }
                DBConn.Open();
                Tasks.DeleteByID(DBConn, xDocID);

                PopSpShApp32();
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
        /// Saves the key of the selected phase under DPRAPP3NewPhase so it survives between
        /// sessions. SelectedIndex -1 (no selection) returns before anything is stored.
        /// </summary>
        private void cmbApp3NewPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {


                if (cmbApp3NewPhase.SelectedIndex == -1) { return; }
                DBConn.Open();

                // The item is cast to a nullable KeyValuePair. If it is not one, .Value throws,
                // the catch swallows it, and nothing is saved.
                var xValue = (cmbApp3NewPhase.SelectedItem as KeyValuePair<string, string>?).Value.Key;

                Application.UserAppDataRegistry.SetValue("DPRAPP3NewPhase", xValue);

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
        /// Moves the second date forward one day and shows it as dd.MM.yyyy. The registry copy is
        /// written by txtApp3Date2_TextChanged from mDate2, not from this text.
        /// </summary>
        private void btnApp3Date2Next_Click(object sender, EventArgs e)
        {
            try
            {

                mDate2 = mDate2.AddDays(1);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");

            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves the second date back one day. It mirrors the Next button, and the field mDate2
        /// stays the source of truth.
        /// </summary>
        private void btnApp3Date2Pre_Click(object sender, EventArgs e)
        {
            try
            {


                mDate2 = mDate2.AddDays(-1);
                txtApp3Date2.Text = mDate2.ToString("dd.MM.yyyy");


            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves mDate2 in yyyyMMdd form, not the box's text. Typing a date by hand therefore
        /// stores whatever mDate2 held at the time.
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

        /// <summary>
        /// A click anywhere on the upper sheet reloads the detail fields and the lower sheet from
        /// the clicked row.
        /// </summary>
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
        /// Takes the task ID from column 0 of the active row of SpShApp31 and loads the task with
        /// DL_A_Tasks.DL_By_ID. The chainage, size, quantity and count boxes are filled from it,
        /// and xPopDPRApp32 is called with the same open connection before finally closes it. An
        /// empty ID or a task that is not found returns early, so the boxes keep their values from
        /// the last row.
        /// </summary>
        private void PopSpShApp32()
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {


                var xx = SpShApp31.ActiveCell.RowIndex;
                var xValue = SpShApp31.ActiveWorksheet.Rows[xx][0].DisplayText;
                if (xValue == "") { return; }
                DBConn.Open();

                var xT = DL_A_Tasks.DL_By_ID(DBConn, xValue);
                if (xT == null) { return; }

                txtApp3ChFrom.Text = xT.xKMtrFrom;
                txtApp3ChTo.Text = xT.xKMtrTo;
                txtApp3L.Text = xT.xL.ToString();
                txtApp3B.Text = xT.xW.ToString();
                txtApp3D.Text = xT.xD.ToString();
                txtApp3Qty.Text = xT.xQuantity.ToString();
                txtApp3No.Text = xT.xNo.ToString();

                xPopDPRApp32(DBConn, xValue);


                return;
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
        /// Saves the work complete sheet against the selected month and item nodes.
        /// </summary>
        private void btnWCSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                // Ending the cell edit first commits a value the user is still typing. Without
                // this, the save would miss the last edited cell.
                SPSCWC.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                DBConn.Open();
                WorkCompletes.xSaveByWF9Item9(DBConn, TVWCMonth, TVWCItem, SPSCWC.Document);


                return;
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
        /// Imports a month of work complete data from a CSV or Excel file into the selected month.
        /// The month must be chosen before the file dialog, the file must still exist, and the user
        /// must enter the confirmation key before any data is read. The sheet is then refilled with
        /// the whole month.
        /// </summary>
        private void btnWCReadFile_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                mMonth = TVWCMonth.SelectedNode.Name;

                mOpenFile.InitialDirectory = GVar.Path.DataFile;


                // Two filter entries: CSV, and Excel in both .xls and .xlsx.
                mOpenFile.Filter = " CSV Files (*.CSV) |*.csv| xls Files (*.xls) |*.xls;*.xlsx";

                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }
                var xfilename = mOpenFile.FileName;
                string ext = Path.GetExtension(xfilename);

                if (!File.Exists(xfilename))
                {
                    MessageBox.Show(" File Not Found. .." + Environment.NewLine + xfilename); return;
                }
                DBConn.Open();

                // The wait cursor is set only after the dialog and the file check. The finally
                // block resets it on every exit path.
                Cursor = Cursors.WaitCursor;

                String siMsg = "All Work Complete Will Be Deleted , Do You Wish To Delete";
                String siKey = "";
                frmPTMSel_Confirmation frSel = new DaldaDex.frmPTMSel_Confirmation(siMsg, out siKey);
                frSel.ShowDialog(); frSel.Dispose();
                if (siKey != GVar.PTM.Sel.Confirmation) { return; }


                // The extension is compared in lower case, so ".CSV" also goes to the CSV reader.
                // Every other extension goes to ReadXlsFile.
                if (ext.ToLower() == ".csv")
                {
                    // Only the CSV reader reports failure through a return value, which is shown
                    // as a message. The sheet is refilled even after a failed import.
                    if (!WorkCompletes.ReadCsvFile(DBConn, xfilename, mMonth, true)) { MessageBox.Show("Error File Imported From" + Environment.NewLine + xfilename); }

                }
                else
                {
                    WorkCompletes.ReadXlsFile(DBConn, xfilename, mMonth);

                }
                WorkCompletes.xPopWCLinAll(SPSCWC.Document, mMonth);



            }
            catch (Exception f)
            {
                // Unlike most handlers here, an import error is shown to the user. Closing again
                // in finally is harmless because SqlConnection.Close may be called on a closed
                // connection.
                MessageBox.Show(f.Message);
                DBConn.Close(); return;
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Deletes all work complete data for the selected month once the confirmation key matches.
        /// It then refills the sheet and recolours the month tree to reflect the change.
        /// </summary>
        private void btnWCDeleteMonth_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                String siMonth = TVWCMonth.SelectedNode.Name;

                String siMsg = "All Work Complete For Selected Month Will Be Deleted , Do You Wish To Delete";
                // This initial value is replaced through the out parameter before it is compared.
                String siKey = "DeleteMonthWC";
                frmPTMSel_Confirmation frSel = new DaldaDex.frmPTMSel_Confirmation(siMsg, out siKey);
                frSel.ShowDialog(); frSel.Dispose();
                if (siKey != GVar.PTM.Sel.Confirmation) { return; }

                DBConn.Open();

                WorkCompletes.xDeleteByMonth(DBConn, siMonth, "1");
                // The sheet is refilled for mMonth, not siMonth. If the month tree changed without
                // AfterSelect updating mMonth, the view shows a different month.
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
        /// Deletes the selected month's data for one item. Only a level 2 item node is accepted,
        /// and it is confirmed with a plain Yes/No box instead of a key. The sheet is refilled for
        /// the same item and work front, so it shows what remains after the delete.
        /// </summary>
        private void btnWCDelSelItem_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                mMonth = TVWCMonth.SelectedNode.Name;

                if (TVWCItem.SelectedNode == null || TVWCItem.SelectedNode.Level != 2) { return; }

                String siItem9 = TVWCItem.SelectedNode.Name;
                String siWF9 = TVWCItem.SelectedNode.Parent.Name;

                if (MessageBox.Show("All Work Complete Data of Selected Month And Selected Resource Will Be Deleted, Do You Want To Delete ?",
                    "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No) { return; }

                DBConn.Open();
                WorkCompletes.xDeleteByMonthAndItem(DBConn, mMonth, siItem9);
                WorkCompletes.xPopWCByItem9(SPSCWC.Document, siWF9, siItem9, mMonth);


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
        /// Selecting a month recolours the item tree for that month, clears the sheet and then
        /// shows every item through btnWCShowAll_Click, which also clears the item selection.
        /// </summary>
        private void TVWCMonth_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                mMonth = TVWCMonth.SelectedNode.Name;
                WorkCompletes.xHighliteItemsTV(TVWCItem, mMonth);


                SPSCWC.ActiveWorksheet.GetUsedRange().Clear();

                btnWCShowAll_Click(sender, e);

            }
            catch
            {

            }
        }

        /// <summary>
        /// A double click only records the month. Loading happens in AfterSelect.
        /// </summary>
        private void TVWCMonth_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {

                if (TVWCMonth.SelectedNode == null) { return; }

                mMonth = TVWCMonth.SelectedNode.Name;

            }
            catch
            {

            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds a Save File entry to the work complete sheet's context menu each time the menu
        /// opens, bound to SPSCWC_ClickHandler.
        /// </summary>
        private void SPSCWC_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {

            try
            {
                SpreadsheetMenuItem siSave = new SpreadsheetMenuItem("Save File", new EventHandler(SPSCWC_ClickHandler));
                e.Menu.Items.Add(siSave);

            }
            catch
            {

            }
        }



        /// <summary>
        /// Exports the work complete sheet to the data folder and opens it. The file name is the
        /// month, the selected item's display text and a yyyyMMddHHmm stamp. The document is first
        /// saved to memory as OpenXml so the on-screen sheet can be restored in finally, even if
        /// writing the file fails. With no item selected, SelectedNode.Text throws and nothing is
        /// exported.
        /// </summary>
        public void SPSCWC_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                var xItemName = TVWCItem.SelectedNode.Text;
                BCFunctions.BackUpFiles(mMonth + "-" + xItemName + "-WorkComplete");
                String siOutput = GVar.Path.DataFile + mMonth + "-" + xItemName + "-WorkComplete" + DateTime.Now.ToString("yyyyMMddHHmm") + ".xls";

                using (var xState = new MemoryStream())
                {
                    SPSCWC.Document.SaveDocument(xState, DevExpress.Spreadsheet.DocumentFormat.OpenXml);
                    // BeginUpdate and EndUpdate keep the temporary column change from being drawn
                    // while the export copy is made.
                    SPSCWC.BeginUpdate();
                    // Column 0 is removed from the live sheet before saving, and the column that moves
                    // into its place is made visible. The sheet on screen is restored after the
                    // export.
                    SPSCWC.ActiveWorksheet.Columns[0].Delete();
                    SPSCWC.ActiveWorksheet.Columns[0].Visible = true;
                    SPSCWC.EndUpdate();

                    try { SPSCWC.Document.SaveDocument(siOutput); }
                    finally { xState.Position = 0; SPSCWC.Document.LoadDocument(xState, DevExpress.Spreadsheet.DocumentFormat.OpenXml); }
                }
                Process.Start(siOutput);

            }
            catch
            {

            }

        }



        /// <summary>
        /// Fills cells from the trees by clicking, but only while a month and a level 2 item are
        /// selected. Clicking an empty cell in column 0 writes the item's display name. Clicking
        /// column 1 writes the parent work front's name, even over an existing value. Any click on
        /// a row also turns its font black.
        /// </summary>
        private void SPSCWC_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                if (TVWCItem.SelectedNode == null || TVWCItem.SelectedNode.Level != 2) return;

                String siItem = TVWCItem.SelectedNode.Name;


                // GetCellFromPoint gives null outside the cell grid, for example over headers, and
                // the method stops there.
                var xCell = SPSCWC.GetCellFromPoint(e.Location);
                if (xCell == null) { return; }
                Int32 xColIndex = xCell.ColumnIndex;
                Int32 xRowIdex = xCell.RowIndex;

                var xRow = SPSCWC.ActiveWorksheet.Rows[xRowIdex];

                xRow.Font.Color = Color.Black;

                if (xColIndex == 0 && xRow[0].DisplayText.Trim() == "")
                {
                    xRow[0].Value = TVWCItem.SelectedNode.Text;
                    return;
                }

                if (xColIndex == 1)
                {
                    xRow[1].Value = TVWCItem.SelectedNode.Parent.Text;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the work complete data for the selected part of the item tree. A level 1 node
        /// shows its whole work front, and a level 2 node shows one item under its parent work
        /// front. A root node or no selection leaves the sheet as it is.
        /// </summary>
        private void TVWCItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }

                mMonth = TVWCMonth.SelectedNode.Name;

                if (TVWCItem.SelectedNode == null || TVWCItem.SelectedNode.Level == 0)
                {
                    return;
                }

                if (TVWCItem.SelectedNode.Level == 1)
                {
                    String siWF6 = TVWCItem.SelectedNode.Name;
                    WorkCompletes.xPopWCByWF6(SPSCWC.Document, siWF6, mMonth);
                }
                else if (TVWCItem.SelectedNode.Level == 2)
                {
                    String siItem9 = TVWCItem.SelectedNode.Name;
                    String siWF6 = TVWCItem.SelectedNode.Parent.Name;
                    WorkCompletes.xPopWCByItem9(SPSCWC.Document, siWF6, siItem9, mMonth);


                }



            }
            catch
            {

            }


        }

        /// <summary>
        /// Opens the strip chart form for one item in one month. A message appears unless a level 2
        /// item and a month are both chosen. The chart definition uses fixed ID and work front
        /// values, and the item and current phase IDs are prefixed with "SI".
        /// </summary>
        private void btnWCStripChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVWCItem.SelectedNode == null || TVWCItem.SelectedNode.Level != 2 || TVWCMonth.SelectedNode == null) { MessageBox.Show("Please Select Resource And Month."); return; }

                Cursor = Cursors.WaitCursor;

                mMonth = TVWCMonth.SelectedNode.Name;
                String siItem = TVWCItem.SelectedNode.Name;

                StripChartDef SC = new StripChartDef() { xID = "401", xWF = "All", xItem = "SI" + siItem, xPhase = "SI" + gCur.PhID1 };

                frmStripChartGen frm21 = new frmStripChartGen(SC, mMonth, siItem);
                frm21.ShowDialog(); frm21.Dispose();

            }
            catch
            {

            }
            // The cursor is reset after the try, so it also returns to normal when the chart form
            // throws.
            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Copies work complete data from the previous month into the selected month for the
        /// current work front (gCur.WFID3), using the same "1" code as the delete and highlight
        /// calls. The month node's display text is first turned into the numeric DB month. A failed
        /// conversion, or a failed copy that returns false, ends quietly.
        /// </summary>
        private void btnWCCopyPrevMonth_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                String siDash = "-";
                if (!CalenderDays.DashToDBMonth(TVWCMonth.SelectedNode.Text, out siDash)) { return; }

                // A non-numeric result throws here, and the catch returns silently.
                int xDBMonth = Convert.ToInt32(siDash);

                DBConn.Open();
                if (!WorkCompletes.xSaveFromPrevMonth(DBConn, gCur.WFID3, "1", xDBMonth)) { return; }
                WorkCompletes.xHighliteTV(TVWCMonth, "1");
                // AfterSelect is called by hand with new event args, which refreshes the item
                // colours and the sheet for the month just filled.
                TVWCMonth_AfterSelect(sender, new TreeViewEventArgs(TVWCMonth.SelectedNode));
                return;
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
        /// Shows all work complete rows of the selected month. The item selection is cleared first,
        /// so the tree no longer points at an item the sheet no longer shows alone.
        /// </summary>
        private void btnWCShowAll_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                TVWCItem.SelectedNode = null;

                mMonth = TVWCMonth.SelectedNode.Name;

                WorkCompletes.xPopWCLinAll(SPSCWC.Document, mMonth);

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Writes the whole month to a CSV file with a yyyyMMddHHmm stamp and opens it. If no month
        /// is selected, btnWCShowAll_Click returns early, and the file is written from the sheet as
        /// it stands with the previous mMonth in its name.
        /// </summary>
        private void btnWCWriteAll_Click(object sender, EventArgs e)
        {
            try
            {
                btnWCShowAll_Click(sender, e);

                string outputCsvPath = GVar.Path.DataFile + mMonth + "-WorkComplete" + DateTime.Now.ToString("yyyyMMddHHmm") + ".csv";

                SPSCWC.SaveDocument(outputCsvPath);
                Process.Start(outputCsvPath);


            }
            catch
            {

            }

        }

        /// <summary>
        /// Backs up earlier files and then writes the selected month's work complete data to file
        /// through WorkCompletes.WritetoFileLin.
        /// </summary>
        private void btnWCWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVWCMonth.SelectedNode == null) { return; }
                String siMonth = TVWCMonth.SelectedNode.Name;
                BCFunctions.BackUpFiles("293" + "_" + siMonth + "_WorkComplete-Road-");

                WorkCompletes.WritetoFileLin(siMonth, true);
            }
            catch
            {

            }

        }

        /// <summary>
        /// Runs the reconciliation for the selected month and item into SPSCReCon's document, using
        /// the phase gCur.PhID1. It returns true only after that call succeeds. A missing phase
        /// returns false without a message. A missing month or a non-item node shows a message
        /// first. An exception shows its text and returns false. Callers use the result to decide
        /// whether to go on.
        /// </summary>
        private Boolean xCallReCon(SqlConnection DBConn)
        {
            try
            {

                CQBClasses.Phase gPh_SI = new CQBClasses.Phase();
                if (!Phases.xGetByID(gCur.PhID1, out gPh_SI))
                {
                    return false;
                }

                if (TVReConMonths.SelectedNode == null) { MessageBox.Show("InValid Month"); return false; }
                String siMonth = TVReConMonths.SelectedNode.Name;


                if (TVReConItems.SelectedNode == null || TVReConItems.SelectedNode.Level != 2) { MessageBox.Show("InValid Item"); return false; }
                String siItem = TVReConItems.SelectedNode.Name;
                String siWF = TVReConItems.SelectedNode.Parent.Name;

                ReConciliation.xProcessDPR_SI_SWF_Lin(DBConn, SPSCReCon.Document, gPh_SI, siWF, siItem, siMonth);

                return true;
            }

            catch (Exception f)
            {
                MessageBox.Show(f.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the reconciliation with the sheet's repainting suspended. EndUpdate in finally
        /// keeps the control from staying frozen after an error.
        /// </summary>
        private void btnReConSIAllWF_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            SPSCReCon.BeginUpdate();
            Cursor = Cursors.WaitCursor;
            try
            {


                DBConn.Open();

                xCallReCon(DBConn);

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
                SPSCReCon.EndUpdate();
            }
        }

        /// <summary>
        /// Stores the chosen month, clears the active reconciliation sheet and highlights the item
        /// tree for that month. There is no null check, so a missing selection throws and is
        /// swallowed.
        /// </summary>
        private void TVReConMonths_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {

                mMonth = TVReConMonths.SelectedNode.Name;
                SPSCReCon.ActiveWorksheet.GetUsedRange().Clear();

                HighLiteReConTasks(TVReConItems, mMonth);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Switches SPSCReCon to a worksheet for the selected item. Nothing selected, or a node
        /// above level 2, uses Sheet1. Otherwise the name is "work front : item", cleaned by
        /// xRemoveUnwantedChar and cut to 30 characters, within Excel's 31-character limit on sheet
        /// names. For example, a 20-character work front and a 15-character item give 38
        /// characters, and the last 8 are dropped.
        /// </summary>
        private void TVItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                string xWSName = "";

                if (TVReConItems.SelectedNode == null || TVReConItems.SelectedNode.Level < 2)
                {
                    xWSName = "Sheet1";
                }
                else
                {
                    xWSName = TVReConItems.SelectedNode.Parent.Text + " : " + TVReConItems.SelectedNode.Text;

                    xWSName = PTMFunctions.xRemoveUnwantedChar(xWSName);

                    if (xWSName.Length > 30)
                    {
                        xWSName = xWSName.Substring(0, 30);
                    }

                }

                // CheckWSExists is given the same name the indexer then looks up, so the check and
                // the lookup agree.
                DevExp.CheckWSExists(SPSCReCon.Document, xWSName);
                SPSCReCon.Document.Worksheets.ActiveWorksheet = SPSCReCon.Document.Worksheets[xWSName];


            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds a Save File entry to the reconciliation sheet's context menu, bound to
        /// SPSCReCon_ClickHandler.
        /// </summary>
        private void SPSCReCon_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {

            try
            {
                SpreadsheetMenuItem siSave = new SpreadsheetMenuItem("Save File", new EventHandler(SPSCReCon_ClickHandler));
                e.Menu.Items.Add(siSave);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Saves the reconciliation workbook under the current phase's name and opens it. Earlier
        /// files are backed up first because the name has no timestamp, so each save writes to the
        /// same path.
        /// </summary>
        public void SPSCReCon_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID1));

                String siOutput = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID1) + "-ReCon.xls";
                SPSCReCon.Document.SaveDocument(siOutput);
                Process.Start(siOutput);

            }
            catch
            {

            }

        }


        /// <summary>
        /// Builds a strip chart for the selected item. The reconciliation runs first, and the chart
        /// is made only if xCallReCon returns true. The chart is generated into the same document
        /// from a one-item resource list.
        /// </summary>
        private void btnReConStripChartSISWF_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                if (!xCallReCon(DBConn)) { return; }
                String siItem = TVReConItems.SelectedNode.Name;
                List<Resource> mR = new List<Resource>() { Resources.xGetByID(siItem) };

                ReConciliation.xGen_StripChart_Lin(SPSCReCon.Document, gCur.PhID1, mR);
            }
            catch
            {
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
                DBConn.Close();
            }

        }

        /// <summary>
        /// Adds a Save File entry to the context menu of the invalid item/work front sheet, bound
        /// to SSCInValidItemWF_ClickHandler.
        /// </summary>
        private void SSCInValidItemWF_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem siSave = new SpreadsheetMenuItem("Save File", new EventHandler(SSCInValidItemWF_ClickHandler));
                e.Menu.Items.Add(siSave);

            }
            catch
            {

            }
        }


    }
}
