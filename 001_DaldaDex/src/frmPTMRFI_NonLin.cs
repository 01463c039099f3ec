/*
 * Loads phase data from the CQPrj database into several DevExpress spreadsheet controls and lets
 * the user fill rows in the main sheet through in-cell editors. On load, one SqlConnection is
 * shared while settings and task data are refreshed for the phase and date held in gCur and
 * mDate1. The load also builds the per-column processor lists, fills the main sheet and restores
 * the tab and option choices from the per-user registry. A click in the main sheet goes through
 * SpSh_MouseClick, which picks a combo filler by column index; each filler reads its choices from
 * cells to the left in the same row. When there are several choices they are written to a helper
 * sheet named "SSLst", which is cleared on each use, while the date buttons and the calendar move
 * mDate1.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
  public partial class frmPTMRFI_NonLin : Form
  {
    private int mCalCaller;
    private string mDateRange = "All";
    private string mFilterField = "All";
    /// <summary>
    /// Working date: the load and the day menu format it as yyyyMMdd, the month menu as yyyyMM, and
    /// the text box shows it as dd.MM.yyyy.
    /// </summary>
    private DateTime mDate1 = DateTime.Now;
    private DateTime mDate2 = DateTime.Now;
    private DateTime mDateTemp = DateTime.Now;
    private bool mShowDateTo;
    private string mShowByType = "";
    private string mShowByTime = "";
    private TextBox mTextBox;
    private DPRFormat mStyle = new DPRFormat();
    private List<Task> mReadByFormarRetTasks = new List<Task>();
    private List<string> mLstItemsForFormat = new List<string>();
    private string mMonth = "";
    private DevExpress.Spreadsheet.StyleCollection mWBDPRStyle;
    private List<double> mLstHighliteRows = new List<double>();
    private bool mPanning;
    private Point mStartingPoint = Point.Empty;
    private Point mMovingPoint = Point.Empty;
    private string mSTID39 = "000";
    /// <summary>
    /// Slots 0 to 30, one processor list per column named V1 to V30; the 31 is only a capacity, so
    /// the list starts empty until xLoadPhDtlV1V2Etc adds the slots.
    /// </summary>
    private List<List<Processor>> mLstV130 = new List<List<Processor>>(31);
    /// <summary>
    /// Phase details for gCur.PhID2, read on load; SpSh_MouseClick finds an entry by matching its
    /// xName to the header text in row 0.
    /// </summary>
    private List<PhaseDetail> mLstPhDtl = new List<PhaseDetail>();

    public frmPTMRFI_NonLin() => this.InitializeComponent();

    private void frmTaskAchNonLin_Load(object sender, EventArgs e)
    {
      // One connection serves every database call in the load and is closed in finally, even when
      // a step throws.
      SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;
      try
      {
        con.Open();
        StripChartSettings.DownLoad(con);
        // The == "" test short-circuits before Substring(0, 1), which would throw on an empty ID;
        // any ID not starting with "2" is replaced by the default item for "2".
        if (gCur.ItemID9 == "" || gCur.ItemID9.Substring(0, 1) != "2")
          gCur.ItemID9 = Resources.xGetDefItem("2");
        // Must run before ReviseAutoGenPrefix and xLoadPhDtlV1V2Etc, which both read this list.
        this.mLstPhDtl = PhaseDetails.xGetList(gCur.PhID2);
        this.xPopDefaultValForLoad();
        Resources.xGetByID(gCur.ItemID9);
        Tasks.Refresh_Day_Phase(con, gCur.PhID2, this.mDate1.ToString("yyyyMMdd"));
        gCur.ReLoadItem();
        this.Refresh();
        DPRFunctions.ReviseAutoGenPrefix(this.mLstPhDtl);
        this.xLoadPhDtlV1V2Etc();
        this.txtDPRDate.Text = this.mDate1.ToString("dd.MM.yyyy");
        this.mShowByTime = "Day";
        // A missing "DPRMonth" value gives an empty string, and a missing "TCNonLin" gives "0", so
        // a first run opens the first tab.
        this.mMonth = Application.UserAppDataRegistry.GetValue("DPRMonth", "").ToString();
        // Convert.ToInt16 throws on a non-numeric stored value; the catch then shows the message
        // and the remaining load steps are skipped.
        int index = Convert.ToInt16(Application.UserAppDataRegistry.GetValue("TCNonLin", "0").ToString());
        this.TC.SelectedIndex = index;
        Tasks.Refresh_Phase(con, gCur.PhID2);
        this.xPopSpShDay(con, this.SpShDPR.Document, "DPR");
        this.PopTVFilter();
        WorkFronts.PopCmbAln(this.cmbAln);
        ComboBox cmbAln = this.cmbAln;
        // KeyValuePair is a struct, so this new pair matches a combo item only when both the ID
        // and the name are equal.
        KeyValuePair<string, string> keyValuePair = new KeyValuePair<string, string>(gCur.WFID3, WorkFronts.xGetNameFromID(gCur.WFID3));
        object obj = keyValuePair;
        cmbAln.SelectedItem = obj;
        this.chkImagesSaveToLocal.Checked = Convert.ToBoolean(Application.UserAppDataRegistry.GetValue("RTImageSave", "false"));
        this.LoadBarManager();
        this.WindowState = FormWindowState.Maximized;
      }
      catch (Exception ex)
      {
        // Any failing step ends the load here; finally still restores the cursor and closes the
        // connection.
        MessageBox.Show(ex.Message);
      }
      finally
      {
        this.Cursor = Cursors.Default;
        con.Close();
      }
    }

    /// <summary>
    /// Gives each of the seven spreadsheet controls a full status bar hosted on its own tab page.
    /// </summary>
    private void LoadBarManager()
    {
      try
      {
        this.SpShDPR.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabDPR;
        this.SPSCWC.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabWorkComplete;
        this.SpShReConn.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabReCon;
        this.SPSCInValid.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabInValData;
        this.SPSCRep.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabFilterRep;
        this.SpShUserData.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabUserData;
        this.SpShImages.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this.tabImages;
      }
      catch
      {
      }
    }

    private void xPopMnuNames()
    {
      try
      {
        this.popLblItem();
        this.popLblWF();
        gCur.ReLoadItem();
      }
      catch
      {
      }
    }

    private void frmTaskAchNonLin_KeyDown(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Passes the current phase and mDate1 as yyyyMMdd to MultiTasks.DL_Day_Phase on a connection
    /// opened and closed within this handler.
    /// </summary>
    private void mnuWriteByDay_Click(object sender, EventArgs e)
    {
      SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;
      try
      {
        sender.ToString();
        con.Open();
        MultiTasks.DL_Day_Phase(con, gCur.PhID2, this.mDate1.ToString("yyyyMMdd"));
        string str = GVar.Path.DataFile + "291_" + Phases.xGetNameFromID(gCur.PhID2) + "_By Date -" + this.mDate1.ToString("yyyyMMdd") + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
      }
      catch
      {
      }
      finally
      {
        con.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Same as the day handler, but mDate1 is formatted as yyyyMM and passed to DL_Month_Phase.
    /// </summary>
    private void mnuWriteByMonth_Click(object sender, EventArgs e)
    {
      SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;
      try
      {
        sender.ToString();
        con.Open();
        MultiTasks.DL_Month_Phase(con, gCur.PhID2, this.mDate1.ToString("yyyyMM"));
        string str = GVar.Path.DataFile + "291_" + Phases.xGetNameFromID(gCur.PhID2) + "_By Month -" + this.mDate1.ToString("yyyyMM") + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
      }
      catch
      {
      }
      finally
      {
        con.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Passes only the phase, with no date, to DL_Phase.
    /// </summary>
    private void mnuWriteAll_Click(object sender, EventArgs e)
    {
      SqlConnection con = new SqlConnection(GVar.ConnString.CQPrj);
      this.Cursor = Cursors.WaitCursor;
      try
      {
        sender.ToString();
        con.Open();
        MultiTasks.DL_Phase(con, gCur.PhID2);
        string str = GVar.Path.DataFile + "291_" + Phases.xGetNameFromID(gCur.PhID2) + "_All -" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
      }
      catch
      {
      }
      finally
      {
        con.Close();
        this.Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Only the field and the text box change; no data is reloaded here.
    /// </summary>
    private void btnDPRDatePre_Click(object sender, EventArgs e)
    {
      try
      {
        this.mDate1 = this.mDate1.AddDays(-1.0);
        this.txtDPRDate.Text = this.mDate1.ToString("dd.MM.yyyy");
      }
      catch
      {
      }
    }

    private void btnDPRDateNext_Click(object sender, EventArgs e)
    {
      try
      {
        this.mDate1 = this.mDate1.AddDays(1.0);
        this.txtDPRDate.Text = this.mDate1.ToString("dd.MM.yyyy");
      }
      catch
      {
      }
    }

    /// <summary>
    /// Hides the calendar and takes the first selected day as the new working date.
    /// </summary>
    private void xDPRCalender_DateSelected(object sender, DateRangeEventArgs e)
    {
      try
      {
        this.xDPRCalender.Visible = false;
        this.mDate1 = this.xDPRCalender.SelectionStart;
        this.txtDPRDate.Text = this.mDate1.ToString("dd.MM.yyyy");
      }
      catch
      {
      }
    }

    private void xLoadPhDtlV1V2Etc()
    {
      try
      {
        // Fill slots 0..30 with empty lists first so that every V column number from 1 to 30 has a
        // position that can be assigned without going out of range.
        for (int index = 0; index <= 30; ++index)
          this.mLstV130.Add(new List<Processor>());
        // Only "RPro SS" details whose column name is V followed by 1 to 30 fill a slot, for
        // example "V7" goes to slot 7, while "V31" or "VA" is skipped; a later detail with the
        // same number overwrites an earlier one.
        for (int index = 0; index < this.mLstPhDtl.Count; ++index)
        {
          if (this.mLstPhDtl[index].xType == "RPro SS")
          {
            PhaseDetail phaseDetail = this.mLstPhDtl[index];
            if (phaseDetail.xColName.StartsWith("V"))
            {
              string s = phaseDetail.xColName.Substring(1);
              short result;
              if (short.TryParse(s, out result) && result >= 1 && result <= 30)
                this.mLstV130[result] = Processors.xGetByLstID(SSs.GetLst6PId(phaseDetail.xValue));
            }
          }
        }
      }
      catch
      {
      }
    }

    private void SpShDPR_MouseClick(object sender, MouseEventArgs e)
    {
      try
      {
        // A click outside any cell gives null, which SpSh_MouseClick returns on.
        DevExpress.Spreadsheet.Cell cellFromPoint = this.SpShDPR.GetCellFromPoint((PointF) e.Location);
        this.SpSh_MouseClick(this.SpShDPR.Document, cellFromPoint);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Row 0 holds the column headers; the clicked column picks which editor or value is set for
    /// that row. BeginUpdate is paired with EndUpdate in finally, so the workbook leaves update
    /// mode even on an early return or an exception.
    /// </summary>
    private void SpSh_MouseClick(IWorkbook xWB, DevExpress.Spreadsheet.Cell cell)
    {
      xWB.BeginUpdate();
      try
      {
        Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
        if (cell == null)
          return;
        int columnIndex = cell.ColumnIndex;
        int rowIndex = cell.RowIndex;
        Row row = worksheet.Rows[rowIndex];
        // Resets the whole clicked row to black text on every click, including the header row.
        row.Font.Color = Color.Black;
        string xColName = worksheet.Rows[0][columnIndex].DisplayText;
        string displayText1 = row[2].DisplayText;
        string displayText2 = row[3].DisplayText;
        string displayText3 = row[4].DisplayText;
        string displayText4 = row[5].DisplayText;
        string displayText5 = row[6].DisplayText;
        // Columns 2 and 3 form one chain, and 4, 5, 6 and columns above 12 form another; a column
        // index fits at most one branch, and columns 0, 1 and 7 to 12 get nothing.
        if (columnIndex == 2)
          this.xPopComboForSTType(xWB, rowIndex, columnIndex);
        else if (columnIndex == 3)
          this.xPopComboForSTLocations(xWB, rowIndex, columnIndex, displayText1);
        if (columnIndex == 4)
          this.xPopComboForWF9(xWB, rowIndex, columnIndex, displayText2);
        else if (columnIndex == 5)
          this.xPopComboForItems(xWB, rowIndex, columnIndex, displayText2, displayText3);
        else if (columnIndex == 6)
          this.xPopComboForRFI(xWB, rowIndex, columnIndex, displayText4);
        else if (columnIndex > 12)
        {
          // Find returns the first detail whose name equals the header, or null when the header
          // has no detail.
          PhaseDetail phaseDetail = this.mLstPhDtl.Find(p => p.xName == xColName);
          if (phaseDetail == null)
            return;
          if (phaseDetail.xType == "RPro SS")
          {
            this.xPopComboForProc(xWB, rowIndex, columnIndex, phaseDetail);
          }
          else
          {
            if (!(phaseDetail.xType == "Date"))
              return;
            // A "Date" column gets the dd-MMM-yyyy format and a date picker on just this cell.
            cell.NumberFormat = "dd-MMM-yyyy";
            CellRange cellRange = cell;
            worksheet.CustomCellInplaceEditors.Add(cellRange, CustomCellInplaceEditorType.DateEdit);
          }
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
    /// Sets up the structure-type cell: with no types nothing happens, with one type its name is
    /// written straight into the cell, and with more the names become a combo box list.
    /// </summary>
    public void xPopComboForSTType(IWorkbook xWB, int xRowIndex, int xColIndex)
    {
      try
      {
        Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
        List<STType> list = STTypes.xGetList();
        switch (list.Count)
        {
          case 0:
            break;
          case 1:
            worksheet.Rows[xRowIndex][xColIndex].Value = (CellValue) list[0].xName;
            break;
          default:
            DevExpress.Spreadsheet.CellRange cell;
            CellRange xSource;
            // Adding a worksheet makes it active, so the sheet that was active is restored by name
            // before the editor is attached.
            if (!xWB.Worksheets.Contains("SSLst"))
            {
              string name = worksheet.Name;
              xWB.Worksheets.Add("SSLst");
              xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[name];
            }
            Worksheet worksheet1 = xWB.Worksheets["SSLst"];
            // The helper sheet's first column is reused for every combo, so earlier contents are
            // cleared first.
            worksheet1.GetUsedRange().Clear();
            cell = worksheet.Rows[xRowIndex][xColIndex];
            // The range runs from row 0 to row Count+2; for example, three names give six cells,
            // A1 to A6, with the names in A1 to A3 and the rest empty.
            xSource = worksheet1.Range.FromLTRB(0, 0, 0, list.Count + 2);
            for (int index = 0; index < list.Count; ++index)
              xSource[index].Value = (CellValue) list[index].xName;
            worksheet.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xSource), true);
            break;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Lists structures of the type named in column 2 that belong to gCur.WFID3; if that name has
    /// no ID, nothing is set.
    /// </summary>
    public void xPopComboForSTLocations(IWorkbook xWB, int xRowIndex, int xColIndex, string xSTType)
    {
      try
      {
        Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
        string xID;
        // The type is looked up by its display name, so the column 2 text must match a type name
        // exactly.
        if (!STTypes.xGetIDFromName(xSTType, out xID))
          return;
        List<Structure> bySttypeId3 = Structures.GetBySTTypeID3(xID, gCur.WFID3);
        switch (bySttypeId3.Count)
        {
          case 0:
            break;
          case 1:
            worksheet.Rows[xRowIndex][xColIndex].Value = (CellValue) bySttypeId3[0].xName;
            break;
          default:
            DevExpress.Spreadsheet.CellRange cell;
            CellRange xSource;
            if (!xWB.Worksheets.Contains("SSLst"))
            {
              string name = worksheet.Name;
              xWB.Worksheets.Add("SSLst");
              xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[name];
            }
            Worksheet worksheet1 = xWB.Worksheets["SSLst"];
            worksheet1.GetUsedRange().Clear();
            cell = worksheet.Rows[xRowIndex][xColIndex];
            xSource = worksheet1.Range.FromLTRB(0, 0, 0, bySttypeId3.Count + 2);
            for (int index = 0; index < bySttypeId3.Count; ++index)
              xSource[index].Value = (CellValue) bySttypeId3[index].xName;
            worksheet.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xSource), true);
            break;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Finds the structure named in column 3 within gCur.WFID3, collects the WFID9 values of its
    /// STWF links and offers the matching work fronts by name.
    /// </summary>
    public void xPopComboForWF9(IWorkbook xWB, int xRowIndex, int xColIndex, string xStrLoc)
    {
      try
      {
        Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
        string xID3;
        if (!Structures.xGetIDFromName(gCur.WFID3, xStrLoc, out xID3))
          return;
        List<string> list = STWFs.xGetListByStID9(gCur.WFID3, xID3).Select<STWF, string>(p => p.xWFID9).ToList<string>();
        List<WorkFront> lstFromIdLst = WorkFronts.xGetLstFromIDLst(list);
        switch (lstFromIdLst.Count)
        {
          case 0:
            break;
          case 1:
            worksheet.Rows[xRowIndex][xColIndex].Value = (CellValue) lstFromIdLst[0].xName;
            break;
          default:
            DevExpress.Spreadsheet.CellRange cell;
            CellRange xSource;
            if (!xWB.Worksheets.Contains("SSLst"))
            {
              string name = worksheet.Name;
              xWB.Worksheets.Add("SSLst");
              xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[name];
            }
            Worksheet worksheet1 = xWB.Worksheets["SSLst"];
            worksheet1.GetUsedRange().Clear();
            cell = worksheet.Rows[xRowIndex][xColIndex];
            xSource = worksheet1.Range.FromLTRB(0, 0, 0, lstFromIdLst.Count + 2);
            for (int index = 0; index < lstFromIdLst.Count; ++index)
              xSource[index].Value = (CellValue) lstFromIdLst[index].xName;
            worksheet.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xSource), true);
            break;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Offers the items linked to the work front named in column 4, shown by resource name.
    /// </summary>
    public void xPopComboForItems(
      IWorkbook xWB,
      int xRowIndex,
      int xColIndex,
      string xStrLoc,
      string xWF6)
    {
      try
      {
        Worksheet worksheet = xWB.Worksheets.ActiveWorksheet;
        string xID3;
        if (!Structures.xGetIDFromName(gCur.WFID3, xStrLoc, out xID3))
          return;
        List<string> list1 = STWFs.xGetListByStID9(gCur.WFID3, xID3).Select<STWF, string>(p => p.xWFID9).ToList<string>();
        WorkFront worksheetDetail3 = new WorkFront();
        WorkFronts.xGetByName(xWF6, out worksheetDetail3);
        // A work front name that cannot be resolved leaves the cell unchanged.
        if (worksheetDetail3 == null)
          return;
        // Distinct keeps an item linked more than once to the work front from appearing twice in
        // the list.
        List<string> list2 = WFItems.GetListByWFID9(worksheetDetail3.xID).Select<WFItem, string>(p => p.ItemId).Distinct<string>().ToList<string>();
        switch (list2.Count)
        {
          case 0:
            break;
          case 1:
            worksheet.Rows[xRowIndex][xColIndex].Value = (CellValue) Resources.xGetNameFromID(list2[0]);
            break;
          default:
            DevExpress.Spreadsheet.CellRange cell;
            CellRange xSource;
            if (!xWB.Worksheets.Contains("SSLst"))
            {
              string name = worksheet.Name;
              xWB.Worksheets.Add("SSLst");
              xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[name];
            }
            Worksheet worksheet1 = xWB.Worksheets["SSLst"];
            worksheet1.GetUsedRange().Clear();
            cell = worksheet.Rows[xRowIndex][xColIndex];
            xSource = worksheet1.Range.FromLTRB(0, 0, 0, list2.Count + 2);
            for (int index = 0; index < list2.Count; ++index)
              xSource[index].Value = (CellValue) Resources.xGetNameFromID(list2[index]);
            worksheet.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xSource), true);
            break;
        }
      }
      catch
      {
      }
    }
  }
}
