/*
 * Builds "item actual cost" report definitions from the user's choice of phase, work front, item,
 * resource, date range, linear or non-linear layout and chainage or time increments. On load it
 * fills a menu with the saved definitions of report type "135", restores the last-used report name
 * from the property store and pushes stored settings into the controls. Choosing a saved report
 * copies its values into the controls, runs the generate handler and records the choice as the
 * current report. Saving or updating writes a temporary definition built from the current controls
 * over a SQL connection. The spreadsheet can be exported to CSV for mailing, or saved as .xls from
 * its context menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.IO;
using System.Diagnostics;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.Utils.Menu;
using static DaldaDex.RepGens;
using static DaldaDex.ReportDefs;
using static DaldaDex.PTMFunctions;
using static CQBClasses.GVar;

namespace DaldaDex
{
    public partial class frmRep135ItemActualCost : Form
    {
        /// <summary>
        /// These fields are static, so every instance of this form shares them; "-" in
        /// mDefaultReport means no report chosen yet, and mRepTypeID is the type passed to every
        /// definition lookup.
        /// </summary>
        private static string mRepID, mRepTypeID = "135", mDefaultReport = "-";
        public frmRep135ItemActualCost()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The menu is built before the property is read, so a missing "CurReport" value falls back
        /// to the first menu entry. With saved reports "A" and "B" and no stored property,
        /// mDefaultReport becomes "A".
        /// </summary>
        private void frmRepGenItemActualCost135_Load(object sender, EventArgs e)
        {
            try
            {
                Text = PTM.Prj.Caption + ":" + CQBClasses.GVar.Version + ":" + PTM.Prj.Name;
                xPopReportMenu();
                xPopDateRange(lblDateRange);
                mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
                // GetSettings gets throwaway CheckBox and RadioButton instances for the slots this
                // form does not show, so anything it writes there is discarded.
                GetSettings(mRepTypeID, lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange, new CheckBox(),
                rbtStructure, rbtRoad, new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(),
                rbtCh, rbtTime, cmbInc);
                WindowState = FormWindowState.Maximized;
                LoadBarManager();
            }
            catch (System.Exception xErr)
            {
                MessageBox.Show(xErr.Message);
            }
        }
        /// <summary>
        /// Attaches the spreadsheet status bar to this form
        /// </summary>
        private void LoadBarManager()
        {
            try
            {
                SpreadsheetStatusBarManager currentStatusBarManager = SPSH.CreateStatusBarManager(SpreadsheetStatusBarItems.All);
                currentStatusBarManager.Form = this;
            }
            catch (System.Exception xErr)
            {
                MessageBox.Show(xErr.Message);
            }
        }
        private void mnuFileExit_Click(object sender, EventArgs e) => Close();
        /// <summary>
        /// The dropdown is cleared first so repeated calls after defining or saving a report do not
        /// duplicate entries; every entry shares mnuMyRpt_Click, which finds the report by the
        /// entry's text.
        /// </summary>
        private void xPopReportMenu()
        {
            xGetList3();
            List<ReportDef> xReportDefList = xGetList6(mRepTypeID);
            mnuItemActualcost.DropDownItems.Clear();

            for (int i = 0; i < xReportDefList.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = xReportDefList[i].xName;
                item.Click += new EventHandler(mnuMyRpt_Click);
                mnuItemActualcost.DropDownItems.Add(item);
                //For Default Report
                if (mDefaultReport == "-")
                    mDefaultReport = item.Text;
            }
            Refresh();
        }
        /// <summary>
        /// Each picker dialog reports its choice through the shared PTM.Sel.Item, where "-9999"
        /// means cancelled and leaves the label unchanged; the work front, item and resource
        /// handlers follow the same pattern.
        /// </summary>
        private void lblPhase_Click(object sender, EventArgs e)
        {
            frmRepLstPhase xVar = new frmRepLstPhase(mRepTypeID, lblPhase.Text);
            xVar.ShowDialog();
            if (PTM.Sel.Item == "-9999")
                return;

            lblPhase.Text = PTM.Sel.Item;
        }

        private void lblWF_Click(object sender, EventArgs e)
        {
            frmRepLstWF Currfrm = new frmRepLstWF(lblWF.Text);

            Currfrm.ShowDialog();
            if (PTM.Sel.Item == "-9999")
                return;

            lblWF.Text = PTM.Sel.Item;
        }

        private void lblItem_Click(object sender, EventArgs e)
        {
            frmRepLstItem Currfrm = new frmRepLstItem(lblItem.Text);
            Currfrm.ShowDialog();
            if (PTM.Sel.Item == "-9999")
                return;
            lblItem.Text = PTM.Sel.Item;
        }
        private void lblRes_Click(object sender, EventArgs e)
        {
            frmRepLstRes Currfrm = new frmRepLstRes(mRepTypeID, lblRes.Text);

            Currfrm.ShowDialog();
            if (PTM.Sel.Item == "-9999")
                return;

            lblRes.Text = PTM.Sel.Item;
        }
        /// <summary>
        /// Every exception is swallowed, and the connection is closed and the cursor reset after
        /// the try whichever way it ends. The report code is the first three characters of the
        /// definition ID, so an ID shorter than three characters throws inside the try and is
        /// silently ignored.
        /// </summary>
        private void cmdGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection currConn = new SqlConnection(ConnString.CQPrj);
            Cursor.Current = Cursors.WaitCursor;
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
                SaveSettings(xRepDef, lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange);
                currConn.Open();
            }
            catch { }
            currConn.Close();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The stored definition for the type supplies only its ID prefix and name; the result
        /// handed back is the temporary definition built from the current label, radio button and
        /// increment values, with "Q" as its date type. The method returns true whatever
        /// xAddRptNameTemp yields.
        /// </summary>
        private bool xAddTempRepDef(out ReportDef xRepDef)
        {
            xRepDef = xGetByID(mRepTypeID);
            if (xRepDef == null) return false;
            string Name = xRepDef.xName;
            if (xRepDef == null) return false;
            string newDateTary = "Q";
            xRepDef = xAddRptNameTemp(xRepDef.xID.Substring(0, 3), Name, lblPhase.Text, lblWF.Text, lblItem.Text, lblRes.Text, "-", rbtCh.Checked, cmbInc.Text, rbtStructure.Checked, true, false, newDateTary, "", "");
            return true;
        }
        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            new frmRepDefine().ShowDialog();
            xPopReportMenu();
        }
        /// <summary>
        /// Misc.Cancel is set by the date range dialog, and the label is refreshed only when the
        /// dialog was confirmed.
        /// </summary>
        private void lblDateRange_Click(object sender, EventArgs e)
        {
            new FrmDateRange().ShowDialog();
            if (Misc.Cancel) return;
            xPopDateRange(lblDateRange);
        }
        /// <summary>
        /// sender.ToString() on a ToolStripItem returns its Text, so the report is found by menu
        /// caption. Storing that caption as "CurReport" makes the next load select it. Spare
        /// controls fill the slots this form does not use.
        /// </summary>
        private void mnuMyRpt_Click(object sender, EventArgs e)
        {
            try
            {
                mRepID = xGetIDFromName(sender.ToString(), mRepTypeID);

                RepGens.xPopInRev(mRepID, lblRptName, lblPhase, lblWF, lblItem, lblRes, rbtStructure, new ComboBox(), rbtRoad, new CheckBox(),
                rbtCh, rbtTime, new RadioButton(), new RadioButton(), new RadioButton(), cmbInc);
                cmdGenerate_Click(sender, e);
                CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString(), false, 0);
            }
            catch { }
        }
        /// <summary>
        /// For non-linear reports the increment list is shown only in time mode; switching back to
        /// linear shows the list and the chainage option again.
        /// </summary>
        private void RbtStructure_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtStructure.Checked)
                {
                    if (rbtTime.Checked)
                        cmbInc.Visible = true;
                    else
                        cmbInc.Visible = false;
                }
                else
                {
                    cmbInc.Visible = true;
                    rbtCh.Visible = true;
                }
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Only linear reports use chainage increments. Index 2 picks the third entry, so PopCmbCH
        /// must add at least three items or setting the index throws.
        /// </summary>
        private void rbtCh_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtCh.Checked)
            {
                if (rbtStructure.Checked) cmbInc.Visible = false;
                else
                {
                    cmbInc.Visible = true;
                    PopCmbCH(cmbInc);
                    cmbInc.SelectedIndex = 2;
                }
            }
        }
        /// <summary>
        /// Unlike chainage, time increments are offered for both linear and non-linear reports,
        /// again selecting the third entry.
        /// </summary>
        private void rbtTime_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtTime.Checked)
            {
                cmbInc.Visible = true;
                PopCmbTime(cmbInc);
                cmbInc.SelectedIndex = 2;
            }
        }
        /// <summary>
        /// Any existing CSV is deleted before the sheet is written, and the file path is then
        /// passed to the mail form; every error is swallowed.
        /// </summary>
        private void mnuFileLoadDemoReports_Click(object sender, EventArgs e)
        {
            try
            {
                string fname = CQBClasses.GVar.Path.Report + "ItemActCost.csv";
                MyPage Page = new MyPage();
                //Delete if Exist

                if (File.Exists(fname)) File.Delete(fname);
                Page.xWriteToCSV(SPSH.Document, fname, false);
                frmEmails currFrm = new frmEmails(fname, "CSV");
                currFrm.ShowDialog();
                currFrm.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// The temporary definition is renamed to the shown report name before the update. The
        /// finally block closes the connection and restores the cursor even after the early return.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SqlConnection currConn = new SqlConnection(ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                ReportDef xRepDef = new ReportDef();
                if (!xAddTempRepDef(out xRepDef)) return;
                xRepDef.xName = lblRptName.Text;
                currConn.Open();
                xUpDate(currConn, mRepTypeID, xRepDef);
            }
            catch (System.Exception xErr)
            {
                MessageBox.Show(xErr.Message);
            }
            finally
            {
                currConn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Replays the handler for the current increment mode so the list is refilled with values
        /// that suit linear reports.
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
        /// The "Save File" entry is added each time the context menu opens, so it appears once per
        /// popup.
        /// </summary>
        private void SPSH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem XYZ1 = new SpreadsheetMenuItem("Save File", new EventHandler(this.SPSH_ClickHandler));
                e.Menu.Items.Add(XYZ1);
            }
            catch { }
        }
        /// <summary>
        /// The timestamp, down to seconds, gives each save its own file name, and shell execution
        /// opens the file in whatever program handles .xls.
        /// </summary>
        public void SPSH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string tDat = CQBClasses.GVar.Path.DataFile + @"Rep-ItemActualCost-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSH.Document.SaveDocument(tDat);
                Process.Start(new ProcessStartInfo(tDat) { UseShellExecute = true });
            }
            catch { }

        }
        /// <summary>
        /// The input box returns its text through Misc.InputName; an empty name stops the save
        /// before any database work. The menu is rebuilt afterwards so the new definition appears
        /// in it.
        /// </summary>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SqlConnection currConn = new SqlConnection(ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                frmKXInputBox Currfrm = new frmKXInputBox();
                Currfrm.ShowDialog();
                Currfrm.Dispose();
                string newRName = Misc.InputName;
                if (newRName == "")
                {
                    MessageBox.Show("Invalid Report Name");
                    return;
                }
                ReportDef xRepDef = new ReportDef();
                if (!xAddTempRepDef(out xRepDef)) return;

                currConn.Open();
                xRepDef.xName = newRName;
                xSave(currConn, mRepTypeID, xRepDef);
                xPopReportMenu();
            }
            catch { }
            finally
            {
                currConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void frmRep135ItemActualCost_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
    
}
