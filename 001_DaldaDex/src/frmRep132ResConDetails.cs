/*
 * Builds a resource-consumption report from the filter labels (phase, workfront, item, resource,
 * date range) and writes it into the spreadsheet control. Saved definitions for report type "132"
 * fill the ResConDetails dropdown; choosing one loads its filters into the labels and regenerates
 * at once. Generate, save-as-new and update each call xAddTempRepDef, which turns the current
 * label texts into a temporary definition. The label pick-lists return their choice through the
 * shared GVar.PTM.Sel.Item, and the spreadsheet can be mailed as CSV, saved as a timestamped .xls,
 * or trimmed to hide rows and columns.
 */
using System;
using System.Windows.Forms;

using Microsoft.Data.SqlClient;
using CQBClasses;
using System.IO;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Diagnostics;

namespace DaldaDex
{
    public partial class frmRep132ResConDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Report type key passed to every ReportDefs and RepGens call; btnGenerate_Click does
        /// nothing if it is empty.
        /// </summary>
        private static string mRepTypeID = @"132";  //Res. Con. Details Report
        /// <summary>
        /// "-" means no default yet; xPopReportMenu replaces it with the first menu entry's name,
        /// and because the field is static it then keeps that name for later instances of the form.
        /// </summary>
        private static string mDefaultReport = @"-";
        /// <summary>
        /// Set when a saved definition is picked from the menu; static, so it is shared by all
        /// instances.
        /// </summary>
        private static string mRepID;

        public frmRep132ResConDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The menu is rebuilt after the dialog closes so definitions created there appear in the
        /// dropdown.
        /// </summary>
        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            frmRepDefine FRD = new frmRepDefine();
            FRD.ShowDialog();

