/*
 * Lets the user pick a saved report definition of type "102", set work front, item, increment and
 * the linear or non-linear choice, and render a design item quantity report into the spreadsheet
 * control. On load it fills the Reports menu from stored definitions, restores the last control
 * settings through RepGens.GetSettings and attaches a status bar. Generating builds a temporary
 * ReportDef from the current controls in xAddTempRepDef, saves the control settings, and has
 * RepGens.xDesignItemQty write into the active worksheet. The same temporary definition is reused
 * when saving a new definition or updating the current one.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.Utils.Menu;
using DrareRel;
using cqGn = CQBClasses.GVar;



namespace DaldaDex
{
    public partial class frmPTMRep_102_Design_Quanttity : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by mnuMyRpt_Click from the clicked menu caption; static, so it is shared by every
        /// instance of this form.
        /// </summary>
        private static string mRepID;
        /// <summary>
        /// Type key used to filter the Reports menu, look up the base definition, and save or
        /// update definitions.
        /// </summary>
        private static string mRepTypeID = "102";
        /// <summary>
        /// "-" means no default yet; xPopReportMenu replaces it with the first listed report name
        /// while it is still "-".
        /// </summary>
        private static string mDefaultReport = "-";

        #region "Constructor Functions"
        public frmPTMRep_102_Design_Quanttity()
        {
            InitializeComponent();
        }
        #endregion

        #region "Generate Dropdown menu Functions"
        private void frmPTMRep_103_IQty_ByProc_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = cqGn.PTM.Prj.Caption + ":" + cqGn.Version + ":" + cqGn.PTM.Prj.Name;
                this.xPopReportMenu();
                PTMFunctions.PopCmbCH(cmbInc);
                // Selects the third entry; if PopCmbCH added fewer than three, the setter throws
                // and the catch shows the message, skipping the remaining load steps.
                cmbInc.SelectedIndex = 2;
                // xPopReportMenu runs first, so the value passed here may already be the first
                // menu name rather than "-".
                mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
                // The new Label and RadioButton instances fill parameter slots this form does not
                // display, so anything RepGens writes to them is discarded.
                RepGens.GetSettings(mRepTypeID, lblRptName, new Label(), lblWF, lblItem, new Label(), new Label(), chkClubWFs, rbtStructure, rbtRoad, new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), cmbInc);
                this.WindowState = FormWindowState.Maximized;
                LoadBarManager();


            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }

        }
        private void LoadBarManager() {
            try
            {
                SpreadsheetStatusBarItems mItem = SpreadsheetStatusBarItems.All;

                // Attaches a status bar with all spreadsheet items to this form; any failure is
                // ignored and the form works without it.
                SPSH.CreateStatusBarManager(mItem).Form = this;
            }
            catch
            {
            }
        }
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            try {
                this.Close();
            }
            catch
            {

            }
        }
        private void xPopReportMenu()
        {
            try
            {
                // Clearing first keeps repeated calls, after defining or saving a definition, from
                // listing entries twice.
                mnuReports.DropDownItems.Clear();
                ReportDefs.xGetList3();
                List<ReportDef> mList = ReportDefs.xGetList6(mRepTypeID);
                for (Int32 i = 0; i < mList.Count; i++)
                {
                    ToolStripMenuItem mnuMyRpt = new ToolStripMenuItem();
                    mnuMyRpt.Text = mList[i].xName;
                    mnuMyRpt.Click += new System.EventHandler(this.mnuMyRpt_Click);
                    mnuReports.DropDownItems.Add(mnuMyRpt);
                    // Only the first definition can become the default, and only while no default
                    // was restored.
                    if (mDefaultReport == "-")
                    {
                        mDefaultReport = mnuMyRpt.Text;
                    }
                }
                this.Refresh();
            }
            catch {
            }

        }
        #endregion

        #region "Selection buttons"
        private void lblWF_Click(object sender, EventArgs e){
            try
            {
                frmRepLstWF mForm = new frmRepLstWF(lblWF.Text);
                mForm.ShowDialog();
                // The dialog reports its choice through the shared selection value; "-9999" leaves
                // the label unchanged.
                if (cqGn.PTM.Sel.Item == "-9999")
                {
                    return;
                }
                lblWF.Text = cqGn.PTM.Sel.Item;
            }
            catch
            {
            }

        }
        private void lblItem_Click(object sender, EventArgs e) {
            try
            {
                frmRepLstItem mForm = new frmRepLstItem(lblItem.Text);
                mForm.ShowDialog();
                if (cqGn.PTM.Sel.Item == "-9999")
                {
                    return;
                }
                lblItem.Text = cqGn.PTM.Sel.Item;

            }
            catch
            {
            }

        }
        #endregion

        #region "Button events"
        private void cmdGenerate_Click(object sender, EventArgs e) {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                
                ReportDef mRepDef = new ReportDef();
                // Builds the definition from the current controls; failure or an exception inside
                // shows the message and stops before anything is drawn.
                if (!xAddTempRepDef(out mRepDef))
                {
                    MessageBox.Show("InValid Report or No Report Selected.");
                    return;
                }
                if (mRepDef == null) { return; }
                // Stores the current control values so the next load can restore them through
                // GetSettings.
                RepGens.SaveSettings(mRepDef, lblRptName, new Label(), lblWF, lblItem, new Label(), new Label());
                // Keeps the first three characters of the definition ID; an ID shorter than three
                // throws and is silently caught.
                gCur.Report = mRepDef.xID.Substring(0, 3);
                SPSH.BeginUpdate();
                // BeginUpdate above and EndUpdate in finally batch the worksheet writes into one
                // repaint.
                RepGens.xDesignItemQty(mRepDef, SPSH.ActiveWorksheet);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            }
            
            catch
            {

            }
            finally
            {
                SPSH.EndUpdate();
            }

        }
        private bool xAddTempRepDef(out ReportDef xRepDef)
        {
            xRepDef = new ReportDef();
            try
            {
                // The base definition is looked up by the type key itself, and its name becomes
                // the temporary definition's name.
                xRepDef = ReportDefs.xGetByID(mRepTypeID);
                if (xRepDef == null){ return false; }
                string iName = xRepDef.xName;
                if (xRepDef == null) { return false; }
                string mIType = "Q";
                // Passes the first three ID characters, the work front and item label text, the
                // increment text, the Non-Linear radio state and the club check state; the
                // returned object replaces xRepDef and may be null, which the caller checks.
                xRepDef = ReportDefs.xAddRptNameTemp(xRepDef.xID.Substring(0, 3), iName, "-", lblWF.Text, lblItem.Text, "-", "-", true, cmbInc.Text, rbtStructure.Checked, chkClubWFs.Checked, false, mIType, "", "");
                return true;

            }
            catch
            {
                return false;
            }

        }
        #endregion

        #region "Menu events"
        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            try
            {
                frmRepDefine mForm = new frmRepDefine();
                mForm.ShowDialog();
                this.xPopReportMenu();
            }
            catch
            {

            }
        }
        private void mnuFileChartSetup_Click(object sender, EventArgs e)
        {
            try
            {
                frmPTMDwgSetup mForm = new frmPTMDwgSetup(8);
                mForm.ShowDialog();
            }
            catch
            {

            }
        }
        private void mnuFileSaveChart_Click(object sender, EventArgs e)
        {

        }

        private void btnGenerateChart_Click(object sender, EventArgs e)
        {

        }
        private void mnuMyRpt_Click(object sender, System.EventArgs e) {
            try
            {
                // ToolStripMenuItem.ToString returns its Text, so the menu caption is the name
                // looked up under this type.
                mRepID = ReportDefs.xGetIDFromName(sender.ToString(), mRepTypeID);
                RepGens.xPopInRev(mRepID, lblRptName, new Label(), lblWF, lblItem, new Label(), rbtStructure, new ComboBox(), rbtRoad, chkClubWFs, new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), cmbInc);
                // Generates at once with the restored settings, then records the name as
                // "CurReport" so the next load starts from it.
                cmdGenerate_Click(sender, e);
                CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString(), false, 0);
            }
            catch
            {
            }

        }
        private void mnuFileLoadDemoReports_Click(object sender, EventArgs e)
        {
            try
            {

                // Exports the current sheet as CSV to a fixed file in the report folder, removing
                // any earlier copy first, then opens the mail dialog with that file.
                string FileToLoad = cqGn.Path.Report + "EstQty.csv";
                MyPage mPage = new MyPage();


                if (File.Exists(FileToLoad)) { File.Delete(FileToLoad); }
                mPage.xWriteToCSV(SPSH.Document, FileToLoad, false);
                frmEmails mform = new frmEmails(FileToLoad, "CSV");
                mform.ShowDialog();
                mform.Dispose();

            }
            catch
            {

            }

        }
        private void mnuFileUpDateCurRepDef_Click(object sender, EventArgs e)
        {
            // The connection is opened only after the temporary definition is built; an early
            // return still reaches Close in finally.
            SqlConnection mSqlConnection = new SqlConnection(cqGn.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                ReportDef mRpt = new ReportDef();
                if (!xAddTempRepDef(out mRpt)) { return; }
                // The stored name comes from the report name label, not from the base definition's
                // name.
                mRpt.xName = lblRptName.Text;
                mSqlConnection.Open();
                ReportDefs.xUpDate(mSqlConnection, mRepTypeID, mRpt);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                mSqlConnection.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        private void SPSH_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // Adds a "Save File" entry to the spreadsheet's context menu each time that menu
                // is shown.
                SpreadsheetMenuItem mnuSavefile = new SpreadsheetMenuItem("Save File", new EventHandler(SPSH_ClickHandler));
                e.Menu.Items.Add(mnuSavefile);
            }
            catch
            {

            }
        }
        public void SPSH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // A timestamp down to the second in the file name keeps successive saves from
                // overwriting each other; the saved file is then opened with the shell's default
                // program.
                string xPath = cqGn.Path.DataFile + "Rep-ItemQuantityEstimated-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSH.Document.SaveDocument(xPath);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xPath) { UseShellExecute = true });
            }
            catch
            {

            }
        }

        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SqlConnection mSqlConnection = new SqlConnection(cqGn.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The input dialog returns the typed name through cqGn.Misc.InputName; an empty
                // name stops the save.
                frmKXInputBox mPopup = new frmKXInputBox();
                mPopup.ShowDialog();
                mPopup.Dispose();
                string iName = cqGn.Misc.InputName;
                if (iName == "") { MessageBox.Show("Invalid Report Name"); return; }
                ReportDef mRep = new ReportDef();
                if (!xAddTempRepDef(out mRep)) { return; }
                mSqlConnection.Open();
                mRep.xName = iName;
                // Saves the temporary definition under the new name, then rebuilds the Reports
                // menu so it appears there.
                ReportDefs.xSave(mSqlConnection, mRepTypeID, mRep);
                this.xPopReportMenu();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            finally
            {
                mSqlConnection.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

        private void frmRep401EstQuant_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        #endregion
    }
}
