/*
 * Builds report type "133" into the spreadsheet control from filter labels that the user sets by
 * clicking them. Each label click opens a picker dialog whose choice comes back through
 * GVar.PTM.Sel.Item. xAddTempRepDef turns the stored definition plus the current labels and the
 * Qty/Amt choice into a temporary definition, which generate, update and save-as all use. The
 * report menu is rebuilt from stored definitions on load and after define or save; picking an
 * entry loads its settings and regenerates at once. The static fields are shared by every instance
 * of the form.
 */
namespace DaldaDex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using CQBClasses;
    using System.Diagnostics;
    using Microsoft.Data.SqlClient;
    using System.IO;
    using DevExpress.XtraSpreadsheet.Menu;
    using DevExpress.XtraSpreadsheet;

    public partial class frmRep133ResConvsItem : Form
    {
        
        /// <summary>
        /// Report type id passed to ReportDefs, RepGens and the phase and resource pickers;
        /// btnGenerate_Click stops early if it is empty.
        /// </summary>
        private static string mRepTypeID = "133";

        /// <summary>
        /// "-" means no default yet: load replaces it with the stored CurReport value (falling back
        /// to "-"), and xPopReportMenu sets it to the first entry's name while it is still "-".
        /// </summary>
        private static string mDefaultReport = "-";

        private static string mRepID;

        public frmRep133ResConvsItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attached to every entry built by xPopReportMenu; sender.ToString() yields the entry's
        /// text, which is the stored definition name.
        /// </summary>
        private void mnuMyRpt_Click(object sender, EventArgs e)
        {
            try
            {
                mRepID = ReportDefs.xGetIDFromName(sender.ToString(), "133");
                // Arguments the form does not show get new throwaway controls, so only the five
                // labels and rbtQ/rbtA receive the loaded values.
                RepGens.xPopInRev(mRepID, lblRptName, lblPhase, lblWF, lblItem, lblRes, new RadioButton(), new ComboBox(), new RadioButton(), new CheckBox(), new RadioButton(), new RadioButton(), new RadioButton(), rbtQ, rbtA, new ComboBox());
                // Generation runs before the name is stored as CurReport; any exception is
                // swallowed, so a failure silently keeps whatever steps already ran.
                btnGenerate_Click(sender, e);
                CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString(), false, 0);
            }
            catch
            {

            }
        }

        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            new frmRepDefine().ShowDialog();
            // Rebuilt after the dialog closes so definitions added or removed there show up in the
            // menu.
            this.xPopReportMenu();
        }

        private void mnuFileUpDateCurRepDef_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConn = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                ReportDef fRepDef = new ReportDef();
                // Returns with no message when no stored definition exists for the type; finally
                // still restores the cursor.
                if (!this.xAddTempRepDef(out fRepDef))
                {
                    return;
                }

                // The update targets the definition named in lblRptName, overwriting it with the
                // current filter values.
                fRepDef.xName = lblRptName.Text;

                PrjConn.Open();
                ReportDefs.xUpDate(PrjConn, mRepTypeID, fRepDef);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                PrjConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void mnuFileRT_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                PrjConn.Open();
            }
            catch
            {
            }
            PrjConn.Close();
        }


        /*----------------------------------------------------------------------*/
        /*                             導引輸入選按                             */
        /*----------------------------------------------------------------------*/

        private void mnuFileLoadDemoReports_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the visible sheet as CSV into the report folder and opens the mail
                // dialog with that file; an existing file is deleted first so the export starts
                // from no file.
                string MyFile = GVar.Path.Report + "ResConVsItem.csv";
                MyPage myPage = new MyPage();

                if (File.Exists(MyFile))
                {
                    File.Delete(MyFile);
                }

                myPage.xWriteToCSV(this.SPSH.Document, MyFile, false);
                frmEmails MyFrmEmails = new frmEmails(MyFile, "CSV");
                MyFrmEmails.ShowDialog();
                MyFrmEmails.Dispose();
            }
            catch
            {

            }
        }

        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConn = new SqlConnection(GVar.ConnString.CQPrj);

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                frmKXInputBox MyDialog = new frmKXInputBox();
                MyDialog.ShowDialog();
                MyDialog.Dispose();

                // The input dialog hands its result back through GVar.Misc.InputName; an empty
                // string is rejected before any database work.
                string myName = GVar.Misc.InputName;
                if (myName == "")
                {
                    MessageBox.Show("Invalid Report Name");
                    return;
                }

                ReportDef fRepDef = new ReportDef();
                if (!this.xAddTempRepDef(out fRepDef))
                {
                    return;
                }

                PrjConn.Open();

                fRepDef.xName = myName;
                ReportDefs.xSave(PrjConn, mRepTypeID, fRepDef);

                // Rebuilt so the newly saved name appears in the menu.
                this.xPopReportMenu();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                PrjConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /*----------------------------------------------------------------------*/
        /*                                   其它                               */
        /*----------------------------------------------------------------------*/
        private void frmRep133ResConvsItem_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;

                this.xPopReportMenu();
                PTMFunctions.xPopDateRange(this.lblDateRange);

                // Restores the last-used filter settings for type 133; the throwaway controls
                // absorb settings this form does not display.
                mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
                RepGens.GetSettings("133", this.lblRptName, this.lblPhase, this.lblWF, this.lblItem, this.lblRes, this.lblDateRange, new CheckBox(), new RadioButton(), new RadioButton(), new RadioButton(), rbtA, new RadioButton(), rbtQ, new RadioButton(), new RadioButton(), new ComboBox());
                this.WindowState = FormWindowState.Maximized;
                LoadBarManager();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void LoadBarManager()
        {
            try
            {
                // Attaches the spreadsheet's full status bar to this form.
                this.SPSH.CreateStatusBarManager(SpreadsheetStatusBarItems.All).Form = this;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears and refills the report menu; ReportDefs.xGetList3 is called before xGetList6
        /// reads the definitions for type 133.
        /// </summary>
        private void xPopReportMenu()
        {
            this.mnuResVSItem.DropDownItems.Clear();
            ReportDefs.xGetList3();
            List<ReportDef> myRepDef = ReportDefs.xGetList6("133");

            for (int I = 0; I < myRepDef.Count; I++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = myRepDef[I].xName;
                item.Click += new EventHandler(mnuMyRpt_Click);
                this.mnuResVSItem.DropDownItems.Add(item);

                // Only the first entry can set the default, and only while it is still "-".
                if (mDefaultReport == "-") mDefaultReport = item.Text;
            }

            this.Refresh();
        }

        private void lblPhase_Click(object sender, EventArgs e)
        {
            // Each picker follows the same pattern: "-9999" in GVar.PTM.Sel.Item means no choice,
            // so the label keeps its text.
            new frmRepLstPhase(mRepTypeID, this.lblPhase.Text).ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            this.lblPhase.Text = GVar.PTM.Sel.Item;
        }

        private void lblWF_Click(object sender, EventArgs e)
        {
            new frmRepLstWF(this.lblWF.Text).ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            this.lblWF.Text = GVar.PTM.Sel.Item;
        }

        private void lblItem_Click(object sender, EventArgs e)
        {
            new frmRepLstItem(this.lblItem.Text).ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            this.lblItem.Text = GVar.PTM.Sel.Item;
        }

        private void lblRes_Click(object sender, EventArgs e)
        {
            new frmRepLstRes(mRepTypeID, this.lblRes.Text).ShowDialog();
            if (GVar.PTM.Sel.Item == "-9999") return;
            this.lblRes.Text = GVar.PTM.Sel.Item;
        }

        private void lblDateRange_Click(object sender, EventArgs e)
        {
            new FrmDateRange().ShowDialog();

            // The date dialog reports a cancel through GVar.Misc.Cancel; otherwise the label is
            // refreshed from the newly chosen range.
            if (GVar.Misc.Cancel) return;
            PTMFunctions.xPopDateRange(lblDateRange);
        }

        /// <summary>
        /// Returns false when no stored definition exists for the type id; on true, xRepDef holds
        /// the temporary definition built from the form's current state.
        /// </summary>
        private bool xAddTempRepDef(out ReportDef xRepDef)
        {
            xRepDef = ReportDefs.xGetByID(mRepTypeID);
            if (xRepDef == null)
            {
                return false;
            }

            string myName = xRepDef.xName;
            if (xRepDef == null)
            {
                return false;
            }

            // Result mode defaults to "Q"; with rbtA checked it becomes "A", so the mode follows
            // Amt alone.
            string myRltMode = "Q";
            if (rbtA.Checked) myRltMode = "A";

            // Only the first three characters of the stored ID are passed; Substring throws if the
            // ID is shorter than three.
            xRepDef = ReportDefs.xAddRptNameTemp(xRepDef.xID.Substring(0,3), myName, this.lblPhase.Text, this.lblWF.Text, this.lblItem.Text, this.lblRes.Text, "-", true, "-", false, true, false, myRltMode, "", "");
            return (true);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            SqlConnection PrjConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (mRepTypeID == "") return;

                ReportDef fRepDef = new ReportDef();
                // The base definition is resolved before opening the connection, so a missing
                // definition costs no database round trip.
                if (!this.xAddTempRepDef(out fRepDef))
                {
                    MessageBox.Show("InValid Report or No Report Selected.");
                    return;
                }

                if (fRepDef == null) return;

                PrjConn.Open();
                // gCur.Report receives the three-character prefix, and the settings are saved
                // before ResConvsItem fills the active worksheet.
                gCur.Report = fRepDef.xID.Substring(0,3);
                RepGens.SaveSettings(fRepDef, lblRptName, lblPhase, lblWF, lblItem, lblRes, lblDateRange);
                RepGens.ResConvsItem(fRepDef, SPSH.ActiveWorksheet, PrjConn);

                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch
            {

            }

            PrjConn.Close();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void SPSH_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // A new "Save File" entry is added to the spreadsheet's context menu every time
                // the menu is shown.
                SpreadsheetMenuItem saveItem = new SpreadsheetMenuItem("Save File", new EventHandler(this.SPSH_ClickHandler));
                e.Menu.Items.Add(saveItem);
            }
            catch
            {

            }
        }

        public void SPSH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // The yyyyMMddHHmmss stamp gives fourteen digits, so saves made in different
                // seconds get distinct names in the data folder.
                String newFileName = GVar.Path.DataFile + "Rep-ResConvsItem-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";

                this.SPSH.Document.SaveDocument(newFileName);
                // UseShellExecute opens the saved file with its registered default application.
                Process.Start(new ProcessStartInfo(newFileName) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

       
    }
}
