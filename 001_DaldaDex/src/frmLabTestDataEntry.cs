/*
 * Drives a three-tab lab-test screen: data entry, reports, and image viewing. Each tab picks a
 * form group, then a form, then a date or range, and the form's rows are downloaded through
 * LabTestDatas and written into a spreadsheet control. Five fields are shared by all tabs: the
 * chosen group (mDCDef3), the chosen form (mDCDef6), its column definitions (mLstDCDef9), and one
 * date (mDate). So a date or form picked on one tab is the one the next tab starts from. On the
 * entry tab, rows without a UID in column 0 are new rows for Save. Rows that have one can be
 * rewritten with Update Row or removed with Delete Rows. Both reload the day afterwards.
 */
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using System.Drawing.Imaging;
using DaldaDex;

namespace DaldaDex
{
    public partial class frmLabTestDataEntry : Form
    {
        // --------------------------------------------------------
        LabTestDef mDCDef6 = new LabTestDef();
        /// <summary>
        /// The chosen form group. Its ID is the first three characters of the form ID held in
        /// mDCDef6, the form whose columns and data every tab works with.
        /// </summary>
        LabTestDef mDCDef3 = new LabTestDef();
        /// <summary>
        /// One date shared by all three tabs. Every date button, calendar and day query reads or
        /// moves this value, not the text boxes, which only show it as dd.MM.yyyy.
        /// </summary>
        DateTime mDate = DateTime.Now;
        /// <summary>
        /// Column definitions of the current form, ordered as the downloads expect. Header drawing,
        /// cell clicks and the column-name lists given to LabTestDatas all read this list, so
        /// whatever last reassigned it decides the columns.
        /// </summary>
        List<LabTestDef> mLstDCDef9 = new List<LabTestDef>();
        // ------------------------------------------------------------------
        bool mPanning;
        /// <summary>
        /// Pan state for the picture box. mStartingPoint is the mouse position minus the image
        /// offset at press time, and mMovingPoint is the offset the image is drawn at.
        /// </summary>
        Point mStartingPoint = Point.Empty;
        Point mMovingPoint = Point.Empty;
        // ------------------------------------------------------------------

