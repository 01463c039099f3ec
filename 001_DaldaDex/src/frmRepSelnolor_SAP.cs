/*
 * Builds a daily report in a DevExpress spreadsheet from task data for the current phase. Any
 * change to the date text box, whether from the arrow buttons, the calendar or form load, runs
 * txtDate_TextChanged. That handler opens a SQL connection, and PopSpSh writes a header row and
 * one row per task for each member of the phase set. A sheet named ColMap maps four report columns
 * to phase field names picked from an in-cell list. The mapping is stored as a comma-joined string
 * under "HGRepCplMap" in the user app-data registry and is read back each time rows are built. A
 * context-menu item saves the workbook to a file and opens it.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Font = System.Drawing.Font;

namespace DaldaDex
{
    public class frmRepSelnolor_SAP : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabQtySch;
        private System.Windows.Forms.TabPage tabWeekWiseProgram;
        private System.Windows.Forms.TabPage tabSAPDailyDataEntry;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblPhaseA;
        private System.Windows.Forms.Button btnSaveColMap;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.Button btnShowByDPR;
        private System.Windows.Forms.Button btnDatePre;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Button btnDateNext;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.MonthCalendar Cal;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDPR;

        /// <summary>
        /// The report date. Each date control moves this value first and then writes it into
        /// txtDate, whose TextChanged handler rebuilds the report for that day.
        /// </summary>
        DateTime mDate = DateTime.Now;
        /// <summary>
        /// The first character of each label is the target column letter used by PopRowsPhDetails;
        /// for example, "U Work Order No" gives column U. The order matches the four
        /// comma-separated entries saved under "HGRepCplMap".
        /// </summary>
        List<string> mLstColMapNames = new List<string> { "B Client RFI Number", "C Date of Inspection", "D Time of Inspection", "U Work Order No" };

        public frmRepSelnolor_SAP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards tree-node drawing to BCFunctions.TVDrawNode; any exception is swallowed so a
        /// drawing error does not interrupt painting.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }


        //*********************************************************************
        //Load & Format Form
        //*********************************************************************
        private void frmRepHG1_Load(object sender, EventArgs e)
        {
            try
            {
                // Assigning txtDate.Text here changes it from empty, which raises
                // txtDate_TextChanged, so today's report is built as the form loads.
                mDate = DateTime.Now;
                txtDate.Text = mDate.ToString("dd.MM.yyyy");

                DevExp.CheckWSExists(SpShDPR.Document, "ColMap");



                // The first sheet is made active because PopSpSh writes into the active sheet
                // unless that sheet is ColMap.
                SpShDPR.Document.Worksheets.ActiveWorksheet = SpShDPR.Document.Worksheets[0];
            }
            catch { }

        }

        private void txtDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                DateTime dt;
                // Only an exact dd.MM.yyyy string parses; otherwise the calendar opens at its
                // current selection.
                if (DateTime.TryParseExact(txtDate.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt))
                {
                    Cal.SetDate(dt);

                }
                // The calendar stays visible until a date is picked, and Cal_DateSelected hides it
                // again.
                Cal.Visible = true;
            }
            catch { }
        }

        private void btnDateNext_Click(object sender, EventArgs e)
        {
            // A wait cursor is shown because the text change below rebuilds the report
            // synchronously, including the database query.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // One day forward; the new text triggers the rebuild through txtDate_TextChanged.
                mDate = mDate.AddDays(1);
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        private void btnDatePre_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // One day back; the rebuild follows through txtDate_TextChanged as for the
                // next-day button.
                mDate = mDate.AddDays(-1);
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        private void Cal_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Cal.Visible = false;
                // Only SelectionStart is used, so if a range is selected, the report covers its
                // first day.
                mDate = Cal.SelectionStart;
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }


        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            // A fresh connection is opened on every date change. BeginUpdate suspends spreadsheet
            // redraw until EndUpdate in the finally block, so the pair stays balanced even when
            // loading fails.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj); SpShDPR.BeginUpdate();
            try
            {
                DBConn.Open();
                PopSpSh(DBConn);
            }
            catch (Exception ex)
            {
                // PopSpSh catches its own errors, so this path mostly sees failures such as Open.
                // The report sheet is cleared so no stale day remains, while ColMap is left
                // untouched so the column mapping survives.
                if (SpShDPR.ActiveWorksheet.Name != "ColMap") SpShDPR.ActiveWorksheet.GetUsedRange().Clear();
                MessageBox.Show("Report could not be loaded: " + ex.Message);
            }
            finally
            {
                DBConn.Close(); SpShDPR.EndUpdate();
            }
        }

        /// <summary>
        /// pop Spreadsheet only non boq non signal 
        /// </summary>
        private void PopSpSh(SqlConnection DBConn)
        {
            try
            {
                // Row cursor: row 0 holds the header, and each task pre-increments it. Tasks from
                // all members therefore run on in rows 1, 2, 3 and onward without gaps.
                int mR = 0;
                // One block of rows is produced per member ID returned for gCur.PhaseSSID, in list
                // order.
                List<string> mLst = SSs.xGetLstSSMemberID_BySSID(gCur.PhaseSSID);
                Worksheet SheetHG = SpShDPR.ActiveWorksheet;
                // The ColMap sheet must never receive report data. If it is active, sheet 0 is
                // used instead, and if sheet 0 is itself ColMap the build stops with a message.
                if (SheetHG.Name == "ColMap")
                {
                    SheetHG = SpShDPR.Document.Worksheets[0];
                    SpShDPR.Document.Worksheets.ActiveWorksheet = SheetHG;
                    if (SheetHG.Name == "ColMap")
                    {
                        MessageBox.Show("Select Some Other Sheet");
                        return;
                    }
                }
                // The old used range is cleared first, so a day with fewer tasks leaves no rows
                // from the previous day.
                SheetHG.GetUsedRange().Clear();
                Row xRw = SheetHG.Rows[mR];
                xRw.Font.Bold = true;
                SheetHG.DefaultColumnWidth = 300;
                PopSpShHeader(xRw);
                for (int j = 0; j < mLst.Count; j++)
                {
                    List<PhaseDetail> mLstPhDetails = PhaseDetails.xGetList(mLst[j]);
                    // The mapping is re-read from the registry for each member. With nothing
                    // saved, the default ",,," splits into four empty names.
                    List<string> mColMaps = Application.UserAppDataRegistry.GetValue("HGRepCplMap", ",,,").ToString().Split(',').ToList();


                    List<Task> mLst1 = new List<Task>();
                    // Tasks for this member and the chosen day are requested with the date as
                    // yyyyMMdd.
                    mLst1 = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, mLst[j], mDate.ToString("yyyyMMdd"), "");
                    for (int i = 0; i < mLst1.Count; i++)
                    {
                        // mR is incremented inside the indexer, so the first task lands on row 1,
                        // directly under the header.
                        xRw = SheetHG.Rows[mR = mR + 1];
                        PopRows(xRw, mLst1[i]);
                        // PopRows fills the fixed columns first; PopRowsPhDetails then writes the
                        // mapped columns and column M on the same row.
                        PopRowsPhDetails(xRw, mLst1[i], mLstPhDetails, mColMaps);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Pop Headers of Spreadsheet
        /// </summary>
        /// <param name="xRow"></param>
        private void PopSpShHeader(Row xRow)
        {
            try
            {

                // Header cells are set by zero-based index, so index 0 is column A and index 42 is
                // column AQ, for 43 headers in all.
                xRow[0].Value = "DPR No";
                xRow[1].Value = "RFI Number";
                xRow[2].Value = "RFI Number";
                xRow[3].Value = "Prj. Def";
                xRow[4].Value = "BOQ Type";
                xRow[5].Value = "ST Type";
                xRow[6].Value = "Inspection / DPR Date.";
                xRow[7].Value = "RFI Approval Status";
                xRow[8].Value = "Link";
                xRow[9].Value = "Location";
                xRow[10].Value = "Side";
                xRow[11].Value = "Layer";
                xRow[12].Value = "Rework";
                xRow[13].Value = "BOQ Header Number";
                xRow[14].Value = "BOQ Header Description";
                xRow[15].Value = "BOQ Item Number";
                xRow[16].Value = "BOQ Item Description";
                xRow[17].Value = "Design CH On";
                xRow[18].Value = "Design CH From";
                xRow[19].Value = "Design CH To";
                xRow[20].Value = "PM Location";
                xRow[21].Value = "Type Of Sub Contract";
                xRow[22].Value = "Sub Cont Code";
                xRow[23].Value = "Sub Cont Name";
                xRow[24].Value = "Work Order Number";
                xRow[25].Value = "Work Order Item";
                xRow[26].Value = "Work Order Item Desc";
                xRow[27].Value = "Service Line Number";
                xRow[28].Value = "Service Activity number";
                xRow[29].Value = "Service Text";
                xRow[30].Value = "Service Quantity";
                xRow[31].Value = "Base Unit Of Meas";
                xRow[32].Value = "Cumulative Qty";
                xRow[33].Value = "Exc. Qty";
                xRow[34].Value = "Approved Number";
                xRow[35].Value = "Approved Length";
                xRow[36].Value = "Approved Bredth";
                xRow[37].Value = "Approved Height";
                xRow[38].Value = "Total Quantity";
                xRow[39].Value = "Work Status";
                xRow[40].Value = "Rate";
                xRow[41].Value = "Total Amount";
                xRow[42].Value = "Remark";

            }
            catch { }
        }

        private void PopRows(Row xRow, Task xT)
        {
            try
            {
                Resource mRes = new Resource();
                // The resource is looked up by the first nine characters of the item ID. If it is
                // not found, or the ID is shorter than nine characters (the Substring throws and
                // is caught), this method writes nothing to the row.
                if (!Resources.xGetByID(xT.xItemID.Substring(0, 9), out mRes))
                {
                    return;
                }

                // Column A receives the first character of the resource ID, and that character
                // selects the branch below.
                xRow[0].Value = mRes.xID.Substring(0, 1);

                // The work-front name is split on '-': the first part goes to column K for type
                // "1", and the second part, when present, goes to column L.
                List<string> mWrkFrs = WorkFronts.xGetNameFromID(xT.xWFID9).Split('-').ToList();

                // Column F gets the code for the six-character prefix of the resource ID, and
                // column G gets the resource's own code.
                xRow["F"].Value = Resources.xGetCodeFromID(mRes.xID.Substring(0, 6));
                xRow["G"].Value = mRes.xCode;
                if (mRes.xID.Substring(0, 1) == "1")
                {
                    xRow["H"].Value = xT.xKMtrFrom.Replace('+', '.');
                    xRow["I"].Value = xT.xKMtrTo.Replace('+', '.');
                    xRow["J"].Value = "0.000";
                    xRow["K"].Value = mWrkFrs[0];
                }
                else
                    if (mRes.xID.Substring(0, 1) == "2")
                {
                    // Type "2" writes a single chainage into J and zeros H and I. Column E gets
                    // the ST type code from the first three characters of xSTId only when xSTId is
                    // longer than three characters. Any other type skips both branches.
                    if (xT.xSTId.Length > 3)
                    {
                        xRow["E"].Value = STTypes.xGetByID(xT.xSTId.Substring(0, 3)).xCode;
                    }
                    xRow["H"].Value = "0.000";
                    xRow["I"].Value = "0.000";
                    xRow["J"].Value = xT.xKMtrFrom.Replace('+', '.');
                    xRow["K"].Value = "1";
                }
                if (mWrkFrs.Count > 1) xRow["L"].Value = mWrkFrs[1];

                xRow["N"].Value = xT.xNo;
                xRow["O"].Value = xT.xL;
                xRow["P"].Value = xT.xW;
                xRow["Q"].Value = xT.xD;
                xRow["R"].Value = xT.xQuantity;

                xRow["S"].Value = "NA";
                // Column S stays "NA" unless the item ID is exactly 12 characters, in which case
                // the full ID's name is written.
                if (xT.xItemID.Length == 12) xRow["S"].Value = Resources.xGetNameFromID(xT.xItemID);
            }
            catch { }
        }

        private void PopRowsPhDetails(Row xRow, Task xT, List<PhaseDetail> xLstPhDetails, List<string> xLstColMaps)
        {
            try
            {
                // Index i addresses both the saved field names and mLstColMapNames, so the i-th
                // saved field goes to the column letter of the i-th label.
                for (int i = 0; i < xLstColMaps.Count; i++)
                {
                    // Names with no matching phase detail for this member, including empty ones,
                    // are skipped and their column is left as PopRows wrote it.
                    PhaseDetail mPhDtl = xLstPhDetails.Find(p => p.xName == xLstColMaps[i]);
                    if (mPhDtl == null)
                    {
                        continue;
                    }
                    xPopPhDtlsValues(xRow, xT, mPhDtl, mLstColMapNames[i].Substring(0, 1));
                    // Column M is "INTERNAL" when column U contains "hg-internal" in any letter
                    // case, otherwise "EXTERNAL". It is re-evaluated after every mapped field and
                    // is written only if at least one mapping matched.
                    if (xRow["U"].Value.ToString().ToLower().Contains("hg-internal"))
                    {
                        xRow["M"].Value = "INTERNAL";
                    }
                    else
                    {
                        xRow["M"].Value = "EXTERNAL";
                    }
                }
            }
            catch { }
        }

        private void SpShDPR_ActiveSheetChanged(object sender, ActiveSheetChangedEventArgs e)
        {
            try
            {
                // Each time ColMap becomes active, its labels and saved field names are rewritten.
                // Any unsaved edits in column B are replaced by what the registry holds.
                if (e.NewActiveSheetName == "ColMap")
                {
                    Worksheet SheetMap = SpShDPR.ActiveWorksheet;
                    SheetMap.Columns[0][0].Value = "Coloumn";
                    SheetMap.Columns[1][0].Value = "Phase Field";
                    for (int i = 0; i < mLstColMapNames.Count; i++)
                    {
                        SheetMap.Columns[0][i + 1].Value = mLstColMapNames[i];
                    }
                    List<string> mColMaps = Application.UserAppDataRegistry.GetValue("HGRepCplMap", ",,,").ToString().Split(',').ToList();
                    // The saved names are copied into B2 to B5 only when the stored string has at
                    // least four comma-separated parts.
                    if (mColMaps.Count > 3)
                    {
                        SheetMap.Columns[1][1].Value = mColMaps[0];
                        SheetMap.Columns[1][2].Value = mColMaps[1];
                        SheetMap.Columns[1][3].Value = mColMaps[2];
                        SheetMap.Columns[1][4].Value = mColMaps[3];

                    }

                    SheetMap.Columns.AutoFit(0, 2);
                    SheetMap.Rows[0].Font.Bold = true;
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
                // GetCellFromPoint returns null when the click is outside any cell, and such
                // clicks are ignored.
                Cell cell = SpShDPR.GetCellFromPoint(e.Location);
                if (cell == null)
                {
                    return;
                }
                SpShBy_MouseClick(SpShDPR.Document, cell);

            }
            catch { }
        }

        private void SpShBy_MouseClick(IWorkbook xWB, Cell cell)
        {
            // Update is suspended while the editor is built, and EndUpdate in the finally block
            // pairs with it on every return path.
            xWB.BeginUpdate();
            try
            {
                if (xWB.Worksheets.ActiveWorksheet.Name != "ColMap")
                {
                    return;
                }
                if (cell == null)
                {
                    return;
                }
                int xColIndex = cell.ColumnIndex;
                // Only column B of ColMap gets the field list, including its header row, since the
                // row index is not checked.
                if (xColIndex == 1)
                {
                    xPopComboPhFields(xWB, cell.RowIndex, xColIndex);
                }
            }
            catch { }
            finally { xWB.EndUpdate(); }
        }

        public void xPopComboPhFields(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Worksheet mWS = xWB.Worksheets.ActiveWorksheet;
                // The helper sheet SSLst is created on first use. The previously active sheet is
                // then re-selected by name, so the editor is attached while ColMap stays in view.
                if (!xWB.Worksheets.Contains("SSLst"))
                {
                    string mWSName = mWS.Name;
                    xWB.Worksheets.Add("SSLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[mWSName];
                }
                Worksheet mWS1 = xWB.Worksheets["SSLst"];
                // The list is rebuilt on each click from PhaseDetails.xGetList() with duplicate
                // names removed.
                mWS1.GetUsedRange().Clear();
                Cell mCel = mWS.Rows[xRowIndex][xColIndex];
                List<string> mLst = PhaseDetails.xGetList().Select(p => p.xName).Distinct().ToList();
                // FromLTRB is inclusive, so the range spans column A from row 0 to row Count+2.
                // With 5 names, that is A1:A8, with names in A1:A5 and three empty cells after
                // them.
                CellRange mRng1 = mWS1.Range.FromLTRB(0, 0, 0, mLst.Count + 2);
                for (int i = 0; i < mLst.Count; i++)
                {
                    mRng1[i].Value = mLst[i];
                }
                // Attaches a custom in-place editor to the clicked cell, with its values taken
                // from the SSLst range.
                mWS.CustomCellInplaceEditors.Add(mCel, CustomCellInplaceEditorType.Custom, ValueObject.FromRange(mRng1), true);
            }
            catch { }
        }

        private void btnSaveColMap_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the cell editor commits a value still being typed before column B is
                // read.
                SpShDPR.CloseCellEditor(CellEditorEnterValueMode.Default);
                Worksheet SheetMap = SpShDPR.Document.Worksheets["ColMap"];
                // Switching to ColMap raises SpShDPR_ActiveSheetChanged, which refills column B
                // from the registry before it is read here.
                if ((SpShDPR.ActiveWorksheet != SheetMap)) SpShDPR.Document.Worksheets.ActiveWorksheet = SheetMap;
                Column col = SheetMap.Columns[1];
                // B2 to B5 are joined in label order. A name containing a comma would split into
                // extra entries when the string is read back.
                string mColMap = col[1].Value + "," + col[2].Value + "," + col[3].Value + "," + col[4].Value;
                Application.UserAppDataRegistry.SetValue("HGRepCplMap", mColMap);
            }
            catch { }
        }


        /// <summary>
        /// The phase detail's xColName chooses which task field, V1 to V9, supplies the value. The
        /// converted value is written into column letter xColName only when conversion succeeds,
        /// and any other xColName writes nothing.
        /// </summary>
        public static void xPopPhDtlsValues(Row xRow, Task xT, PhaseDetail xPhDtl, string xColName)
        {
            try
            {
                string mVal = "-";
                if (xPhDtl.xColName == "V1")
                {

                    if (xGetPhDtlsValues(xPhDtl, xT.V1, out mVal))
                        xRow[xColName].Value = mVal;
                }
                else
                    if (xPhDtl.xColName == "V2")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V2, out mVal))
                        xRow[xColName].Value = mVal;
                }
                else
                        if (xPhDtl.xColName == "V3")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V3, out mVal))
                        xRow[xColName].Value = mVal;
                }
                else
                            if (xPhDtl.xColName == "V4")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V4, out mVal))
                        xRow[xColName].Value = mVal;
                }
                else
                                if (xPhDtl.xColName == "V5")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V5, out mVal))
                        xRow[xColName].Value = mVal;
                }
                else
                                    if (xPhDtl.xColName == "V6")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V6, out mVal))
                        xRow[xColName].Value = mVal;
                }
                else
                                        if (xPhDtl.xColName == "V7")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V7, out mVal))
                        xRow[xColName].Value = mVal;
                }
                else
                                            if (xPhDtl.xColName == "V8")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V8, out mVal))
                        xRow[xColName].Value = mVal;
                }
                else
                                                if (xPhDtl.xColName == "V9")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V9, out mVal))
                        xRow[xColName].Value = mVal;
                }

            }
            catch { }
        }

        /// <summary>
        /// "Text" and "Number" pass the value through, "RPro SS" resolves a processor ID to its
        /// name, and "Date" is converted by CalenderDays.DBToDashDate. A failed processor lookup or
        /// any other type returns false with "-", so the caller leaves the cell alone.
        /// </summary>
        private static bool xGetPhDtlsValues(PhaseDetail xPhDtl, string xValue, out string xRetValue)
        {
            xRetValue = "-";
            try
            {
                if (xPhDtl.xType == "Text" || xPhDtl.xType == "Number")
                {
                    xRetValue = xValue;
                    return true;
                }
                else if (xPhDtl.xType == "RPro SS")
                {
                    Processor mP = new Processor();
                    if (!Processors.xGetByID(xValue, out mP))
                    {
                        return false;
                    }
                    xRetValue = mP.xName;
                    return true;
                }
                else if (xPhDtl.xType == "Date")
                {
                    xRetValue = CalenderDays.DBToDashDate(xValue);
                    return true;
                }

                return false;
            }
            catch { return false; }
        }

        private void SpShDPR_Click(object sender, EventArgs e)
        {

        }

        private void SpShDPR_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // A new "Save File" item is added to the menu each time it is about to be shown.
                SpreadsheetMenuItem menuItem = new SpreadsheetMenuItem("Save File", SpShDPR_ClickHandler);
                e.Menu.Items.Add(menuItem);
            }
            catch { }
        }

        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // Backs up the target file first, then saves the whole workbook to the data folder
                // under the phase name plus "SAPDataTransfer.xls" and opens it with the shell's
                // default program.
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID) + "SAPDataTransfer.xls");


                string FilePath = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID) + "SAPDataTransfer.xls";

                SpShDPR.Document.SaveDocument(FilePath);
                Process.Start(new ProcessStartInfo(FilePath) { UseShellExecute = true });

            }
            catch { }
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tab control: the SAP Daily Data Entry tab has a fixed top panel of date and
        /// action buttons above the spreadsheet, with the hidden calendar overlaid. It also wires
        /// the date, calendar and spreadsheet events that drive the report.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepSelnolor_SAP));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabSAPDailyDataEntry = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblPhaseA = new System.Windows.Forms.Label();
            this.btnSaveColMap = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.btnShowByDPR = new System.Windows.Forms.Button();
            this.btnDatePre = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.btnDateNext = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.Cal = new System.Windows.Forms.MonthCalendar();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabQtySch = new System.Windows.Forms.TabPage();
            this.tabWeekWiseProgram = new System.Windows.Forms.TabPage();
            this.TC.SuspendLayout();
            this.tabSAPDailyDataEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabSAPDailyDataEntry);
            this.TC.Controls.Add(this.tabQtySch);
            this.TC.Controls.Add(this.tabWeekWiseProgram);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(3, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1240, 648);
            this.TC.TabIndex = 0;
            // 
            // tabSAPDailyDataEntry
            // 
            this.tabSAPDailyDataEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSAPDailyDataEntry.Controls.Add(this.splitContainer1);
            this.tabSAPDailyDataEntry.Location = new System.Drawing.Point(4, 22);
            this.tabSAPDailyDataEntry.Name = "tabSAPDailyDataEntry";
            this.tabSAPDailyDataEntry.Size = new System.Drawing.Size(1232, 622);
            this.tabSAPDailyDataEntry.TabIndex = 2;
            this.tabSAPDailyDataEntry.Text = "SAP Daily Data Entry";
            this.tabSAPDailyDataEntry.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblPhaseA);
            this.splitContainer1.Panel1.Controls.Add(this.btnSaveColMap);
            this.splitContainer1.Panel1.Controls.Add(this.btnExit);
            this.splitContainer1.Panel1.Controls.Add(this.btnShowAll);
            this.splitContainer1.Panel1.Controls.Add(this.btnShowByDPR);
            this.splitContainer1.Panel1.Controls.Add(this.btnDatePre);
            this.splitContainer1.Panel1.Controls.Add(this.txtDate);
            this.splitContainer1.Panel1.Controls.Add(this.btnDateNext);
            this.splitContainer1.Panel1.Controls.Add(this.label22);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Cal);
            this.splitContainer1.Panel2.Controls.Add(this.SpShDPR);
            this.splitContainer1.Size = new System.Drawing.Size(1230, 620);
            this.splitContainer1.TabIndex = 1;
            // 
            // lblPhaseA
            // 
            this.lblPhaseA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPhaseA.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPhaseA.Location = new System.Drawing.Point(282, 15);
            this.lblPhaseA.Name = "lblPhaseA";
            this.lblPhaseA.Size = new System.Drawing.Size(197, 24);
            this.lblPhaseA.TabIndex = 257;
            this.lblPhaseA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSaveColMap
            // 
            this.btnSaveColMap.Location = new System.Drawing.Point(795, 14);
            this.btnSaveColMap.Name = "btnSaveColMap";
            this.btnSaveColMap.Size = new System.Drawing.Size(100, 25);
            this.btnSaveColMap.TabIndex = 255;
            this.btnSaveColMap.Text = "Save Col Map";
            this.btnSaveColMap.UseVisualStyleBackColor = true;
            this.btnSaveColMap.Click += new System.EventHandler(this.btnSaveColMap_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Gainsboro;
            this.btnExit.Location = new System.Drawing.Point(1115, 14);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 25);
            this.btnExit.TabIndex = 254;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            // 
            // btnShowAll
            // 
            this.btnShowAll.Location = new System.Drawing.Point(1009, 14);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(100, 25);
            this.btnShowAll.TabIndex = 253;
            this.btnShowAll.Text = "Show All";
            this.btnShowAll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnShowAll.UseVisualStyleBackColor = true;
            // 
            // btnShowByDPR
            // 
            this.btnShowByDPR.Location = new System.Drawing.Point(901, 14);
            this.btnShowByDPR.Name = "btnShowByDPR";
            this.btnShowByDPR.Size = new System.Drawing.Size(100, 25);
            this.btnShowByDPR.TabIndex = 252;
            this.btnShowByDPR.Text = "Show By DPR";
            this.btnShowByDPR.UseVisualStyleBackColor = true;
            // 
            // btnDatePre
            // 
            this.btnDatePre.Location = new System.Drawing.Point(10, 20);
            this.btnDatePre.Name = "btnDatePre";
            this.btnDatePre.Size = new System.Drawing.Size(32, 23);
            this.btnDatePre.TabIndex = 250;
            this.btnDatePre.Text = "<";
            this.btnDatePre.UseVisualStyleBackColor = true;
            this.btnDatePre.Click += new System.EventHandler(this.btnDatePre_Click);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(48, 22);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(111, 20);
            this.txtDate.TabIndex = 249;
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            this.txtDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtDate_MouseDoubleClick);
            // 
            // btnDateNext
            // 
            this.btnDateNext.Location = new System.Drawing.Point(165, 20);
            this.btnDateNext.Name = "btnDateNext";
            this.btnDateNext.Size = new System.Drawing.Size(32, 23);
            this.btnDateNext.TabIndex = 251;
            this.btnDateNext.Text = ">";
            this.btnDateNext.UseVisualStyleBackColor = true;
            this.btnDateNext.Click += new System.EventHandler(this.btnDateNext_Click);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label22.Location = new System.Drawing.Point(51, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 15);
            this.label22.TabIndex = 248;
            this.label22.Text = "Date";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cal
            // 
            this.Cal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Cal.Location = new System.Drawing.Point(38, 24);
            this.Cal.Name = "Cal";
            this.Cal.TabIndex = 252;
            this.Cal.Visible = false;
            this.Cal.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.Cal_DateSelected);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDPR.Location = new System.Drawing.Point(0, 0);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(1228, 564);
            this.SpShDPR.TabIndex = 1;
            this.SpShDPR.Text = "spreadsheetControl1";
            this.SpShDPR.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPR_PopupMenuShowing);
            this.SpShDPR.ActiveSheetChanged += new DevExpress.Spreadsheet.ActiveSheetChangedEventHandler(this.SpShDPR_ActiveSheetChanged);
            this.SpShDPR.Click += new System.EventHandler(this.SpShDPR_Click);
            this.SpShDPR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPR_MouseClick);
            // 
            // tabQtySch
            // 
            this.tabQtySch.Location = new System.Drawing.Point(4, 22);
            this.tabQtySch.Name = "tabQtySch";
            this.tabQtySch.Padding = new System.Windows.Forms.Padding(3);
            this.tabQtySch.Size = new System.Drawing.Size(1232, 622);
            this.tabQtySch.TabIndex = 0;
            this.tabQtySch.Text = "Quantity Schedule";
            this.tabQtySch.UseVisualStyleBackColor = true;
            // 
            // tabWeekWiseProgram
            // 
            this.tabWeekWiseProgram.Location = new System.Drawing.Point(4, 22);
            this.tabWeekWiseProgram.Name = "tabWeekWiseProgram";
            this.tabWeekWiseProgram.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeekWiseProgram.Size = new System.Drawing.Size(1232, 622);
            this.tabWeekWiseProgram.TabIndex = 1;
            this.tabWeekWiseProgram.Text = "Week Wise Program";
            this.tabWeekWiseProgram.UseVisualStyleBackColor = true;
            // 
            // frmRepSelnolor_SAP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 654);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRepSelnolor_SAP";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Selnolor";
            this.Load += new System.EventHandler(this.frmRepHG1_Load);
            this.TC.ResumeLayout(false);
            this.tabSAPDailyDataEntry.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
