/*
 * Fills a DevExpress spreadsheet with one row per task of the selected phase set for a chosen day,
 * in a fixed 26-column RFI layout, and lets the user map four of those columns to phase fields.
 * The day is held in mDate; the arrow buttons and the calendar change it and write it into
 * txtDate, whose TextChanged handler opens a connection and rebuilds the sheet through PopSpSh,
 * PopRows and PopRowsPhDetails. The map is kept in the user registry value HGRepCplMap as four
 * comma-separated phase field names; the ColMap sheet shows it, offers in-cell lists of field
 * names, and btnSaveColMap writes it back. A context-menu item saves the workbook to a file and
 * opens it.
 */
using System;
using System.Collections.Generic;
using CQBClasses;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.Globalization;
using System.Diagnostics;

namespace DaldaDex
{
    public partial class frmRep_SAP : Form
    {
        /// <summary>
        /// Day whose tasks are listed. Every date control changes this field and then rewrites
        /// txtDate, and the reload query formats it as yyyyMMdd.
        /// </summary>
        DateTime mDate = DateTime.Now;

        /// <summary>
        /// Each entry's first character is the target column letter on the data sheet and the rest
        /// is the label shown on ColMap. Entry i pairs with entry i of the stored HGRepCplMap list,
        /// so both must keep the same order of four.
        /// </summary>
        List<string> mLstColMapNames = new List<string> {"B Client RFI Number" , "C Date of Inspection", "D Time of Inspection", "U Work Order No"};

        public frmRep_SAP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands tree-node drawing to BCFunctions.TVDrawNode; drawing errors are swallowed so a bad
        /// node cannot break painting.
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

        private void frmRepHG1_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting the text below fires txtDate_TextChanged, so the first load runs here,
                // before the phase combo is filled, using whatever gCur.PhaseSSID already holds.
                mDate = DateTime.Now;
                txtDate.Text = mDate.ToString("dd.MM.yyyy");

                // Makes sure the ColMap sheet exists, since the map editing and saving code looks
                // it up by name.
                DevExp.CheckWSExists(SpShDPR.Document, "ColMap");
                SSs.xPopCombo(cmbPhase, "Phase", false);
                SS aSS = new SS();
                if (SSs.xGetByID(gCur.PhaseSSID, out aSS))
                {
                    // KeyValuePair compares by key and value, so this selects the existing item
                    // with the same ID and name; selecting fires cmbPhase_SelectedIndexChanged.
                    cmbPhase.SelectedItem = new KeyValuePair<string, string>(aSS.xID, aSS.xName);
                }
                else if (cmbPhase.SelectedIndex == -1 && cmbPhase.Items.Count > 0)
                {
                    // Falls back to the first phase when the stored ID is not found, which also
                    // stores that item's key in gCur.PhaseSSID.
                    cmbPhase.SelectedIndex = 0;
                }

                SpShDPR.Document.Worksheets.ActiveWorksheet = SpShDPR.Document.Worksheets[0];

                // Only the SAP daily entry tab stays visible.
                TC.TabPages.Remove(tabQtySch);
                TC.TabPages.Remove(tabWeekWiseProgram);

