/*
 * A reconciliation window for a chosen month and a pair of phases, one linear and one non-linear.
 * On load it fills the month and phase combo boxes. It restores the last month and the DPR
 * checkbox from the per-user registry, and preselects the phases held in gCur. Process runs three
 * ReConciliation steps in sequence, which fill the DPR, site and plant-and-machinery spreadsheet
 * documents. Details expands the active row of the site sheet. Each spreadsheet's context menu
 * gets a Save File item that writes a timestamped .xls file and opens it with the shell.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;


using System.Net.Mail;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using System.Data.Common;
using System.Diagnostics;

namespace DaldaDex
{
    public partial class frmRepReConRT : Form
    {
        public frmRepReConRT()
        {
            InitializeComponent();
        }

        private void frmRepRTReconPrj_Load(object sender, EventArgs e)
        {
            // Any exception in the load steps is swallowed, so a failure part way (for example
            // while filling a phase list) skips every later step, including preselection and
            // maximizing.
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);

            try
            {
                Conn.Open();
                PopCmbMonths(cmbMonth);
                Phases.PopCmb(cmbPhaseLin, "102", "1");
                Phases.PopCmb(cmbPhaseNonLin, "102", "2");
                // Reads back the display text that cmbMonth_SelectedIndexChanged stores under the
                // same key; it is empty on first use.
                string pMonth = Application.UserAppDataRegistry.GetValue("RepRTReConPrjMonth", "").ToString();
                cmbMonth.Text = pMonth;
                string pCheck = Application.UserAppDataRegistry.GetValue("ChkReConDPR", "0").ToString();
                chkReconcileDPR.Checked = false;
                // Only the stored string "1" ticks the box; the default "0" or any other value
                // leaves it unticked.
                if(pCheck == "1")
                {
                    chkReconcileDPR.Checked = true;
                }

                // KeyValuePair compares by key and value, so this selects an existing item only if
                // both the phase ID and its name match an entry added by PopCmb.
                cmbPhaseLin.SelectedItem = new KeyValuePair<string, string>(gCur.PhID1, Phases.xGetNameFromID(gCur.PhID1));
                cmbPhaseNonLin.SelectedItem = new KeyValuePair<string, string>(gCur.PhID2, Phases.xGetNameFromID(gCur.PhID2));

                LoadBarManager();
                this.WindowState = FormWindowState.Maximized;

            }
            catch
            {

            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Attaches the built-in DevExpress status bar to the site and DPR tabs; the
        /// plant-and-machinery sheet gets none.
        /// </summary>
        private void LoadBarManager()
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SpreadsheetStatusBarManager manager1 = SpShRT.CreateStatusBarManager(SpreadsheetStatusBarItems.Default);
                manager1.Form = tabRT;

                SpreadsheetStatusBarManager manager2 = SpShDPR.CreateStatusBarManager(SpreadsheetStatusBarItems.Default);
                manager2.Form = tabDPR;

               
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each month ID's first four characters are taken as the year and the next two as the
        /// month number. For example "202403" becomes xGetMonthFromID("03") + "-2024", and the raw
        /// ID is kept as the item key.
        /// </summary>
        public static void PopCmbMonths(ComboBox xCmb)
        {
            try
            {
                List<string> xLst = new List<string>();
                xLst = CalenderDays.xGetMonths();

                xCmb.DisplayMember = "Value";
                xCmb.ValueMember = "Key";
                xCmb.Items.Clear();
                for (int i = 0; i < xLst.Count; i++)
                {
                    // An ID shorter than six characters makes Substring throw; the catch then
                    // leaves only the items added before it.
                    string str = CalenderDays.xGetMonthFromID(xLst[i].Substring(4, 2)) + "-" + xLst[i].Substring(0, 4);
                    xCmb.Items.Add(new KeyValuePair<string, string>(xLst[i], str));
                }
            }
            catch
            {

            }
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            
            try
            {
                // An unselected combo that has items falls back to its first entry, so Process can
                // run without an explicit choice.
                if (cmbMonth.SelectedIndex == -1 && cmbMonth.Items.Count > 0)
                {
                    cmbMonth.SelectedIndex = 0;
                }
                if (cmbPhaseLin.SelectedIndex == -1 && cmbPhaseLin.Items.Count > 0)
                {
                    cmbPhaseLin.SelectedIndex = 0;
                }
                if (cmbPhaseNonLin.SelectedIndex == -1 && cmbPhaseNonLin.Items.Count > 0)
                {
                    cmbPhaseNonLin.SelectedIndex = 0;
                }

                // Reached only when a combo has no items; the method then returns without a
                // message.
                if (cmbMonth.SelectedIndex == -1 || cmbPhaseLin.SelectedIndex == -1 || cmbPhaseNonLin.SelectedIndex == -1)
                {
                    return;
                }

                string RefMonth = ((KeyValuePair<string, string>)cmbMonth.SelectedItem).Key;
                CQBClasses.Phase LinPh = new CQBClasses.Phase();
                CQBClasses.Phase NonLinPh = new CQBClasses.Phase();

                // A phase ID that Phases.xGetByID cannot resolve also ends processing silently.
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbPhaseLin.SelectedItem).Key, out LinPh))
                {
                    return;
                }

                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbPhaseNonLin.SelectedItem).Key, out NonLinPh))
                {
                    return;
                }

                Conn.Open();
                // The DPR/RT456 step uses the open connection; the RT123 step and the fill of the
                // three spreadsheet documents follow in that sequence.
                ReConciliation.xProcessDPRRT456(Conn, LinPh, NonLinPh, RefMonth);
                ReConciliation.xReConRT123(RefMonth);
                ReConciliation.xPop_DPR_123_456(LinPh, NonLinPh, RefMonth, SpShDPR.Document, SpShRT.Document, SpShRTPnM.Document);

                // The month is saved as display text and the phases as IDs under their own keys.
                Application.UserAppDataRegistry.SetValue("ReConRTMonth", cmbMonth.Text);
                Application.UserAppDataRegistry.SetValue("ReConRTLin", LinPh.xID);
                Application.UserAppDataRegistry.SetValue("ReConRTNonLin", NonLinPh.xID);


            }
            catch (Exception ex)
            {
                // Any failure in the steps above is reported in a message box. The finally block
                // still closes the connection and restores the cursor.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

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

        /// <summary>
        /// Keeps the registry copy of the month text current, which the next Load restores.
        /// </summary>
        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMonth.SelectedItem != null)
                {
                    string sMonth = ((KeyValuePair<string, string>)cmbMonth.SelectedItem).Key;
                }

                Application.UserAppDataRegistry.SetValue("RepRTReConPrjMonth", cmbMonth.Text);
            }
            catch
            {

            }

        }

        private void cmbPhaseLin_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs each time the DPR sheet's context menu opens and appends a Save File entry to that
        /// menu.
        /// </summary>
        private void SpShDPR_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {

                var Item1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShDPR_ClickHandler));
                e.Menu.Items.Add(Item1);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the DPR document under the data folder with a 16-digit stamp: year, month, day,
        /// hour, minute, second and hundredths. It then opens the file with its default
        /// application. Errors are swallowed.
        /// </summary>
        public void SpShDPR_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string pFPath = CQBClasses.GVar.Path.DataFile + @"PrjRecon_"+ DateTime.Now.ToString("yyyyMMddHHmmssff")  + ".xls";
                SpShDPR.Document.SaveDocument(pFPath);
                Process.Start(new ProcessStartInfo(pFPath) { UseShellExecute = true });
            }
            catch
            {

            }

        }

        /// <summary>
        /// Reads the active row of the site sheet: columns 0 and 2 hold resource names turned into
        /// IDs, column 1 the month and column 3 the type. The road sheet uses the linear detail
        /// fill and the structure sheet uses the non-linear one. Any other sheet does nothing.
        /// </summary>
        private void btnRT456Details_Click(object sender, EventArgs e)
        {
            try
            {
                int aCol = SpShRT.ActiveCell.ColumnIndex;
                int aRow = SpShRT.ActiveCell.RowIndex;
                Row _row = SpShRT.ActiveWorksheet.Rows[aRow];

                if (SpShRT.ActiveWorksheet.Name == "RT_PH_Road")
                {

                    string sLinID = Resources.xGetIDFromName(_row[0].Value.ToString());
                    string sMonth = _row[1].Value.ToString();
                    string sNLinID = Resources.xGetIDFromName(_row[2].Value.ToString());
                    string sType = _row[3].Value.ToString();

                    ReConciliation.xPop_RT_456_Details_Lin(SpShRT.Document, sLinID, sMonth, sNLinID, sType);
                }
                else if (SpShRT.ActiveWorksheet.Name == "RT_PH_STR")
                {
                    string sLinID = Resources.xGetIDFromName(_row[0].Value.ToString());
                    string sMonth = _row[1].Value.ToString();
                    string sNLinID = Resources.xGetIDFromName(_row[2].Value.ToString());
                    string sType = _row[3].Value.ToString();

                    ReConciliation.xPop_RT_456_Details_NonLin(SpShRT.Document, sLinID, sMonth, sNLinID, sType);
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Adds the Save File entry to the site sheet's context menu each time the menu opens.
        /// </summary>
        private void SpShRT_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {

                var Item1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShRT456_ClickHandler));
                e.Menu.Items.Add(Item1);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Same save-and-open flow as the DPR handler, with a site-specific file name prefix.
        /// </summary>
        public void SpShRT456_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string pFPath = CQBClasses.GVar.Path.DataFile + @"PrjRecon-Site_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpShRT.Document.SaveDocument(pFPath);
                Process.Start(new ProcessStartInfo(pFPath) { UseShellExecute = true });
            }
            catch
            {

            }
        }

        private void cmbPhaseNonLin_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds the Save File entry to the plant-and-machinery sheet's context menu each time the
        /// menu opens.
        /// </summary>
        private void SpShRTPnM_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {

                var Item1 = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SpShRTPnM_ClickHandler));
                e.Menu.Items.Add(Item1);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the plant-and-machinery document with the same timestamp format and opens it with
        /// its default application.
        /// </summary>
        public void SpShRTPnM_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string pFPath = CQBClasses.GVar.Path.DataFile + @"PrjRecon_PlantAnd_Machinery" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpShRTPnM.Document.SaveDocument(pFPath);
                Process.Start(new ProcessStartInfo(pFPath) { UseShellExecute = true });
            }
            catch
            {

            }
        }
    }
}
