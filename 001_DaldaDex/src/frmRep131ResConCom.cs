/*
 * Lets the user pick report filters and fills the embedded spreadsheet with a resource consumption
 * compare report. The filters are phase, workfront, item, resource, date range, linear or
 * non-linear, quantity or amount, and chainage or time with an increment. On load it lists the
 * saved report definitions of type "131" in the menu, restores the last settings into the controls
 * and maximizes. Choosing a saved definition loads it into the controls and generates at once.
 * Generate, save and update all go through xAddTempRepDef, which turns the current control states
 * into a temporary ReportDef. The picker labels open dialogs whose choice comes back through
 * shared globals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using Microsoft.Data.SqlClient;
using static DaldaDex.PTMFunctions;
using static DaldaDex.RepGens;
using static DaldaDex.ReportDefs;



namespace DaldaDex
{
    public partial class frmRep131ResConCom : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set when a saved definition is picked from the menu; static, so it is shared by every
        /// instance of this form.
        /// </summary>
        private static string mRepID;
        /// <summary>
        /// Report type key used to look up, list, save and update definitions for this form.
        /// </summary>
        private static string mRepTypeID = "131";
        /// <summary>
        /// "-" means no default yet; it is replaced by the first menu entry or by the stored
        /// "CurReport" property.
        /// </summary>
        private static string mDefaultReport = "-";

        public frmRep131ResConCom() => this.InitializeComponent();
        /// <summary>
        /// The menu is built before "CurReport" is read, so a missing property falls back to the
        /// first listed definition rather than "-".
        /// </summary>
        private void frmRepGenResConCom131_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
                xPopReportMenu();
                PTMFunctions.xPopDateRange(lblDateRange);
                mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
                // Fresh throwaway CheckBox and RadioButton instances fill the GetSettings slots
                // this form has no control for.
                RepGens.GetSettings("131", lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange, new CheckBox(), rbtStructure, rbtRoad, new RadioButton(), rbtA, new RadioButton(), rbtQ, rbtCh, rbtTime, cmbInc);
                this.WindowState = FormWindowState.Maximized;
                LoadBarmanager();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

        }
        /// <summary>
        /// Binds a status bar manager created from the spreadsheet control to this form; a failure
        /// only shows a message.
        /// </summary>
        void LoadBarmanager()
        {
            try
            {
                this.SPSH.CreateStatusBarManager().Form = this;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        #region REPORT Menu
        /// <summary>
        /// The menu is rebuilt after the dialog closes so that added or removed definitions show
        /// up.
        /// </summary>
        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            new frmRepDefine().ShowDialog();
            xPopReportMenu();
        }
        /// <summary>
        /// Greys the analysis menu and whitens the given item to mark it as current.
        /// </summary>
        private void mnuSetColor(ToolStripMenuItem xMnu)
        {
            mnuResConAnalysis.BackColor = Color.FromName("LightGray");
            xMnu.BackColor = Color.FromName("White");
        }


        /// <summary>
        /// The clicked item's text is the definition name, which is resolved to an ID under type
        /// "131" and loaded into the controls. The report is then generated, and the name is stored
        /// as "CurReport" for the next load.
        /// </summary>
        private void mnuMyRpt_Click(object sender, EventArgs e)
        {
            mRepID = ReportDefs.xGetIDFromName(sender.ToString(), mRepTypeID);
            RepGens.xPopInRev(mRepID, lblRptName, lblPhase, lblWF, lblItem,
                lblRes, rbtStructure, new ComboBox(), rbtRoad, new CheckBox(),
                rbtCh, rbtTime, new RadioButton(), rbtQ, rbtA, cmbInc);
            btnGenerate_Click(sender, e);
            CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString(), false, 0);
        }
        

        /// <summary>
        /// Exports the current sheet to a CSV file in the report folder and opens the email dialog
        /// with it. Any earlier file is deleted first, and every error is ignored without a
        /// message.
        /// </summary>
        private void mnuFileLoadDemoReports_Click(object sender, EventArgs e)
        {

            try
            {

                string xFile = GVar.Path.Report + "ResConsumption Compare.csv";
                MyPage xPg = new MyPage();
                // Check whether file exist
                if (File.Exists(xFile)) File.Delete(xFile);
                xPg.xWriteToCSV(SPSH.Document, xFile, false);
                frmEmails xMail = new frmEmails(xFile, "CSV");
                xMail.ShowDialog();
                xMail.Dispose();
                return;
            }
            catch
            {
            }
        }


        private void mnuFileRT_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                conn.Open();
            }
            catch
            {
            }

            conn.Close();
            return;
        }

        /// <summary>
        /// The input box hands its result back through GVar.Misc.InputName, and an empty name stops
        /// the save. The definition is rebuilt from the current controls before it is renamed and
        /// saved, and the menu is then refreshed. The finally block closes the connection and
        /// resets the cursor, even on the early returns.
        /// </summary>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {

            SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // ask new name
                frmKXInputBox xDlg = new frmKXInputBox();
                xDlg.ShowDialog();
                xDlg.Dispose();
                string xName = GVar.Misc.InputName;
                if (xName == "")
                {
                    MessageBox.Show("Invalid Report Name");
                    return;
                }
                // make sure it is up to date
                ReportDef xRepDef = new ReportDef();
                if (!xAddTempRepDef(out xRepDef))
                {
                    return;
                }
                conn.Open();
                xRepDef.xName = xName;
                ReportDefs.xSave(conn, mRepTypeID, xRepDef);
                xPopReportMenu();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void mnuFileExit_Click(object sender, EventArgs e) => Close();
        #endregion
        /// <summary>
        /// Clears and rebuilds the saved-definition submenu for type "131", wiring each entry to
        /// mnuMyRpt_Click. The default is taken from the first entry only while it is still "-": a
        /// list A, B with default "-" sets it to "A".
        /// </summary>
        private void xPopReportMenu()
        {
            mnuResConAnalysis.DropDownItems.Clear();
            ReportDefs.xGetList3();
            List<ReportDef> xList = ReportDefs.xGetList6(mRepTypeID);
            for (int i = 0; i < xList.Count; i++)
            {
                ToolStripMenuItem xMenu = new ToolStripMenuItem();
                xMenu.Text = xList[i].xName;
                xMenu.Click += new EventHandler(mnuMyRpt_Click);
                this.mnuResConAnalysis.DropDownItems.Add(xMenu);
                if (mDefaultReport == "-")
                {
                    mDefaultReport = xMenu.Text;
                }
            }
            this.Refresh();
        }
        /// <summary>
        /// The dialog writes its choice to GVar.PTM.Sel.Item; "-9999" leaves the label unchanged.
        /// The other three pickers follow the same pattern.
        /// </summary>
        private void lblPhase_Click(object sender, EventArgs e)
        {
            new frmRepLstPhase(mRepTypeID, lblPhase.Text).ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            lblPhase.Text = GVar.PTM.Sel.Item;
        }

        private void lblWF_Click(object sender, EventArgs e)
        {
            new frmRepLstWF(lblWF.Text).ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            lblWF.Text = GVar.PTM.Sel.Item;
        }

        private void lblItem_Click(object sender, EventArgs e)
        {
            new frmRepLstItem(lblItem.Text).ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            lblItem.Text = GVar.PTM.Sel.Item;
        }

        private void lblRes_Click(object sender, EventArgs e)
        {
            new frmRepLstRes(mRepTypeID, lblRes.Text).ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            lblRes.Text = GVar.PTM.Sel.Item;
        }

        #region "Gen File"



        /// <summary>
        /// Builds a temporary definition from the controls and stores the first three characters of
        /// its ID in gCur.Report. Settings are saved before generating, and the report is then
        /// written into the active worksheet. Any exception, including an ID shorter than three
        /// characters, is swallowed; the connection is closed and the cursor reset afterwards.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                if (mRepTypeID == "") return;

                ReportDef xRepDef = new ReportDef();
                if (!xAddTempRepDef(out xRepDef))
                {
                    MessageBox.Show("InValid Report or No Report Selected.");
                    return;
                }
                if (xRepDef == null) return;
                gCur.Report = xRepDef.xID.Substring(0, 3);
                RepGens.SaveSettings(xRepDef, lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange);

                conn.Open();
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                RepGens.xGenRepResConCom(xRepDef, SPSH.ActiveWorksheet, conn);
            }
            catch
            {
            }
            conn.Close();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        //======================================================

        #region Util
        private bool xAddTempRepDef(out ReportDef xRepDef)
        {
            // Only the stored definition's ID prefix and name are used. Everything else comes from
            // the controls: chainage versus time, the increment text, non-linear, and "A" when Amt
            // is checked or "Q" otherwise. The out value is replaced by the temporary definition,
            // and false is returned only when no definition exists for the type.
            xRepDef = ReportDefs.xGetByID(mRepTypeID);
            if (xRepDef == null) return false;
            string xRptName = xRepDef.xName;
            xRepDef = ReportDefs.xAddRptNameTemp(xRepDef.xID.Substring(0, 3), xRptName, lblPhase.Text, lblWF.Text, lblItem.Text, lblRes.Text, "-", rbtCh.Checked, cmbInc.Text, rbtStructure.Checked, true, false, rbtA.Checked ? "A" : "Q", "-", "-");
            return true;
        }
        #endregion

        #region rpt Option
        /// <summary>
        /// A cancelled dialog keeps the label; otherwise the label is refilled from the range the
        /// dialog set.
        /// </summary>
        private void lblDateRange_Click(object sender, EventArgs e)
        {
            new FrmDateRange().ShowDialog();
            if (GVar.Misc.Cancel) return;
            PTMFunctions.xPopDateRange(lblDateRange);

        }

        /// <summary>
        /// In non-linear mode the increment box is shown only for time; in linear mode both the
        /// increment box and the chainage option are shown.
        /// </summary>
        private void RbtStructure_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtStructure.Checked)
                {
                    if (rbtTime.Checked) cmbInc.Visible = true;
                    else cmbInc.Visible = false;

                }
                else
                {
                    cmbInc.Visible = true;
                    rbtCh.Visible = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// In non-linear mode chainage has no increment. In linear mode the box is filled with
        /// chainage increments and the third entry is selected, which needs at least three entries
        /// or the index setter throws.
        /// </summary>
        private void rbtCh_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtCh.Checked)
            {
                if (rbtStructure.Checked) cmbInc.Visible = false;
                else
                {
                    cmbInc.Visible = true;
                    PTMFunctions.PopCmbCH(cmbInc);
                    cmbInc.SelectedIndex = 2;
                }
            }
        }

        /// <summary>
        /// Refills the increment box with time steps and selects the third entry, so the list must
        /// hold at least three.
        /// </summary>
        private void rbtTime_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtTime.Checked)
            {
                cmbInc.Visible = true;
                PTMFunctions.PopCmbTime(cmbInc);
                cmbInc.SelectedIndex = 2;


            }
        }

        /// <summary>
        /// Like saving as new, but keeps the name shown in lblRptName and updates the existing
        /// definition instead of adding one.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                ReportDef xRepDef = new ReportDef();
                if (!xAddTempRepDef(out xRepDef))
                {
                    return;
                }
                xRepDef.xName = lblRptName.Text;
                conn.Open();
                ReportDefs.xUpDate(conn, mRepTypeID, xRepDef);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                conn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Re-runs the chainage or time handler so the increment box matches linear mode; when
        /// neither is checked the time handler does nothing.
        /// </summary>
        private void rbtRoad_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtRoad.Checked)
            {
                if (rbtCh.Checked) rbtCh_CheckedChanged(sender, e);
                else rbtTime_CheckedChanged(sender, e);
            }
        }
        
        /// <summary>
        /// Adds a "Save File" entry each time the spreadsheet context menu opens.
        /// </summary>
        private void SPSH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem item = new SpreadsheetMenuItem("Save File", SPSH_ClickHandler);
                e.Menu.Items.Add(item);
            }
            catch
            {
            }
        }

        public void SPSH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xFileName = "";
                // The name has the form "Rep-ResConComapre-yyyyMMddHHmmss.xls" under the data
                // folder, so each save makes a new file.
                xFileName = GVar.Path.DataFile + "Rep-ResConComapre-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";

                this.SPSH.Document.SaveDocument(xFileName);
                // Opens the saved file with the shell's default program; errors in saving or
                // opening are ignored.
                Process.Start(new ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }
        #endregion

        // End Class
        #endregion
    }
}
