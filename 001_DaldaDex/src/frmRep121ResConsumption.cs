/*
 * Builds a resource-consumption report into the spreadsheet control from choices the user makes on
 * the form. On load, the Res. Consumption menu is filled with saved definitions of type "121" and
 * the last settings are restored. Clicking a definition copies it into the controls and then
 * generates the report. Generate, Update and Save each rebuild a temporary ReportDef from the
 * current control state through xAddTempRepDef. The picker dialogs return their choice through the
 * shared GVar.PTM.Sel.Item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;
using DaldaDex;

using System.IO; 


namespace DaldaDex
{
    public partial class frmRep121ResConsumption : Form
    {
        /// <summary>
        /// Report type key used for every lookup, save and update on this form; being static, it is
        /// shared by all instances.
        /// </summary>
        private static string mRepTypeID = "121";

        /// <summary>
        /// "-" means no default report is chosen yet; xPopReportMenu replaces it with the first
        /// menu item's name, and the static value outlives the form.
        /// </summary>
        private static string mDefaultReport = "-";

        /// <summary>
        /// Set by mnuMyRpt_Click from the clicked menu item's name.
        /// </summary>
        private static string mRepID;

        public frmRep121ResConsumption()
        {
            InitializeComponent();
        }

        private void frmRepGenResConsumption121_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = GVar.PTM.Prj.Caption + ":"+GVar.Version+":"+GVar.PTM.Prj.Name;

                // The menu is built before CurReport is read, so a "-" default has already become
                // the first definition's name when it is passed as the fallback.
                xPopReportMenu();
               
                PTMFunctions.xPopDateRange(lblDateRange);
               
                mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
                // The freshly created Label and RadioButton arguments are not on the form, so
                // whatever GetSettings writes to them is never displayed.
                RepGens.GetSettings("121", lblRptName, new Label(), lblWF, lblItem, lblRes, lblDateRange, chkClubWFs, rbtStructure, rbtRoad, new RadioButton(), rbtA, new RadioButton(), rbtQ, rbtCh, rbtTime, cmbInc);

                this.WindowState = FormWindowState.Maximized;
                LoadBarManager();
            }
            catch (Exception exi)
            {
                MessageBox.Show(exi.Message);
            }
        }

        /// <summary>
        /// Attaches a status bar with filter, statistics and zoom items to this form; any error is
        /// only shown in a message box.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {
                SPSH.CreateStatusBarManager((DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.Filter |
                DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.Stats |
                DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.ZoomOut |
                DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.ZoomTrackBar |
                DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.ZoomIn |
                DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.ZoomFactor)).Form = this;
            }
            catch (Exception exi)
            {
                MessageBox.Show(exi.Message);
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void xPopReportMenu()
        {
            // Cleared first so that calling this again after defining or saving a report does not
            // duplicate entries.
            mnuResCon.DropDownItems.Clear();
            ReportDefs.xGetList3();// refresh
            List<ReportDef> aList = ReportDefs.xGetList6("121");// get from refreshed data
            for (int i = 0; i < aList.Count; i++)
            {
                ToolStripMenuItem aMnu = new ToolStripMenuItem();
                aMnu.Text = aList[i].xName;
                // Every item shares one handler, which finds the definition again by the item's
                // display text.
                aMnu.Click += new System.EventHandler(mnuMyRpt_Click);
                mnuResCon.DropDownItems.Add(aMnu);

                // Only the first item can set the default, because after that mDefaultReport is no
                // longer "-".
                if (mDefaultReport == "-") 
                {
                    mDefaultReport = aMnu.Text;
                }
                
            }
           
            Refresh();
        }

        /// <summary>
        /// The picker receives the current text and leaves its result in GVar.PTM.Sel.Item; "-9999"
        /// means cancelled, so the label keeps its old value.
        /// </summary>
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
            // Works like the workfront picker, but the resource list is also scoped by the report
            // type.
            new frmRepLstRes(mRepTypeID, lblRes.Text).ShowDialog();

            if (GVar.PTM.Sel.Item == "-9999") return;
            lblRes.Text = GVar.PTM.Sel.Item;
        }

        /// <summary>
        /// Any exception is swallowed by the empty catch, so a failed generation leaves the sheet
        /// unchanged without a message.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {

            SqlConnection myConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (mRepTypeID == "") return;

                ReportDef aRD = new ReportDef();

                if (!xAddTempRepDef(out aRD))
                {
                    MessageBox.Show("InValid Report or No Report Selected.");
                    return;
                }

                if (aRD == null) return;

                // Takes only the first three characters of the ID; an ID shorter than that throws,
                // and the catch swallows it.
                gCur.Report = aRD.xID.Substring(0, 3);

             
                 myConn.Open();

                 // Settings are saved before generation, so the choices persist even if writing
                 // the sheet fails.
                 RepGens.SaveSettings(aRD, lblRptName, new Label(), lblWF, lblItem, lblRes, lblDateRange);
                 RepGens.xGenRepResCon(aRD, SPSH.ActiveWorksheet, myConn);
             
            }
            catch
            {

            }

            Cursor.Current = Cursors.Default;
            myConn.Close();
        }

        /// <summary>
        /// Looks up the base definition for the type and returns false if none exists. Otherwise it
        /// replaces the out value with a temporary definition built from the current controls. It
        /// returns true even when that new value is null, which is why btnGenerate checks for null
        /// afterwards.
        /// </summary>
        private bool xAddTempRepDef(out ReportDef xRepDef)
        {
            xRepDef = ReportDefs.xGetByID(mRepTypeID);

            if (xRepDef == null) return false;

            string aRepName = xRepDef.xName;
            
            if (xRepDef == null) return false;

            // The quantity/amount flag defaults to "Q" unless the Amt option is checked.
            string aAmtOrQty = "Q";

            if (rbtA.Checked)
            {
                aAmtOrQty = "A";
            }

            // The phase comes from gCur.PhID rather than lblRefPhase. rbtCh.Checked selects
            // chainage over time, and rbtStructure.Checked selects non-linear.
            xRepDef = ReportDefs.xAddRptNameTemp(xRepDef.xID.Substring(0, 3), aRepName, gCur.PhID, lblWF.Text, lblItem.Text, lblRes.Text, "-",
                                                    rbtCh.Checked, cmbInc.Text, rbtStructure.Checked, chkClubWFs.Checked, 
                                                    false, aAmtOrQty, "-", "-");

            return true;
        }

        private void mnuSetColor(ToolStripMenuItem xMnu)
        {
            mnuResCon.BackColor = Color.LightGray;
            xMnu.BackColor = Color.White;
        }

        private void mnuMyRpt_Click(object sender, EventArgs e)
        {
            // ToString on a ToolStripMenuItem returns its Text, so the item name is the lookup
            // key.
            mRepID = ReportDefs.xGetIDFromName(sender.ToString(), "121");
            // The saved definition is copied into the controls before generating, because
            // generation reads its parameters back from those controls.
            RepGens.xPopInRev(mRepID, lblRptName, lblRefPhase, lblWF, lblItem, new Label(), rbtStructure, new ComboBox(), rbtRoad, chkClubWFs,
                rbtCh, rbtTime, new RadioButton(), rbtQ, rbtA, cmbInc);
            btnGenerate_Click(sender, e);
            // Remembered as CurReport so the next load picks this report as its default.
            CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString());
        }

        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            new frmRepDefine().ShowDialog();
            // Rebuilt so definitions created in the dialog appear in the menu.
            xPopReportMenu();
        }

        private void mnuFileLoadDemoReports_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the sheet as ResCon.csv in the report folder, removing any earlier file
                // first, then passes that path to the email dialog; errors are ignored.
                string atmpPath = GVar.Path.Report + "ResCon.csv";

                new MyPage();

                if (File.Exists(atmpPath))
                {
                    File.Delete(atmpPath);
                }

                new MyPage().xWriteToCSV(SPSH.Document, atmpPath, false);
                frmEmails frmM = new frmEmails(atmpPath, "CSV");
                frmM.ShowDialog();
                frmM.Dispose();
            }
            catch
            {
            }
            
        }

        private void mnuFileRT_Click(object sender, EventArgs e)
        {
            SqlConnection myConn = new SqlConnection(GVar.ConnString.CQPrj);

            try
            {
                myConn.Open();
            }
            catch
            {
            }

            myConn.Close();
        }
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SqlConnection myConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {

                // The input box leaves the typed name in GVar.Misc.InputName; an empty name is
                // rejected.
                frmKXInputBox frmRT = new frmKXInputBox();

                frmRT.ShowDialog();
                frmRT.Dispose();
                string aName = GVar.Misc.InputName;

                if (aName == "")
                {
                    MessageBox.Show("Invalid Report Name");
                    return;
                }

                ReportDef aRD = new ReportDef();

                if (!xAddTempRepDef(out aRD)) return;

                 myConn.Open();

                // The temporary definition is renamed and then stored under this report type; the
                // menu is rebuilt so the new name appears.
                aRD.xName = aName;

                ReportDefs.xSave(myConn, mRepTypeID, aRD);
                xPopReportMenu();

            }
            catch (Exception exi)
            {
                MessageBox.Show(exi.Message);
            }
            finally
            {
                myConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void lblDateRange_Click(object sender, EventArgs e)
        {
            new FrmDateRange().ShowDialog();

            // GVar.Misc.Cancel is set by the date dialog; otherwise the label is refreshed from
            // the newly stored range.
            if (GVar.Misc.Cancel) return;

            PTMFunctions.xPopDateRange(lblDateRange);
        }

        /// <summary>
        /// Non-linear shows the increment list only for Time; Linear always shows both the list and
        /// the Chainage option.
        /// </summary>
        private void RbtStructure_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtStructure.Checked)
                {
                    if (rbtTime.Checked)
                    {
                        cmbInc.Visible = true;
                    }
                    else
                    {
                        cmbInc.Visible = false;
                    }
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

        private void rbtCh_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtCh.Checked)
            {
                // Chainage increments are not offered for non-linear reports.
                if (rbtStructure.Checked)
                {
                    cmbInc.Visible = false;
                    return;
                }

                cmbInc.Visible = true;
                // Selecting index 2 needs at least three entries in the list, otherwise
                // SelectedIndex throws.
                PTMFunctions.PopCmbCH(cmbInc);
                cmbInc.SelectedIndex = 2;
            }
        }

        private void rbtTime_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtTime.Checked)
            {
                cmbInc.Visible = true;
                // The list is refilled with time increments whether the mode is linear or
                // non-linear, and index 2 again needs three entries.
                PTMFunctions.PopCmbTime(cmbInc);
                cmbInc.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Overwrites the definition named in lblRptName with the current control state.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SqlConnection myConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // created temp report definition
                ReportDef aRD = new ReportDef();

                if (!xAddTempRepDef(out aRD)) return;

                aRD.xName = lblRptName.Text;
                 myConn.Open();
                ReportDefs.xUpDate(myConn, mRepTypeID, aRD);
               
            }
            catch (Exception exi)
            {
                MessageBox.Show(exi.Message);
            }
            finally
            {
                myConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// On switching to Linear, reruns the handler for whichever axis is checked so the
        /// increment list is refilled and shown.
        /// </summary>
        private void rbtRoad_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtRoad.Checked)
            {
                if (rbtCh.Checked)
                {
                    rbtCh_CheckedChanged(sender, e);
                    return;
                }
                rbtTime_CheckedChanged(sender, e);
            }
        }


        private void lblRefPhase_Click(object sender, EventArgs e)
        {
            new frmRepLstPhase(mRepTypeID, lblRefPhase.Text).ShowDialog();

            if (GVar.PTM.Sel.Item == "-9999") return;
            lblRefPhase.Text = GVar.PTM.Sel.Item;
        }


        /// <summary>
        /// Adds a "Save File" entry to every context menu the spreadsheet shows.
        /// </summary>
        private void SPSH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem aItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new System.EventHandler(SPSH_ClickHandler));
                e.Menu.Items.Add(aItem);
            }
            catch
            {
            }
        }
        public void SPSH_ClickHandler(object sender, System.EventArgs e)
        {

            try
            {
                // The yyyyMMddHHmmss stamp gives a 14-digit suffix, so saves made in different
                // seconds never share a name.
                string atmpPath = GVar.Path.DataFile + "Rep-ResourceConsumption-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls" ;

                SPSH.Document.SaveDocument(atmpPath);
                // UseShellExecute opens the saved file with the application the system associates
                // with .xls.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(atmpPath) { UseShellExecute = true });
            }
            catch
            {
            }
        }

    }

}