            xPopReportMenu();
        }
        private void mnuFileRT_Click(object sender, EventArgs e)
        {
            SqlConnection SqlConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                SqlConn.Open();
            }
            catch { }
            SqlConn.Close();
        }

        /// <summary>
        /// Behind the "Mail" item: exports the sheet to a CSV in the report folder, deleting any
        /// earlier file first so each mail starts from a fresh export, then hands the path to the
        /// email dialog. Any exception is swallowed, so a failed export shows nothing.
        /// </summary>
        private void mnuFileLoadDemoReports_Click(object sender, EventArgs e)
        {

            try
            {
                string FileName = GVar.Path.Report + @"ResConDetails.csv";
                MyPage MP = new MyPage();

                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
                MP.xWriteToCSV(SPSH.Document, FileName, false);
                frmEmails FR = new frmEmails(FileName, "CSV");
                FR.ShowDialog();
                FR.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Shared click handler for every generated report menu item; sender.ToString() on a
        /// ToolStripMenuItem yields its Text, which is the definition name.
        /// </summary>
        private void mnuMyRpt_Click(object sender, EventArgs e)
        {
            try
            {

                mRepID = ReportDefs.xGetIDFromName(sender.ToString(), mRepTypeID);
                // The new RadioButton, ComboBox and CheckBox arguments are throwaway controls that
                // only fill the parameter list; anything written to them is discarded.
                RepGens.xPopInRev(mRepID, lblRptName, lblPhase, lblWF, lblItem, lblRes, new RadioButton(), new ComboBox(), new RadioButton(), new CheckBox(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new ComboBox());
                btnGenerate_Click(sender, e);

                // The chosen name is stored as "CurReport" only after generation has run.
                CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString(), false, 0);
            }
            catch { }
        }
        /// <summary>
        /// Saves the current filters as a new definition under a name typed into the input box,
        /// which returns it through GVar.Misc.InputName.
        /// </summary>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SqlConnection SqlConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            string Name;
            ReportDef TmpRepDef = new ReportDef();
            try
            {

                frmKXInputBox IPB = new frmKXInputBox();
                IPB.ShowDialog();
                IPB.Dispose();

                Name = GVar.Misc.InputName;
                if (Name == "")
                {

                    MessageBox.Show(@"Invalid Report Name");
                    // Returning inside try still runs finally, so the cursor is restored; the
                    // connection was never opened on this path.
                    return;
                }

                if (!xAddTempRepDef(out TmpRepDef))
                {
                    return;
                }

                // The connection is opened only once the temporary definition exists, so an empty
                // name or missing definition never touches the database.
                SqlConn.Open();
                TmpRepDef.xName = Name;
                ReportDefs.xSave(SqlConn, mRepTypeID, TmpRepDef);
                xPopReportMenu();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SqlConn.Close();
                Cursor = Cursors.Default;
            }

        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The menu is filled first so mDefaultReport is set, then the date label, then saved
        /// settings are applied to the filter labels; any failure is swallowed and the form may
        /// open partly filled.
        /// </summary>
        private void frmRep132ResConDetails_Load(object sender, EventArgs e)
        {
            try
            {
                xPopReportMenu();
                PTMFunctions.xPopDateRange(lblDateRange);
                RepGens.GetSettings(mRepTypeID, lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange, new CheckBox(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new ComboBox());


                WindowState = FormWindowState.Maximized;
                LoadBarManager();
            }
            catch { }
        }
        private void LoadBarManager()
        {
            try
            {
                // Attaches the spreadsheet's standard status bar items to this form; a failure
                // leaves the form without it.
                SPSH.CreateStatusBarManager(SpreadsheetStatusBarItems.FirstStandard | SpreadsheetStatusBarItems.SecondStandard | SpreadsheetStatusBarItems.Controller).Form = this;
            }
            catch { }
        }

        private void lblPhase_Click(object sender, EventArgs e)
        {
            try
            {
                frmRepLstPhase FRLR = new frmRepLstPhase(mRepTypeID, lblPhase.Text);
                FRLR.ShowDialog();
                // A shared selection of "-9999" leaves the label unchanged; any other value
                // replaces the text.
                if (GVar.PTM.Sel.Item == "-9999")
                {
                    return;
                }
                lblPhase.Text = GVar.PTM.Sel.Item;
            }
            catch { }
        }
        /// <summary>
        /// Unlike lblPhase_Click there is no try here, so an exception from the pick list reaches
        /// the caller.
        /// </summary>
        private void lblWF_Click(object sender, EventArgs e)
        {
            frmRepLstWF FRLR = new frmRepLstWF(lblWF.Text);
            FRLR.ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999")
            {
                return;
            }
            lblWF.Text = GVar.PTM.Sel.Item;
        }
        private void lblItem_Click(object sender, EventArgs e)
        {
            frmRepLstItem FRLR = new frmRepLstItem(lblItem.Text);
            FRLR.ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999")
            {
                return;
            }
            lblItem.Text = GVar.PTM.Sel.Item;
        }
        private void lblRes_Click(object sender, EventArgs e)
        {
            frmRepLstRes FRLR = new frmRepLstRes(mRepTypeID, lblRes.Text);
            FRLR.ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999")
            {
                return;
            }
            lblRes.Text = GVar.PTM.Sel.Item;
        }
        /// <summary>
        /// FrmDateRange reports cancel through GVar.Misc.Cancel; otherwise the label is refreshed
        /// from shared state by xPopDateRange, not from the dialog itself.
        /// </summary>
        private void lblDateRange_Click(object sender, EventArgs e)
        {
            FrmDateRange FDR = new FrmDateRange();
            FDR.ShowDialog();
            if (GVar.Misc.Cancel)
            {
                return;
            }
            PTMFunctions.xPopDateRange(lblDateRange);
        }


        /// <summary>
        /// Updates the stored definition whose name is shown in lblRptName with the current filter
        /// labels.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SqlConnection SqlConn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            ReportDef TmpRepDef = new ReportDef();
            try
            {
                if (!xAddTempRepDef(out TmpRepDef))
                {
                    return;
                }

                TmpRepDef.xName = lblRptName.Text;
                SqlConn.Open();
                ReportDefs.xUpDate(SqlConn, mRepTypeID, TmpRepDef);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                SqlConn.Close();
                Cursor = Cursors.Default;
            }


        }

        private void xPopReportMenu()
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            mnuResConDetails.DropDownItems.Clear();

            ReportDefs.xGetList3();
            System.Collections.Generic.List<ReportDef> ReportDefList = ReportDefs.xGetList6(mRepTypeID);
            for (int i = 0; i < ReportDefList.Count; i++)
            {
                ToolStripMenuItem MenuItem = new ToolStripMenuItem();
                MenuItem.Text = ReportDefList[i].xName;
                // Every item gets the same handler, which tells definitions apart by the item's
                // text.
                MenuItem.Click += new EventHandler(mnuMyRpt_Click);
                mnuResConDetails.DropDownItems.Add(MenuItem);
                if (mDefaultReport == @"-")
                {
                    mDefaultReport = MenuItem.Text;
                }
            }
            Refresh();
        }
        /// <summary>
        /// Returns false when no definition exists for mRepTypeID; otherwise replaces xRepDef with
        /// a temporary definition built from that definition's name and the current label texts.
        /// </summary>
        private bool xAddTempRepDef(out ReportDef xRepDef)
        {

            xRepDef = ReportDefs.xGetByID(mRepTypeID);
            if (xRepDef == null)
            {
                return false;
            }
            string TempName;


            TempName = xRepDef.xName;
            if (xRepDef == null)
            {
                return false;
            }
            string RegenFlag = "Q";
            // xID[..3] takes the first three characters of the stored ID as the type prefix; an ID
            // shorter than three characters throws ArgumentOutOfRangeException, which the callers
            // catch.
            xRepDef = ReportDefs.xAddRptNameTemp(xRepDef.xID[..3], TempName, lblPhase.Text, lblWF.Text, lblItem.Text, lblRes.Text, @"-", true, "-", false, false, false, RegenFlag, @"-", @"-");
                    
            return true;
        }
        /// <summary>
        /// Builds the temporary definition, opens the connection, and lets RepGens.xResConDetails
        /// fill SPSH.Document; any exception is swallowed silently.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection SqlConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                if (mRepTypeID == "")
                {
                    return;
                }

                ReportDef TmpRepDef = new ReportDef();



                if (!xAddTempRepDef(out TmpRepDef))
                {
                    return;
                }
                if (TmpRepDef == null)
                {
                    return;
                }


                SqlConn.Open();
                Cursor.Current = Cursors.WaitCursor;
                RepGens.xResConDetails(TmpRepDef, SPSH.Document, SqlConn);




                // Settings are saved only when generation did not throw, since an exception jumps
                // past this line.
                RepGens.SaveSettings(TmpRepDef, lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange);

            }
            catch { }


            // Reached after the catch as well, so the cursor is reset on failure; on the early
            // returns the connection was never opened.
            SqlConn.Close();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Hides each row in the used range whose first-column value reads "1", then hides columns
        /// 7 to 15; BeginUpdate and EndUpdate batch these changes into one redraw.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Find the used range in the worksheet.
                Worksheet worksheet = SPSH.Document.Worksheets.ActiveWorksheet;
                CellRange range = worksheet.GetUsedRange();
                // Begin update the document.
                SPSH.Document.BeginUpdate();
                // Hide every row whose first cell holds 1.
                for (int row = range.TopRowIndex; row <= range.BottomRowIndex; row++)
                {
                    // Empty first cells are skipped before ToString is called.
                    if (worksheet.Rows[row][0].Value == null)
                        continue;
                    if (worksheet.Rows[row][0].Value.ToString()=="1")
                        worksheet.Rows[row].Visible = false;
                }
                // Zero-based indices 7 through 15 are sheet columns H through P.
                worksheet.Columns[7].Visible = false;
                worksheet.Columns[8].Visible = false;
                worksheet.Columns[9].Visible = false;
                worksheet.Columns[10].Visible = false;
                worksheet.Columns[11].Visible = false;
                worksheet.Columns[12].Visible = false;
                worksheet.Columns[13].Visible = false;
                worksheet.Columns[14].Visible = false;
                worksheet.Columns[15].Visible = false;
                // Finish update the document.
                SPSH.Document.EndUpdate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Adds a "Save File" entry to each context menu the spreadsheet shows.
        /// </summary>
        private void SPSH_PopupMenuShowing(Object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem SPM = new DevExpress
                    .XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File",SPSH_ClickHandler);
                   
                e.Menu.Items.Add(SPM);
            }
            catch { }
        }
        public void SPSH_ClickHandler(Object sender, EventArgs e)
        {

            try
            {
                DateTime theDate = DateTime.Now;
                // The name ends in a yyyyMMddHHmmss stamp, so two saves within the same second
                // target the same file.
                string SaveFileName = GVar.Path.DataFile + @"Rep-" + @"ResConDetails" + @"-" + theDate.ToString(@"yyyyMMddHHmmss") + @".xls";
                SPSH.Document.SaveDocument(SaveFileName);
                // UseShellExecute = true lets the shell open the file with its associated program
                // instead of running it as an executable.
                Process.Start(new ProcessStartInfo(SaveFileName) { UseShellExecute = true });
 
            }
            catch { }
        }
    }
}
