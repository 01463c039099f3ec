/*
 * Event handlers and helpers for two spreadsheet tabs of the form: a daily progress (DPR) entry
 * sheet and a monthly work-complete sheet. The three xPopCombo methods turn one cell into a
 * drop-down, either writing the single match directly or listing several choices on a shared
 * helper sheet named "SSLst". DPR buttons validate sheet rows into Task objects through xGetRow,
 * then save, update, delete, import or export them against the phase in gCur.PhID3 and the date in
 * mDate1, and redraw the sheet with xPopSpShDay. Work-complete buttons act on the month and
 * work-front nodes picked in the two tree views, and every change ends by redrawing SPSCWC with
 * xPopWS_NonLin.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using System.IO;
using Task = CQBClasses.Task;

namespace DaldaDex;

public partial class frmPTM_DPR_Bld : Form
{
    /// <summary>
    /// Turns the cell at (xRowIndex, xColIndex) of the active sheet into a choice of the resources
    /// that Resources.xGetList12 returns for the resource named xItem. An unknown name leaves the
    /// cell alone. No matches writes xItem's own name back, and one match is written directly. Two
    /// or more are listed on "SSLst" and attached as an in-place list editor.
    /// </summary>
    public void xPopComboForActivity(
        IWorkbook xWB,
        int xRowIndex,
        int xColIndex,
        string xItem
    )
    {
        // Any exception is swallowed, so a failure leaves the cell as it was.
        try
        {
            Worksheet xSheet = xWB.Worksheets.ActiveWorksheet;
            if (!Resources.xGetIDFromName(xItem, out string xResID))
            {
                return;
            }

            List<Resource> xLstRes = Resources.xGetList12(xResID);
            if (xLstRes.Count == 0)
            {
                _ = xSheet.Rows[xRowIndex][xColIndex].Value = Resources.xGetNameFromID(
                    xResID
                );
                return;
            }

            if (xLstRes.Count == 1)
            {
                _ = xSheet.Rows[xRowIndex][xColIndex].Value = xLstRes[0].xName;
                return;
            }

            // The helper sheet is created on first use, and the active sheet is then reset by
            // name. The rest of the method, and its callers, address the entry sheet as
            // ActiveWorksheet.
            if (!xWB.Worksheets.Contains("SSLst"))
            {
                string StName = xSheet.Name;
                _ = xWB.Worksheets.Add("SSLst");
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[StName];
            }

            Worksheet xShLst = xWB.Worksheets[name: "SSLst"];
            // The helper sheet is shared by all three combo methods. It is cleared first so
            // entries from an earlier, longer list do not linger under the new one.
            xShLst.GetUsedRange().Clear();

            CellRange cell = xSheet.Rows[xRowIndex][xColIndex];
            // The source range is column A, rows 0 through Count+2. With 4 resources that is
            // A1:A7, and only A1–A4 receive names below.
            CellRange range = xShLst.Range.FromLTRB(0, 0, 0, xLstRes.Count + 2);

            for (int iRow = 0; iRow < xLstRes.Count; iRow++)
            {
                _ = range[iRow].Value = xLstRes[iRow].xName;
            }

            // The final true argument is passed through to the DevExpress list editor together
            // with the value list built from the helper range.
            _ = xSheet.CustomCellInplaceEditors.Add(
                cell,
                DevExpress.Spreadsheet.CustomCellInplaceEditorType.ListEditor,
                ValueObject.FromRange(range),
                true
            );
        }
        catch { }
    }

    /// <summary>
    /// Same pattern as xPopComboForActivity, but the choices are the composition names
    /// ResCompositions.xGetListCompByItemID9Or12 gives for the resource named xActivity. Unlike the
    /// activity version, an empty list leaves the cell untouched.
    /// </summary>
    public void xPopComboForItemComp(
        IWorkbook xWB,
        int xRowIndex,
        int xColIndex,
        string xActivity
    )
    {
        try
        {
            Worksheet xSheet = xWB.Worksheets.ActiveWorksheet;
            if (!Resources.xGetIDFromName(xActivity, out string xResID))
            {
                return;
            }

            List<string> xLstResComp = ResCompositions.xGetListCompByItemID9Or12(xResID);
            if (xLstResComp.Count == 0)
            {
                return;
            }

            if (xLstResComp.Count == 1)
            {
                _ = xSheet.Rows[xRowIndex][xColIndex].Value = xLstResComp[0];
                return;
            }

            if (!xWB.Worksheets.Contains("SSLst"))
            {
                string StName = xSheet.Name;
                _ = xWB.Worksheets.Add("SSLst");
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[StName];
            }

            Worksheet xShLst = xWB.Worksheets[name: "SSLst"];
            xShLst.GetUsedRange().Clear();

            CellRange cell = xSheet.Rows[xRowIndex][xColIndex];
            CellRange range = xShLst.Range.FromLTRB(0, 0, 0, xLstResComp.Count + 2);

            for (int iRow = 0; iRow < xLstResComp.Count; iRow++)
            {
                _ = range[iRow].Value = xLstResComp[iRow];
            }

            _ = xSheet.CustomCellInplaceEditors.Add(
                cell,
                DevExpress.Spreadsheet.CustomCellInplaceEditorType.ListEditor,
                ValueObject.FromRange(range),
                true
            );
        }
        catch { }
    }

    /// <summary>
    /// Offers the processors for a column whose name is "V" followed by a number from 1 to 30. For
    /// example, xColName "V7" parses to 7 and selects mLstV130[7]. A name without the prefix, a
    /// non-numeric suffix such as "Vx", or a number outside 1–30 returns without changing anything.
    /// </summary>
    public void xPopComboForProc(
        IWorkbook xWB,
        int xRowIndex,
        int xColIndex,
        PhaseDetail PD
    )
    {
        try
        {
            if (!PD.xColName.StartsWith("V"))
            {
                return;
            }

            string VNo = PD.xColName[1..];
            // ushort.TryParse rejects negative or oversized suffixes before the range test runs.
            if (!ushort.TryParse(VNo, out ushort i))
            {
                return;
            }
            if ((i < 1) || (i > 30))
            {
                return;
            }

            List<Processor> lstProc = mLstV130[i];
            if (lstProc.Count == 0)
            {
                return;
            }

            Worksheet xSheet = xWB.Worksheets.ActiveWorksheet;

            if (lstProc.Count == 1)
            {
                _ = xSheet.Rows[xRowIndex][xColIndex].Value = lstProc[0].xName;
                return;
            }

            if (!xWB.Worksheets.Contains("SSLst"))
            {
                string StName = xSheet.Name;
                _ = xWB.Worksheets.Add("SSLst");
                xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[StName];
            }

            Worksheet xShLst = xWB.Worksheets[name: "SSLst"];
            xShLst.GetUsedRange().Clear();

            CellRange cell = xSheet.Rows[xRowIndex][xColIndex];
            CellRange range = xShLst.Range.FromLTRB(0, 0, 0, lstProc.Count + 2);

            for (int iRow = 0; iRow < lstProc.Count; iRow++)
            {
                _ = range[iRow].Value = lstProc[iRow].xName;
            }

            _ = xSheet.CustomCellInplaceEditors.Add(
                cell,
                DevExpress.Spreadsheet.CustomCellInplaceEditorType.ListEditor,
                ValueObject.FromRange(range),
                true
            );
        }
        catch { }
    }

    /// <summary>
    /// Adds every new row on the DPR sheet as a task for the current phase and day. Rows that pass
    /// xGetRow are turned green and uploaded together through MultiTasks.UL_Day_Phase, and the
    /// sheet is then redrawn from the database.
    /// </summary>
    private void btnDPRSave_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        Cursor = Cursors.WaitCursor;
        try
        {
            // Commits any cell still being edited, so the loop reads the value the user just
            // typed.
            _ = SpShDPR.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);

            int iR1 = SpShDPR.ActiveWorksheet.GetUsedRange().BottomRowIndex;

            List<Task> lstValidData = [];
            List<Task> lstInValidData = [];

            // Row 0 is the header, so scanning starts at 1 and runs to the last used row.
            for (int iRow = 1; iRow <= iR1; iRow++)
            {
                Row xRow = SpShDPR.ActiveWorksheet.Rows[iRow];
                // A value in column 0 means the row already carries a task ID, so it is saved
                // data, not new entry. An empty column 2 (floor) means a blank row. Both kinds are
                // skipped.
                if (
                    xRow[0].Value.ToString().Trim() != ""
                    || xRow[2].Value.ToString().Trim() == ""
                )
                {
                    continue;
                }

                Task xT = new(gCur.PhID3, GVar.ConnString.UserID);

                // A DPR task covers a single day, so the from and to dates are both mDate1 in
                // yyyyMMdd form.
                xT.xDateFrom = mDate1.ToString("yyyyMMdd");
                xT.xDateTo = mDate1.ToString("yyyyMMdd");

                if (xGetRow(DBConn, xRow, xT))
                {
                    lstValidData.Add(xT);
                    xRow.Font.Color = Color.Green;
                }
                else
                {
                    lstInValidData.Add(xT);
                }
            }

            // The connection is opened only for the upload and the redraw; row validation above
            // runs before it.
            DBConn.Open();
            if (!MultiTasks.UL_Day_Phase(DBConn, gCur.PhID3, mDate1.ToString("yyyyMMdd"), lstValidData, false))
            {
                _ = MessageBox.Show("The day's rows were not saved.");
            }

            // The redraw reloads the day's rows, so saved rows reappear with their new IDs in
            // column 0.
            xPopSpShDay(DBConn, SpShDPR.Document, "DPR");
        }
        catch (Exception Ex)
        {
            _ = MessageBox.Show(Ex.Message);
        }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Fills xT from one DPR row and reports whether every field is valid. Each failing cell is
    /// coloured red, but checking goes on, so one pass marks all bad cells. Columns map as follows:
    /// 2 floor, 3 work front, 4 item checked against the work front, 5 resource stored as the item,
    /// 6 composition, 7 quantity, 8–11 L/W/D/No, 12 remark, 13 onward phase details. Any exception
    /// returns false.
    /// </summary>
    private bool xGetRow(SqlConnection DBConn, Row xRow, Task xT)
    {
        try
        {
            // Collects the result of all checks; a single failure makes the row invalid without
            // stopping later checks.
            bool xRetVal = true;

            if (cmbBld.SelectedItem == null)
            {
                _ = MessageBox.Show("Select Building");
            }

            if (!Floors.xGetIDFromName(xRow[2].Value.ToString(), out string TaskSTID))
            {
                xRow[2].Font.Color = Color.Red;
                xRetVal = false;
            }

            WorkFront xWF9 = new();
            if (
                !WorkFronts.xGetByName(xRow[3].Value.ToString(), out xWF9)
            )
            {
                xRow[3].Font.Color = Color.Red;
                xRetVal = false;
            }

            xT.xSTId = TaskSTID;
            // The work front must be linked to the floor. An unknown floor or work front gives no
            // match, and the cell is marked red.
            FloorWF xF9WF = FloorWFs.xGetListByFloorID9(TaskSTID).Find((p) => p.xWFID9 == xWF9.xID);
            if ((xF9WF == null) || (!FloorWFs.xCheckForFloorId9AndWFID9(TaskSTID, xF9WF.xWFID9)))
            {
                xRow[3].Font.Color = Color.Red;
                xRetVal = false;
            }
            xT.xWFID9 = xWF9.xID;

            Resource TaskItem = new();
            if (!Resources.xGetByName(xRow[4].Value.ToString(), out TaskItem))
            {
                xRow[4].Font.Color = Color.Red;
                xRetVal = false;
            }

            // If no floor/work-front link was found, xF9WF is null here, the access throws, and
            // the catch returns false for the row.
            if (
                !WFItems.xExists(xF9WF.xWFID9, TaskItem.xID)
            )
            {
                xRow[4].Font.Color = Color.Red;
                xRetVal = false;
            }

            // TaskItem is overwritten here, so the resource in column 5, not the item in column 4,
            // becomes xItemID.
            if (!Resources.xGetByName(xRow[5].Value.ToString(), out TaskItem))
            {
                xRow[5].Font.Color = Color.Red;
                xRetVal = false;
            }

            xT.xItemID = TaskItem.xID;

            // The composition must exist for the item, or be the literal "Direct"; otherwise the
            // cell is red.
            if (
                ResCompositions.xCompExists(
                    xT.xItemID,
                    xRow[6].Value.ToString(),
                    false
                ) || xRow[6].Value.ToString() == "Direct"
            )
            {
                xT.xCompositionName = xRow[6].Value.ToString();
            }
            else
            {
                xRow[6].Font.Color = Color.Red;
                xRetVal = false;
            }

            double TaskQty = 0;
            // Quantity is required. An unparsable value leaves 0 and fails the row, and a negative
            // one is stored as its absolute value, so -12.5 becomes 12.5.
            if (!double.TryParse(xRow[7].Value.ToString(), out TaskQty))
            {
                xRow[7].Font.Color = Color.Red;
                xRetVal = false;
            }
            xT.xQuantity = Math.Abs(TaskQty);

            // L, W, D and No are optional. An unparsable or blank cell leaves the Task's existing
            // value and does not fail the row.
            if (double.TryParse(xRow[8].Value.ToString(), out double LWD))
            {
                xT.xL = Math.Abs(LWD);
            }

            if (double.TryParse(xRow[9].Value.ToString(), out LWD))
            {
                xT.xW = Math.Abs(LWD);
            }

            if (double.TryParse(xRow[10].Value.ToString(), out LWD))
            {
                xT.xD = Math.Abs(LWD);
            }

            if (double.TryParse(xRow[11].Value.ToString(), out LWD))
            {
                xT.xNo = Math.Abs(LWD);
            }

            xT.xRemark = xRow[12].Value.ToString();

            // Phase-specific columns start after the 13 fixed ones. A failure there returns false
            // at once, whatever the fixed-column result was.
            if (
                !DPRFunctions.xGetRowPhDtls(
                    DBConn: DBConn,
                    mLstPhDtl: mLstPhDtl,
                    FixColCount: 13,
                    xRow: xRow,
                    xT: xT
                )
            )
            {
                return false;
            }

            return xRetVal;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Rewrites the task on the active row, whose ID is in column 0, with the row's current values.
    /// A row without an ID, or one that fails validation, is left unsaved; the failure shows only
    /// as red cells.
    /// </summary>
    private void btnDPRUpdate_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        Cursor = Cursors.WaitCursor;
        try
        {
            _ = SpShDPR.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);

            int iR2 = SpShDPR.ActiveCell.RowIndex;

            string TaskID = SpShDPR.ActiveWorksheet.Rows[iR2][0].Value.ToString();
            if (TaskID == "")
            {
                return;
            }

            Row xRow = SpShDPR.ActiveWorksheet.Rows[iR2];

            Task xT = new(gCur.PhID3, GVar.ConnString.UserID);

            xT.xDateFrom = mDate1.ToString("yyyyMMdd");
            xT.xDateTo = mDate1.ToString("yyyyMMdd");

            DBConn.Open();
            if (!xGetRow(DBConn, xRow, xT))
            {
                return;
            }

            // xGetRow builds a fresh Task, so the existing ID is set afterwards to make DPRUpdate
            // target the stored row.
            xT.xID = TaskID;

            DPRFunctions.DPRUpdate(DBConn, xT);

            // After the update, the day's phase data is refreshed through MultiTasks.DL_Day_Phase
            // before the sheet is redrawn.
            MultiTasks.DL_Day_Phase(DBConn, gCur.PhID3, mDate1.ToString("yyyyMMdd"));

            xPopSpShDay(DBConn, SpShDPR.Document, "DPR");
        }
        catch { }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Backs up earlier export files that share the "291_" plus phase-name prefix, then writes the
    /// phase's DPR data to a file and opens it.
    /// </summary>
    private void btnDPRWriteAll_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        Cursor = Cursors.WaitCursor;
        try
        {
            DBConn.Open();

            BCFunctions.BackUpFiles("291_" + Phases.xGetNameFromID(gCur.PhID3));
            Tasks_DPR_ReadWrite.WriteDPRNonLinFile(DBConn, gCur.PhID3, xOpen: true);
        }
        catch { }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Replaces the phase's DPR data with the contents of a chosen CSV file after a confirmation.
    /// It then redraws the sheet and lists the tasks the reader returned in LstTsk through
    /// xPopSPSHInValid.
    /// </summary>
    private void btnDPRReadAll_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        try
        {
            mOpenFile.InitialDirectory = GVar.Path.DataFile;
            mOpenFile.Filter = " CSV Files (*.CSV) |*.csv";
            if (mOpenFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            string xFile1 = mOpenFile.FileName;
            _ = Path.GetExtension(xFile1);
            if (!System.IO.File.Exists(xFile1))
            {
                _ = MessageBox.Show(
                    " File Not Found. .." + Environment.NewLine + xFile1
                );
                return;
            }
            DBConn.Open();
            Cursor = Cursors.WaitCursor;
            string qtxt1 = "All DPR Data Will Be Deleted , Do You Wish To Read",
                sMsgType = "DeleteDPRAll";

            // The confirmation form hands back its result through the out argument, replacing the
            // initial sMsgType. Only GVar.PTM.Sel.Confirmation lets the import go ahead.
            frmPTMSel_Confirmation frmConfirm = new(qtxt1, out sMsgType);
            _ = frmConfirm.ShowDialog();
            frmConfirm.Dispose();
            if (sMsgType != GVar.PTM.Sel.Confirmation)
            {
                return;
            }

            List<Task> LstTsk = [];
            Tasks_DPR_ReadWrite.xReadDPRNonLinFile(
                DBConn,
                gCur.PhID3,
                xFile1,
                xShowMsg: true,
                out LstTsk
            );

            xPopSpShDay(DBConn, SpShDPR.Document, "DPR");
            xPopSPSHInValid(SpShDPR.Document, LstTsk, "DPR");
        }
        catch { }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Deletes the single task whose ID sits in column 0 of the active row, after a Yes/No prompt.
    /// A row with no ID does nothing.
    /// </summary>
    private void btnDPRDelete_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        Cursor = Cursors.WaitCursor;
        try
        {
            int RowIndx = SpShDPR.ActiveCell.RowIndex;
            string TaskID = SpShDPR.ActiveWorksheet.Rows[RowIndx][0].Value.ToString();
            if (TaskID == "")
            {
                return;
            }

            if (
                MessageBox.Show(
                    "Current Row Will Be Deleted. Are You Sure ? ",
                    "",
                    MessageBoxButtons.YesNo
                ) == DialogResult.No
            )
            {
                return;
            }

            DBConn.Open();
            MultiTasks.Del_Single(DBConn, gCur.PhID3, TaskID);
            xPopSpShDay(DBConn, SpShDPR.Document, "DPR");
        }
        catch { }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Deletes every task whose row lies in any selected range. The list goes to
    /// MultiTasks.Del_LstID in one call, after a confirmation.
    /// </summary>
    private void btnDPRDelSel_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        Cursor = Cursors.WaitCursor;
        try
        {
            List<CellRange> SelRng = [.. SpShDPR.ActiveWorksheet.GetSelectedRanges()];
            List<string> lstRowSel = [];
            for (int iR = 0; iR < SelRng.Count; iR++)
            {
                CellRange xCRg = SelRng[iR];

                for (int iRow = xCRg.TopRowIndex; iRow <= xCRg.BottomRowIndex; iRow++)
                {
                    Row xRow = SpShDPR.ActiveWorksheet.Rows[iRow];
                    // Only rows whose column 0 parses as an integer contribute an ID, so header
                    // and blank rows in a selection are ignored. IDs are not de-duplicated, so
                    // overlapping ranges add the same ID twice.
                    if (
                        int.TryParse(
                            ((CellRange)xRow)[0].Value.ToString(),
                            out int tempInt
                        )
                    )
                    {
                        lstRowSel.Add(tempInt.ToString());
                    }
                }
            }
            // With nothing deletable selected, no prompt appears and nothing happens.
            if (lstRowSel.Count != 0)
            {
                string qtxt1 = "Selected DPR Rows Will Be Deleted",
                    sMsgType = "DeleteDPRSelected";

                frmPTMSel_Confirmation frmConfirm = new(qtxt1, out sMsgType);
                _ = frmConfirm.ShowDialog();
                frmConfirm.Dispose();
                if (sMsgType != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }

                DBConn.Open();
                MultiTasks.Del_LstID(DBConn, gCur.PhID3, lstRowSel);
                xPopSpShDay(DBConn, SpShDPR.Document, "DPR");
            }
        }
        catch { }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Opens the shared calendar at the current DPR date. mCalCaller = 1 records that the DPR date
    /// box asked for it.
    /// </summary>
    private void txtDPRDate_MouseDoubleClick(object? sender, MouseEventArgs e)
    {
        try
        {
            mCalCaller = 1;
            xDPRCalender.SetDate(mDate1);

            xDPRCalender.Visible = true;
        }
        catch { }
    }

    /// <summary>
    /// Adds a "Save File" entry to the spreadsheet's context menu each time the menu is built.
    /// </summary>
    private void SpShDPR_PopupMenuShowing(
        object sender,
        DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e
    )
    {
        try
        {
            SpreadsheetMenuItem item = new(
                "Save File",
                new EventHandler(SpShDPR_ClickHandler)
            );
            e.Menu.Items.Add(item);
        }
        catch { }
    }

    /// <summary>
    /// Saves the DPR sheet under the data folder as phase name + "_" + a yyyyMMddHHmmss timestamp +
    /// ".xls", then opens it with the shell's default program. The timestamp keeps each save from
    /// overwriting the one before.
    /// </summary>
    public void SpShDPR_ClickHandler(object? sender, EventArgs e)
    {
        try
        {
            string filePath = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID3) + "_"
                + DateTime.Now.ToString("yyyyMMddHHmmss")
                + ".xls";
            SpShDPR.Document.SaveDocument(filePath);
            _ = System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo(filePath) { UseShellExecute = true }
            );
        }
        catch { }
    }

    /// <summary>
    /// Any change to the date text reloads the sheet for the new day in "DataEntry" mode, where the
    /// buttons above use "DPR".
    /// </summary>
    private void txtDPRDate_TextChanged(object? sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        Cursor = Cursors.WaitCursor;
        try
        {
            DBConn.Open();
            xPopSpShDay(DBConn, SpShDPR.Document, "DataEntry");
        }
        catch { }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Saves the work-complete sheet for the selected month and work front, then redraws it from
    /// the saved data. Tree nodes carry IDs in Name, and level-0 work-front nodes are rejected, so
    /// only child nodes are accepted.
    /// </summary>
    private void btnWCSet_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        try
        {
            if (TVWCMonth.SelectedNode == null)
            {
                _ = MessageBox.Show("Select Month");
                return;
            }
            if ((TVWCWF.SelectedNode == null) || (TVWCWF.SelectedNode.Level == 0))
            {
                _ = MessageBox.Show("Select Workfront");
                return;
            }

            // Commits a pending cell edit before the sheet is read.
            _ = SPSCWC.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
            Cursor = Cursors.WaitCursor;

            string xMonth = TVWCMonth.SelectedNode.Name;
            string GfrWF9 = TVWCWF.SelectedNode.Name;

            DBConn.Open();
            WorkCompletes.xSaveSTR_HorFormat(DBConn, SPSCWC.Document, GfrWF9, xMonth);
            WorkCompletes.xPopWS_NonLin(SPSCWC.Document, GfrWF9, xMonth, false);
        }
        catch { }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// SetWC("1") sets the flag for the current selection, and the save handler then stores and
    /// redraws it; the "0" variant below marks incomplete.
    /// </summary>
    private void btnWCSelComplete_Click(object sender, EventArgs e)
    {
        try
        {
            SetWC("1");
            btnWCSet_Click(sender, e);
        }
        catch { }
    }

    private void btnWCSelInComplete_Click(object sender, EventArgs e)
    {
        try
        {
            SetWC("0");
            btnWCSet_Click(sender, e);
        }
        catch { }
    }

    /// <summary>
    /// Exports the selected month and work front to a timestamped .xlsx. The work front's display
    /// text, not its ID, goes into the prefix. Earlier files with the same "WC_month_front_" prefix
    /// are backed up first.
    /// </summary>
    private void btnWCWriteFile_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        try
        {
            if (
                TVWCMonth.SelectedNode == null
                || TVWCWF.SelectedNode == null
                || (TVWCWF.SelectedNode.Level == 0)
            )
            {
                _ = MessageBox.Show("Select Month, Work Front.");
                return;
            }

            string Gfrmth1 = TVWCMonth.SelectedNode.Name;
            string GfrWF9 = TVWCWF.SelectedNode.Name;
            string GfrWF1 = TVWCWF.SelectedNode.Text;
            string xPrefix = "WC_" + Gfrmth1 + "_" + GfrWF1 + "_";
            // The timestamp includes hundredths of a second, so repeated exports within one second
            // still get distinct names.
            string xFile = GVar.Path.DataFile
                + xPrefix
                + DateTime.Now.ToString("yyyyMMddHHmmssff")
                + ".xlsx";

            BCFunctions.BackUpFiles(xPrefix);
            WorkCompletes.xWriteWCToFileGridFormat(xFile, Gfrmth1, GfrWF9, xShowAll: false, xOpen: true);
        }
        catch { }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Loads a chosen file into an off-screen SpreadsheetControl. WorkCompletes.xReadNonLinWFID9
    /// reads the selected month and work front from it, and the visible sheet is then redrawn.
    /// </summary>
    private void btnWCReadFile_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        try
        {
            if ((TVWCWF.SelectedNode == null) || (TVWCWF.SelectedNode.Level == 0))
            {
                return;
            }
            if (TVWCMonth.SelectedNode == null)
            {
                return;
            }
            
            string Gfrmth1 = TVWCMonth.SelectedNode.Name;
            string GfrWF9 = TVWCWF.SelectedNode.Name;
            _ = TVWCWF.SelectedNode.Text;

            mOpenFile.InitialDirectory = GVar.Path.DataFile;
            mOpenFile.Filter = "All Files (*.*) | *.*";
            if (mOpenFile.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            string mFile = mOpenFile.FileName;
            if (!System.IO.File.Exists(mFile))
            {
                _ = MessageBox.Show("InValid File Name.");
                return;
            }
            DBConn.Open();
            SpreadsheetControl sp = new();
            _ = Path.GetExtension(mFile);
            PTMFunctions.OpenFile(mFile, sp);

            WorkCompletes.xReadNonLinWFID9(DBConn, GfrWF9, Gfrmth1, sp);

            WorkCompletes.xPopWS_NonLin(SPSCWC.Document, GfrWF9, Gfrmth1, false);

            Cursor = Cursors.Default;
        }
        catch (Exception Ex)
        {
            _ = MessageBox.Show(Ex.Message);
        }
        finally
        {
            DBConn.Close();
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Applies the non-linear work-complete data of the selected month, passing an empty first
    /// argument to xApplyWCNonLin.
    /// </summary>
    private void btnWCApply_Click(object sender, EventArgs e)
    {
        try
        {
            _ = "";

            if (TVWCMonth.SelectedNode == null)
            {
                return;
            }
            string mMth = TVWCMonth.SelectedNode.Name;

            WorkCompletes.xApplyWCNonLin("", mMth);
        }
        catch { }
    }

    /// <summary>
    /// Deletes all work-complete records of the selected month with flag "2", after confirmation.
    /// The sheet redraw and the tree highlight run only when a child work-front node is also
    /// selected; otherwise the method returns right after the delete.
    /// </summary>
    private void btnWCDelSelMonth_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        try
        {
            if (TVWCMonth.SelectedNode == null)
            {
                return;
            }

            string qtxt1 = "All Work Complete of Selected Month Will Be Deleted , Do You Wish To Delete",
                sMsgType = "DeleteMonthWC";

            frmPTMSel_Confirmation frmConfirm = new(qtxt1, out sMsgType);
            _ = frmConfirm.ShowDialog();
            frmConfirm.Dispose();
            if (sMsgType != GVar.PTM.Sel.Confirmation)
            {
                return;
            }
            string mMth = TVWCMonth.SelectedNode.Name;

            DBConn.Open();
            WorkCompletes.xDeleteByMonth(DBConn, mMth, "2");

            if ((TVWCWF.SelectedNode == null) || (TVWCWF.SelectedNode.Level == 0))
            {
                return;
            }
            string GfrWF9 = TVWCWF.SelectedNode.Name;

            WorkCompletes.xPopWS_NonLin(SPSCWC.Document, GfrWF9, mMth, false);
            WorkCompletes.xHighliteTV(TVWCMonth, xFlagLinOrNonLin:"2");
        }
        catch { }
        finally
        {
            DBConn.Close();
        }
    }

    /// <summary>
    /// Deletes work-complete data for one month and one work front after a Yes/No prompt, then
    /// redraws that view.
    /// </summary>
    private void btnWCDelSelMonthWF_Click(object sender, EventArgs e)
    {
        SqlConnection DBConn = new(GVar.ConnString.CQPrj);
        try
        {
            if (TVWCMonth.SelectedNode == null)
            {
                return;
            }
            if ((TVWCWF.SelectedNode == null) || (TVWCWF.SelectedNode.Level == 0))
            {
                return;
            }

            if (
                MessageBox.Show(
                    "All Work Complete Data of Selected Month And Selected Work Front Will Be Deleted, Do You Want To Delete ?",
                    "CalQuan",
                    MessageBoxButtons.YesNo
                ) == DialogResult.No
            )
            {
                return;
            }

            string mMth = TVWCMonth.SelectedNode.Name;
            string GfrWF9 = TVWCWF.SelectedNode.Name;

            DBConn.Open();
            WorkCompletes.xDeleteByMonthAndWFID(DBConn, mMth, GfrWF9);
            WorkCompletes.xPopWS_NonLin(SPSCWC.Document, GfrWF9, mMth, false);
        }
        catch { }
        finally
        {
            DBConn.Close();
        }
    }

    /// <summary>
    /// Selecting a month, selecting a work front, or toggling "show minors" all rebuild the
    /// work-complete sheet through PopWBWC.
    /// </summary>
    private void TVWCMonth_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            PopWBWC();
        }
        catch { }
    }

    private void TVWCWF_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            PopWBWC();
        }
        catch { }
    }

    private void ChkWCShowMinors_CheckedChanged(object? sender, EventArgs e)
    {
        try
        {
            PopWBWC();
        }
        catch { }
    }

    /// <summary>
    /// Stores the double-clicked month in mMonth and redraws the sheet with the month-only
    /// overload, which takes no work front. The cursor is reset after the catch, so it runs on
    /// success and on failure.
    /// </summary>
    private void TVWCMonth_NodeMouseDoubleClick(
        object sender,
        TreeNodeMouseClickEventArgs e
    )
    {
        Cursor = Cursors.WaitCursor;
        try
        {
            if (TVWCMonth.SelectedNode == null)
            {
                return;
            }
            mMonth = TVWCMonth.SelectedNode.Name;
            WorkCompletes.xPopWS_NonLin(SPSCWC.Document, mMonth, false, false);
        }
        catch { }
        Cursor = Cursors.Default;
    }

    private void SPSCWC_PopupMenuShowing(
        object sender,
        DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e
    )
    {
        try
        {
            SpreadsheetMenuItem item = new(
                "Save File",
                new EventHandler(SpSCWC_Click)
            );
            e.Menu.Items.Add(item);
        }
        catch { }
    }

    /// <summary>
    /// Saves the work-complete sheet as "WorkComplete--" plus a timestamp ".xls" and opens it. With
    /// no month selected, reading SelectedNode.Name throws and the catch skips the save.
    /// </summary>
    public void SpSCWC_Click(object? sender, EventArgs e)
    {
        try
        {
            _ = TVWCMonth.SelectedNode.Name;
            string filePath = GVar.Path.DataFile
                + "WorkComplete--"
                + DateTime.Now.ToString("yyyyMMddHHmmss")
                + ".xls";
            SPSCWC.Document.SaveDocument(filePath);
            _ = System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo(filePath) { UseShellExecute = true }
            );
        }
        catch { }
    }
}