                this.WindowState = FormWindowState.Maximized;
            }
            catch
            {
            }
        }

        private void txtDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a text that parses as dd.MM.yyyy preselects the calendar; otherwise the
                // calendar opens on its current date.
                if (DateTime.TryParseExact(txtDate.Text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)==true)
                {
                    Cal.SetDate(date);
                }
                Cal.Visible = true;
            }
            catch
            {
            }
        }

        private void btnDateNext_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // One day forward; writing the text triggers a reload for the new date.
                mDate = mDate.AddDays(1);
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnDatePre_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // One day back, reloading the same way as the forward button.
                mDate = mDate.AddDays(-1);
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void Cal_DateSelected(object sender, DateRangeEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                Cal.Visible = false;
                // Takes the first day of the selection; hiding the calendar first lets the reload
                // show the sheet unobstructed.
                mDate = Cal.SelectionStart;
                txtDate.Text = mDate.ToString("dd.MM.yyyy");
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on every text change, including each typed character. The query date comes from
        /// mDate, not from the text, so typing only reloads the day already held.
        /// </summary>
        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            // BeginUpdate and EndUpdate bracket the rebuild so the control redraws once; the
            // finally block keeps them paired even when loading fails.
            SpShDPR.BeginUpdate();
            try
            {
                DBConn.Open();
                PopSpSh(DBConn);
            }
            catch (Exception ex)
            {
                // A failed load clears the partly filled sheet, but never the ColMap sheet, so the
                // stored map shown there survives.
                if (SpShDPR.ActiveWorksheet.Name != "ColMap") SpShDPR.ActiveWorksheet.GetUsedRange().Clear();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                SpShDPR.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the active data sheet: header in row 0, then one row per task of each member of
        /// the current phase set, numbered on across members. Errors are rethrown to
        /// txtDate_TextChanged, which clears the sheet and shows them.
        /// </summary>
        private void PopSpSh(SqlConnection DBConn)
        {
            try
            {
                int mRIdx = 0;

                var mLstSSID = SSs.xGetLstSSMemberID_BySSID(gCur.PhaseSSID);

                var aSp = SpShDPR.ActiveWorksheet;
                // The data never goes to ColMap. It moves to the first sheet instead, and stops
                // with a message when that sheet is ColMap too.
                if(aSp.Name == "ColMap")
                {
                    aSp = SpShDPR.Document.Worksheets[0];
                    SpShDPR.Document.Worksheets.ActiveWorksheet = aSp;
                    if (aSp.Name == "ColMap")
                    {
                        MessageBox.Show("Select Some Other Sheet");
                        return;
                    }
                }

                aSp.GetUsedRange().Clear();

                var aRow = aSp.Rows[mRIdx];
                aRow.Font.Bold = true;
                aSp.DefaultColumnWidth = 300;
                PopSpShHeader(aRow);

                for (int i = 0; i < mLstSSID.Count; i++)
                {
                    List<PhaseDetail> aLstPhDetails = PhaseDetails.xGetList(mLstSSID[i]);
                    
                    // Stored map of four phase field names; the default ",,," splits into four
                    // empty strings, which match no field, so no mapped columns are filled.
                    List<string> mLst = Application.UserAppDataRegistry.GetValue("HGRepCplMap", ",,,").ToString().Split(',').ToList();

                    List<CQBClasses.Task> mLstT = new List<CQBClasses.Task>();
                    mLstT = DL_A_Tasks.AI_AWF_Day_CHAll(DBConn, mLstSSID[i], mDate.ToString("yyyyMMdd"), "");

                    for (int j = 0; j < mLstT.Count; j++)
                    {
                        // Pre-increment keeps row 0 for the header, so the first task lands in row
                        // 1.
                        aRow = aSp.Rows[++mRIdx];
                        PopRows(aRow, mLstT[j]);
                        PopRowsPhDetails(aRow, mLstT[j], aLstPhDetails, mLst);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the 26 column titles A to Z that PopRows and the column map fill by letter.
        /// </summary>
        private void PopSpShHeader(Row xRow)
        {
            try
            {
                xRow[0].Value = "RFI type";
                xRow[1].Value = "Client RFI Number";
                xRow[2].Value = "Date of Inspection";
                xRow[3].Value = "Time of Inspection";
                xRow[4].Value = "Structure Type";
                xRow[5].Value = "BOQ Header No";
                xRow[6].Value = "BOQ Resource No.";
                xRow[7].Value = "From Chainage";
                xRow[8].Value = "To Chainage";
                xRow[9].Value = "At Chainage";
                xRow[10].Value = "Location";
                xRow[11].Value = "Side";
                xRow[12].Value = "Execution By";
                xRow[13].Value = "Submitted No";
                xRow[14].Value = "Submitted Length";
                xRow[15].Value = "Submitted Breadth";
                xRow[16].Value = "Submitted Height";
                xRow[17].Value = "RFI Quantity";
                xRow[18].Value = "Layer";
                xRow[19].Value = "RFI Details";
                xRow[20].Value = "Work Order No";
                xRow[21].Value = "WO Resource No.";
                xRow[22].Value = "WO Service Line No.";
                xRow[23].Value = "Approval Status";
                xRow[24].Value = "Service Status";
                xRow[25].Value = "Material Number";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the fixed columns of one task row from its resource and work front. The first 9
        /// characters of the item ID select the resource; if none is found the row stays blank.
        /// </summary>
        private void PopRows(Row xRow, CQBClasses.Task xT)
        {
            try
            {
                Resource aR = new Resource();
                if (!Resources.xGetByID(xT.xItemID.Substring(0, 9), out aR)) return;
                // Column A gets the first digit of the resource ID, which also decides the
                // chainage layout below.
                xRow[0].Value = aR.xID.Substring(0, 1);
                List<string> mLstWFName = WorkFronts.xGetNameFromID(xT.xWFID9).Split('-').ToList();

                // The 6-character prefix names the parent resource whose code goes in BOQ Header
                // No; the resource's own code goes in BOQ Resource No.
                xRow["F"].Value = Resources.xGetCodeFromID(aR.xID.Substring(0, 6));
                xRow["G"].Value = aR.xCode;

                // For type 1, the task's kilometre range fills From and To chainage, with '+'
                // turned into '.', as "12+345" into "12.345". At chainage is zero, and Location is
                // the part of the work front name before the first '-'.
                if (aR.xID.Substring(0, 1) == "1")
                {
                    xRow["H"].Value = xT.xKMtrFrom.Replace('+', '.');
                    xRow["I"].Value = xT.xKMtrTo.Replace('+', '.');
                    xRow["J"].Value = "0.000";
                    xRow["K"].Value = mLstWFName[0];
                }
                else if (aR.xID.Substring(0, 1) == "2")
                {
                    // For type 2, the first three characters of the structure ID give the
                    // structure type when the ID is longer than three. The task's start becomes At
                    // chainage, and Location is always "1".
                    if (xT.xSTId.Length > 3) xRow["E"].Value = STTypes.xGetByID(xT.xSTId.Substring(0, 3)).xCode;
                    xRow["H"].Value = "0.000";
                    xRow["I"].Value = "0.000";
                    xRow["J"].Value = xT.xKMtrFrom.Replace('+', '.');
                    xRow["K"].Value = "1";

                }

                // Side is the second '-' segment of the work front name, as "LHS" from "Km10-LHS";
                // it stays empty when the name has no '-'.
                if (mLstWFName.Count > 1) xRow["L"].Value = mLstWFName[1];

                xRow["N"].Value = xT.xNo;
                xRow["O"].Value = xT.xL;
                xRow["P"].Value = xT.xW;
                xRow["Q"].Value = xT.xD;
                xRow["R"].Value = xT.xQuantity;
                xRow["S"].Value = "NA";

                // Layer is "NA" unless the item ID has 12 characters, in which case it is that
                // resource's name.
                if (xT.xItemID.Length == 12) xRow["S"].Value = Resources.xGetNameFromID(xT.xItemID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the mapped phase field values into their target columns. Entry i of the stored
        /// map is looked up by name among the phase details and written to the letter of
        /// mLstColMapNames[i].
        /// </summary>
        private void PopRowsPhDetails(Row xRow, CQBClasses.Task xT, List<PhaseDetail> xLstPhDetails, List<string> xLstColMaps)
        {
            try
            {
                for (int i = 0; i < xLstColMaps.Count; i++)
                {
                    PhaseDetail aPD = xLstPhDetails.Find(p => p.xName == xLstColMaps[i]);

                    if (aPD != null)
                    {
                        xPopPhDtlsValues(xRow, xT, aPD, mLstColMapNames[i].Substring(0, 1));
                        // Execution By follows the Work Order No column: a value containing
                        // "hg-internal" in any case, such as "HG-Internal/07", gives INTERNAL, any
                        // other gives EXTERNAL. It is set after each matched field, so the last
                        // match decides it.
                        if(xRow["U"].Value.ToString().ToLower().Contains("hg-internal"))
                        {
                            xRow["M"].Value = "INTERNAL";
                        }
                        else
                        {
                            xRow["M"].Value = "EXTERNAL";
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void SpShDPR_ActiveSheetChanged(object sender, ActiveSheetChangedEventArgs e)
        {
            try
            {
                // Entering ColMap redraws its header, the four target labels in column A and, when
                // at least four are stored, the saved field names in column B.
                if (e.NewActiveSheetName == "ColMap")
                {
                    var aSp = SpShDPR.ActiveWorksheet;
                    aSp.Columns[0][0].Value = "Coloumn";
                    aSp.Columns[1][0].Value = "Phase Field";

                    for (int i = 0; i < mLstColMapNames.Count; i++)
                    {
                        aSp.Columns[0][i+1].Value = mLstColMapNames[i];
                    }

                    List<string> mLstColMaps = Application.UserAppDataRegistry.GetValue("HGRepCplMap", ",,,").ToString().Split(',').ToList();
                    if (mLstColMaps.Count > 3)
                    {
                        aSp.Columns[1][1].Value = mLstColMaps[0];
                        aSp.Columns[1][2].Value = mLstColMaps[1];
                        aSp.Columns[1][3].Value = mLstColMaps[2];
                        aSp.Columns[1][4].Value = mLstColMaps[3];
                    }
                    aSp.Columns.AutoFit(0, 2);
                    aSp.Rows[0].Font.Bold = true;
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
                // GetCellFromPoint returns null outside the grid, so clicks on headers or empty
                // space do nothing.
                var mCell = SpShDPR.GetCellFromPoint(e.Location);
                if (mCell == null) return;
                SpShBy_MouseClick(SpShDPR.Document, mCell);
            }
            catch
            {
            }
        }

        private void SpShBy_MouseClick(DevExpress.Spreadsheet.IWorkbook xWB, Cell cell)
        {
            xWB.BeginUpdate();
            try
            {
                // Only column B of ColMap, the phase field column, gets a drop-down.
                if (xWB.Worksheets.ActiveWorksheet.Name != "ColMap") return;
                if (cell == null) return;

                int CI = cell.ColumnIndex;
                if (CI == 1)
                {
                    xPopComboPhFields(xWB, cell.RowIndex, CI);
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
        /// Fills the SSLst sheet with the distinct phase field names and attaches an in-cell combo
        /// box, with that column as its source, to the clicked cell.
        /// </summary>
        public void xPopComboPhFields(DevExpress.Spreadsheet.IWorkbook xWB, int xRowIndex, int xColIndex)
        {
            try
            {
                var aSp = xWB.Worksheets.ActiveWorksheet;
                if (xWB.Worksheets.Contains("SSLst") == false)
                {
                    string aName = aSp.Name;
                    xWB.Worksheets.Add("SSLst");
                    // Adding a sheet can change the active one, so the sheet that was active is
                    // restored by name.
                    xWB.Worksheets.ActiveWorksheet = xWB.Worksheets[aName];
                }

                var aSp2 = xWB.Worksheets["SSLst"];
                aSp2.GetUsedRange().Clear();

                CellRange aCell = aSp.Rows[xRowIndex][xColIndex];

                List<string> aLstSS = PhaseDetails.xGetList().Select(p => p.xName).Distinct().ToList();

                // The source range reaches a few rows past the names, so blank entries are offered
                // too and a mapping can be cleared.
                CellRange aRange = aSp2.Range.FromLTRB(0, 0, 0, aLstSS.Count + 2);

                for (int i = 0; i < aLstSS.Count; i++) aRange[i].Value = aLstSS[i];

                aSp.CustomCellInplaceEditors.Add(aCell, CustomCellInplaceEditorType.ComboBox, DevExpress.Spreadsheet.ValueObject.FromRange(aRange), true);
            }
            catch
            {
            }
        }

        private void btnSaveColMap_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a value still being edited, so the last choice is included in the saved
                // map.
                SpShDPR.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);

                var aSp1 = SpShDPR.Document.Worksheets["ColMap"];
                if (SpShDPR.ActiveWorksheet != aSp1) SpShDPR.Document.Worksheets.ActiveWorksheet = aSp1;

                var aColumn = aSp1.Columns[1];
                // Joins B2 to B5 of ColMap in target order, for example "Field1,,Field3,Field4";
                // readers split on commas, so a name holding a comma would shift the later
                // entries.
                string aMap = aColumn[1].Value.ToString() + "," + aColumn[2].Value.ToString() + "," + aColumn[3].Value.ToString() + "," + aColumn[4].Value?.ToString();

                Application.UserAppDataRegistry.SetValue("HGRepCplMap", aMap);
            }
            catch
            {
            }
        }

        /// <summary>
        /// PhaseDetail.xColName, V1 to V9, chooses which of the task's nine value slots to read;
        /// the converted value goes into column xColName of the row. Any other name writes nothing.
        /// </summary>
        public static void xPopPhDtlsValues(Row xRow, CQBClasses.Task xT, PhaseDetail xPhDtl, string xColName)
        {
            try
            {
                string aStr = "-";
                if (xPhDtl.xColName == "V1")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V1, out aStr)) xRow[xColName].Value = aStr;
                }
                else if (xPhDtl.xColName == "V2")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V2, out aStr)) xRow[xColName].Value = aStr;
                }
                else if (xPhDtl.xColName == "V3")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V3, out aStr)) xRow[xColName].Value = aStr;
                }
                else if (xPhDtl.xColName == "V4")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V4, out aStr)) xRow[xColName].Value = aStr;
                }
                else if (xPhDtl.xColName == "V5")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V5, out aStr)) xRow[xColName].Value = aStr;
                }
                else if (xPhDtl.xColName == "V6")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V6, out aStr)) xRow[xColName].Value = aStr;
                }
                else if (xPhDtl.xColName == "V7")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V7, out aStr)) xRow[xColName].Value = aStr;
                }
                else if (xPhDtl.xColName == "V8")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V8, out aStr)) xRow[xColName].Value = aStr;
                }
                else if (xPhDtl.xColName == "V9")
                {
                    if (xGetPhDtlsValues(xPhDtl, xT.V9, out aStr)) xRow[xColName].Value = aStr;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts a stored slot value by the field's type: Text and Number are kept, RPro SS is
        /// turned from a processor ID into its name, and Date is reformatted by
        /// CalenderDays.DBToDashDate. An unknown type, a missing processor or an error returns
        /// false with "-".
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
                    Processor aP = new Processor();
                    if (Processors.xGetByID(xValue, out aP) == false) return false;
                    xRetValue = aP.xName;
                    return true;
                }
                else if (xPhDtl.xType == "Date")
                {
                    xRetValue = CalenderDays.DBToDashDate(xValue);
                    return true;
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }

        private void SpShDPR_Click(object sender, EventArgs e)
        {

        }

        private void SpShDPR_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // The Save File item is added to every context menu the spreadsheet shows.
                var mMenuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShDPR_ClickHandler);
                e.Menu.Items.Add(mMenuItem);
            }
            catch
            {
            }
        }

        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // The existing file is backed up before the workbook overwrites it at the
                // phase-named path in the data folder.
                BCFunctions.BackUpFiles(Phases.xGetNameFromID(gCur.PhID) + "SAPDataTransfer.xls");
                string FilePath = GVar.Path.DataFile + Phases.xGetNameFromID(gCur.PhID) + "SAPDataTransfer.xls";

                SpShDPR.Document.SaveDocument(FilePath);

                // UseShellExecute opens the file with the program associated with its extension.
                Process.Start(new ProcessStartInfo(FilePath) { UseShellExecute = true });
            }
            // No program opens the saved file: the save itself went through.
            catch (System.ComponentModel.Win32Exception) { }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void lblPhaseA_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Items are ID-name pairs, as in the load handler; only the ID is kept. Changing the phase
        /// does not reload the sheet; the new set is used at the next date change.
        /// </summary>
        private void cmbPhase_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbPhase.SelectedItem == null) return;
                gCur.PhaseSSID = (cmbPhase.SelectedItem as KeyValuePair<string, string>?).Value.Key;
            }
            catch
            {
            }
        }
    }
}
