/*
 * Fills two combo boxes with months and phases, restores the last chosen month and phase from the
 * per-user registry, and on Process runs the DPR reconciliation for that phase and month through
 * ReConciliation, then fills the DevExpress spreadsheet with the results and a summary chosen by
 * phase type. Details adds breakdown rows for the resource on the active spreadsheet row, and a
 * context-menu item saves the workbook to a file and opens it. The combo selections and the
 * spreadsheet document are the state the handlers share. Most handlers end in an empty catch, so a
 * failure stops the handler without any message.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmRepReConDPR : Form
    {
        #region Constructors
        public frmRepReConDPR()
        {
            InitializeComponent();
        }
        #endregion
        #region Form Events
        /// <summary>
        /// Both lists are filled before LoadSettings runs, because LoadSettings selects a month by
        /// its text and a phase by its pair, and both need the items to already be there; an
        /// exception at any step skips the steps after it.
        /// </summary>
        private void frmRepRTReconPrj_Load(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection cnn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                cnn.Open();
                PopCmbMonths(cmbMonth);
                Phases.PopCmb(cmbPhase, "102", "1-2");
                
                LoadSettings();
                LoadBarManager();
            }
            catch
            {
            }
            finally
            {
                cnn.Close();
            }
        }
        #endregion
        #region Private Methods 

        /// <summary>
        /// The status bar flags are combined with bitwise OR, and the manager created from them is
        /// bound to this form so the bar shows on it.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {
                DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems aItem = DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.Layout |
                    DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.Ready |
                    DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.ViewShortcut |
                    DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.UseZoomTrackBarAndButtons |
                    DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.UseSlideZoomControl | DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.SheetNavigation;
                DevExpress.XtraBars.BarManager vManager = SpShDPR.CreateStatusBarManager(aItem);
                vManager.Form = this;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Each raw month string is read as four year characters followed by two month-id
        /// characters; for example "202403" is shown as xGetMonthFromID("03") + "-2024" and kept as
        /// the Key. The items are KeyValuePair&lt;string,string&gt;, which the other handlers cast
        /// SelectedItem back to. A string shorter than six characters makes Substring throw, which
        /// leaves the list filled only up to that entry.
        /// </summary>
        public static void PopCmbMonths(ComboBox xCmb)
        {
            try
            {
                List<string> aMonths = new List<string>();
                aMonths = CalenderDays.xGetMonths();
                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                xCmb.Items.Clear();
                for (int i = 0; i < aMonths.Count; i++)
                {
                    string aMonth = CalenderDays.xGetMonthFromID(aMonths[i].Substring(4, 2)) + "-" + aMonths[i].Substring(0, 4);
                    xCmb.Items.Add(new KeyValuePair<string, string>(aMonths[i], aMonth));
                }
            }
            catch
            {
                return;
            }
        }
     
        /// <summary>
        /// With nothing selected, each combo falls back to its first item; if a list is empty,
        /// SelectedItem stays null, the cast throws and the catch ends the handler.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection cnn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbPhase.SelectedIndex == - 1)
                    { if (cmbPhase.Items.Count > 0) cmbPhase.SelectedIndex = 0; }
               

                if (cmbMonth.SelectedIndex == -1)
                    if (cmbMonth.Items.Count > 0)
                        cmbMonth.SelectedIndex = 0;
               
                
                cnn.Open();

 string PhaseID = ((KeyValuePair<string, string>)cmbPhase.SelectedItem).Key;
                Phase xPhase = new Phase();
 if (!Phases.xGetByID(PhaseID, out xPhase)) { MessageBox.Show("InValid Phase"); return; }


           
               
                    string Month = ((KeyValuePair<string, string>)cmbMonth.SelectedItem).Key;
                    String Msg = "-";
                    ReConciliation.xProcessDPR(cnn, PhaseID, Month, ref Msg);

                    // BeginUpdate batches all the sheet changes below, and EndUpdate in finally
                    // lets the control redraw even when a step throws.
                    SpShDPR.Document.BeginUpdate();
                    ReConciliation.xPopDPR(SpShDPR.Document, xPhase, Month);
                    // A worksheet named after the phase, if ReConciliation created one, becomes
                    // the visible sheet.
                    if (SpShDPR.Document.Worksheets[xPhase.xName] != null)
                        SpShDPR.Document.Worksheets.ActiveWorksheet = SpShDPR.Document.Worksheets[xPhase.xName];

                    // A phase type of "1" gets PopLinSummary by month and "2" gets
                    // PopNonLinSummary by phase and month; any other type gets no summary.
                    if (xPhase.xType == "1")
                        ReConciliation.PopLinSummary(SpShDPR.Document, Month);
                    if (xPhase.xType == "2")
                        ReConciliation.PopNonLinSummary(SpShDPR.Document, PhaseID, Month);
                    
                    ReOrganiseSheets();
                    // The selections are saved only after processing has run without an exception,
                    // so a failed run leaves the stored settings unchanged.
                    SaveSettings();
               
            }
            catch
            {
            }
            finally
            {
                cnn.Close();
                SpShDPR.Document.EndUpdate();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Moves "DPR_Roads" to the front of the workbook; SheetPos counts the sheets already
        /// placed, giving the next free position.
        /// </summary>
        private void ReOrganiseSheets()
        {

            try
            {
                DevExpress.Spreadsheet.IWorkbook workbook = SpShDPR.Document;
                int SheetPos = 0;
                if (workbook.Worksheets["DPR_Roads"] != null)
                {
                    workbook.Worksheets["DPR_Roads"].Move(SheetPos);
                    SheetPos = SheetPos + 1;
                }

               
                if (workbook.Worksheets["DPR_Roads"] != null)
                {
                    workbook.Worksheets["DPR_Roads"].Move(SheetPos);
                    SheetPos = SheetPos + 1;
                }
               

            }
            catch
            {
            }
        }
        #endregion
        #region Form Buttons
        private void btnPDExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }
        #endregion
        #region Grid Related
        /// <summary>
        /// Adds a "Save File" item to every context menu the spreadsheet opens.
        /// </summary>
        private void SpShDPR_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                var customSaveItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpShDPR_ClickHandler);
                e.Menu.Items.Add(customSaveItem);
            }
            catch
            {
            }
        }
        public void SpShDPR_ClickHandler(Object sender, EventArgs e)
        {
            try
            {
                // The timestamp goes down to hundredths of a second, so saves made within the same
                // second still get different names.
                string vFile = GVar.Path.DataFile + "PrjRecon_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpShDPR.Document.SaveDocument(vFile);
                // UseShellExecute lets the operating system open the saved file with the
                // application registered for its extension.
                Process.Start(new ProcessStartInfo(vFile) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// The resource comes from the active row: the cell in column 1 is tried as a name, then
        /// the cell in column 0 as a code, and the first character of the resource ID picks the
        /// breakdown, "1" or "2"; any other ID adds nothing.
        /// </summary>
        private void btnDPRDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbPhase.SelectedIndex == -1)
                    if (cmbPhase.Items.Count > 0)
                        cmbPhase.SelectedIndex = 0;
               

                string PhaseID = ((KeyValuePair<string, string>)cmbPhase.SelectedItem).Key;
                Phase xPhase = new Phase();
                if (!Phases.xGetByID(PhaseID, out xPhase)) { return; }
                SpShDPR.Document.BeginUpdate();
                DevExpress.Spreadsheet.Worksheet vSheet = SpShDPR.ActiveWorksheet;
                int ActiveRow = SpShDPR.ActiveCell.RowIndex;
                DevExpress.Spreadsheet.Row r = vSheet.Rows[ActiveRow];

                Resource xResource = new Resource();
                if (!Resources.xGetByName(r[1].Value.ToString(), out xResource))
                    if (!Resources.xGetByCode(r[0].Value.ToString(), out xResource))
                        return;

                if (xResource.xID.Substring(0, 1) == "1")
                    ReConciliation.xPop_Lin_DPR_ByItem(SpShDPR.Document, PhaseID, xResource);

                else if (xResource.xID.Substring(0, 1) == "2")
                    ReConciliation.xPop_NonLin_DPR_ByItem(SpShDPR.Document, PhaseID, xResource);
            }
             catch
            {
            }
            finally
            {
                SpShDPR.Document.EndUpdate();
            }
        }

        private void btnShowSummary_Click(object sender, EventArgs e)
        {
            Microsoft.Data.SqlClient.SqlConnection cnn = new Microsoft.Data.SqlClient.SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
            }
            catch
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void cmbPhase_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #region Load and Save settings

        /// <summary>
        /// Setting Text selects the month item whose displayed label matches exactly; without a
        /// match nothing is selected and Process later falls back to the first month.
        /// </summary>
        private void LoadSettings()
        {
            try
            {

                string PrMonth = Application.UserAppDataRegistry.GetValue("ReConDPRMonth", "").ToString();
                cmbMonth.Text = PrMonth;
                string PhID = Application.UserAppDataRegistry.GetValue("ReConDPRPh", "").ToString();
                Phase xPhase = new Phase();
                // Falls back to gCur.PhID1 when the saved phase ID is empty or unknown.
                if (!Phases.xGetByID(PhID, out xPhase))
                    if (!Phases.xGetByID(gCur.PhID1, out xPhase))
                        return;
                // KeyValuePair equality compares both key and value, so this selects a phase only
                // when the list holds a pair with the same ID and the same name.
                cmbPhase.SelectedItem = new KeyValuePair<string, string>(xPhase.xID, xPhase.xName);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The month is stored as its display label, which LoadSettings matches through Text; each
        /// value is written only when its combo has a selection.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                if(cmbMonth.SelectedIndex != -1)
                Application.UserAppDataRegistry.SetValue("ReConDPRMonth", cmbMonth.Text);
                if(cmbPhase.SelectedIndex ==-1)
                    return;
                string aPhase = ((KeyValuePair<string, string>)cmbPhase.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("ReConDPRPh", aPhase);
            }
            catch
            {
            }
        }
        #endregion
    }
}
