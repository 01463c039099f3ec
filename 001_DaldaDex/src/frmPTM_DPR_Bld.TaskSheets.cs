/*
 * Runs the third-level approval tab of the DPR form and fills the form's DPR spreadsheets with
 * task lists. Approving copies the task selected in SpShApp31 into a new task under another phase,
 * using the measurements typed in the text boxes. It then marks the source task with approval '6'
 * and reloads the lower sheet SpShApp32. The sheet builders must run in order: xPopDPRCols writes
 * the header and sorts the shared mLstPhDtl list, and only then does xPopDPRRow write each task
 * row, so phase values line up under the matching headers. The remaining handlers save reports,
 * switch worksheets from a tree, import a file for validation and store the chosen building in the
 * registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;
using DrareRel;
using System.Drawing;

namespace DaldaDex
{
    public partial class frmPTM_DPR_Bld : Form
    {
    /// <summary>
    /// Reads the task ID from column 0 of the active row in SpShApp31 and reloads that task. Its ID
    /// is replaced with "-1", and the source ID is kept in xRefDPRId instead, so the copy does not
    /// carry the original ID.
    /// </summary>
    private void btnAppApproval3_Click(object sender, EventArgs e)
    {
      SqlConnection DBConn = new SqlConnection(GVar.ConnString.WelvaTor);
      this.Cursor = Cursors.WaitCursor;
      try
      {
        // Ends any open cell edit so that the active cell and its text are settled before the row
        // is read.
        SpShApp31.CloseCellEditor(CellEditorEnterValueMode.Default);
        int xRwIndex = SpShApp31.ActiveCell.RowIndex;
        string xID = SpShApp31.ActiveWorksheet.Rows[xRwIndex][0].DisplayText;
        // Column 0 is the hidden xID column written by xPopDPRRow, so an empty value means a row
        // with no task.
        if (xID == "")
        {
          MessageBox.Show("Invalid DPR Selected for approval");
          return;
        }
        DBConn.Open();
        Task xTask = DL_A_Tasks.DL_By_ID(DBConn, xID);
        // An ID with no matching task ends the handler without a message.
        if (xTask == null)
        {
          return;
        }

        xTask.xID = "-1";
        // Both ends of the date range are set to mDate2 as an eight-digit year-month-day string,
        // so the copy covers a single day.
        xTask.xDateFrom = mDate2.ToString("yyyyMMdd");
        xTask.xDateTo = mDate2.ToString("yyyyMMdd");
        // With no phase selected this cast throws, and the catch ends the handler with the error
        // message.
        string xPh = ((KeyValuePair<string, string>)(cmbApp3NewPhase.SelectedItem)).Key;
        // Rejects a phase equal to the source task's own phase, and any ID that Phases does not
        // know.
        if (xTask.xPhaseID == xPh || Phases.IDExists(xPh) == false)
        {
          MessageBox.Show("Invalid Phase Selection.");
          return;
        }
        xTask.xPhaseID = xPh;

        xTask.xRefDPRId = xID;
        xTask.xAppRemark3 = txtApp3Remark.Text;
        // A failed TryParse writes 0 into the field and replaces the loaded value, so a blank or
        // non-numeric box stores 0.
        double.TryParse(txtApp3L.Text, out xTask.xL);
        double.TryParse(txtApp3B.Text, out xTask.xW);
        double.TryParse(txtApp3D.Text, out xTask.xD);
        double.TryParse(txtApp3No.Text, out xTask.xNo);
        double.TryParse(txtApp3Qty.Text, out xTask.xQuantity);

        xTask.xUserId = GVar.ConnString.UserID;
        // The new entry is written before the source is marked with approval '6'. If the write
        // throws, the update is skipped and the catch shows the error.
        MultiTasks.UL_Single(DBConn, gCur.BldID3, xTask);

        // Only the source row is marked. The copy keeps whatever approval value came with the
        // loaded task.
        string xS =
          "UPDATE dbo.PTM_PrjTask1 " +
          " SET xApproval = '6' " +
          " WHERE xID = @xID";
        using (SqlCommand xCmd = new SqlCommand(xS, DBConn))
        {
          xCmd.Parameters.AddWithValue("@xID", xID);
          xCmd.ExecuteNonQuery();
        }
        // Reloads the lower sheet from the same source ID, so the new entry appears there.
        xPopDPRApp32(DBConn, xID);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
      finally
      {
        // Runs on the early returns as well. Closing a connection that was never opened has no
        // effect.
        DBConn.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Deletes the task selected in the lower sheet SpShApp32. It proceeds only when the key
    /// returned through the confirmation dialog equals GVar.PTM.Sel.Confirmation. Any exception is
    /// swallowed without a message.
    /// </summary>
    private void btnApp3Delete_Click(object sender, EventArgs e)
    {
      SqlConnection DBConn = new SqlConnection(GVar.ConnString.WelvaTor);
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      try
      {
        string xConfMsg = "Delete Record ?";
        string xConf = "";
        using (frmPTMSel_Confirmation frmC = new frmPTMSel_Confirmation(xConfMsg, out xConf))
        {
          frmC.ShowDialog();
        }
        if (xConf != GVar.PTM.Sel.Confirmation)
        {
          MessageBox.Show("InValid Key.");
          return;
        }

        int xRwIndex = SpShApp32.ActiveCell.RowIndex;
        string xID = SpShApp32.ActiveWorksheet.Rows[xRwIndex][0].DisplayText;
        if (xID == "")
        {
          return;
        }
        DBConn.Open();
        Tasks.DeleteByID(DBConn, xID);
        // Reloads the lower sheet using the row selected in the upper sheet SpShApp31, not the
        // deleted row.
        PopSpShApp32();
      }
      catch
      {
      }
      finally
      {
        DBConn.Close();
        this.Cursor = System.Windows.Forms.Cursors.Default;
      }
    }

    /// <summary>
    /// Loads the task selected in SpShApp31 and copies its length, width, depth, quantity and
    /// number into the approval text boxes. btnAppApproval3_Click later reads those boxes back as
    /// the values for the copy. It then refills SpShApp32 through xPopDPRApp32 and opens its own
    /// connection.
    /// </summary>
    private void PopSpShApp32()
    {
      SqlConnection DBConn = new SqlConnection(GVar.ConnString.WelvaTor);
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      try
      {
        int xRwIndex = SpShApp31.ActiveCell.RowIndex;
        string xID = SpShApp31.ActiveWorksheet.Rows[xRwIndex][0].DisplayText;
        if (xID == "")
        {
          return;
        }

        DBConn.Open();
        Task xTask = DL_A_Tasks.DL_By_ID(DBConn, xID);
        if (xTask == null)
        {
          return;
        }
        txtApp3L.Text = xTask.xL.ToString();
        txtApp3B.Text = xTask.xW.ToString();
        txtApp3D.Text = xTask.xD.ToString();
        txtApp3Qty.Text = xTask.xQuantity.ToString();
        txtApp3No.Text = xTask.xNo.ToString();
        xPopDPRApp32(DBConn, xID);
      }
      catch
      {
      }
      finally
      {
        DBConn.Close();
        this.Cursor = System.Windows.Forms.Cursors.Default;
      }

    }

    /// <summary>
    /// Clicking a row in the upper sheet refreshes the text boxes and the lower sheet for that row.
    /// </summary>
    private void SpShApp31_MouseClick(object sender, MouseEventArgs e)
    {
      try
      {
        PopSpShApp32();
      }
      catch { }
    }

    /// <summary>
    /// Fetches the tasks for phase gCur.PhID3 on mDate1 and writes them into the active worksheet
    /// in the layout chosen by xFlag.
    /// </summary>
    private void xPopSpShDay(SqlConnection DBConn, IWorkbook xWB, string xFlag)
    {
      try
      {
        List<Task> xLst = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, gCur.PhID3, mDate1.ToString("yyyyMMdd"), "");
        xPopSpSh(xWB, xLst, xFlag);
      }
      catch { }
    }

    /// <summary>
    /// Clears the active worksheet, writes the header, then writes one green row per task starting
    /// at row 1. An empty list leaves only the header. EndUpdate in finally keeps BeginUpdate
    /// paired even when writing fails.
    /// </summary>
    private void xPopSpSh(IWorkbook xWB, List<Task> xLst, string xFlag)
    {
      try
      {
        xWB.BeginUpdate();
        int xRwIndx = 0;
        Worksheet xWS = xWB.Worksheets.ActiveWorksheet;
        xWS.GetUsedRange().Clear();
        xPopDPRCols(xWS, xFlag);
        Row xRow = xWS.Rows[0];
        for (int xInd = 0; xInd < xLst.Count; xInd++)
        {
          xRwIndx += 1;
          xRow = xWS.Rows[xRwIndx];
          xPopDPRRow(xRow, xLst[xInd], xFlag);
          xRow.Font.Color = Color.Green;
        }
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
    /// Writes the list in red to an "ErrorList" worksheet, which is created when the workbook lacks
    /// it. The active sheet is left untouched.
    /// </summary>
    private void xPopSPSHInValid(IWorkbook xWB, List<Task> xLst, string HideColFlag)
    {
      try
      {
        xWB.BeginUpdate();
        string xErrorSheet = "ErrorList";
        if (!xWB.Worksheets.Contains(xErrorSheet))
        {
          xWB.Worksheets.Add(xErrorSheet);
        }
        Worksheet xWS = xWB.Worksheets[xErrorSheet];
        xWS.GetUsedRange().Clear();
        int xRwIndx = 0;

        xWS.GetUsedRange().Clear();
        xPopDPRCols(xWS, HideColFlag);
        Row xRow = xWS.Rows[0];
        for (int xInd = 0; xInd < xLst.Count; xInd++)
        {
          xRwIndx += 1;
          xRow = xWS.Rows[xRwIndx];
          xPopDPRRow(xRow, xLst[xInd], HideColFlag);
          xRow.Font.Color = Color.Red;
        }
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
    /// Writes 13 fixed headers in columns 0 to 12, one header per phase detail starting at column
    /// 13, and ten trailing headers from 13+xC to 22+xC. For example, with 3 phase details the
    /// phase columns are 13 to 15, "Approval 1" falls in 16, "Time Stamp" in 22 and the two LatLong
    /// headers in 24 and 25.
    /// </summary>
    private void xPopDPRCols(Worksheet xWS, string HideColFlag)
    {
      try
      {
        xWS.GetUsedRange().Clear();
        Row xRow = xWS.Rows[0];
        xWS.Rows[0].Font.Bold = true;
        // Keeps the header row in view while scrolling.
        xWS.FreezeRows(0);
        xRow[0].Value = "xID";
        xRow[1].Value = "Date";
        xRow[2].Value = "Floor";
        xRow[3].Value = "FloorType";
        xRow[4].Value = "Item";
        xRow[5].Value = "Activity";
        xRow[6].Value = "Item Composition";
        xRow[7].Value = "Quantity";
        xRow[8].Value = "Length";
        xRow[9].Value = "Width";
        xRow[10].Value = "Depth";
        xRow[11].Value = "No";
        xRow[12].Value = "Remark";


        // Sorting replaces the shared field, so every row written afterwards by xPopDPRRow uses
        // this same order.
        mLstPhDtl = mLstPhDtl.OrderBy(p => p.xColName).ToList();
        int xC = mLstPhDtl.Count;
        for (int xInd = 0; xInd < xC; xInd++)
        {
          xRow[13 + xInd].Value = mLstPhDtl[xInd].xName;
        }
        xRow[13 + xC].Value = "Approval 1";
        xRow[14 + xC].Value = "Approval 2";
        xRow[15 + xC].Value = "Approval";
        xRow[16 + xC].Value = "AppRemark 1";
        xRow[17 + xC].Value = "AppRemark 2";
        xRow[18 + xC].Value = "AppRemark-3";
        xRow[19 + xC].Value = "Time Stamp";
        xRow[20 + xC].Value = "Data Entered By";
        xRow[21 + xC].Value = "LatLong";

        xRow[22 + xC].Value = "LatLong";
        xWS.Columns[0].Visible = false;
        xWS.DefaultColumnWidth = 500;
        xWS.Columns[1].Width = 300;
        xWS.Columns[2].Width = 300;
        xWS.Columns[3].Width = 300;
        xWS.Columns[8].Width = 300;
        xWS.Columns[9].Width = 200;
        xWS.Columns[10].Width = 200;
        xWS.Columns[11].Width = 200;
        xWS.Columns[12].Width = 200;
        // "DataEntry" hides the date column and all ten trailing columns. "DPR" hides only the
        // date column. Any other flag leaves every column except column 0 visible, apart from the
        // cases below.
        if (HideColFlag == "DataEntry")
        {
          xWS.Columns[1].Visible = false;
          for (int xInd = 0; xInd < 10; xInd++)
          {
            xWS.Columns[13 + xC + xInd].Visible = false;
          }
          return;
        }
        if (HideColFlag == "DPR")
        {
          xWS.Columns[1].Visible = false;
          return;
        }
        else if (HideColFlag == "App12")
        {
          xWS.Columns[13 + xC].Visible = true;
          xWS.Columns[14 + xC].Visible = true;
          xWS.Columns[15 + xC].Visible = true;
          xWS.Columns[16 + xC].Visible = true;
          xWS.Columns[17 + xC].Visible = true;
          return;
        }
        else if (HideColFlag == "App3")
        {
          xWS.Columns[13 + xC].Visible = true;
          xWS.Columns[14 + xC].Visible = true;
          xWS.Columns[15 + xC].Visible = true;
          xWS.Columns[16 + xC].Visible = true;
          xWS.Columns[17 + xC].Visible = true;
          xWS.Columns[18 + xC].Visible = false;
          return;
        }
      }
      catch { }
    }

    /// <summary>
    /// Fills one row in the column order set by xPopDPRCols. A 9-character item ID names both the
    /// item and the activity. A 12-character ID names the item from its first 9 characters and the
    /// activity from the full ID. Any other length leaves both cells empty.
    /// </summary>
    private void xPopDPRRow(Row xRow, Task xT, string Flag)
    {
      try
      {
        xRow[0].Value = xT.xID;
        xRow[1].Value = CalenderDays.DBToDashDate(xT.xDateFrom);
        Floor xStr = new Floor();
        if (Floors.GetByID(xT.xSTId, out xStr))
        {
          xRow[2].Value = xStr.xName;
        }
        xRow[3].Value = WorkFronts.xGetNameFromID(xT.xWFID9);
        if (xT.xItemID != null && xT.xItemID.Length == 9)
        {
          xRow[4].Value = Resources.xGetNameFromID(xT.xItemID);
          xRow[5].Value = Resources.xGetNameFromID(xT.xItemID);

        }
        else if (xT.xItemID != null && xT.xItemID.Length == 12)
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

        // Phase detail values are written from column 13, in the order of mLstPhDtl as sorted by
        // xPopDPRCols.
        DPRFunctions.xPopPhDtlsValues(xRow, xT, mLstPhDtl, 13);
        int xC = mLstPhDtl.Count;
        // Approver and user IDs of 9 characters are resolved through Processors, and those of 6
        // through MyBookUsers. Other lengths leave the cell empty. A null ID throws, and the catch
        // leaves the rest of the row unfilled.
        if (xT.xApproval1.Length == 9)
        {
          xRow[13 + xC].Value = Processors.xGetNameFromID(xT.xApproval1);
        }
        else if (xT.xApproval1.Length == 6)
        {
          xRow[13 + xC].Value = MyBookUsers.xGetNameFromID(xT.xApproval1);
        }
        if (xT.xApproval2.Length == 9)
        {
          xRow[14 + xC].Value = Processors.xGetNameFromID(xT.xApproval2);
        }
        else if (xT.xApproval2.Length == 6)
        {
          xRow[14 + xC].Value = MyBookUsers.xGetNameFromID(xT.xApproval2);
        }
        xRow[15 + xC].Value = PTMFunctions.GetApprovalNameFromId(xT.xApproval);
        xRow[16 + xC].Value = xT.xAppRemark1;
        xRow[17 + xC].Value = xT.xAppRemark2;
        xRow[18 + xC].Value = xT.xAppRemark3;
        xRow[19 + xC].Value = xT.xTimeStamp;
        if (xT.xUserId.Length == 9)
        {
          xRow[20 + xC].Value = Processors.xGetNameFromID(xT.xUserId);
        }
        else if (xT.xUserId.Length == 6)
        {
          xRow[20 + xC].Value = MyBookUsers.xGetNameFromID(xT.xUserId);
        }
        xRow[21 + xC].Value = xT.xLatLong;
        // Splits a "lat,long" text and writes the nearest CH to the second LatLong column. For
        // example, "12.5,77.25" gives 12.5 and 77.25. A part that cannot be parsed becomes 0, and
        // a value with no comma leaves the column empty.
        List<string> xLatLong = xT.xLatLong.Split(',').ToList();
        if (xLatLong.Count > 1)
        {
          double xLat = 0;
          double xLong = 0;
          double.TryParse(xLatLong[0], out xLat);
          double.TryParse(xLatLong[1], out xLong);
          xRow[22 + xC].Value = ChNEs.GetNearestCH(xLat, xLong).CH.ToString();
        }
      }
      catch
      {
        return;
      }
    }

    /// <summary>
    /// Adds a "Save File" item to the spreadsheet's right-click menu.
    /// </summary>
    private void SPSCRep_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      try
      {
        var saveFileItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SPSCRep_ClickHandler);
        e.Menu.Items.Add(saveFileItem);
      }
      catch { }
    }

    /// <summary>
    /// Calls BackUpFiles with the file name and then saves the sheet under GVar.Path.DataFile,
    /// naming the file after the current phase plus "ShowBy.xls". The saved file is then opened
    /// through the shell. Errors are ignored.
    /// </summary>
    public void SPSCRep_ClickHandler(object sender, EventArgs e)
    {
      try
      {
        BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID3) + "ShowBy.xls");

        string xFileName = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID3) + "ShowBy.xls";
        SPSCRep.Document.SaveDocument(xFileName);
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
      }
      catch { }
    }

    private void SPSCWC_PopupMenuShowing_1(object sender, PopupMenuShowingEventArgs e)
    {
      try
      {
        var saveFileItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SPSCWC_ClickHandler);
        e.Menu.Items.Add(saveFileItem);
      }
      catch { }
    }

    /// <summary>
    /// Same steps as SPSCRep_ClickHandler, with the fixed file name "STRWC.xls".
    /// </summary>
    public void SPSCWC_ClickHandler(object sender, EventArgs e)
    {
      try
      {
        BCFunctions.BackUpFiles("STRWC.xls");

        string xFileName = GVar.Path.DataFile + "STRWC.xls";
        SPSCWC.Document.SaveDocument(xFileName);
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
      }
      catch { }
    }

    /// <summary>
    /// Maps the selected tree node to a worksheet name. No node or a root node gives "Sheet1", a
    /// level 1 node gives its own text and a level 2 node gives its parent's text. Deeper nodes
    /// leave the name empty.
    /// </summary>
    private void TVReConnItem_AfterSelect(object sender, TreeViewEventArgs e)
    {
      try
      {
        string xAreaName = "";
        if (TVReConnItem.SelectedNode == null || TVReConnItem.SelectedNode.Level == 0)
        {
          xAreaName = "Sheet1";
        }
        else if (TVReConnItem.SelectedNode.Level == 1)
        {
          xAreaName = TVReConnItem.SelectedNode.Text;
        }
        else if (TVReConnItem.SelectedNode.Level == 2)
        {
          xAreaName = TVReConnItem.SelectedNode.Parent.Text;
        }
        xAreaName = PTMFunctions.xRemoveUnwantedChar(xAreaName);

        // Cuts the cleaned name to its first 30 characters, so it matches a sheet name stored at
        // that length.
        if (xAreaName.Length > 30)
        {
          xAreaName = xAreaName.Substring(0, 30);
        }

        try
        {
          // CheckWSExists runs before activation. Any failure keeps the current worksheet active.
          DevExp.CheckWSExists(SpShReConn.Document, xAreaName);
          SpShReConn.Document.Worksheets.ActiveWorksheet = SpShReConn.Document.Worksheets[xAreaName];
        }
        catch { }
      }
      catch { }
    }

    /// <summary>
    /// Loads a user-chosen file into SpShDPR and passes the document, the current phase and the
    /// phase details to xReadNonLinLineInValid. Cancelling the dialog ends the handler at once.
    /// </summary>
    private void btnDPRValidate_Click(object sender, EventArgs e)
    {
      try
      {
        mOpenFile.InitialDirectory = GVar.Path.DataFile;
        mOpenFile.Filter = "All Files (*.*) | *.*";
        if (mOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
        {
          return;
        }
        string xFileName = mOpenFile.FileName;
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        CQBClasses.Task xDpr = new CQBClasses.Task();
        SpShDPR.BeginUpdate();
        PTMFunctions.OpenFile(xFileName, SpShDPR);
        Tasks_DPR_ReadWrite.xReadNonLinLineInValid(SpShDPR.Document, gCur.PhID3, mLstPhDtl, out xDpr);
      }
      catch { }
      finally
      {
        SpShDPR.EndUpdate();
        this.Cursor = System.Windows.Forms.Cursors.Default;
      }
    }

    /// <summary>
    /// Stores the selected building's key in gCur.BldID3 and writes it to the registry under
    /// "BldID3". With nothing selected, the previous value is written again.
    /// </summary>
    private void cmbAln_SelectedIndexChanged(object sender, EventArgs e)
    {
      try 
      {
        if (cmbBld.SelectedItem != null)
        {
          gCur.BldID3 = ((KeyValuePair<string, string>)cmbBld.SelectedItem).Key;
        }
       Application.UserAppDataRegistry.SetValue("BldID3", gCur.BldID3);
      }
      catch { }
    }

    private void SpShDPR_Click(object sender, EventArgs e)
    {

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