        public frmLabTestDataEntry()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the form on a given form definition and derives its group from the first three
        /// characters of that definition's xID.
        /// </summary>
        public frmLabTestDataEntry(LabTestDef xDCDef6)
        {
            InitializeComponent();
            mDCDef6 = xDCDef6;
            mDCDef3 = LabTestDefs.GetByID(mDCDef6.xID.Substring(0, 3));
        }
        /// <summary>
        /// Downloads the definitions and fills the group combo. It then selects the group and form,
        /// and each selection fires its SelectedIndexChanged handler, which cascades into a data
        /// load. Any exception skips the rest of the try, but the finally still closes the
        /// connection and restores the cursor.
        /// </summary>
        private void frmLabTestDataEntry_Load(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // Runs before the combo fill and the GetByID lookups below, which read
                // LabTestDefs.
                LabTestDefs.DownLoad(DBConn);
                // -----------------------------------------
                LabTestDefs.xPopCmb3(cmbDEFormGroup);
                // If xID has fewer than three characters, Substring throws here, and the catch
                // leaves the combos and the date box unset.
                LabTestDef xDef3 = LabTestDefs.GetByID(mDCDef6.xID.Substring(0, 3));
                if (xDef3 != null)
                {
                    // A new KeyValuePair matches an existing item because struct equality compares
                    // key and value. Selecting the group fires cmbFormGroup_SelectedIndexChanged,
                    // which fills cmbDEForm and selects its first entry. The next line then moves
                    // the selection to the wanted form, which triggers a second load.
                    cmbDEFormGroup.SelectedItem = new KeyValuePair<string, string>(xDef3.xID, xDef3.xName);
                    cmbDEForm.SelectedItem = new KeyValuePair<string, string>(mDCDef6.xID, mDCDef6.xName);
                }
                // ---------------------------------------------
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
                // Setting txtDate just before this raises txtDate_TextChanged, which reloads the
                // day's rows for the form already chosen.
                this.Text = "2";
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
        /// On each tab switch, pushes the shared date and the current group and form back into that
        /// tab's controls. The selection changes cascade into data loads in the same way as in
        /// Load.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabDE)
                {
                    txtDate.Text = mDate.ToString("dd.MM.yyyy");
                    cmbDEFormGroup.SelectedItem = new KeyValuePair<string, string>(mDCDef3.xID, mDCDef3.xName);
                    cmbDEForm.SelectedItem = new KeyValuePair<string, string>(mDCDef6.xID, mDCDef6.xName);
                }
                else if (TC.SelectedTab == tabReport)
                {
                    txtRepDate.Text = mDate.ToString("dd.MM.yyyy");
                    // The report group combo is refilled on every visit, so its items are fresh
                    // before the selection below is looked up in them.
                    LabTestDefs.xPopCmb3(cmbRepFrmGrp);
                    cmbRepFrmGrp.SelectedItem = new KeyValuePair<string, string>(mDCDef3.xID, mDCDef3.xName);
                    cmbRepFrm.SelectedItem = new KeyValuePair<string, string>(mDCDef6.xID, mDCDef6.xName);
                }
                else if (TC.SelectedTab == tabImages)
                {
                    txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
                    // The image tab shows a tree of forms. Choosing one of them, not a combo,
                    // drives the image sheet.
                    LabTestDefs.xPopTVForms(TVImagesSelection);
                }
            }
            catch
            {
            }
        }
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            { }
        }
        /// <summary>
        /// Lists the forms of the chosen group in cmbDEForm and records the group in mDCDef3. It
        /// empties the entry sheet, including in-place editors left by earlier cell clicks, and
        /// selects the first form, which fires the load. If the group has no forms, the sheet stays
        /// empty.
        /// </summary>
        private void cmbFormGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDEFormGroup.SelectedItem == null) return;
                string xID = ((KeyValuePair<string, string>)cmbDEFormGroup.SelectedItem).Key;
                // ------------------------------------
                LabTestDefs.xPopCmb6(cmbDEForm, xID);
                mDCDef3 = LabTestDefs.GetByID(xID);
                // ------------------------------------
                Worksheet xWS = SpSh.Document.Worksheets.ActiveWorksheet;
                // The used range is cleared twice, once for values and once for formats, so colour
                // marks such as the red ReqD cells from GetRow go too.
                xWS.GetUsedRange().Clear();
                xWS.GetUsedRange().ClearFormats();
                xWS.CustomCellInplaceEditors.Clear();
                // -----------------------------------------------------
                if (cmbDEForm.Items.Count > 0) cmbDEForm.SelectedIndex = 0;
            }
            catch
            { }
        }
        /// <summary>
        /// Takes the chosen form key and makes it current in mDCDef6 and mLstDCDef9. It then
        /// downloads that form's rows for mDate, passing the column names in definition order, and
        /// fills the entry sheet.
        /// </summary>
        private void cmbDEForm_SelectedIndexChanged(object sender, EventArgs e)
        {

            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if(cmbDEForm.SelectedItem == null) return;
                string getCmb = ((KeyValuePair<string, string>)cmbDEForm.SelectedItem).Key;
                mDCDef6 = LabTestDefs.GetByID(getCmb);
                // This must be set before the download, because the column-name list built from it
                // tells the query which columns to return.
                mLstDCDef9 = LabTestDefs.GetList9(mDCDef6.xID);
                // -----------------------------------------------------
                DBConn.Open();
                List<LabTestData> xLstData = LabTestDatas.DownLoadBy6_Day(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName, mDate.ToString("yyyyMMdd"));
                PopDataDE(xLstData);
                // The return still runs the finally, so the connection is closed and the cursor
                // reset.
                return;
            }
            catch
            { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }

        }
        private void btnDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                // Only mDate and the box change here. The new text raises txtDate_TextChanged, and
                // that handler does the reload.
                mDate = mDate.AddDays(-1);
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            { }
        }
        private void btnDateNext_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the hidden calendar on the date typed in the box. If the text does not parse as
        /// dd.MM.yyyy, the calendar keeps its previous date.
        /// </summary>
        private void txtDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime xD = new DateTime();
                if (DateTime.TryParseExact(txtDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out xD))
                {
                    xCal.SetDate(xD);
                }
                xCal.Visible = true;
            }
            catch
            { }
        }
        private void xCal_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCal.Visible = false;
                // The calendar's chosen day becomes the shared date, and writing it to the box
                // triggers the reload through TextChanged.
                mDate = xCal.SelectionStart;
                // ------------------------------------
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            { }
        }
        /// <summary>
        /// Every change of the date box's text reloads the entry sheet for mDate with the current
        /// form and columns. That includes changes made from code in Load, on tab switches and by
        /// the date buttons.
        /// </summary>
        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                // -----------------------------------
                List<LabTestData> xLstData = LabTestDatas.DownLoadBy6_Day(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName, mDate.ToString("yyyyMMdd"));
                PopDataDE(xLstData);
                return;
            }
            catch
            { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Rewrites the entry sheet from the rows, oldest timestamp first. Column 0 holds each
        /// row's UID and column 1 its date, and both are hidden. The ';'-separated value string
        /// fills columns from index 2 on. For example, an xValue of "7;ok;-" puts 7 in column 2, ok
        /// in column 3 and - in column 4.
        /// </summary>
        private void PopDataDE(List<LabTestData> xLstData)
        {
            // BeginUpdate stops repainting during the rewrite. The finally calls EndUpdate on
            // every path, including the early return on an empty list.
            SpSh.BeginUpdate();
            try
            {
                xLstData = xLstData.OrderBy(p => p.xTimestamp).ToList();
                // Refreshed from mDCDef6 so header drawing matches the form whose rows are being
                // written.
                mLstDCDef9 = LabTestDefs.GetList9(mDCDef6.xID);
                Worksheet xWS = SpSh.Document.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.GetUsedRange().ClearFormats();
                // Removes all combo and date editors attached by earlier clicks, since their cells
                // may now hold other rows.
                xWS.CustomCellInplaceEditors.Clear();
                // ------------------------------------
                if (xLstData.Count() == 0) return;
                // -------------------------------------
                Row xCurRow = xWS.Rows[0];
                for (int h = 0; h < xLstData.Count(); h++)
                {
                    xCurRow = xWS.Rows[h];
                    // An empty column 0 marks a row as new for btnSave_Click, so downloaded rows
                    // must carry their UID here.
                    xCurRow[0].Value = xLstData[h].xID;
                    xCurRow[1].Value = xLstData[h].xDate;
                    // ------------------------------------
                    List<string> xSubVals = xLstData[h].xValue.Split(';').ToList();
                    for (int i = 0; i < xSubVals.Count; i++)
                    {
                        xCurRow[i + 2].Value = xSubVals[i];
                    }
                }
                xWS.DefaultColumnWidth = 500;
                // The UID and date stay readable by GetRow and the delete and update handlers even
                // though they are hidden.
                xWS.Columns[0].Visible = false;
                xWS.Columns[1].Visible = false;
            }
            catch
            { }
            finally
            {
                SpSh.EndUpdate();
            }
        }
        /// <summary>
        /// Replaces the column letter with the definition name, bold and centred, for columns that
        /// have a definition. The definition with xColNo n labels sheet column n + 1. For example,
        /// xColNo 1 labels column index 2, the first value column written by PopDataDE. Columns
        /// without a match keep the default header.
        /// </summary>
        private void SpSh_CustomDrawColumnHeader(object sender, DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs e)
        {
            try
            {
                var xRel = mLstDCDef9.Find(p => p.xColNo == e.ColumnIndex - 1);
                if (xRel == null) return;
                // ------------------------------------------
                e.Handled = true;
                Rectangle ResRect;
                Color SS1Color;
                StringFormat sf;
                SS1Color = Color.Black;
                ResRect = e.Bounds;
                Font newFn = new Font(e.Font, FontStyle.Bold);
                sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                // Names longer than the header cell end in an ellipsis instead of wrapping.
                sf.Trimming = StringTrimming.EllipsisCharacter;
                e.Graphics.DrawString(xRel.xName, newFn, e.Cache.GetSolidBrush(SS1Color), ResRect, sf);
            }
            catch
            { }
        }
        /// <summary>
        /// On a click, finds the definition for the clicked column, with the same xColNo + 1
        /// mapping as the headers. It then attaches an in-place editor to that single cell
        /// according to the definition's xType. Editors are added per clicked cell, so a cell gets
        /// its drop-down only after it has been clicked once.
        /// </summary>
        private void SpSh_MouseClick(object sender, MouseEventArgs e)
        {
            SpSh.BeginUpdate();
            try
            {
                // ----------------------------
                var xCurCell = SpSh.GetCellFromPoint(e.Location);
                // A click outside any cell returns here, and the finally still ends the update.
                if (xCurCell == null) return;
                // ------------------------------------------------
                int xCurColIndex = xCurCell.ColumnIndex;
                LabTestDef xRel = mLstDCDef9.Find(p => p.xColNo == xCurColIndex - 1);
                if (xRel == null) return;
                // ------------------------------------------
                int xCurRowIndex = xCurCell.RowIndex;
                Row xCurRow = SpSh.ActiveWorksheet.Rows[xCurRowIndex];
                // ----------------------
                if (xRel.xType == "105")
                {
                    // Types 105 and 107 both build their lists from Resources, through different
                    // lookups. Each builder gets the definition's xSS, which SSs resolves to
                    // member IDs.
                    xPopComboForItem(SpSh.Document, xCurCell.RowIndex, xCurColIndex, xRel.xSS);
                }
                else if (xRel.xType == "106")
                {
                    xPopComboForWF(SpSh.Document, xCurCell.RowIndex, xCurColIndex, xRel.xSS);
                }
                else if (xRel.xType == "107")
                {
                    xPopComboForRes(SpSh.Document, xCurCell.RowIndex, xCurColIndex, xRel.xSS);
                }
                else if (xRel.xType == "108")
                {
                    xPopComboForProc(SpSh.Document, xCurCell.RowIndex, xCurColIndex, xRel.xSS);
                }
                else if (xRel.xType == "201")
                {
                    xPopComboForStructure(SpSh.Document, xCurCell.RowIndex, xCurColIndex, xRel.xSS);
                }
                else if (xRel.xType == "103")
                {
                    // Type 103 gets a date editor and a dd-MMM-yyyy display format, the format
                    // GetRow parses back.
                    xPopComboForDate(SpSh.Document, xCurCell.RowIndex, xCurColIndex);
                }
            }
            catch
            { }
            finally
            {
                SpSh.EndUpdate();
            }
        }
        /// <summary>
        /// Saves only new rows, meaning those with an empty UID in column 0. It sends them together
        /// in one upload, then reloads the day so the new rows come back with their UIDs. Rows that
        /// fail GetRow's checks are left out without a message, apart from the red ReqD mark in the
        /// failing cell.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Commits any cell still being edited. Without this, the value typed into the open
                // editor would be missing from DisplayText when the row is read.
                SpSh.CloseCellEditor(CellEditorEnterValueMode.Default);
                // BottomRowIndex is inclusive, so the loop below uses <=. For rows 0 to 4 in use,
                // it reads five rows.
                int xRowMax = SpSh.ActiveWorksheet.GetUsedRange().BottomRowIndex;
                List<string> xLstEntryData = new List<string>();
                // A ready-quoted, comma-separated fragment: the user ID, the save time as
                // yyyyMMddHHmmss, and two '-' placeholders. It is handed unchanged to
                // UpLoadDBActual.
                string xIDBy = $"'{GVar.ConnString.UserID}','{DateTime.Now.ToString("yyyyMMddHHmmss")}','-','-'";
                string xDate = mDate.ToString("yyyyMMdd");
                // ----------------------
                for (int i = 0; i <= xRowMax; i++)
                {
                    Row xRow = SpSh.ActiveWorksheet.Rows[i];
                    // Rows that already have a UID were downloaded, not typed, and are changed
                    // only through Update Row.
                    if (xRow[0].Value.ToString() != "") continue;
                    // -------------------------------------------------------------
                    List<LabTestDef> xLstDef9 = LabTestDefs.GetList9(mDCDef6.xID);
                    string xEntry = "";
                    // Each valid row becomes one "date;v1;v2;…" string. The value order follows
                    // xLstDef9.
                    if (GetRow(xRow, xDate, true, xLstDef9, out xEntry))
                    {
                        xLstEntryData.Add(xEntry);
                    }
                }
                // IF THe List Data is Available then ***************************************************
                if (xLstEntryData.Count > 0)
                {
                    // The connection is opened only when something is to be sent, so a Save with
                    // no valid new rows makes no database call.
                    DBConn.Open();
                    LabTestDatas.UpLoadDBActual(DBConn, mDCDef6.xName, xIDBy, mLstDCDef9.Select(p => p.xName).ToList(), xLstEntryData);
                    List<LabTestData> xLstData = LabTestDatas.DownLoadBy6_Day(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName, mDate.ToString("yyyyMMdd"));
                    PopDataDE(xLstData);
                }
            }
            catch (Exception Er)
            {
                MessageBox.Show(Er.Message);
            }
            finally
            {
                SpSh.EndUpdate();
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Builds the upload string for one row: the row date, then one ';'-joined value per
        /// definition. It returns false, with an empty entry, when the row already has a UID while
        /// xNew is set, when a required value fails ChkReqD, or on any exception. For instance, a
        /// new row with no date in column 1 on mDate, holding "12.5" in a number column and
        /// "abcdefg" in a text column of size 5, yields the yyyyMMdd date followed by ";12.5;abcde"
        /// (number formatting follows the current culture).
        /// </summary>
        private bool GetRow(Row xRow, string xDate, bool xNew, List<LabTestDef> xLstDef9, out string xEntry)
        {
            xEntry = "";
            try
            {
                if (xNew && xRow[0].Value.ToString().Trim() != "")
                {
                    return false;
                }
                // ---------------------------------
                DateTime xD = DateTime.Now;
                // A valid yyyyMMdd value in the hidden date column replaces the passed date. So
                // existing rows keep their own date, and new rows fall back to the shared mDate.
                if (DateTime.TryParseExact(xRow[1].Value.ToString().Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xD))
                {
                    xDate = xRow[1].Value.ToString().Trim();
                }
                // -----------------------------
                xEntry = xDate;
                for (int i = 0; i < xLstDef9.Count; i++)
                {
                    // The definition with xSeqNo n is read from column n + 1, and DisplayText
                    // gives the value as shown, such as a formatted date.
                    string xCellVal = xRow[xLstDef9[i].xSeqNo + 1].DisplayText.ToString();
                    // An empty cell is stored as "-", so every definition still produces one field
                    // and the positions in the ';' list stay aligned.
                    if (xCellVal == null || xCellVal == "") xCellVal = "-";
                    // -------------------------------
                    xCellVal = xCellVal.Replace(';', '_');
                    // Replacing ';' with '_' above keeps user text from splitting into extra
                    // fields when PopDataDE later splits on ';'.
                    if (xLstDef9[i].xIsReqD)
                    {
                        if (!ChkReqD(xLstDef9[i], xCellVal))
                        {
                            // The failing cell's value is overwritten with the text ReqD in red,
                            // and the row is rejected at the first failing column, so later
                            // columns are not checked.
                            xRow[xLstDef9[i].xSeqNo + 1].Font.Color = Color.Red;
                            xRow[xLstDef9[i].xSeqNo + 1].Value = "ReqD";
                            return false;
                        }
                    }
                    // -------------
                    if (xLstDef9[i].xType == "102") // Number
                    {
                        double xD2 = 0;
                        // A number that does not parse is stored as 0, unless the column is
                        // required, in which case ChkReqD has already rejected it.
                        double.TryParse(xCellVal, out xD2);
                        xEntry = xEntry + ";" + xD2.ToString();
                        continue;
                    }
                    else if (xLstDef9[i].xType == "103")
                    {
                        DateTime xD2 = DateTime.Now;
                        // Dates shown as dd-MMM-yyyy, as set by xPopComboForDate, are stored as
                        // yyyyMMdd. Anything else, including "-", is stored as today's date.
                        if (!DateTime.TryParseExact(xCellVal, "dd-MMM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out xD2))
                        {
                            xD2 = DateTime.Now;
                        }
                        xEntry = xEntry + ";" + xD2.ToString("yyyyMMdd");
                        continue;
                    }
                    // ------------------
                    if (xCellVal.Length > xLstDef9[i].xColSize) xCellVal = xCellVal.Substring(0, xLstDef9[i].xColSize);
                    xEntry = xEntry + ";" + xCellVal;
                }
                return true;
            }
            catch
            { return false; }
        }
        /// <summary>
        /// Tells whether a required value is acceptable for its column type. Text and formula need
        /// something other than blank or "-". Numbers must parse. Dates must match yyyyMMdd or
        /// dd-MMM-yyyy. Lookup types must name an existing resource, work front, processor or
        /// structure. Any other type passes, and an exception counts as a failure.
        /// </summary>
        private bool ChkReqD(LabTestDef xDef, string xVal)
        {
            try
            {
                if (xDef.xType == "101" || xDef.xType == "104") // Text + Formula
                {
                    // "-" is the placeholder GetRow writes for empty cells, so it counts as
                    // missing here.
                    if (xVal.Trim().Length == 0 || xVal.Trim() == "-") return false;
                }
                else if (xDef.xType == "102")
                {
                    // Number
                    double xVal2;
                    if (!double.TryParse(xVal, out xVal2))
                    { return false; }
                }
                else if (xDef.xType == "103")
                {
                    DateTime xVal2 = DateTime.Now;
                    if (!DateTime.TryParseExact(xVal, new[] { "yyyyMMdd", "dd-MMM-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out xVal2))
                    {
                        return false;
                    }
                }
                else if (xDef.xType == "105")
                {
                    if (!Resources.NameExists(xVal))
                        return false;
                }
                else if (xDef.xType == "106")
                {
                    if (!WorkFronts.NameExists(xVal))
                        return false;
                }
                else if (xDef.xType == "107")
                {
                    if (!Resources.NameExists(xVal))
                        return false;
                }
                else if (xDef.xType == "108")
                {
                    if (!Processors.NameExists(xVal))
                        return false;
                }
                else if (xDef.xType == "201")
                {
                    // Structure names are checked against gCur.WFID3, not against the list the
                    // cell's drop-down was built from.
                    if (!Structures.NameExists(gCur.WFID3, xVal))
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// After confirmation, deletes every row in the first selected range by its UID, then
        /// reloads the day. Only the first range counts when several are selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (MessageBox.Show("Are You Sure You Want To Delete The current Row", "", MessageBoxButtons.YesNo) == DialogResult.No) return;
                // ----------------------------
                int xRowIndex = SpSh.ActiveCell.RowIndex;
                // ----------------------
                string xUIDs = string.Empty;
                // -----------------------------------
                List<CellRange> xLstRanges = SpSh.ActiveWorksheet.GetSelectedRanges().ToList();
                if (xLstRanges.Count() == 0) return;
                CellRange xRange = xLstRanges.First();
                // ----------------------
                for (int i = xRange.TopRowIndex; i <= xRange.BottomRowIndex; i++)
                {
                    Row xRow = SpSh.ActiveWorksheet.Rows[i];
                    // Builds a leading-comma list of quoted UIDs with embedded quotes doubled. For
                    // UIDs A and B'C, this gives ",'A','B''C'", and the Substring(1) below drops
                    // the first comma.
                    xUIDs = xUIDs + ",'" + xRow[0].Value.ToString().Replace("'", "''") + "'";
                }
                // -------------------
                if (xUIDs.Length == 0) return;
                // ------------- Send To the Database -------------------------------------------------------------
                DBConn.Open();
                LabTestDatas.Delete(DBConn, mDCDef6.xName, xUIDs.Substring(1));
                // -------------------
                List<LabTestData> xLstData = LabTestDatas.DownLoadBy6_Day(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName, mDate.ToString("yyyyMMdd"));
                // The reload rebuilds the sheet, so the deleted rows disappear from view only once
                // the database no longer returns them.
                PopDataDE(xLstData);
            }
            catch { return; }
            finally
            {
                SpSh.EndUpdate();
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Report-side counterpart of the entry group handler. It fills the report form combo and
        /// records the group, but selects no form, so the report sheet stays empty until a form or
        /// Show is chosen.
        /// </summary>
        private void cmbRepFrmGrp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbRepFrmGrp.SelectedItem == null) return;
                string xID = ((KeyValuePair<string, string>)cmbRepFrmGrp.SelectedItem).Key;
                // ------------------------------------
                LabTestDefs.xPopCmb6(cmbRepFrm, xID);
                mDCDef3 = LabTestDefs.GetByID(xID);
                // ------------------------------------
                Worksheet xWS = SpshRep.Document.Worksheets.ActiveWorksheet;
                // Clears the report sheet so rows of the previous group do not stay visible under
                // the new one.
                xWS.GetUsedRange().Clear();
                xWS.GetUsedRange().ClearFormats();
                xWS.CustomCellInplaceEditors.Clear();
            }
            catch
            { }
        }
        /// <summary>
        /// Makes the chosen report form current. This also changes mDCDef6 and mLstDCDef9 for the
        /// entry tab. It then shows that form's rows for the shared date only, whatever range radio
        /// is set.
        /// </summary>
        private void cmbRepFrm_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbRepFrm.SelectedItem == null) return;
                string getCmb = ((KeyValuePair<string, string>)cmbRepFrm.SelectedItem).Key;
                mDCDef6 = LabTestDefs.GetByID(getCmb);
                mLstDCDef9 = LabTestDefs.GetList9(mDCDef6.xID);
                // -----------------------------------
                DBConn.Open();
                // The day is used here even when Month or All is checked. Those ranges apply only
                // through the Show buttons.
                List<LabTestData> xLstData = LabTestDatas.DownLoadBy6_Day(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName, mDate.ToString("yyyyMMdd"));
                PopDataRep(xLstData);
            }
            catch
            { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Moves the shared date back one day and shows it. The report box has no TextChanged
        /// handler, so the sheet is not reloaded until a Show button is pressed.
        /// </summary>
        private void btnRepDatePrev_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mDate = mDate.AddDays(-1);
                txtRepDate.Text = mDate.ToString("dd.MM.yyyy");
                // ------------------
                DBConn.Open();
            }
            catch
            { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnRepDateNext_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mDate = mDate.AddDays(1);
                txtRepDate.Text = mDate.ToString("dd.MM.yyyy");
                // ---------------------------
                DBConn.Open();
            }
            catch
            { return; }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Hides the calendar and takes its chosen day as the shared date. As with the arrow
        /// buttons, the report sheet is not refreshed here.
        /// </summary>
        private void CalRep_DateSelected(object sender, DateRangeEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                CalRep.Visible = false;
                mDate = CalRep.SelectionStart;
                // ------------------------------------
                txtRepDate.Text = mDate.ToString("dd.MM.yyyy");
                // ------------------
                DBConn.Open();
            }
            catch
            { return; }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void txtRepDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime xD = new DateTime();
                // The calendar opens on the typed date only if it parses as dd.MM.yyyy.
                if (DateTime.TryParseExact(txtRepDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out xD))
                {
                    CalRep.SetDate(xD);
                }
                CalRep.Visible = true;
            }
            catch
            { }
        }
        /// <summary>
        /// Downloads the current form's rows for the day of mDate, for its month (yyyyMM), or for
        /// all dates, according to the radio buttons, and shows them in the report sheet.
        /// </summary>
        private void btnShowSelForm_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                List<LabTestData> xLst = new List<LabTestData>();
                DBConn.Open();
                // ----------
                mLstDCDef9 = LabTestDefs.GetList9(mDCDef6.xID);
                // The checks run in order, so when both Day and Month read as checked, Day wins.
                // The fallback branch covers All.
                if (rbtRepDay.Checked)
                {
                    xLst = LabTestDatas.DownLoadBy6_Day(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName, mDate.ToString("yyyyMMdd"));
                }
                else if (rbtRepMonth.Checked)
                {
                    xLst = LabTestDatas.DownLoadBy6_Month(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName, mDate.ToString("yyyyMM"));
                }
                else
                {
                    xLst = LabTestDatas.DownLoadBy6(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName);
                }
                // ------------------
                PopDataRep(xLst);
            }
            catch
            { return; }
            finally
            {
                DBConn.Close();
            }
        }
        /// <summary>
        /// Writes report rows oldest first. Column 0 holds the UID and is hidden, the split values
        /// start at column 1, and the timestamp goes in the cell after the last value. For "7;ok"
        /// in xValue, 7 lands in column 1, ok in column 2, and the timestamp in column 3.
        /// </summary>
        private void PopDataRep(List<LabTestData> xLstData)
        {
            SpshRep.BeginUpdate();
            try
            {
                xLstData = xLstData.OrderBy(p => p.xTimestamp).ToList();
                Worksheet xWS = SpshRep.Document.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.GetUsedRange().ClearFormats();
                xWS.CustomCellInplaceEditors.Clear();
                // ------------------------------------
                if (xLstData.Count() == 0) return;
                // -------------------------------------
                Row xCurRow = xWS.Rows[0];
                for (int h = 0; h < xLstData.Count(); h++)
                {
                    xCurRow = xWS.Rows[h];
                    xCurRow[0].Value = xLstData[h].xID;
                    List<string> xSubVals = xLstData[h].xValue.Split(';').ToList();
                    for (int i = 0; i < xSubVals.Count; i++)
                    {
                        xCurRow[i + 1].Value = xSubVals[i];
                    }
                    // The timestamp column's position depends on each row's own value count, so
                    // rows from forms of different widths end at different columns.
                    xCurRow[xSubVals.Count + 1].Value = xLstData[h].xTimestamp;
                }
                xWS.DefaultColumnWidth = 500;
                xWS.Columns[0].Visible = false;
            }
            catch
            { }
            finally
            {
                SpshRep.EndUpdate();
            }
        }
        /// <summary>
        /// Rewrites one downloaded row, the one holding the active cell. It rebuilds the row's
        /// entry with GetRow, deletes the stored record by its UID, uploads the new entry, and
        /// reloads the day. The new record is inserted with this call's user and timestamp
        /// fragment.
        /// </summary>
        private void btnDEUpDateRow_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Commits the open cell editor first so the edited value is part of the row read
                // by GetRow.
                SpSh.CloseCellEditor(CellEditorEnterValueMode.Default);
                int xRowIndex = SpSh.ActiveCell.RowIndex;
                Row xCurRow = SpSh.ActiveWorksheet.Rows[xRowIndex];
                string xIDBy = $"'{GVar.ConnString.UserID}','{DateTime.Now.ToString("yyyyMMddHHmmss")}','-','-'";
                string xDate = mDate.ToString("yyyyMMdd");
                // Rows without a UID have never been stored, so they must go through Save instead.
                if (xCurRow[0].Value.ToString() == "")
                {
                    MessageBox.Show("This is a New Row.");
                    return;
                }
                // -------------------------------------------------------------
                string xUID = xCurRow[0].Value.ToString();
                List<LabTestDef> xLstDef9 = LabTestDefs.GetList9(mDCDef6.xID);
                string xEntry = "";
                // xNew is false so that the UID check in GetRow does not reject an existing row.
                // The row's own date in column 1 is kept if it parses.
                if (!GetRow(xCurRow, xDate, false, xLstDef9, out xEntry))
                {
                    MessageBox.Show("InValid Data");
                    return;
                }
                List<string> xLstEntryData = new List<string>() { xEntry };
                // --------------- To DB
                DBConn.Open();
                // Delete runs before the upload. If the upload then throws, the message box shows
                // the error and the old record is already gone.
                LabTestDatas.Delete(DBConn, mDCDef6.xName, xUID);
                LabTestDatas.UpLoadDBActual(DBConn, mDCDef6.xName, xIDBy, mLstDCDef9.Select(p => p.xName).ToList(), xLstEntryData);
                // ------ Donload Data and Populate....
                List<LabTestData> xLstData = LabTestDatas.DownLoadBy6_Day(DBConn, mLstDCDef9.Select(p => p.xName).ToList(), mDCDef6.xName, mDate.ToString("yyyyMMdd"));
                PopDataDE(xLstData);
                // -------------------
            }
            catch (Exception Er)
            {
                MessageBox.Show(Er.Message);
            }
            finally
            {
                SpSh.EndUpdate();
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        // ---------------- IMAGRES -----------------------------------
        private void TVImagesSelection_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVImagesSelection.SelectedNode.Level == 0) return;
                string xWF = TVImagesSelection.SelectedNode.Name;
                DBConn.Open();
                // The connection is only handed through, as xPopData_Image makes no query with it.
                xPopData_Image(DBConn, xWF);
            }
            catch
            { }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnImagesDatePre_Click(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(-1);
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            { }
        }
        private void btnImagesDateNext_Click_1(object sender, EventArgs e)
        {
            try
            {
                mDate = mDate.AddDays(1);
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            { }
        }
        /// <summary>
        /// Shows the image-tab calendar, first copying its current selection into the shared date.
        /// The text box is updated only when a date is picked.
        /// </summary>
        private void txtImagesDate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                mDate = xCalImages.SelectionStart;
                xCalImages.Visible = true;
            }
            catch
            { }
        }
        private void xCalImages_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalImages.Visible = false;
                // The picked day becomes the shared date for all tabs. This tab has no automatic
                // reload, so the image sheet does not change.
                mDate = xCalImages.SelectionStart;
                // ------------------------------------
                txtImagesDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            { }

        }
        /// <summary>
        /// Downloads the image named in column 0 of the active image-sheet row and shows it from
        /// the top-left corner. If the box is ticked, it also saves a JPEG copy under the images
        /// folder.
        /// </summary>
        private void btnImagesShow_Click(object sender, EventArgs e)
        {
            try
            {
                int xRowIndex = SpShImages.ActiveCell.RowIndex;
                string xFileName = SpShImages.ActiveWorksheet.Rows[xRowIndex][0].DisplayText;
                string rURL = "";
                // The host is a fixed address when the configured server name is Azure, and
                // otherwise the database server's IP over http.
                if (GVar.ConnString.xServerName == "Azure")
                {
                    rURL = @"https://labimages.example";
                }
                else
                {
                    rURL = @"http://" + GVar.ConnString.DB_IPAddress;
                }
                // The request carries the project ID and the file name as query values, and the
                // file name is appended as it is.
                rURL = $"{rURL}/api/Common/DownloadImage?PrjIDName=" + GVar.PTM.Prj.ID + "&xFileName=" + xFileName;
                // Resetting both pan points makes a newly loaded image start unshifted instead of
                // at the last image's offset.
                mStartingPoint = Point.Empty;
                mMovingPoint = Point.Empty;
                // PictureBox.Load downloads synchronously, so the form waits until the image
                // arrives. A failed download ends in the empty catch, and nothing is saved.
                PB.Load(rURL);
                if (chkImagesSaveToLocal.Checked)
                {
                    // xGetImagePath throws for names that resolve outside the images folder, and
                    // that also skips the save.
                    string g = xGetImagePath(xFileName);
                    PB.Image.Save(g, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears the box to white and redraws the image at the pan offset. This replaces the
        /// unshifted image the PictureBox has already drawn.
        /// </summary>
        private void PB_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawImage(PB.Image, mMovingPoint);
            }
            catch
            {
            }
        }
        private void PB_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Storing the mouse position minus the current offset lets a drag continue from
                // where the image is. With the image at (10,20) and a press at (100,100),
                // mStartingPoint becomes (90,80).
                mPanning = true;
                mStartingPoint = new Point(e.Location.X - mMovingPoint.X, e.Location.Y - mMovingPoint.Y);
            }
            catch
            {
            }
        }
        private void PB_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (mPanning)
                {
                    // Continuing the example, moving to (130,90) gives an offset of (40,10).
                    // Invalidate triggers PB_Paint to draw the image there.
                    mMovingPoint = new Point(e.Location.X - mStartingPoint.X, e.Location.Y - mStartingPoint.Y);
                    PB.Invalidate();
                }
            }
            catch
            {
            }
        }
        private void PB_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Ends the drag. Later moves leave the offset alone until the next press.
                mPanning = false;
            }
            catch
            {
            }

        }
        /// <summary>
        /// Makes the given form's definitions current and empties the image sheet. mLstDCDef9 is
        /// shared, so the entry tab's header drawing and clicks also see these definitions until a
        /// form is chosen there again.
        /// </summary>
        private void xPopData_Image(SqlConnection DBConn, string xFormID6)
        {
            // --------------------------------------
            SpSh.BeginUpdate();
            try
            {
                mLstDCDef9 = LabTestDefs.GetList9(xFormID6);
                Worksheet xWS = SpShImages.Document.Worksheets.ActiveWorksheet;
                xWS.GetUsedRange().Clear();
                xWS.GetUsedRange().ClearFormats();
                xWS.CustomCellInplaceEditors.Clear();
                // -------------------------------------
                xWS.DefaultColumnWidth = 500;
            }
            catch
            { }
            finally
            {
                SpSh.EndUpdate();
            }
        }
        // ------------------------------------
        #region => xPopComboFor Procedures
        public void xPopComboForItem(IWorkbook xWB, int xRowIndex, int xColIndex, string xItemSSID)
        {
            try
            {
                List<string> xLst = SSs.xGetLstSSMemberID_BySSID(xItemSSID);
                List<Resource> xLstItems = Resources.xGetLstFromLstID(xLst);
                // ------------------------------------
                Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
                CellRange cell = xWSActive.Rows[xRowIndex][xColIndex];
                if (xLstItems.Count() == 0) return;
                // -------------------------------------------
                int xCoun = xLstItems.Count();
                // The helper sheet is created on first use and reused afterwards. The active sheet
                // is set back because later code reads ActiveWorksheet to reach the data.
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string xActiveWS = xWSActive.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xActiveWS];
                }
                Worksheet xWSH = xWB.Worksheets["ComboLst"];
                // Every builder clears and rewrites the same ComboLst column, so the list holds
                // only the entries of the latest click.
                xWSH.GetUsedRange().Clear();
                // The range spans rows 0 through count + 2. For 4 names that is 7 cells, with the
                // last three left blank.
                CellRange xCR = xWSH.Range.FromLTRB(0, 0, 0, xCoun + 2);
                for (int i = 0; i < xLstItems.Count(); i++)
                {
                    xCR[i].Value = xLstItems[i].xName;
                }
                // The final true argument goes straight to CustomCellInplaceEditors.Add along with
                // the ComboLst range as the list source.
                xWSActive.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCR), true);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }
        /// <summary>
        /// Same helper-sheet pattern for work fronts. It differs only in that an empty list gives a
        /// message box instead of returning silently.
        /// </summary>
        public void xPopComboForWF(IWorkbook xWB, int xRowIndex, int xColIndex, string xWFSSID)
        {
            try
            {
                List<string> xLst = SSs.xGetLstSSMemberID_BySSID(xWFSSID);
                List<WorkFront> xLstWFs = WorkFronts.xGetLstFromIDLst(xLst);
                if (xLstWFs.Count() == 0)
                {
                    MessageBox.Show("No Available Work Fronts For this Item");
                    return;
                }
                // ------------------------------------
                Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
                CellRange cell = xWSActive.Rows[xRowIndex][xColIndex];
                int xCoun = xLstWFs.Count();
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string xActiveWS = xWSActive.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xActiveWS];
                }
                Worksheet xWSH = xWB.Worksheets["ComboLst"];
                xWSH.GetUsedRange().Clear();
                CellRange xCR = xWSH.Range.FromLTRB(0, 0, 0, xCoun + 2);
                for (int i = 0; i < xLstWFs.Count(); i++)
                {
                    xCR[i].Value = xLstWFs[i].xName;
                }
                xWSActive.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCR), true);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }

        }
        /// <summary>
        /// Lists the structures linked to a work front through STWFs, not through an SS, and shows
        /// a message when there are none.
        /// </summary>
        public void xPopComboST(IWorkbook xWB, int xRowIndex, int xColIndex, string xWF)
        {
            try
            {
                List<string> xLst = STWFs.xGetListByWFID9(xWF).Select(p => p.xSTID9).ToList();
                List<Structure> xLstWFs = Structures.xGetLstFromIDLst(xLst);
                // ------------------------------------
                Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
                CellRange cell = xWSActive.Rows[xRowIndex][xColIndex];
                if (xLstWFs.Count() == 0)
                {
                    MessageBox.Show("No Available Structures For this Work Front");
                    return;
                }
                // ----------------------------------------------
                int xCoun = xLstWFs.Count();
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string xActiveWS = xWSActive.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xActiveWS];
                }
                Worksheet xWSH = xWB.Worksheets["ComboLst"];
                xWSH.GetUsedRange().Clear();
                CellRange xCR = xWSH.Range.FromLTRB(0, 0, 0, xCoun + 2);
                for (int i = 0; i < xLstWFs.Count(); i++)
                {
                    xCR[i].Value = xLstWFs[i].xName;
                }
                xWSActive.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCR), true);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }

        }
        /// <summary>
        /// Processor variant. The lookup already returns names, so the strings are written
        /// directly.
        /// </summary>
        public void xPopComboForProc(IWorkbook xWB, int xRowIndex, int xColIndex, string xProcSSID)
        {
            try
            {
                List<string> xLst = SSs.xGetLstSSMemberID_BySSID(xProcSSID);
                List<string> xLstWFs = Processors.xGetLstNameFromLstID(xLst);
                // ------------------------------------
                Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
                CellRange cell = xWSActive.Rows[xRowIndex][xColIndex];
                if (xLstWFs.Count() == 0) return;
                // -------------------------------------------
                int xCoun = xLstWFs.Count();
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string xActiveWS = xWSActive.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xActiveWS];
                }
                Worksheet xWSH = xWB.Worksheets["ComboLst"];
                xWSH.GetUsedRange().Clear();
                CellRange xCR = xWSH.Range.FromLTRB(0, 0, 0, xCoun + 2);
                for (int i = 0; i < xLstWFs.Count(); i++)
                {
                    xCR[i].Value = xLstWFs[i];
                }
                xWSActive.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCR), true);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }
        /// <summary>
        /// Structure variant, reached for column type 201. It returns silently when the SS resolves
        /// to no structures.
        /// </summary>
        public void xPopComboForStructure(IWorkbook xWB, int xRowIndex, int xColIndex, string xStrSSID)
        {
            try
            {
                List<string> xLst = SSs.xGetLstSSMemberID_BySSID(xStrSSID);
                List<Structure> xLstWFs = Structures.xGetLstFromIDLst(xLst);
                // ------------------------------------
                Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
                CellRange cell = xWSActive.Rows[xRowIndex][xColIndex];
                if (xLstWFs.Count() == 0) return;
                // -------------------------------------------
                int xCoun = xLstWFs.Count();
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string xActiveWS = xWSActive.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xActiveWS];
                }
                Worksheet xWSH = xWB.Worksheets["ComboLst"];
                xWSH.GetUsedRange().Clear();
                CellRange xCR = xWSH.Range.FromLTRB(0, 0, 0, xCoun + 2);
                for (int i = 0; i < xLstWFs.Count(); i++)
                {
                    xCR[i].Value = xLstWFs[i].xName;
                }
                xWSActive.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCR), true);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }
        /// <summary>
        /// Resource variant for column type 107. Names are taken from the resource objects returned
        /// for the SS's member IDs.
        /// </summary>
        public void xPopComboForRes(IWorkbook xWB, int xRowIndex, int xColIndex, string xResSSID)
        {
            try
            {
                List<string> xLstWFs = Resources.xGetLstByLstID(SSs.xGetLstSSMemberID_BySSID(xResSSID)).Select(p => p.xName).ToList();
                // ------------------------------------
                Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
                CellRange cell = xWSActive.Rows[xRowIndex][xColIndex];
                if (xLstWFs.Count() == 0) return;
                // -------------------------------------------
                int xCoun = xLstWFs.Count();
                if (!xWB.Worksheets.Contains("ComboLst"))
                {
                    string xActiveWS = xWSActive.Name;
                    xWB.Worksheets.Add("ComboLst");
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[xActiveWS];
                }
                Worksheet xWSH = xWB.Worksheets["ComboLst"];
                xWSH.GetUsedRange().Clear();
                CellRange xCR = xWSH.Range.FromLTRB(0, 0, 0, xCoun + 2);
                for (int i = 0; i < xLstWFs.Count(); i++)
                {
                    xCR[i].Value = xLstWFs[i];
                }
                xWSActive.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.ComboBox, ValueObject.FromRange(xCR), true);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }

        }
        /// <summary>
        /// Gives the cell a date editor and a dd-MMM-yyyy format. GetRow parses that format when
        /// saving type 103 columns.
        /// </summary>
        public void xPopComboForDate(IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                Worksheet xWSActive = xWB.Worksheets.ActiveWorksheet;
                CellRange cell = xWSActive.Rows[xRowIndex][xColIndex];
                xWSActive.CustomCellInplaceEditors.Add(cell, CustomCellInplaceEditorType.DateEdit);
                cell.NumberFormat = "dd-MMM-yyyy";
            }
            catch (Exception Err)
            { MessageBox.Show(Err.Message); }
        }
        #endregion

        /// <summary>
        /// Downloads every form of the current group for the chosen range, each with its own column
        /// list, and shows them together. The rows are merged and sorted by timestamp, so rows of
        /// different forms sit in the same columns by position.
        /// </summary>
        private void btnRepShowMultiple_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                List<LabTestData> xList = new List<LabTestData>();
                // Every form of the chosen group, for the day, the month or all days.
                foreach (LabTestDef xDef6 in LabTestDefs.GetList6(mDCDef3.xID))
                {
                    // Each form's column list comes from its own definitions, so forms with
                    // different columns can be fetched in one pass.
                    List<string> xCols = LabTestDefs.GetList9(xDef6.xID).Select(p => p.xName).ToList();
                    xList.AddRange(rbtRepDay.Checked ? LabTestDatas.DownLoadBy6_Day(DBConn, xCols, xDef6.xName, mDate.ToString("yyyyMMdd"))
                        : rbtRepMonth.Checked ? LabTestDatas.DownLoadBy6_Month(DBConn, xCols, xDef6.xName, mDate.ToString("yyyyMM"))
                        : LabTestDatas.DownLoadBy6(DBConn, xCols, xDef6.xName));
                }
                PopDataRep(xList);
            }
            catch
            { return; }
            finally
            {
                DBConn.Close();
            }
        }

        /// <summary>
        /// Adds a Save File item to the entry sheet's context menu each time the menu opens.
        /// </summary>
        private void SpSh_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // Insert a custom menu item at the end of the menu. 
                SpreadsheetMenuItem myMenuItem = new SpreadsheetMenuItem("Save File", SpSh_ClickHandler);
                e.Menu.Items.Add(myMenuItem);
            }
            catch
            { }
        }
        // Invoked when the custom menu item is clicked. 
        public void SpSh_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFile = GVar.Path.DataFile + mDCDef6.xName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                SpSh.SaveDocument(xFile);
                System.Diagnostics.Process.Start(xFile);
            }
            catch
            { }
        }

        /// <summary>
        /// Like Show, but it always saves the downloaded image as a JPEG under the images folder
        /// and opens that file with the shell.
        /// </summary>
        private void btnImagesOpen_Click(object sender, EventArgs e)
        {
            try
            {
                int xRowIndex = SpShImages.ActiveCell.RowIndex;
                string xFileName = SpShImages.ActiveWorksheet.Rows[xRowIndex][0].DisplayText;
                string rURL = "";
                if (GVar.ConnString.xServerName == "Azure")
                {
                    rURL = @"https://labimages.example";
                }
                else
                {
                    rURL = @"http://" + GVar.ConnString.DB_IPAddress;
                }
                rURL = $"{rURL}/api/Common/DownloadImage?PrjIDName=" + GVar.PTM.Prj.ID + "&xFileName=" + xFileName;
                PB.Load(rURL);
                string g = "";
                g = xGetImagePath(xFileName);
                PB.Image.Save(g, System.Drawing.Imaging.ImageFormat.Jpeg);
                System.Diagnostics.Process.Start(g);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the full path for an image file inside the images folder, or throws
        /// ArgumentException if the name resolves elsewhere. With Images set to C:\Img\, the name
        /// a.jpg gives C:\Img\a.jpg. The name ..\a.jpg resolves to C:\a.jpg, does not start with
        /// C:\Img\, and throws.
        /// </summary>
        private static string xGetImagePath(string xFileName)
        {
            // Appending a dummy name and taking its directory gives the folder itself when Images
            // ends with a separator, without depending on that separator.
            string xDir = Path.GetDirectoryName(Path.GetFullPath(GVar.Path.Images + "_"));
            string xPath = Path.GetFullPath(GVar.Path.Images + xFileName);
            // The root is forced to end in exactly one separator. This stops a sibling folder such
            // as C:\Img2\ from passing the prefix test for C:\Img.
            string xRoot = xDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The comparison ignores case, matching how Windows paths compare.
            if (!xPath.StartsWith(xRoot, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid image file name.", nameof(xFileName));
            return xPath;
        }
    }
}
