/*
 * Lets the user choose phase, work front, item, resource and date-range filters, then fills the
 * spreadsheet control with the "141" report. On load it builds the Reports menu from saved
 * definitions and restores the last settings into the labels. Clicking a saved definition copies
 * its filters into the labels and then runs the same handler as the Gen. Report button. Generation
 * turns the current label texts into a temporary ReportDef, saves the settings, and writes the
 * result into the active worksheet. Other menu entries update or save definitions to SQL, or
 * export the sheet to CSV for mailing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class frmRep141ResVSItem : Form
    {
        public frmRep141ResVSItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Both fields are static, so every instance of this form shares them; mRepID is set only
        /// when a saved report is picked from the menu.
        /// </summary>
        private static string mRepTypeID = "141"; static string mRepID;
        /// <summary>
        /// "-" means no default is known yet; xPopReportMenu replaces it with the first menu
        /// entry's name.
        /// </summary>
        private static string mDefaultReport="-"; 
        private void frmRepGenResVSItem141_Load(object sender, EventArgs e)
        {
            try {
                this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
                // The menu is built before the stored "CurReport" value is read, so a "-" default
                // has already become the first entry's name when it is passed as the fallback.
                xPopReportMenu();
                PTMFunctions.xPopDateRange(lblDateRange);
                mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
                // The new, unshown controls only fill parameters this form has no control for;
                // whatever is written to them is thrown away.
                RepGens.GetSettings("141",lblRptName, lblPhase,lblWF, lblItem, lblRes, lblDateRange,
                    new CheckBox(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(),
                    new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new ComboBox());
                this.WindowState = FormWindowState.Maximized;
                LoadBarManager();
            }
            catch(Exception er) { MessageBox.Show(er.Message); }
        }
        private void LoadBarManager()
        {
            try
            {
                // Attaches a status bar with every spreadsheet status item to this form.
                SPSH.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = this;
            }
            catch (Exception er) { MessageBox.Show(er.Message); }
        }
        private void mnuFileExit_Click(object sender, EventArgs e){this.Close();}
        private void xPopReportMenu()
        {
            // Clearing first keeps repeated calls, after defining or saving a report, from
            // duplicating entries.
            mnuResVSItem.DropDownItems.Clear();
            ReportDefs.xGetList3();
            List<ReportDef> RepDefs = new List<ReportDef>();
            RepDefs = ReportDefs.xGetList6("141");
            for (int i = 0; i < RepDefs.Count; i++)
            {
                ToolStripMenuItem x = new ToolStripMenuItem();
                x.Text =  RepDefs[i].xName ;
                // Every entry shares one handler, which finds the definition by the entry's text.
                x.Click += new EventHandler(this.mnuMyRpt_Click);
                mnuResVSItem.DropDownItems.Add(x);
                // Only the first entry sets the default, because after that the value is no longer
                // "-".
                if (mDefaultReport == "-") mDefaultReport = x.Text;
            }
            this.Refresh();
        }

        private void lblPhase_Click(object sender, EventArgs e)
        {
            frmRepLstPhase frmRepLstPhase = new frmRepLstPhase(mRepTypeID, lblPhase.Text);
            frmRepLstPhase.ShowDialog();
            // Picker dialogs return their choice through GVar.PTM.Sel.Item; "-9999" leaves the
            // label unchanged.
            if (GVar.PTM.Sel.Item == "-9999") return;
            lblPhase.Text = GVar.PTM.Sel.Item;
        }

        private void lblWF_Click(object sender, EventArgs e)
        {
            frmRepLstWF frmRepLstWF = new frmRepLstWF(lblWF.Text);
            frmRepLstWF.ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            lblWF.Text = GVar.PTM.Sel.Item;
        }

        private void lblItem_Click(object sender, EventArgs e)
        {
            frmRepLstItem frmRepLstItem = new frmRepLstItem(lblItem.Text);
            frmRepLstItem.ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            lblItem.Text = GVar.PTM.Sel.Item;
        }

        private void lblRes_Click(object sender, EventArgs e)
        {
            if (mRepTypeID == "103")
            {
                frmRepLstPhase frmRepLstPhase = new frmRepLstPhase(mRepTypeID, lblPhase.Text);
                frmRepLstPhase.ShowDialog();
                if (GVar.PTM.Sel.Item == "-9999") return;
                lblRes.Text = GVar.PTM.Sel.Item;
            }
            else
            {
                // The resource picker starts from the current label text.
                frmRepLstRes frmRepLstRes = new frmRepLstRes(mRepTypeID, lblRes.Text);
                frmRepLstRes.ShowDialog();
                if (GVar.PTM.Sel.Item == "-9999") return;
                lblRes.Text = GVar.PTM.Sel.Item;
            }
        }

        
        private void cmdGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                if (mRepTypeID == "") return;
                ReportDef xRepDef = new ReportDef();
                // Fails when no definition exists for report type "141".
                if (xAddTempRepDef(out xRepDef) == false)
                {
                    MessageBox.Show("InValid Report or No Report Selected.");
                    return;
                }
                    if (xRepDef == null) return;
                    // The first three characters of the definition ID become the current report
                    // code; an ID shorter than three characters throws, and the bare catch then
                    // returns silently.
                    gCur.Report = xRepDef.xID.Substring(0, 3);
                    RepGens.SaveSettings(xRepDef,lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange);
                    Cursor.Current = Cursors.WaitCursor;
                    // Repainting is suspended while ItemVsRes writes cells; the finally block
                    // resumes it and restores the cursor.
                    SPSH.BeginUpdate();
                    RepGens.ItemVsRes(xRepDef, SPSH.ActiveWorksheet);
            }
            catch { return; }
            finally
            {
                SPSH.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }
        private bool xAddTempRepDef(out ReportDef xRepDef)
        {
            // Starts from the stored definition for this report type and keeps its name, then
            // replaces it with a temporary definition built from the label texts plus fixed values
            // for the remaining options.
            xRepDef = ReportDefs.xGetByID(mRepTypeID);
            if (xRepDef == null) return false;
            string Name = xRepDef.xName;
            if (xRepDef == null) return false;
            xRepDef = ReportDefs.xAddRptNameTemp(xRepDef.xID.Substring(0, 3),
                Name, lblPhase.Text, lblWF.Text, lblItem.Text, lblRes.Text,
                "-", true, "-", true, true, false, "Q", "-", "-");
            return true;
        }
        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            frmRepDefine f = new frmRepDefine();
            f.ShowDialog();
            // Rebuilt after the dialog closes so new or renamed definitions appear in the menu.
            xPopReportMenu();
        }

        private void lblDateRange_Click(object sender, EventArgs e)
        {
            FrmDateRange Fdate = new FrmDateRange();
            Fdate.ShowDialog();
            // The date dialog sets GVar.Misc.Cancel; otherwise the label is refilled from the
            // stored range.
            if (GVar.Misc.Cancel) return;
            PTMFunctions.xPopDateRange(lblDateRange);
        }
        private void mnuSetColor(ToolStripMenuItem xMnu)
        {
            mnuResVSItem.BackColor = Color.LightGray;
            xMnu.BackColor = Color.White;
        }
        private void mnuMyRpt_Click(object sender, EventArgs e)
        {
            try
            {
                // sender.ToString() on a menu item gives its text, which is matched against
                // definition names of type "141".
                mRepID = ReportDefs.xGetIDFromName(sender.ToString(), "141");
                RepGens.xPopInRev(mRepID, lblRptName,lblPhase, lblWF, lblItem, lblRes, new RadioButton(),
                new ComboBox(), new RadioButton(), new CheckBox(), new RadioButton(),
                        new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(),new ComboBox());
                // Runs the report at once, then remembers the name as "CurReport" so the next load
                // restores it.
                cmdGenerate_Click(sender, e);
                CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString(), false, 0);
            }
            catch { return; }
        }

 
        private void mnuFileLoadDemoReports_Click(object sender, EventArgs e)
        {
            try
            {
                string xFileName = GVar.Path.Report + "ResVsItem.csv";
                MyPage mypage = new MyPage();
                // An old export is deleted first so the CSV holds only the current sheet before it
                // is handed to the mail dialog.
                if (System.IO.File.Exists(xFileName)) { System.IO.File.Delete(xFileName); }
                mypage.xWriteToCSV(this.SPSH.Document, xFileName, false);
                frmEmails fe = new frmEmails(xFileName, "CSV");
                fe.ShowDialog();
                fe.Dispose();
            }
            catch { }
        }
        private void mnuFileUpDateCurRepDef_Click(object sender, EventArgs e)
        {
            // The connection is opened only after the temporary definition is built; finally
            // closes it on every path, including the early return.
            SqlConnection sqlConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ReportDef xRepDef = new ReportDef();
                if (xAddTempRepDef(out xRepDef) == false) return;
                // The stored definition is overwritten under the name shown in the report-name
                // label.
                xRepDef.xName = lblRptName.Text;
                sqlConn.Open();
                ReportDefs.xUpDate(sqlConn, mRepTypeID, xRepDef);
            }
            catch (Exception er) { MessageBox.Show(er.Message); return; }
            finally
            {
                sqlConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void SPSH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // Adds a "Save File" entry to every context menu the spreadsheet shows.
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem item = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", this.SPSH_ClickHandler);
                e.Menu.Items.Add(item);
            }
            catch { }
        }
        public void SPSH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // A yyyyMMddHHmmss stamp gives each save its own file name; the file is then
                // opened with its shell-associated program.
                string xFileName=GVar.Path.DataFile + "Rep-ResvsItem-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                SPSH.Document.SaveDocument(xFileName);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFileName) { UseShellExecute = true });
            }
            catch { }
        }
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                frmKXInputBox xfrm = new frmKXInputBox();
                xfrm.ShowDialog();
                xfrm.Dispose();
                // The input box returns the typed name through GVar.Misc.InputName; an empty name
                // aborts before any database work.
                string xFormName = GVar.Misc.InputName;
                if (xFormName == "") { MessageBox.Show("Invalid Report Name"); return; }
                ReportDef xRepDef = new ReportDef();
                if (xAddTempRepDef(out xRepDef) == false) return;
                sqlConn.Open();
                xRepDef.xName = xFormName;
                ReportDefs.xSave(sqlConn, mRepTypeID, xRepDef);
                // Rebuilt so the newly saved definition appears under Reports.
                xPopReportMenu();
            }
            catch (Exception er) { MessageBox.Show(er.Message); return; }
            finally
            {
                sqlConn.Close();
                this.Cursor = Cursors.Default;
            }
        }
   
    }
}
