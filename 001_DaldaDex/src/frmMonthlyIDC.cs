/*
 * Runs a five-tab Windows form where each tab pairs a plan combo with a spreadsheet view: IDC
 * list, percent, monthly, monthly details and summary. The field mPlan holds the plan that every
 * tab shares. Each combo change reloads mPlan through Phases.xGetByID and refills that tab's sheet
 * through PrjIDCs or PrjIDCMonthlys, and the buttons then act on mPlan.xID. Load fills the combos,
 * loads the plan from gCur.PhID0 and restores the last tab saved in the registry; a tab change
 * selects mPlan in that tab's combo and stores the new tab index. Save and import handlers commit
 * the cell editor or load a workbook into a hidden control, write through a new SqlConnection,
 * then repopulate the sheet; only btnSave and btnReadFile report exceptions, while the other
 * handlers end silently.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.XtraEditors;

namespace DaldaDex
{
    public partial class frmMonthlyIDC : Form
    {
        /// <summary>
        /// Shared current plan for all five tabs. Any combo handler overwrites it, so a button on
        /// one tab acts on the plan last picked on any tab. The out argument of Phases.xGetByID
        /// replaces it even when that call returns false.
        /// </summary>
        CQBClasses.Phase mPlan = new();
        public frmMonthlyIDC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired as the form's Load handler. The order of steps matters: the combos get their items
        /// before a tab selects into them, and mPlan is loaded before TC_SelectedIndexChanged reads
        /// mPlan.xID.
        /// </summary>
        private void frmInDirectCostMaster_Load(object sender, EventArgs e)
        {
            try
            {
                // This title is overwritten a few lines below by the caption, version and project
                // name.
                Text = "Monthly IDC ( " + CQBClasses.GVar.PTM.Prj.Name + " ) ";
                xPopCmbPlans();
                // Runs before any sheet is filled, so the populate calls made by the tab and combo
                // handlers run after it.
                ItemRates.xCalcItemCompGenRates();
                //----------------------------
                Text = CQBClasses.GVar.PTM.Prj.Caption + ":" + CQBClasses.GVar.Version + ":" + CQBClasses.GVar.PTM.Prj.Name;
                //----------------------------
                short mTabIndex = Convert.ToInt16(System.Windows.Forms.Application.UserAppDataRegistry.GetValue("InDirCost", "0"));
                //---------------------------------
                Phases.xGetByID(gCur.PhID0, out mPlan);
                //--------------------------------------------------------------
                if (mTabIndex == 0)
                {
                    // With a stored index of 0 the tab control already sits on index 0, so setting
                    // SelectedIndex would raise no change event; the handler is therefore called
                    // directly to fill the first tab.
                    TC_SelectedIndexChanged(sender, e);
                }
                else
                {
                    // A non-zero index raises SelectedIndexChanged, which selects the plan in that
                    // tab's combo and writes the index back to the registry.
                    TC.SelectedIndex = mTabIndex;

                }
                // Runs last, after the first tab has been filled.
                LoadBarManager();
            }
            catch { }

        }
        /// <summary>
        /// Gives each of the five spreadsheets a status bar and binds it to the tab page that holds
        /// it. One try covers all five calls, so an exception stops the remaining bindings.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {

               SPSCIDCList.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabList;

                SPSCIDCMon.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabMonthly;

               SPSCIDCMonDtl.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabMonDetails;

               SPSCSummary.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabSummary;

               SPSCPer.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabPercent;

            }
            catch { }
        }
        /// <summary>
        /// Fills every tab's combo through the same Phases.xPopCmb6_P call. The handlers later cast
        /// SelectedItem to KeyValuePair&lt;string, string&gt;, so the items must be of that type.
        /// </summary>
        private void xPopCmbPlans()
        {
            try
            {
                Phases.xPopCmb6_P(cmbIDC);
                Phases.xPopCmb6_P(cmbMonthly);
                Phases.xPopCmb6_P(cmbMoDetails);
                Phases.xPopCmb6_P(cmbPercent);
                Phases.xPopCmb6_P(cmbSummary);

            }
            catch { }
        }

        /// <summary>
        /// Selects mPlan in the combo of the tab now shown. When that changes the combo's index,
        /// the combo's own handler reloads mPlan and refills the sheet. KeyValuePair compares by
        /// value, so the selection only takes when an item with the same key and the same text is
        /// already in the list. The text is the plan name, the month name from xGetMonthFromID of
        /// xPlanMonth after its fourth character, and the first four characters. For example,
        /// "202403" yields xGetMonthFromID("03") and "2024". A plan month shorter than four
        /// characters throws and the handler ends silently.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                //-----------------------------------------------------
                if (TC.SelectedTab == tabList)
                {
                    // The IDC list is filled directly as well, because selecting the item that is
                    // already selected raises no SelectedIndexChanged.
                    PrjIDCs.xPopWB(SPSCIDCList.Document, mPlan.xID);
                    cmbIDC.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : "
                       + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                }
                else if (TC.SelectedTab == tabMonthly)
                {
                    cmbMonthly.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : "
                        + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));

                }
                else if (TC.SelectedTab == tabMonDetails)
                {
                    cmbMoDetails.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : "
                       + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                }
                else if (TC.SelectedTab == tabPercent)
                {
                    cmbPercent.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : "
                        + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                }

                else if (TC.SelectedTab == tabSummary)
                {
                    cmbSummary.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : "
                       + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));

                }
                // Stored as text under "InDirCost"; Load reads it back with a default of "0" and
                // converts it to short.
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("InDirCost", TC.SelectedIndex.ToString());
            }
            catch { }

        }

        /// <summary>
        /// Hands drawing of a tree node to the shared BCFunctions.TVDrawNode.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }

        //----------
        //============================
        private void btnLoadIDCItems_Click(object sender, EventArgs e)
        {
            // A new connection per click. The finally block closes it on every path, including the
            // early return before Open.
            SqlConnection SQLConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbIDC.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                SQLConPrj.Open();
                // Takes a one-item list, so only the current plan's items are updated.
                PrjIDCs.xUpDateItems(SQLConPrj, new List<string>() { mPlan.xID });
                // Runs after the item update on the same connection. The two calls are made in
                // this order.
                PrjIDCMonthlys.xAddPrevPlanDataForNewPlan(SQLConPrj, mPlan.xID);
                // Reuses the combo handler to clear the sheet, reload mPlan from the selected item
                // and refill it from the database.
                cmbIDC_SelectedIndexChanged(sender, e);
            }
            catch { }
            finally
            {
                SQLConPrj.Close();
            }
        }
        /// <summary>
        /// Deletes the selected plan's IDC list after a Yes/No prompt, then clears and refills the
        /// list sheet.
        /// </summary>
        private void btnIDCDelete_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbIDC.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                if (MessageBox.Show("Are You Sure , Do You Wish To Delete Selected Month Data ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }
                mConPrj.Open();
                PrjIDCs.xDel(mConPrj, mPlan.xID);
                cmbIDC_SelectedIndexChanged(sender, e);

            }
            catch { }
            finally
            {
                mConPrj.Close();
            }
        }
        /// <summary>
        /// The sheet is cleared before the null check, so an empty selection or a failed lookup
        /// leaves a blank sheet rather than the previous plan's rows.
        /// </summary>
        private void cmbIDC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SPSCIDCList.ActiveWorksheet.GetUsedRange().Clear();
                if (cmbIDC.SelectedItem == null) { return; }
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbIDC.SelectedItem).Key, out mPlan))
                { return; }
                PrjIDCs.xPopWB(SPSCIDCList.Document, mPlan.xID);
            }
            catch { }
        }
        //==============
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves the Monthly tab's active worksheet for mPlan, then reloads every monthly sheet
            // from the database so the view shows what was stored.
            SqlConnection mConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbIDC.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                Cursor = Cursors.WaitCursor;
                // Commits a cell still being edited, so the value typed last reaches the worksheet
                // before it is saved.
                SPSCIDCMon.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                mConPrj.Open();
                PrjIDCMonthlys.xSave9(mConPrj, SPSCIDCMon.Document.Worksheets.ActiveWorksheet, mPlan.xID);
                PrjIDCMonthlys.xPopWSAll(SPSCIDCMon.Document, mPlan.xID);

            }
            catch (Exception ex) { MessageBox.Show("Save Failed : " + ex.Message); }
            finally
            {
                Cursor = Cursors.Default;
                mConPrj.Close();
            }
        }

        private void btnWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbMonthly.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                // Backs up files under the "305_" prefix before the monthly data is written out as
                // xlsx.
                CQBClasses.BCFunctions.BackUpFiles("305_");
                PrjIDCMonthlys.WritetoFile_xlsx(mPlan.xID, true);

            }
            catch { }
        }
        //============================
        private void btnReadFile_Click(object sender, EventArgs e)
        {
            // Imports monthly IDC data from an xlsx the user picks, replacing the selected month's
            // data after a typed confirmation.
            SqlConnection SQLCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbMonthly.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "xlsx Files (*.xlsx) | *.xlsx";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string mFile_Excel_xlsm_NoPwd;
                mFile_Excel_xlsm_NoPwd = mOpenFile.FileName;
                // Set before the existence check. The finally block restores the default cursor on
                // every return below.
                Cursor = Cursors.WaitCursor;
                if (!File.Exists(mFile_Excel_xlsm_NoPwd))
                {
                    MessageBox.Show("File Not Found : " + mFile_Excel_xlsm_NoPwd);
                    return;
                }
                string inputFileExt = Path.GetExtension(mFile_Excel_xlsm_NoPwd);
                // A control that is never shown holds the imported workbook, so the visible
                // monthly sheet stays unchanged until the reload at the end.
                DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                PTMFunctions.OpenFile(mFile_Excel_xlsm_NoPwd, spreadsheetControl1);
                //----------------
              string mMsgConfirmation = "All IDC For Selected Month Will Be Deleted , Do You Wish To Delete";
              string mConfirmationValue = "DeleteMonthIDC";
                // The import goes ahead only if the string handed back through the out parameter
                // of the confirmation form's constructor equals GVar.PTM.Sel.Confirmation. The
                // literal assigned just before it is replaced by that out value.
                frmPTMSel_Confirmation mfrmMsg = new frmPTMSel_Confirmation(mMsgConfirmation, out mConfirmationValue);
                mfrmMsg.ShowDialog();
                mfrmMsg.Dispose();
                //------------------------------- 
                if (mConfirmationValue != CQBClasses.GVar.PTM.Sel.Confirmation)
                { return; }
                SQLCon.Open();
                PrjIDCMonthlys.xReadFile(SQLCon, spreadsheetControl1, mPlan.xID);
                // Refills the monthly sheets from the database after the import.
                cmbMonthly_SelectedIndexChanged(sender, e);

            }
            catch (Exception ex) { MessageBox.Show("Import Failed : " + ex.Message); }
            finally
            {
                SQLCon.Close();
                Cursor = Cursors.Default;
            }
        }
        //============================
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            // Deletes all monthly IDC rows of mPlan through xDelete9, behind the same typed
            // confirmation as the import, then refills the monthly sheets.
            SqlConnection mConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbMonthly.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }

              string mMsgConfirmation = "All IDC For Selected Moonth Will Be Deleted , Do You Wish To Delete";
              string mConfirmationValue = "DeleteAllMonthIDC";
                frmPTMSel_Confirmation mfrmMsg = new frmPTMSel_Confirmation(mMsgConfirmation, out mConfirmationValue);
                mfrmMsg.ShowDialog();
                mfrmMsg.Dispose();
                //------------------------------- 
                if (mConfirmationValue != CQBClasses.GVar.PTM.Sel.Confirmation)
                { return; }
                mConPrj.Open();
                PrjIDCMonthlys.xDelete9(mConPrj, mPlan.xID);
                cmbMonthly_SelectedIndexChanged(sender, e);
            }
            catch { }
            finally
            {
                mConPrj.Close();
            }
        }
        //--------------------
        private void SPSCIDCMon_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // A new "Save File" item is added each time the context menu opens, so the menu
                // carries one such item per showing.
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem PopMenuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCIDCMon_ClickHandler));
                e.Menu.Items.Add(PopMenuItem);
            }
            catch { }
        }
        /// <summary>
        /// Backs up under the "IDCMonthly_" prefix, then saves the monthly sheet as a new file in
        /// the data folder and opens it with the shell's default program.
        /// </summary>
        public void SPSCIDCMon_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("IDCMonthly_");
                // The timestamp includes hundredths of a second, so two saves in the same second
                // still get different names, for example IDCMonthly_2024031514302512.xls.
                string mFile = CQBClasses.GVar.Path.DataFile + "IDCMonthly_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SPSCIDCMon.Document.SaveDocument(mFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFile) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Unlike the other combo handlers it does not clear the sheet first; on an empty selection
        /// or a failed lookup the previous content stays.
        /// </summary>
        private void cmbMonthly_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMonthly.SelectedItem == null) { return; }
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbMonthly.SelectedItem).Key, out mPlan))
                { return; }

                PrjIDCMonthlys.xPopWSAll(SPSCIDCMon.Document, mPlan.xID);

            }
            catch { }
        }
        //=================================================================
        private void cmbMoDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared before the checks, so a failed lookup leaves the detail sheet empty.
                SPSCIDCMonDtl.Document.Worksheets.ActiveWorksheet.GetUsedRange().Clear();
                if (cmbMoDetails.SelectedItem == null) { return; }
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbMoDetails.SelectedItem).Key, out mPlan))
                { return; }
                // Fills the detail sheet for the plan just loaded into mPlan.
                PrjIDCMonthlys.xPopWSMonthlyDtl(SPSCIDCMonDtl.Document, mPlan.xID);

            }
            catch { }
        }

        /// <summary>
        /// Closes the form from the Monthly Details tab. The designer also gives this button
        /// DialogResult.Cancel.
        /// </summary>
        private void btnMonDtlExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();

            }
            catch { }
        }
        //-----------------------
        private void btnMonDtlDelGrpByMonth_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (MessageBox.Show("Are You Sure , Do You Wish To Delete Selected Month Data ?", "PelbeLia", MessageBoxButtons.YesNo) == DialogResult.No)
                { return; }
                if (cmbMoDetails.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the selected month's detail rows through xDelete12 once the typed confirmation
        /// matches, then clears and refills the detail sheet.
        /// </summary>
        private void btnMonDtlDelAllMonth_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbMoDetails.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }

               string mMsgConfirmation = "All IDC Details For Selected Moonth Will Be Deleted , Do You Wish To Delete";
              string mConfirmationValue = "DeleteMonthIDCDtl";
                frmPTMSel_Confirmation mfrmMsg = new frmPTMSel_Confirmation(mMsgConfirmation, out mConfirmationValue);
                mfrmMsg.ShowDialog();
                mfrmMsg.Dispose();
                //------------------------------- 
                if (mConfirmationValue != CQBClasses.GVar.PTM.Sel.Confirmation)
                { return; }
                mConPrj.Open();
                PrjIDCMonthlys.xDelete12(mConPrj, mPlan.xID);
                cmbMoDetails_SelectedIndexChanged(sender, e);
            }
            catch { }
            finally
            {
                mConPrj.Close();
 
            }
        }
        private void btnMonDtlWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbMoDetails.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }

            }
            catch { }
        }

        /// <summary>
        /// Imports monthly detail data from an xlsx into mPlan through xReadFile12, which takes the
        /// hidden control's Document rather than the control itself.
        /// </summary>
        private void btnMonDtlReadFile_Click(object sender, EventArgs e)
        {
            // Set before the try, so the finally block resets it even when the user cancels the
            // file dialog.
            Cursor = Cursors.WaitCursor;

            SqlConnection SQLCon = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbMoDetails.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "xlsx Files (*.xlsx) | *.xlsx";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string mFile_Excel_xlsm_NoPwd;
                mFile_Excel_xlsm_NoPwd = mOpenFile.FileName;
                if (!File.Exists(mFile_Excel_xlsm_NoPwd))
                {
                    MessageBox.Show("File Not Found : " + mFile_Excel_xlsm_NoPwd);
                    return;
                }
                string inputFileExt = Path.GetExtension(mFile_Excel_xlsm_NoPwd);
                DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                // The file opens into a control that is never shown, so the visible detail sheet
                // is not touched by the import.
                PTMFunctions.OpenFile(mFile_Excel_xlsm_NoPwd, spreadsheetControl1);
                //----------------
              string mMsgConfirmation = "All IDC Details For Selected Moonth Will Be Deleted , Do You Wish To Delete";
              string mConfirmationValue = "DeleteMonthIDCDtl";
                // The import continues only when the value handed back through the out parameter
                // equals GVar.PTM.Sel.Confirmation.
                frmPTMSel_Confirmation mfrmMsg = new frmPTMSel_Confirmation(mMsgConfirmation, out mConfirmationValue);
                mfrmMsg.ShowDialog();
                mfrmMsg.Dispose();
                //------------------------------- 
                if (mConfirmationValue != CQBClasses.GVar.PTM.Sel.Confirmation)
                { return; }
                SQLCon.Open();
                PrjIDCMonthlys.xReadFile12(SQLCon, spreadsheetControl1.Document, mPlan.xID);

            }
            catch { }
            finally
            {
                SQLCon.Close();
                Cursor = Cursors.Default;
            }
        }
        //---------------------
        private void btnMonDtlSave_Click(object sender, EventArgs e)
        {
            // Saves the Monthly Details sheet for mPlan and then reloads it from the database.
            SqlConnection mConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbMoDetails.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                mConPrj.Open();

                // Commits a pending cell edit before the sheet is read.
                SPSCIDCMonDtl.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                int mQtyCol = 3;
                int I = SPSCIDCMonDtl.ActiveWorksheet.GetUsedRange().Count();
                for (int j = 0; j <= I; j++)
                {
                    DevExpress.Spreadsheet.CellRange mCell = SPSCIDCMonDtl.ActiveWorksheet.Rows[j];

                    string mIDCCode = mCell[0].Value.ToString();
                    if (PrjIDCs.xExists(mIDCCode) && mIDCCode.Length == 12)
                    {
                        double mPer = 0;
                        double.TryParse(mCell[mQtyCol].Value.ToString().Trim(), out mPer);
                        //--------------------
                    }
                }
                // Hands the whole detail document to xSave12, then repopulates so the sheet
                // matches the stored rows.
                PrjIDCMonthlys.xSave12(mConPrj, SPSCIDCMonDtl.Document, mPlan.xID);
                PrjIDCMonthlys.xPopWSMonthlyDtl(SPSCIDCMonDtl.Document, mPlan.xID);
            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
                mConPrj.Close();
            }
        }

        /// <summary>
        /// Adds a "Save File" item to the detail sheet's context menu each time it opens.
        /// </summary>
        private void SPSCIDCMonDtl_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem PopMenuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCIDCMonDtl_ClickHandler));
                e.Menu.Items.Add(PopMenuItem);
            }
            catch { }
        }
        /// <summary>
        /// Backs up under "IDCMonthlyDetails_", then saves the detail sheet with a timestamp down
        /// to hundredths of a second and opens the file.
        /// </summary>
        public void SPSCIDCMonDtl_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("IDCMonthlyDetails_");
                string mFile = CQBClasses.GVar.Path.DataFile + "IDCMonthlyDetails_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SPSCIDCMonDtl.Document.SaveDocument(mFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFile) { UseShellExecute = true });
            }
            catch { }
        }

       //------------------------------
        private void btnPExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the whole form, not just the Percent tab.
                Close();

            }
            catch { }
        }

        /// <summary>
        /// Saves the Percent tab's active worksheet for mPlan, then redraws it in the layout chosen
        /// by chkMoAmt.
        /// </summary>
        private void btnPSave_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbPercent.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                mConPrj.Open();
                // Commits an in-progress edit before the worksheet is read, so the last typed
                // value is saved.
                SPSCPer.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                PrjIDCs.xSaveWS_Percent(mConPrj, SPSCPer.ActiveWorksheet, mPlan.xID);
                PrjIDCs.xPopWS_ByType(SPSCPer.Document, mPlan.xID, chkMoAmt.Checked);
            }
            catch { }
            finally
            {
                mConPrj.Close();
            }
        }

        /// <summary>
        /// Adds a "Save File" item to the IDC list's context menu each time the menu opens.
        /// </summary>
        private void SPSCIDCList_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem PopMenuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCIDCList_ClickHandler));
                e.Menu.Items.Add(PopMenuItem);
            }
            catch { }
        }
        /// <summary>
        /// Saves as .xlsx with a timestamp down to the second, so two saves within one second
        /// target the same file name.
        /// </summary>
        public void SPSCIDCList_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("IDCList-");
                string mFile = CQBClasses.GVar.Path.DataFile + "IDCList-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                SPSCIDCList.Document.SaveDocument(mFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFile) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Writes the percent data of mPlan to a file through PrjIDCs.WritetoFile, with "Percent"
        /// as its second argument.
        /// </summary>
        private void btnPWrite_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbPercent.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }

                PrjIDCs.WritetoFile(mPlan.xID, "Percent", true);
            }
            catch { }
        }
        /// <summary>
        /// Imports IDC percentages for mPlan from an xlsx the user picks, then redraws the Percent
        /// sheet.
        /// </summary>
        private void btnPerRead_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbPercent.SelectedItem == null) { MessageBox.Show("Select Plan Month"); return; }
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "xlsx Files (*.xlsx) | *.xlsx";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
               string  fileName = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;
                if (!File.Exists(fileName))
                {
                    MessageBox.Show("File Not Found : " + fileName);
                    return;
                }
                string inputFileExt = Path.GetExtension(fileName);
                DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
                // The workbook opens into a control that is never shown; the visible SPSCPer is
                // only refilled from the database after the import.
                PTMFunctions.OpenFile(fileName, spreadsheetControl1);
                //----------------
                 string mMsgConfirmation = "All IDC Percent For Selected Moonth Will Be Deleted , Do You Wish To Delete";
                 string mConfirmationValue = "DeleteMonthIDCPercent";
                // The import continues only when the string handed back through the out parameter
                // of the confirmation form's constructor equals GVar.PTM.Sel.Confirmation.
                frmPTMSel_Confirmation mfrmMsg = new frmPTMSel_Confirmation(mMsgConfirmation, out mConfirmationValue);
                mfrmMsg.ShowDialog();
                mfrmMsg.Dispose();
                //------------------------------- 
                if (mConfirmationValue != CQBClasses.GVar.PTM.Sel.Confirmation)
                { return; }

                mConPrj.Open();
                PrjIDCs.xReadFile_Percent(mConPrj, mPlan.xID, spreadsheetControl1);
                // Redraws with the current checkbox state so the view keeps the layout the user
                // picked.
                PrjIDCs.xPopWS_ByType(SPSCPer.Document, mPlan.xID, chkMoAmt.Checked);
            }
 
            catch { }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        //-----------------------
        private void chkMoAmt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                PrjIDCs.xPopWS_ByType(SPSCPer.Document, mPlan.xID, chkMoAmt.Checked);

            }
            catch { }

        }

        /// <summary>
        /// Adds a "Save File" item to the Percent sheet's context menu each time it opens.
        /// </summary>
        private void SPSCPer_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem PopMenuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCPer_ClickHandler));
                e.Menu.Items.Add(PopMenuItem);
            }
            catch { }
        }
        /// <summary>
        /// Backs up under "IDCPercentage_", saves the Percent sheet with a timestamp down to
        /// hundredths of a second and opens it.
        /// </summary>
        public void SPSCPer_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("IDCPercentage_");
                string mFile = CQBClasses.GVar.Path.DataFile + "IDCPercentage_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SPSCPer.Document.SaveDocument(mFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFile) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// Loads the picked plan and redraws the Percent sheet in the layout set by chkMoAmt.
        /// </summary>
        private void cmbPercent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbPercent.SelectedItem == null) { return; }
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbPercent.SelectedItem).Key, out mPlan))
                { return; }
                PrjIDCs.xPopWS_ByType(SPSCPer.Document, mPlan.xID, chkMoAmt.Checked);

            }
            catch { }
        }
        //---------------------------
        private void SPSCSummary_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem PopMenuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSCSummary_ClickHandler));
                e.Menu.Items.Add(PopMenuItem);
            }
            catch { }
        }
        /// <summary>
        /// The only save handler with no backup step. It names the file by the second as .xlsx,
        /// then opens it.
        /// </summary>
        public void SPSCSummary_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string mFile = CQBClasses.GVar.Path.DataFile + "IDCSummary-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
                SPSCSummary.Document.SaveDocument(mFile);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(mFile) { UseShellExecute = true });
            }
            catch { }
        }
        /// <summary>
        /// The sheet is cleared before the checks, so an empty selection leaves it blank.
        /// </summary>
        private void cmbSummary_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SPSCSummary.Document.Worksheets.ActiveWorksheet.GetUsedRange().Clear();
                if (cmbSummary.SelectedItem == null) { return; }
                if (!Phases.xGetByID(((KeyValuePair<string, string>)cmbSummary.SelectedItem).Key, out mPlan))
                { return; }
                // Passes lblTotalIDCAmt along with the document, so the summary call receives the
                // total label as well as the sheet.
                PrjIDCs.xPopSummaryWB(SPSCSummary.Document, mPlan.xID, lblTotalIDCAmt);

            }
            catch { }
        }
    }
}
